/*
 * Holds the shared sprite fonts as static fields filled by Load. Load must run before code that
 * measures text with them, such as the game over and loading screens, which measure in their
 * constructors.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class Fonts
    {
        public static SpriteFont Moire22;
        public static SpriteFont Moire52;
        public static SpriteFont Moire22Bold;
        public static SpriteFont Moire18;

        public static void Load()
        {
            Moire22Bold = Globals.LoadFont("Moire22Bold");
            Moire22 = Globals.LoadFont("Moire22");
            Moire52 = Globals.LoadFont("Moire52");
            Moire18 = Globals.LoadFont("Moire18");
        }
    }
}
