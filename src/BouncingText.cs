using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    /// <summary>
    /// Wrapped text whose scale pulses between MIN and MAX around the centre of the text.
    /// </summary>
    public class BouncingText : WrappedText
    {
        const float MAX = 1.1f;
        const float MIN = 0.9f;
        const float INCREMENT_AMOUNT = 0.01f;

        private float scale = 1.0f;
        private bool going_up = true;
        private readonly Vector2 origin;

        public BouncingText(SpriteFont font, Vector2 start_position, string text, int max_width)
            : base(font, start_position, text, max_width)
        {
            origin = new Vector2();
            // The origin is half the unwrapped text size, so text that wraps onto several lines
            // scales around the middle of the full string, not around each line.
            origin.X = font.MeasureString(text).X / 2;
            origin.Y = font.MeasureString(text).Y / 2;
        }

        public override void Update()
        {
            if (going_up)
                scale += INCREMENT_AMOUNT;
            else
                scale -= INCREMENT_AMOUNT;

            // Scale overshoots by one step before turning, so it runs from about 0.89 to 1.11 and
            // back, 0.01 per update.
            if (scale > MAX && going_up)
                going_up = false;
            if (scale < MIN && !going_up)
                going_up = true;

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int c = 0; c < lines.Count; c++)
            {
                // Drawing with a centred origin shifts each line left and up by half the text size
                // relative to its stored position.
                spriteBatch.DrawString(font, lines[c], positions[c], default_colour, 0, origin, scale, SpriteEffects.None, 0);
            }
        }
    }
}
