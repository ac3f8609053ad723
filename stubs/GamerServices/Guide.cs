// Stand-in for XNA's Guide (the console's system UI and marketplace): not the console's service,
// only what the game calls. The marketplace answers unpaid, and message boxes are SDL2's own
// modal box, from the SDL2 library that MonoGame DesktopGL already loads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The value is SDL's flag for the box's icon.
    /// </summary>
    public enum MessageBoxIcon
    {
        Warning = 0x20
    }

    public static class Guide
    {
        /// <summary>
        /// Kept, but it changes nothing: the marketplace here answers unpaid whatever it says.
        /// </summary>
        public static bool SimulateTrialMode { get; set; }

        /// <summary>
        /// Only a test's own call marks the game bought; no start, setting or file can.
        /// </summary>
        internal static bool bought_for_test;

        /// <summary>
        /// When a test sets it, it answers a message box from its title and text instead of the
        /// player, so tests never block.
        /// </summary>
        internal static Func<string, string, int?> answer_for_test;

        public static bool IsTrialMode
        {
            get { return !bought_for_test; }
        }

        /// <summary>
        /// True while a message box is showing.
        /// </summary>
        public static bool IsVisible { get; private set; }

        /// <summary>
        /// Opens nothing: there is no marketplace here, so the game stays unpaid.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        /// <summary>
        /// Shows a modal box with one button per option, the focus button answering Enter, and
        /// calls the callback once it closes. SDL's box answers Escape only through a button
        /// marked for it, so it closes without one only from its window's close control.
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
            int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            int? chosen;
            IsVisible = true;
            try
            {
                if (answer_for_test != null)
                    chosen = answer_for_test(title, text);
                else
                    chosen = Show(title, text, buttons.ToArray(), focusButton, icon);
            }
            finally
            {
                IsVisible = false;
            }

            Task<int?> result = new Task<int?>(s => chosen, state);
            result.RunSynchronously();
            if (callback != null)
                callback(result);
            return result;
        }

        /// <summary>
        /// The index of the chosen button, or null when the box was closed without one.
        /// </summary>
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return ((Task<int?>)result).Result;
        }

        #region SDL

        const uint RETURNKEY_DEFAULT = 1;
        const uint BUTTONS_LEFT_TO_RIGHT = 0x80;

        [StructLayout(LayoutKind.Sequential)]
        struct ButtonData
        {
            public uint flags;
            public int buttonid;
            public IntPtr text;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct MessageBoxData
        {
            public uint flags;
            public IntPtr window;
            public IntPtr title;
            public IntPtr message;
            public int numbuttons;
            public IntPtr buttons;
            public IntPtr colorScheme;
        }

        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_ShowMessageBox(ref MessageBoxData data, out int buttonid);

        static int? Show(string title, string text, string[] options, int focusButton, MessageBoxIcon icon)
        {
            ButtonData[] buttons = new ButtonData[options.Length];
            for (int i = 0; i < options.Length; i++)
            {
                buttons[i].flags = i == focusButton ? RETURNKEY_DEFAULT : 0;
                buttons[i].buttonid = i;
                buttons[i].text = Marshal.StringToCoTaskMemUTF8(options[i]);
            }
            GCHandle pinned = GCHandle.Alloc(buttons, GCHandleType.Pinned);
            MessageBoxData data = new MessageBoxData();
            data.flags = (uint)icon | BUTTONS_LEFT_TO_RIGHT;
            data.title = Marshal.StringToCoTaskMemUTF8(title);
            data.message = Marshal.StringToCoTaskMemUTF8(text);
            data.numbuttons = buttons.Length;
            data.buttons = pinned.AddrOfPinnedObject();
            try
            {
                // SDL gives -1 when the box is closed without a button.
                int chosen;
                if (SDL_ShowMessageBox(ref data, out chosen) < 0 || chosen < 0)
                    return null;
                return chosen;
            }
            finally
            {
                pinned.Free();
                Marshal.FreeCoTaskMem(data.title);
                Marshal.FreeCoTaskMem(data.message);
                foreach (ButtonData button in buttons)
                    Marshal.FreeCoTaskMem(button.text);
            }
        }

        #endregion
    }
}
