using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using SpinMyCursor.Properties;
using Xunit;

namespace SpinMyCursor.Tests {
    // Runs under an X display (xvfb-run): the forms, the pointer and the keyboard are real.
    public class CursorTests {
        /// <summary>
        /// Flat copy of the native CURSORINFO. The POINT is written as two ints, which gives the
        /// same layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CURSORINFO { public int cbSize, flags; public IntPtr hCursor; public int x, y; }

        [DllImport("user32.dll")]
        private static extern bool GetCursorInfo(ref CURSORINFO pci);

        private static bool PointerShows() {
            CURSORINFO ci = new CURSORINFO();
            ci.cbSize = Marshal.SizeOf(typeof(CURSORINFO));
            GetCursorInfo(ref ci);
            // A flags value of 1 means the pointer is showing. If GetCursorInfo fails, flags stays
            // 0 and reads as hidden.
            return ci.flags == 1;
        }

        // Lets the forms' timers run, as the message loop would, until the condition holds
        private static bool RunUntil(Func<bool> condition, int ms = 10000) {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition() && sw.ElapsedMilliseconds < ms) Application.DoEvents();
            // Checked once more after the deadline, so a condition met on the last pass still
            // counts.
            return condition();
        }

        private static string ImageFile(int width, int height) {
            // The size is in the name, so images of different sizes do not overwrite each other.
            string path = Path.Combine(Path.GetTempPath(), "cursor" + width + "x" + height + ".png");
            using (Bitmap b = new Bitmap(width, height)) b.Save(path);
            return path;
        }

        /// <summary>
        /// Settings.Default is shared across tests, so each test sets what it relies on before
        /// building the form.
        /// </summary>
        private static frmCursor StartOverlay(string image, int scale) {
            Settings.Default.CursorImageFile = image;
            Settings.Default.CursorScale = scale;
            Settings.Default.CursorTransparency = 0.5;
            // Keeps the settings window from opening at start.
            Settings.Default.SkipSetup = true;
            return new frmCursor();
        }

        private static T Field<T>(object o, string name) {
            // A renamed field makes GetField return null and this throw NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void A_second_copy_ends_at_once() {
            // Mono names other processes after their binary; trayer docks the tray icons
            string mono = Path.Combine(Path.GetTempPath(), "SpinMyCursor");
            File.Copy("/usr/bin/mono-sgen", mono, true);
            string exe = typeof(frmCursor).Assembly.Location;
            Process tray = Process.Start("trayer");
            Process first = Process.Start(mono, exe);
            // A condition that never holds just pumps messages for two seconds, giving the first
            // copy time to start.
            RunUntil(() => false, 2000);
            // Started through plain mono, it must end by itself within nine seconds with exit code
            // 0.
            Process second = Process.Start("mono", exe);
            bool ended = second.WaitForExit(9000);
            // Killed before the asserts, so a failing test leaves no stray processes.
            foreach (Process p in new[] { tray, first, second }) if (!p.HasExited) p.Kill();
            Assert.True(ended);
            Assert.Equal(0, second.ExitCode);
        }

        [Fact]
        public void Angle_points_along_the_movement_in_screen_coordinates() {
            using (frmCursor f = new frmCursor()) {
                // Each expected angle carries the same 0.0001 offset. Screen y grows downward, so
                // dy 5 gives 90 and dy -5 gives 270.
                Assert.Equal(90.0001, f.Angle(0, 0, 0, 5), 6);
                Assert.Equal(270.0001, f.Angle(0, 0, 0, -5), 6);
                Assert.Equal(0.0001, f.Angle(0, 0, 5, 0), 6);
                Assert.Equal(180.0001, f.Angle(0, 0, -5, 0), 6);
                // atan2(5, -10) is about 153.43 degrees, and the expected 153 shows the angle is
                // in whole degrees.
                Assert.Equal(153.0001, f.Angle(0, 0, -10, 5), 6);
                Assert.Equal(315.0001, f.Angle(0, 0, 5, -5), 6);
                Assert.Equal(45.0001, f.Angle(0, 0, 5, 5), 6);
            }
        }

        [Fact]
        public void Overlay_takes_scale_and_opacity_and_falls_back_to_the_placeholder() {
            using (frmCursor f = StartOverlay(ImageFile(40, 20), 50)) {
                // Scale 50 halves the 40x20 image to 20x10.
                Assert.Equal(new Size(20, 10), f.Size);
                Assert.Equal(0.5, f.Opacity, 2);
            }
            // A missing file still gives a 64x64 form, even at scale 200.
            using (frmCursor f = StartOverlay("missing.gif", 200)) Assert.Equal(new Size(64, 64), f.Size);
        }

