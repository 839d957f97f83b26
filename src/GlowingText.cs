/*
 * Wrapped text whose alpha rises and falls between 0 and 1 as Update is called, with Draw applying
 * that alpha to every line. It starts fully opaque and fading down. Each Update moves alpha by one
 * step, and reaching either end reverses the direction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace TokyoHosto
{
    public class GlowingText : WrappedText
    {
        private float alpha_val = 1.0f;
        private bool going_up = false;

        const float MAX = 1.0f;
        const float MIN = 0.0f;

        public GlowingText(SpriteFont font,
                           Vector2 start_position,
                           string text,
                           int max_width) : base(font, start_position, text, max_width)
        {
        }

        // Conveniance
        public override void Update()
        {
            Update(0.02f);
        }

        /// <param name="amount">Represents the speed that the alpha value goes up or down</param>
        public void Update(float amount)
        {
            // With the default step of 0.02, a half cycle takes 50 calls; with 0.06 it takes 17,
            // the last of which is clamped.
            if (going_up)
            {
                alpha_val = MathHelper.Clamp(alpha_val+amount, MIN, MAX);
            }
            else
            {
                alpha_val = MathHelper.Clamp(alpha_val-amount, MIN, MAX);
            }

            // Clamp returns MIN or MAX exactly at the ends, so these equality tests hold despite
            // the float steps.
            if (going_up &&
                alpha_val == MAX)
            {                
                going_up = false;
            }
            else if (!going_up &&
                      alpha_val == MIN)
            {
                going_up = true;
            }
        }

        public override void Draw(SpriteBatch spriteBatch, Color color)
        {
            for (int n = 0; n < lines.Count; n++)
            {
                // Scaling the colour by alpha_val fades each line as a whole.
                spriteBatch.DrawString(font, lines[n], positions[n],
                                       color * alpha_val);
            }
        }
    }
}
