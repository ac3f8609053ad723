/*
 * Asks the player through a system message box to confirm they want to continue before the menu
 * appears. Yes moves to the menu state and No exits the game.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace Fivesome
{
    public class LanguageWarningState : IState
    {
        System.IAsyncResult result;
        Game1 game;
        bool shown_messagebox = false;

        public LanguageWarningState(Game1 game)
        {
            this.game = game;
        }

        /// <summary>
        /// Each entry asks again.
        /// </summary>
        public void Enter()
        {
            shown_messagebox = false;
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
            try
            {
                // The box is shown only while no guide window is open and the player has not said
                // yes, so an open box is not shown twice. A box closed without a choice returns
                // null, matches neither branch and is shown again on a later update. Any exception
                // from the call is dropped, and the call is retried on the next update.
                if (!Guide.IsVisible && !shown_messagebox)
                    result = Guide.BeginShowMessageBox("Attention", 
                        "This game contains sexual references references. Do you wish to continue?", 
                        new string[] { "Yes", "No" }, 0, MessageBoxIcon.Warning,
                        complete_language_warning, null);
            }
            catch { }
        }

        public void Draw(GameTime gameTime)
        {
        }

        private void complete_language_warning(System.IAsyncResult result)
        {

            int? buttonpressed = Guide.EndShowMessageBox(result);
            if (buttonpressed == 0)
            {
                shown_messagebox = true;
                Game1.current_state = Game1.menu_state;
            }
            else if (buttonpressed == 1)
            {
                game.Exit();
            }
        }


    }
}
