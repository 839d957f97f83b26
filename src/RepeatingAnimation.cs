/*
 * Animation that plays its frames once, holds the last frame for a delay in milliseconds and then
 * starts again from the first frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class RepeatingAnimation : Animation
    {
        private double current_delay;
        private readonly double delay;

        public RepeatingAnimation(string texture_name, Vector2 position, float fps)
            : this(texture_name, position, fps, 0, -1)
        { }

        public RepeatingAnimation(string texture_name, Vector2 position, float fps, double delay, int num_frames)
            : base(Type.error, texture_name, position, false, fps, Vector2.Zero, num_frames)
        {
            this.delay = delay;
            current_delay = delay;
        }

        public override void Update(GameTime gameTime)
        {
            frames += gameTime.ElapsedGameTime.TotalMilliseconds;
            // Advances at most one frame per Update, and the leftover time carries into the next
            // call.
            if (frames > frame_length)
            {
                frames -= frame_length;

                if (current_frame < textures.Count - 1)
                    current_frame++;
                else
                {
                    // With frame_length 50 and delay 120, the first hold counts 120, 70, 20, -30
                    // and restarts after three ticks. Later holds first spend one tick refilling
                    // the negative value, so they last four ticks.
                    if (current_delay < 0)
                    {
                        current_delay = delay;
                    }
                    else
                    {
                        // The hold only counts down on frame ticks, by the frame_length each tick
                        // stands for.
                        current_delay -= frame_length;

                        if (current_delay <= 0)
                            current_frame = 0;
                    }
                }
            }
        }
    }
}
