/*
 * Checks the edge detection in Controls without real devices: each test writes keyboard and pad
 * states straight into Controls' static fields through Frame, which moves current into previous
 * the way Controls.Update does. It then asks pressed_once, up_once and down_once what they see.
 * Those fields are static and shared with the game tests, so the assembly attribute below turns
 * off parallel test runs, which would let tests overwrite each other's input.
 */
using Fivesome;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fivesome.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// The right stick and both triggers stay at zero.
        /// </summary>
        static GamePadState Pad(Vector2 left_stick, params Buttons[] buttons)
        {
            return new GamePadState(left_stick, Vector2.Zero, 0, 0, buttons);
        }

        /// <summary>
        /// Moves the fields on a frame, as Controls.Update does with the devices' readings.
        /// </summary>
        static void Frame(KeyboardState keyboard, GamePadState gamepad)
        {
            // Previous must take the old current before current is overwritten; in the other order
            // both would hold the same state and no press could ever be seen.
            Controls.previous_keyboard = Controls.current_keyboard;
            Controls.previous_gamepad = Controls.current_gamepad;
            Controls.current_keyboard = keyboard;
            Controls.current_gamepad = gamepad;
        }

        [Fact]
        public void A_key_or_button_held_over_two_frames_fires_once()
        {
            // A blank frame first, so previous has nothing down whatever an earlier test left in
            // the fields.
            Frame(new KeyboardState(), Pad(Vector2.Zero));
            Frame(new KeyboardState(Keys.Enter), Pad(Vector2.Zero, Buttons.A));
            Assert.True(Controls.pressed_once(Keys.Enter));
            Assert.True(Controls.pressed_once(Buttons.A));
            Assert.False(Controls.pressed_once(Keys.Escape));

            // The same keys are still down, and previous now holds them, so neither counts again.
            Frame(new KeyboardState(Keys.Enter), Pad(Vector2.Zero, Buttons.A));
            Assert.False(Controls.pressed_once(Keys.Enter));
            Assert.False(Controls.pressed_once(Buttons.A));
        }

        [Fact]
        public void Up_and_down_come_from_the_arrow_keys_the_dpad_and_the_left_stick()
        {
            Frame(new KeyboardState(), Pad(Vector2.Zero));
            Frame(new KeyboardState(Keys.Up), Pad(Vector2.Zero));
            Assert.True(Controls.up_once());
            Assert.False(Controls.down_once());

            // Up is released and DPadDown is newly down, so only down_once is true.
            Frame(new KeyboardState(), Pad(Vector2.Zero, Buttons.DPadDown));
            Assert.True(Controls.down_once());
            Assert.False(Controls.up_once());

            Frame(new KeyboardState(), Pad(Vector2.Zero));
            // A stick pushed fully up, Y = 1, shows as the LeftThumbstickUp button that up_once
            // reads.
            Frame(new KeyboardState(), Pad(new Vector2(0, 1)));
            Assert.True(Controls.up_once());
            Frame(new KeyboardState(), Pad(new Vector2(0, 1)));
            Assert.False(Controls.up_once());
            // From +1 straight to -1 is a new press, because previous had only the up direction
            // down.
            Frame(new KeyboardState(), Pad(new Vector2(0, -1)));
            Assert.True(Controls.down_once());
        }
    }
}
