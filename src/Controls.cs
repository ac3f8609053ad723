using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Fivesome
{
    /// <summary>
    /// The game's input: this frame's and last frame's keyboard and pad, so a press counts once,
    /// in the frame the key or button goes down.
    /// </summary>
    public class Controls
    {
        #region VARIABLES

        /// <summary>
        /// The pad that is read; PressStartState sets it to the pad that pressed Start.
        /// </summary>
        public static PlayerIndex controlling_player = PlayerIndex.One;

        public static KeyboardState current_keyboard;
        public static KeyboardState previous_keyboard;
        public static GamePadState current_gamepad;
        public static GamePadState previous_gamepad;

        #endregion

        /// <summary>
        /// Called once a frame, before the current state updates.
        /// </summary>
        public static void Update()
        {
            previous_keyboard = current_keyboard;
            previous_gamepad = current_gamepad;
            current_keyboard = Keyboard.GetState();
            current_gamepad = GamePad.GetState(controlling_player);
        }

        /// <summary>
        /// True only in the frame the key goes down, so holding it does not repeat.
        /// </summary>
        public static bool pressed_once(Keys key)
        {
            return current_keyboard.IsKeyDown(key) && previous_keyboard.IsKeyUp(key);
        }

        public static bool pressed_once(Buttons button)
        {
            return current_gamepad.IsButtonDown(button) && previous_gamepad.IsButtonUp(button);
        }

        /// <summary>
        /// Moves a selection up: the Up arrow, the D-pad or the left stick.
        /// </summary>
        public static bool up_once()
        {
            return pressed_once(Keys.Up) || pressed_once(Buttons.DPadUp) || pressed_once(Buttons.LeftThumbstickUp);
        }

        public static bool down_once()
        {
            return pressed_once(Keys.Down) || pressed_once(Buttons.DPadDown) || pressed_once(Buttons.LeftThumbstickDown);
        }
    }
}
