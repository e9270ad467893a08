using System;
using System.Windows.Forms;
using Microsoft.Win32;
using SpinMyCursor.Properties;

namespace SpinMyCursor {
    public partial class frmSettings : Form {

        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public frmSettings() {
            InitializeComponent();
            // The handler only raises a flag. frmCursor does the resizing in its own paint.
            SystemEvents.DisplaySettingsChanged += new EventHandler(this.SystemEvents_DisplaySettingsChanged);
        }

        /// <summary>
        /// Puts every setting into its control.
        /// </summary>
        public void LoadSettings() {
            txtCursorImageFile.Text = Settings.Default.CursorImageFile;
            // TrackBar.Value throws outside Minimum..Maximum, so a stored scale must stay within
            // 1..1000. The transparency and numeric controls have the same rule.
            trackBar2.Value = Settings.Default.CursorScale;
            // Transparency is stored as a fraction: 0.8 becomes 80 on the slider.
            trackBar1.Value = (int)Math.Round(Settings.Default.CursorTransparency * 100);
            numAnimationSpeed.Value = Settings.Default.AnimationSpeed;
            numCursorAngle.Value = Settings.Default.CursorAngle;
            chkFixedCursorAngle.Checked = Settings.Default.FixedCursorAngle;
            chkOnlyAnimateOnMouseMovement.Checked = Settings.Default.OnlyAnimateOnMouseMovement;
            chkAnimateAlways.Checked = Settings.Default.AnimateAlways;
            chkSkipSetup.Checked = Settings.Default.SkipSetup;
            chkAutoStart.Checked = Settings.Default.AutoStart;
        }

        private void btnLoadImage_Click(object sender, EventArgs e) {
            // While the dialog is open frmCursor's timer2 keeps it above the overlay
            WinLib.ZetTopOpenDialog = true;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK) txtCursorImageFile.Text = openFileDialog1.FileName;
            // Cleared whether the dialog returned OK or was cancelled.
            WinLib.ZetTopOpenDialog = false;
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e) {
            label7.Text = trackBar1.Value.ToString() + "%";
        }

        private void trackBar2_ValueChanged(object sender, EventArgs e) {
            label8.Text = trackBar2.Value.ToString() + "%";
        }

        private void btnSave_Click(object sender, EventArgs e) {
            Settings.Default.CursorImageFile = txtCursorImageFile.Text;
            Settings.Default.CursorScale = trackBar2.Value;
            // Dividing by 100.0 keeps the fraction: 60 gives 0.6, where integer division would
            // give 0.
            Settings.Default.CursorTransparency = trackBar1.Value / 100.0;
            Settings.Default.AnimationSpeed = (int)numAnimationSpeed.Value;
            Settings.Default.CursorAngle = (int)numCursorAngle.Value;
            Settings.Default.FixedCursorAngle = chkFixedCursorAngle.Checked;
            Settings.Default.OnlyAnimateOnMouseMovement = chkOnlyAnimateOnMouseMovement.Checked;
            Settings.Default.AnimateAlways = chkAnimateAlways.Checked;
            Settings.Default.SkipSetup = chkSkipSetup.Checked;
            Settings.Default.AutoStart = chkAutoStart.Checked;
            // Saved before the registry is touched, so a registry failure still leaves the
            // settings stored.
            Settings.Default.Save();

            // Start with Windows through the current user's Run key
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey)) {
                // The quotes keep a path with spaces as one command when Windows runs the key.
                if (Settings.Default.AutoStart) key.SetValue("SpinMyCursor", "\"" + Application.ExecutablePath + "\"");
                else key.DeleteValue("SpinMyCursor", false);
            }

            // frmCursor's timer2 reloads image, size, opacity and speed
            WinLib.SettingsSaved = true;
        }

        // frmCursor keeps this one instance and shows it again, so closing only hides it
        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e) {
            // Only a user close is cancelled. Shutdown and Application.Exit still close the form,
            // so the program can end.
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e) {
            MyHelper.ReshowSettings = true;
        }
    }
}
