using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using SpinMyCursor.Properties;
using System.Drawing.Imaging;


namespace SpinMyCursor {
    public partial class frmCursor : Form {

        /// <summary>
        /// OX/OY is the reference point that the movement angle is measured from. timer1 resets it
        /// whenever Tel returns to 0.
        /// </summary>
        private int OX = Cursor.Position.X;
        private int OY = Cursor.Position.Y;
        /// <summary>
        /// OXX/OYY holds the pointer position from the previous timer1 tick. It is used only to
        /// decide whether to repaint.
        /// </summary>
        private int OXX = Cursor.Position.X;
        private int OYY = Cursor.Position.Y;

        private int Tel = 0;
        private double An = 0;
        /// <summary>
        /// OAn is the last committed angle. Starting at -1 makes it differ from An, so OnPaint
        /// stays gated until the first commit or OneRefresh.
        /// </summary>
        private double OAn = -1;
        private Boolean OneRefresh;

        private Boolean RefreshAfterStartUp = true;
        private frmSettings frmsettings = new frmSettings();

        FrameDimension Dimension = new FrameDimension(Guid.Empty);
        private int FrameCount = 0;
        private int FrameTel = 0;

        // Number of ticks the warning label is visible and to show or not to show the warning label 
        private int WarningLabelTeller = -1;

        /// <summary>
        /// When SkipSetup is false, the settings form opens at launch through the same path as a
        /// tray click.
        /// </summary>
        public frmCursor() {
            CheckOnlyOneInstance();
            InitializeComponent();
            InitStuff(false);
            if (!Settings.Default.SkipSetup) {
                notifyIcon1_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// WS_EX_TOOLWINDOW keeps the overlay out of the taskbar and the Alt+Tab list, along with
        /// ShowInTaskbar = false.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80; // WS_EX_TOOLWINDOW
                return cp;
            }
        }
        private void InitStuff(Boolean panic) {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);


            float oldcursorheight;
            float oldcursorwidth;
            float newpercentage;
            TrackBar tb;
            Label lbl;
            Image oldImage = pictureBox1.Image;
            try {
                if (!panic)
                    pictureBox1.Image = Image.FromFile(Settings.Default.CursorImageFile);
                else
                    pictureBox1.Image = Properties.Resources.sparrow;
            } catch {
                pictureBox1.Image = Properties.Resources.sparrow;
            }
            // The previous image holds GDI resources and keeps its file locked
            if (oldImage != null) oldImage.Dispose();

            // Store original size
            oldcursorheight = pictureBox1.Image.Height;
            oldcursorwidth = pictureBox1.Image.Width;

            // Redefine size
            pictureBox1.Width = pictureBox1.Image.Width * Settings.Default.CursorScale / 100;
            pictureBox1.Height = pictureBox1.Image.Height * Settings.Default.CursorScale / 100;

            // Height
            if (pictureBox1.Height > SystemInformation.PrimaryMonitorSize.Height) {
                pictureBox1.Height = SystemInformation.PrimaryMonitorSize.Height;
                pictureBox1.Width = pictureBox1.Height;       // Cursor must be square, so height and width must be equal
                // RefreshAfterStartUp is true until the next timer1 tick after InitStuff, so the
                // constructor call never writes the scale back.
                if (!RefreshAfterStartUp) {
                    newpercentage = pictureBox1.Height / oldcursorheight;
                    newpercentage = (float)Math.Round(newpercentage * 100, 0);
                    // Controls are found by name among frmSettings' top-level controls, so
                    // renaming or nesting trackBar2, label8 or lbWarning breaks these casts. The
                    // value must also lie within trackBar2's range.
                    tb = (TrackBar)frmsettings.Controls["trackBar2"];
                    tb.Value = (int)newpercentage;
                    lbl = (Label)frmsettings.Controls["label8"];
                    lbl.Text = tb.Value.ToString() + "%";
                    Settings.Default.CursorScale = tb.Value;
                    Settings.Default.Save();

                    // Show screen resolution warning
                    WarningLabelTeller = 0;
                }
            }

