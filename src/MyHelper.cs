using System;

namespace SpinMyCursor {
    /// <summary>
    /// State shared between frmCursor and frmSettings.
    /// </summary>
    public static class MyHelper {
        // Number of consecutive timer1 ticks that Escape has been held
        public static int EscTeller = 0;
        // Set when the screen resolution changes; frmCursor's OnPaint re-sizes and shows the settings again
        public static Boolean ReshowSettings = false;
    }
}