        [Fact]
        public void Saved_scale_too_large_for_the_screen_is_clamped_and_warned_about() {
            int screen = SystemInformation.PrimaryMonitorSize.Height;
            // An image a quarter of the screen high at 600% would be 1.5 screens high.
            using (frmCursor f = StartOverlay(ImageFile(screen / 4, screen / 4), 600)) {
                frmSettings settings = Field<frmSettings>(f, "frmsettings");
                // Clamped at start, but not written back
                Assert.Equal(screen, f.Height);
                Assert.Equal(600, Settings.Default.CursorScale);

                RunUntil(() => false, 300);
                settings.Show();
                // Raises the same flag Save does, so frmCursor reloads on its next timer tick.
                WinLib.SettingsSaved = true;
                Assert.True(RunUntil(() => settings.Controls["lbWarning"].Visible));
                // 400% of a quarter-screen image is exactly the screen height, the largest scale
                // that fits.
                int clamped = 400;
                Assert.Equal(clamped, Settings.Default.CursorScale);
                Assert.Equal(clamped, ((TrackBar)settings.Controls["trackBar2"]).Value);
                Assert.Equal(clamped + "%", settings.Controls["label8"].Text);
                Assert.StartsWith("Cursor size was limited due to screen resolution", settings.Controls["lbWarning"].Text);
                // The warning hides again by itself within the ten-second wait.
                Assert.True(RunUntil(() => !settings.Controls["lbWarning"].Visible));
            }
        }

        [Fact]
        public void Settings_window_loads_and_saves_every_setting_and_the_run_key() {
            Settings.Default.CursorTransparency = 0.3;
            Settings.Default.AutoStart = true;
            Settings.Default.SkipSetup = false;
            using (frmSettings f = new frmSettings()) {
                f.LoadSettings();
                f.Show();
                // A stored 0.3 shows as 30 on the slider and its label.
                Assert.Equal("30%", f.Controls["label7"].Text);
                Assert.True(((CheckBox)f.Controls["chkAutoStart"]).Checked);

                ((TrackBar)f.Controls["trackBar1"]).Value = 60;
                ((CheckBox)f.Controls["chkSkipSetup"]).Checked = true;
                // Cleared first, so the assert below proves Save set it.
                WinLib.SettingsSaved = false;
                ((Button)f.Controls["btnSave"]).PerformClick();
                Assert.Equal(0.6, Settings.Default.CursorTransparency, 2);
                Assert.True(Settings.Default.SkipSetup);
                Assert.True(WinLib.SettingsSaved);
                string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
                // Save writes the current user's Run key for real.
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(runKey).GetValue("SpinMyCursor"));

                ((CheckBox)f.Controls["chkAutoStart"]).Checked = false;
                ((Button)f.Controls["btnSave"]).PerformClick();
                Assert.Null(Registry.CurrentUser.OpenSubKey(runKey).GetValue("SpinMyCursor"));

                // Closing only hides: frmCursor shows the same instance again
                f.Close();
                Assert.False(f.IsDisposed || f.Visible);
            }
        }

        [Fact]
        public void Tray_menu_opens_the_settings_and_exit_brings_the_pointer_back() {
            using (frmCursor f = StartOverlay(ImageFile(40, 20), 50)) {
                f.Show();
                // Waits until the blank system cursors are in place.
                Assert.True(RunUntil(() => !PointerShows()));
                Field<ToolStripMenuItem>(f, "mnuSettings").PerformClick();
                Assert.True(Field<frmSettings>(f, "frmsettings").Visible);
                Field<ToolStripMenuItem>(f, "mnuExit").PerformClick();
                // Checked right after the click, with no messages pumped in between.
                Assert.True(PointerShows());
            }
        }

        [Fact]
        public void Animated_gif_holds_frame_0_until_animation_is_on() {
            Settings.Default.AnimateAlways = false;
            Settings.Default.OnlyAnimateOnMouseMovement = false;
            Settings.Default.AnimationSpeed = 20;
            using (frmCursor f = StartOverlay(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anim.gif"), 100)) {
                RunUntil(() => false, 300);
                // With animation off, the first frame stays shown.
                Assert.Equal(0, Field<int>(f, "FrameTel"));
                Settings.Default.AnimateAlways = true;
                // Three frames: 1, 2, then back to 1
                Assert.True(RunUntil(() => Field<int>(f, "FrameTel") == 2));
                Assert.True(RunUntil(() => Field<int>(f, "FrameTel") == 1));
            }
        }

        [Fact]
        public void Holding_escape_resets_the_settings_and_brings_the_pointer_back() {
            using (frmCursor f = StartOverlay(ImageFile(40, 20), 50)) {
                f.Show();
                Assert.True(RunUntil(() => !PointerShows()));

                // Released before 100 ticks: the count starts again
                Process.Start("xdotool", "keydown Escape").WaitForExit();
                // More than 10 ticks, but well short of 100.
                Assert.True(RunUntil(() => MyHelper.EscTeller > 10));
                Process.Start("xdotool", "keyup Escape").WaitForExit();
                // Releasing the key drops the count back to zero and leaves the settings
                // untouched.
                Assert.True(RunUntil(() => MyHelper.EscTeller == 0));
                Assert.Equal(50, Settings.Default.CursorScale);

                Process.Start("xdotool", "keydown Escape").WaitForExit();
                // The key is released in finally, so a failed wait does not leave Escape held on
                // the display.
                try {
                    // Holding through the full count resets the settings, and a scale back at 100
                    // marks the reset.
                    Assert.True(RunUntil(() => Settings.Default.CursorScale == 100));
                } finally {
                    Process.Start("xdotool", "keyup Escape").WaitForExit();
                }
                Assert.EndsWith("\\Cursors\\Sparrow.gif", Settings.Default.CursorImageFile);
                Assert.True(Settings.Default.AnimateAlways);
                // The reset brings the pointer back without going through mnuExit.
                Assert.True(PointerShows());
            }
        }
    }
}
