/*
 * Wrapped text that reveals itself a few characters at a time. Update grows a character count
 * until it covers the whole text, and SkipDrawing jumps straight there. Draw walks the wrapped
 * lines spending that count, drawing whole lines until the count runs short and then a partial
 * line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class DrawingInText : WrappedText
    {
        /// <summary>
        /// Number of Update calls between reveals. At 1, every call adds two characters; at 3, two
        /// characters would be added on every third call.
        /// </summary>
        const int HOLD_FOR = 1;

        int characters_to_display = 0;
        int frames = 0;

        public DrawingInText(SpriteFont font, Vector2 start_position, string text, int max_width)
            : base(font, start_position, text, max_width)
        {
        }

        public DrawingInText(SpriteFont font, Vector2 start_position, string text, int max_width, Color default_colour)
            : base(font, start_position, text, max_width, default_colour)
        {
        }

        public DrawingInText(SpriteFont font, string text, int max_width)
            : base(font, text, max_width)
        {
        }

        public DrawingInText(SpriteFont font, string text, int max_width, Color default_colour)
            : base(font, text, max_width, default_colour)
        {
        }

        /// <summary>
        /// True when the WHOLE of the text has been displayed
        /// </summary>
        public override bool CompletedDrawing
        {
            get { return characters_to_display >= text.Length; }
        }

        public void SkipDrawing()
        {
            characters_to_display = text.Length;
        }

        public override void Update()
        {
            if (CompletedDrawing) return;

            frames++;
            if (frames == HOLD_FOR)
            {
                frames = 0;
                // The count can overshoot by one on odd lengths, e.g. a 5-character text goes 0,
                // 2, 4, 6. CompletedDrawing compares with >= so it still finishes.
                characters_to_display += 2;
            }
        }

        public override void Draw(SpriteBatch spriteBatch, Color color)
        {
            int chars = characters_to_display;

            for (int i = 0; i < lines.Count; i++)
            {
                // Example: with two lines of 5 characters each and a count of 7, the first line is
                // drawn whole, leaving 2. Then the first 2 characters of the second line are drawn
                // and the method returns. A count exactly equal to a line's length takes the else
                // branch instead.
                if (chars > lines[i].Length)
                {
                    chars -= lines[i].Length;
                    spriteBatch.DrawString(font, lines[i], positions[i], color);
                }
                else
                {
                    string part = lines[i].Substring(0, chars);
                    spriteBatch.DrawString(font, part, positions[i], color);
                    return;
                }
            }
        }
    }
}