            // Width
            if (pictureBox1.Width > SystemInformation.PrimaryMonitorSize.Width) {
                pictureBox1.Width = SystemInformation.PrimaryMonitorSize.Width;
                pictureBox1.Height = pictureBox1.Width;       // Cursor must be square, so height and width must be equal
                if (!RefreshAfterStartUp) {
                    newpercentage = pictureBox1.Width / oldcursorwidth;
                    newpercentage = (float)Math.Round(newpercentage * 100, 0);
                    tb = (TrackBar)frmsettings.Controls["trackBar2"];
                    tb.Value = (int)newpercentage;
                    lbl = (Label)frmsettings.Controls["label8"];
                    lbl.Text = tb.Value.ToString() + "%";
                    Settings.Default.CursorScale = tb.Value;
                    Settings.Default.Save();

                    // Show screen resolution warning
                    WarningLabelTeller = 0;
                }
            }

            this.Width = pictureBox1.Width;
            this.Height = pictureBox1.Height;
            label1.Left = 0;
            label1.Top = 0;
            label1.Width = this.Width - 1;
            label1.Height = this.Height;
            this.Opacity = Settings.Default.CursorTransparency;
            timerGifAnim.Interval = Settings.Default.AnimationSpeed;
            // For a static image this yields one frame, and FrameCount == 1 turns off both
            // animation and the idle repaint.
            Dimension = new FrameDimension(pictureBox1.Image.FrameDimensionsList[0]);
            FrameCount = pictureBox1.Image.GetFrameCount(Dimension);
            if (Settings.Default.FixedCursorAngle) An = Settings.Default.CursorAngle;      

            OneRefresh = true;
            RefreshAfterStartUp = true;

        }

        /// <summary>
        /// The current process is in the list, so more than one entry means another copy is
        /// running.
        /// </summary>
        private void CheckOnlyOneInstance() {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] processesByName = Process.GetProcessesByName(currentProcess.ProcessName);

