/*
 * Draws text that pulses. Each Update moves alpha_val by 0.02 toward the bound it is heading for,
 * and Draw multiplies the colour by it while redrawing the lines laid out by WrappedText.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class GlowingText : WrappedText
    {
        const float MAX = 1.0f;
        const float MIN = 0.0f;

        float alpha_val = 1f;
        bool going_up = false;

        public GlowingText(SpriteFont font, Vector2 start_position, string text, int max_width)
            : base(font, start_position, text, max_width)
        {
        }

        public override void Update()
        {
            if (going_up)
                alpha_val = MathHelper.Clamp(alpha_val + 0.02f, MIN, MAX);
            else
                alpha_val = MathHelper.Clamp(alpha_val - 0.02f, MIN, MAX);

            // Clamp snaps any overshoot onto the exact bound, which keeps these equality tests
            // reliable. Starting at 1 and falling, alpha reaches 0 after about 50 updates and then
            // climbs back.
            if (going_up && alpha_val == MAX)
                going_up = false;
            else if (!going_up && alpha_val == MIN)
                going_up = true;
        }

        public override void Draw(SpriteBatch spriteBatch, Color color)
        {
            for (int i = 0; i < lines.Count; i++)
                spriteBatch.DrawString(font, lines[i], positions[i], color * alpha_val);
        }
    }
}
