using System;
using System.Runtime.InteropServices;

namespace SpinMyCursor {
    /// <summary>
    /// Reads the keyboard through user32.dll.
    /// </summary>
    public static class KeyboardHelper {
        public enum VirtualKeyStates : int {
            VK_ESCAPE = 0x1B
        }

        [DllImport("user32.dll")]
        private static extern short GetKeyState(VirtualKeyStates nVirtKey);

        // The high-order bit of GetKeyState is set while the key is down
        public static Boolean IsKeyPressed(VirtualKeyStates key) {
            return (GetKeyState(key) & 0x8000) != 0;
        }
    }
}
