/*
 * Holds shared static game state and helpers: screen rectangles, audio objects, a random generator
 * and two content managers rooted at "Content". InitialiseContent must run before any loading or
 * any call to BuyGame. Load sends textures whose names begin with "Backgrounds" or "Characters" to
 * the dynamic manager, which UnloadContent empties. Every other texture, and every font, goes to
 * the static manager. BuyGame opens the marketplace, or shows a one-button warning when the
 * profile cannot buy.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Fivesome
{
    public class Globals
    {
        public static Rectangle viewport;
        public static Rectangle title_safe_rect;
        public static bool AT_COCOON;

        //audio
        public static SoundBank soundBank;
        public static AudioEngine audioEngine;

        public static Animation error_animation;
        public static Random random;

        private static Texture2D white_dot;

        private static ContentManager StaticContent;
        private static ContentManager DynamicContent;

        public static void InitialiseContent(ContentManager Content)
        {
            // Each manager keeps its own cache, so unloading the dynamic one leaves static
            // textures and fonts loaded.
            StaticContent = new ContentManager(Content.ServiceProvider);
            StaticContent.RootDirectory = "Content";
            DynamicContent = new ContentManager(Content.ServiceProvider);
            DynamicContent.RootDirectory = "Content";
            random = new Random();

            msgbox_options = new string[1];
            msgbox_options[0] = "Okay";
        }

        public static Texture2D Load(string texture_name)
        {
            // This is a case-sensitive prefix test, so "Characters//Veronica//veronica_glasses"
            // goes to the dynamic manager.
            if (texture_name.StartsWith("Backgrounds") || texture_name.StartsWith("Characters"))
                return DynamicContent.Load<Texture2D>(texture_name);
            else return StaticContent.Load<Texture2D>(texture_name);
        }

        public static void UnloadContent()
        {
            DynamicContent.Unload();
        }

        public static SpriteFont LoadFont(string font_name)
        {
            return StaticContent.Load<SpriteFont>(font_name);
        }

        public static void LoadWhiteDot()
        {
            // Because white_dot lives in the dynamic manager, UnloadContent drops it too, and
            // LoadWhiteDot must run again before DrawRect or DrawTitleSafe.
            white_dot = DynamicContent.Load<Texture2D>("white_dot");
        }

        public static void DrawTitleSafe(SpriteBatch spriteBatch)
        {
            DrawRect(spriteBatch, title_safe_rect, Color.Red);
        }

        public static void DrawRect(SpriteBatch spriteBatch, Rectangle rectangle, Color color)
        {
            int x = rectangle.X;
            int y = rectangle.Y;
            int width = rectangle.Width;
            int height = rectangle.Height;
            // Draws the top, left, bottom and right edges one pixel thick. For a 10x5 rectangle at
            // (0,0), the bottom edge sits at row 5 and the right edge at column 10, just outside
            // the covered area.
            spriteBatch.Draw(white_dot, new Rectangle(x, y, width, 1), color);
            spriteBatch.Draw(white_dot, new Rectangle(x, y, 1, height), color);
            spriteBatch.Draw(white_dot, new Rectangle(x, y + height, width, 1), color);
            spriteBatch.Draw(white_dot, new Rectangle(x + width, y, 1, height), color);
        }

        public static void StopAudio()
        {
            // AsAuthored lets each playing cue in the "Default" category stop the way it was
            // authored instead of cutting it off.
            audioEngine.GetCategory("Default").Stop(AudioStopOptions.AsAuthored);
        }

        #region guide

        static IAsyncResult result;
        static string[] msgbox_options;

        public static void BuyGame()
        {
            if (PlayerIndexExtensions.can_buy_game(Controls.controlling_player))
            {
                Guide.ShowMarketplace(Controls.controlling_player);
            }
            else
                result = Guide.BeginShowMessageBox(
                    "Attention",
                    "Your profile is unable to purchase this game.",
                    msgbox_options,
                    0,
                    MessageBoxIcon.Warning,
                    new AsyncCallback(complete_no_purchase),
                    null);
        }

        static void complete_no_purchase(IAsyncResult result)
        {
            int? chosen = Guide.EndShowMessageBox(result);
            if (chosen == 0)
            {
            }
        }

        #endregion
    }

}
