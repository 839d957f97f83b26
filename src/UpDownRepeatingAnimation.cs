/*
 * Animation that plays its frames forward, then backward, and repeats.
 */
using System;
using Microsoft.Xna.Framework;

namespace TokyoHosto
{
    public class UpDownRepeatingAnimation : Animation
    {
        private bool going_forwards = true;

        public UpDownRepeatingAnimation(string texture_name, Vector2 position, float fps)
            : base(Type.error, texture_name, position, false, fps)
        { }

        public override void Update(GameTime gameTime)
        {
            // Moves at most one frame per Update and carries the leftover time.
            frames += gameTime.ElapsedGameTime.TotalMilliseconds;
            if (frames > frame_length)
            {
                frames -= frame_length;

                // The turn at each end uses one tick without changing frame, so three frames play
                // 0, 1, 2, 2, 1, 0, 0, 1 and so on.
                if (going_forwards)
                {
                    if (current_frame < textures.Count - 1)
                        current_frame++;
                    else going_forwards = false;
                }
                else
                {
                    if (current_frame > 0)
                        current_frame--;
                    else going_forwards = true;
                }
            }
        }
    }
}
