/*
 * Wrapped text whose scale pulses between roughly 0.9 and 1.1, changing by 0.01 on each Update
 * call and reversing once a bound is passed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace TokyoHosto
{
    public class BouncingText : WrappedText
    {
        private const float MAX = 1.1f;
        private const float MIN = 0.9f;
        private const float INCREMENT_AMOUNT = 0.01f;
        private readonly Vector2 origin;
        private float scale = 1f;
        private bool going_up = true;

        public BouncingText(SpriteFont font, Vector2 start_position, string text, int max_width):
            base(font, start_position, text, max_width)
        {
            // Origin is half the size of the whole unwrapped text, and every line is scaled around
            // that same offset from its own position.
            origin = new Vector2();
            origin.X = font.MeasureString(text).X / 2;
            origin.Y = font.MeasureString(text).Y / 2;

        }

        public override void Update()
        {
            if (going_up)
            {
                this.scale += INCREMENT_AMOUNT;
            }
            else
            {
                this.scale -= INCREMENT_AMOUNT;
            }
            // Direction flips only after the bound is crossed, so the scale overshoots by up to
            // one increment, e.g. to about 1.11.
            if (scale > MAX && going_up)
            {
                going_up = false;
            }
            if (scale < MIN && !going_up)
            {
                going_up = true;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                spriteBatch.DrawString(font, lines[i], positions[i], this.default_colour, 0f, origin, scale, SpriteEffects.None, 0);
            }
        }
    }
}