            // Check if another instance of the current process is running
            if (processesByName.Length > 1) {
                // Another instance of the application is already running, so close this instance
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Returns degrees in [0, 360), rounded, plus 0.0001. Screen y grows downward, so positive
        /// angles turn clockwise like RotateTransform. Example: dx = -10, dy = 5 gives atan(-0.5) +
        /// π ≈ 153.43°, which returns 153.0001.
        /// </summary>
        public double Angle(
              double px1, double py1, double px2, double py2) {

            // This represents a vector from P1 to P2.
            double dx = px2 - px1;
            double dy = py2 - py1;
            double rads = 0;

            if (dx == 0) {
                rads = 0;
                if (dy > 0) rads = Math.PI / 2; else rads = 3 * Math.PI / 2;
            } else {
                if (dy == 0) {
                    if (dx > 0) rads = 0; else rads = Math.PI;
                } else
                if (dx < 0)
                    rads = Math.Atan(dy / dx) + Math.PI;
                else
                    if (dy < 0)
                    rads = Math.Atan(dy / dx) + (2 * Math.PI);
                else
                    rads = Math.Atan(dy / dx);
            }

            // Convert radians to degrees.
            rads = rads * 180 / Math.PI;
            rads = Math.Round(rads);

            // This adjustment is to avoid bouncing between 180 and -180 degrees
            return rads + 0.0001;
        }

        /// <summary>
        /// The result is truncated, so (0,0)-(1,1) gives 1 and (0,0)-(3,4) gives 5.
        /// </summary>
        public int Distance(int x1, int y1, int x2, int y2) {
            int Dx = x2 - x1;
            int Dy = y2 - y1;
            return (int)Math.Sqrt(Dx * Dx + Dy * Dy);
        }

        private void timer1_Tick(object sender, EventArgs e) {

            // Color expression of warning label
            if (WarningLabelTeller != -1) WarningLabelTeller++;
            if (WarningLabelTeller == 1) {
                Label lb = (Label)frmsettings.Controls["lbWarning"];
                lb.Left = 0;
                lb.Top = 0;
                lb.Width = frmsettings.Width;
                lb.Height = 320;
                TrackBar tb = (TrackBar)frmsettings.Controls["trackBar2"];
                lb.Text = "Cursor size was limited due to screen resolution. \n\nMaximum scale for this cursor: " + tb.Value.ToString();
                lb.Visible = true;
                lb.Refresh();
            } else
            if (WarningLabelTeller == 200) {
                WarningLabelTeller = -1;
                Label lb = (Label)frmsettings.Controls["lbWarning"];
                if (lb.Visible) lb.Visible = false;
            }

            // check if "ESC" key is pressed in order to drop the spin-cursor and restore normal mouse cursor.
            if (KeyboardHelper.IsKeyPressed(KeyboardHelper.VirtualKeyStates.VK_ESCAPE)) {
                // Escape must be held for 100 consecutive ticks. Any tick without it resets the
                // count.
                MyHelper.EscTeller++;
                if (MyHelper.EscTeller == 100) {
                    Settings.Default.CursorScale = 100;
                    Settings.Default.CursorTransparency = 0.8;
                    Settings.Default.AnimationSpeed = 20;
                    Settings.Default.CursorAngle = 0;
                    Settings.Default.OnlyAnimateOnMouseMovement = false;
                    Settings.Default.AnimateAlways = true;
                    Settings.Default.FixedCursorAngle = false;
                    Settings.Default.SkipSetup = false;
                    Settings.Default.AutoStart = false;
                    Settings.Default.CursorImageFile = Application.StartupPath + "\\Cursors\\Sparrow.gif";
                    Settings.Default.Save();

                    Fin();
                }
            } else MyHelper.EscTeller = 0;

            // The first tick after InitStuff invalidates once. Clearing the flag lets later
            // InitStuff calls write a clamped scale back.
            if (RefreshAfterStartUp) {
                RefreshAfterStartUp = false;
                this.Invalidate();
            } 

            // Always put the cursor in the center of the form
            this.Left = Cursor.Position.X - pictureBox1.Width / 2;
            this.Top = Cursor.Position.Y - pictureBox1.Height / 2;

            // These lines decide after how many ticks (Tel) and how many delta angles (d) the rotation will be refreshed
            int Tel2 = 40;
            int d = 1;
            if (Math.Abs(Cursor.Position.X - OX) > 32 || Math.Abs(Cursor.Position.Y - OY) > 32) {
                Tel2 = 1;
                d = 5;
                timer1.Interval = 1;
            } else
            if (Math.Abs(Cursor.Position.X - OX) > 16 || Math.Abs(Cursor.Position.Y - OY) > 16) {
                Tel2 = 8;
                d = 4;
                timer1.Interval = 1;
            } else
            if (Math.Abs(Cursor.Position.X - OX) > 8 || Math.Abs(Cursor.Position.Y - OY) > 8) {
                Tel2 = 10;
                d = 6;
                timer1.Interval = 1;
            } else
            if (Math.Abs(Cursor.Position.X - OX) > 4 || Math.Abs(Cursor.Position.Y - OY) > 4) {
                Tel2 = 20;
                d = 4;
                timer1.Interval = 1;
            } else
            if (Math.Abs(Cursor.Position.X - OX) > 1 || Math.Abs(Cursor.Position.Y - OY) > 1) {
                Tel2 = 30;
                d = 2;
                timer1.Interval = 1;
            }

            // A new reference point is taken, so the angle covers the movement since this tick
            // rather than only the last tick.
            if (Tel == 0) {
                OX = Cursor.Position.X;
                OY = Cursor.Position.Y;
                Tel++;
            } else
            // Refresh angle after some ticks (Tel), not every tick
            if (Tel < Tel2 || Math.Abs(OAn - An) < d) {
                Tel++;
                // Moves of 1 px or less are ignored as jitter.
                if (Math.Abs(OX - Cursor.Position.X) > 1 || Math.Abs(OY - Cursor.Position.Y) > 1) {
                    // Keep the cursor standing upright if the cursor is fixed
                    if (Settings.Default.FixedCursorAngle) {
                        An = Settings.Default.CursorAngle;
                    } else {
                        An = Angle(OX, OY, Cursor.Position.X, Cursor.Position.Y);
                    }
                }
            } else {
                OAn = An;
                Tel = 0;
            }

            // Force redraw
            // If mouse-position has changed there must always be redrawn
            // If the mouse position does not change there must first be checked if the rotating has to be refreshed.
            if (FrameCount == 1 && Settings.Default.FixedCursorAngle) {
                if (OXX == Cursor.Position.X && OYY == Cursor.Position.Y) {
                    // Initally redraw to wright the rotation
                    if (OneRefresh) {
                        this.Refresh();
                        OneRefresh = false;
                    }
                }
                else {
                    // After mouse has moved redraw always
                    OneRefresh = true;
                }
            } else {
                // Animated images repaint every tick. Static images repaint only when the pointer
                // moved.
                if (OXX == Cursor.Position.X && OYY == Cursor.Position.Y && FrameCount == 1) { }
                else this.Refresh();
            }
            OXX = Cursor.Position.X;
            OYY = Cursor.Position.Y;
        }

        private void DrawCursor(Graphics g) {
            if (OAn != An && !OneRefresh) return;
            // The rectangle is centred on the origin, so the rotation pivots about the image
            // centre.
            Rectangle r = new Rectangle(-pictureBox1.Width / 2, -pictureBox1.Height / 2, pictureBox1.Width, pictureBox1.Height);
            g.DrawImage(pictureBox1.Image, r);
        }

        protected override void OnPaint(PaintEventArgs e) {
            if (OAn != An && !OneRefresh) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The origin is moved to the pointer in client coordinates, which is the form centre
            // while timer1 keeps the form centred.
            e.Graphics.TranslateTransform(Cursor.Position.X - this.Left, Cursor.Position.Y - this.Top);
            e.Graphics.RotateTransform((float)An);
            DrawCursor(e.Graphics);

            // Redisplay settings after screen resolution change
            if (MyHelper.ReshowSettings) {
                MyHelper.ReshowSettings = false;
                InitStuff(false);
                frmsettings.Show();
            }
        }

        private void frmCursor_Shown(object sender, EventArgs e) {
            MouseLib.SetSystemCursorHide();
        }

        // End
        private void Fin() {
            // Under Mono a tray icon still shown at exit is taken down by its finalizer, which can hang the exit
            notifyIcon1.Visible = false;
            MouseLib.SetSystemCursorNormal(true);
            Application.Exit();
        }

        #region Tray icon
        // If clicked on icon show settings form
        private void notifyIcon1_Click(System.Object sender, System.EventArgs e) {
            frmsettings.LoadSettings();
            frmsettings.Show();
            frmsettings.Visible = true;
            frmsettings.TopMost = true;
        }

        private void mnuSettings_Click(object sender, EventArgs e) {
            notifyIcon1_Click(sender, e);
        }

        private void mnuAbout_Click(object sender, EventArgs e) {
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About " + Application.ProductName);
        }

        private void mnuExit_Click(object sender, EventArgs e) {
            Fin();
        }
        #endregion

        /// <summary>
        /// In certain circumstances (Windows Form drop down list -> Save) your bookmark disappears and the normal cursor reappears
        /// This happens probably only on certain mouse-cursors.
        /// The next piece of code restores it.
        /// </summary>
        /// 
        private void timer2_Tick(object sender, EventArgs e) {

            IntPtr CursorHandle = MouseLib.GetCursorBitmapHandle();

            if (CursorHandle == (IntPtr)65553  // Windows 7 Drag item to folder 
              || CursorHandle == (IntPtr)65555 // Windows Vista/7 white pointer with ...
              || CursorHandle == (IntPtr)65581 // Windows Vista white pointer 
              || CursorHandle == (IntPtr)65575 // Windows Vista white pointer
              )
            {
                if (this.Width != pictureBox1.Width)
                    this.Width = pictureBox1.Width;
            }

            // Keep in standard mode
            if (WinLib.ZetTop) {
                if (!WinLib.ZetTopOpenDialog) TopMost = true; else {
                    // The window is found by its exact title, so this string must match the
                    // dialog's caption.
                    WinLib.SetTopMost(WinLib.FindWindow(null, "Load cursor image"));
                }
            }

            // Reload settings
            if (WinLib.SettingsSaved) {
                // The flag is cleared after the reload, so one save causes one reload.
                InitStuff(false);
                WinLib.SettingsSaved = false;
            }
        }

        /// <summary>
        /// Cursor Image animation timer
        /// </summary>
        private void timerGifAnim_Tick(object sender, EventArgs e) {
            if (FrameCount == 1) return;

            if (Settings.Default.OnlyAnimateOnMouseMovement) {
                // Movement here means the pointer differs from timer1's reference point OX/OY.
                if (OX != Cursor.Position.X || OY != Cursor.Position.Y) FrameTel++;
            } else {
                if (Settings.Default.AnimateAlways) FrameTel++;
                else FrameTel = 0;
            }
            // Wrapping goes to frame 1, not 0. With 4 frames the cycle is 1, 2, 3, 1. Frame 0 is
            // held only while FrameTel is forced to 0.
            if (FrameTel > FrameCount - 1) FrameTel = 1;
            pictureBox1.Image.SelectActiveFrame(Dimension, FrameTel);
        }

        /// <summary>
        /// Other close reasons are left to the default handling.
        /// </summary>
        private void frmCursor_FormClosing(object sender, FormClosingEventArgs e) {
            // If windows shut down end program
            if (e.CloseReason == CloseReason.WindowsShutDown) Application.Exit();
        }
    }
}
