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
            // The origin is half the wrapped text's size, its widest line by its stacked lines, so
            // text that wraps onto several lines scales around the middle of the whole text.
            foreach (string line in lines)
                origin.X = MathHelper.Max(origin.X, font.MeasureString(line).X / 2);
            origin.Y = boundary.Height / 2f;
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
                // Every line is drawn at the first line's position with the origin moved up by the
                // line's offset, so the first position marks the middle of the whole text.
                spriteBatch.DrawString(font, lines[c], positions[0], default_colour, 0, origin - (positions[c] - positions[0]), scale, SpriteEffects.None, 0);
            }
        }
    }
}
