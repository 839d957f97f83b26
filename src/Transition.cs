/*
 * Animates a camera move across one comic texture. Each Update turns the elapsed time into a
 * fraction of the cue's span and eases a source rectangle from one panel rectangle toward another.
 * Draw then shows that part of the texture in the screen area given by CutScene.scale_rect.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class Transition : Cue
    {
        Rectangle from_rect;
        Rectangle to_rect;
        Rectangle trans_rect;
        Texture2D comic;

        /// <summary>
        /// Fires off a panel transition
        /// </summary>
        /// <param name="fire_at">Starting time</param>
        /// <param name="remove_at">Ending time</param>
        public Transition(ulong fire_at, ulong remove_at, Texture2D comic, Rectangle from_rect, Rectangle to_rect)
            : base(fire_at, remove_at, 0, Cue.Type.Transition)
        {
            this.from_rect = from_rect;
            this.to_rect = to_rect;
            this.comic = comic;
        }

        public override void Update(long milliseconds)
        {
            // Gives the fraction of the span that has passed: with fire_at 1000 and remove_at
            // 3000, a time of 2000 ms gives 0.5.
            float percentage = (milliseconds - (float)fire_at) / ((float)remove_at - (float)fire_at);
            calc_trans_rect(percentage, smoothstep: true);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // trans_rect is both the texture region that is read and, once scaled, the screen area
            // that is written, so the picture changes only when Update runs.
            spriteBatch.Draw(comic, destinationRectangle:CutScene.scale_rect(trans_rect), sourceRectangle: trans_rect, color: Color.White);
        }

        /// <summary>
        /// Calculates a transition rectangle
        /// </summary>
        /// <param name="percentage">The percentage of the time between from and to\</param>
        /// <param name="smoothstep">If true, use MathHelper.SmoothStep, otherwise use MathHelper.Lerp</param>
        private void calc_trans_rect(float percentage, bool smoothstep)
        {
            // SmoothStep clamps the fraction to 0..1 and eases in and out. At 0.25 it gives
            // 0.15625, so an X moving from 0 to 100 truncates to 15. Lerp, which does not clamp,
            // would give 25.
            if (smoothstep)
            {
                trans_rect.X = (int)MathHelper.SmoothStep(from_rect.X, to_rect.X, percentage);
                trans_rect.Y = (int)MathHelper.SmoothStep(from_rect.Y, to_rect.Y, percentage);
                trans_rect.Width = (int)MathHelper.SmoothStep(from_rect.Width, to_rect.Width, percentage);
                trans_rect.Height = (int)MathHelper.SmoothStep(from_rect.Height, to_rect.Height, percentage);
            }
            else
            {
                trans_rect.X = (int)MathHelper.Lerp(from_rect.X, to_rect.X, percentage);
                trans_rect.Y = (int)MathHelper.Lerp(from_rect.Y, to_rect.Y, percentage);
                trans_rect.Width = (int)MathHelper.Lerp(from_rect.Width, to_rect.Width, percentage);
                trans_rect.Height = (int)MathHelper.Lerp(from_rect.Height, to_rect.Height, percentage);
            }
        }

    }
}
