/*
 * Animated cursor with a sparkle overlay that glides between menu rows. Each move sets a new
 * target 60 pixels away, and Update eases the position toward it over 80 milliseconds with
 * SmoothStep, carrying both animations along.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class MenuSelector
    {
        private const double SHIFT_TIME = 80;

        private Vector2 position;
        private Vector2 from, to;

        private RepeatingAnimation animation;
        private RepeatingAnimation sparkle;

        private double time;

        public MenuSelector()
        {
            // Runs before the animations exist, which is why Initialise checks animation for null.
            Initialise();
            animation = new RepeatingAnimation("Menu/selector/selector", position, 18.0f, 41.6, 5);
            animation.Load();
            sparkle = new RepeatingAnimation("Menu/sparkle/sparkle", position, 24.0f, 1833.3, 41);
            sparkle.Load();
        }

        public void Initialise()
        {
            position = new Vector2(410.0f, 52.0f);
            from = position;
            to = position;

            if (animation != null)
            {
                animation.ChangePosition(position);
            }
        }

        public void MoveDown()
        {
            from = position;
            // The target builds on the previous target, not on the current position, so two quick
            // presses send the cursor 120 pixels from where it started.
            to = new Vector2(to.X, to.Y + 60);
            time = 0;
        }

        public void MoveUp()
        {
            from = position;
            to = new Vector2(to.X, to.Y - 60);
            time = 0;
        }

        public void Update(GameTime gameTime)
        {
            animation.Update(gameTime);
            sparkle.Update(gameTime);

            time += gameTime.ElapsedGameTime.TotalMilliseconds;
            // For example, 40 ms after a move percent is 0.5, and SmoothStep places the cursor
            // halfway; from 80 ms on it stays at the target.
            float percent = (float)(time / SHIFT_TIME);

            percent = MathHelper.Clamp(percent, 0, 1);

            if (percent <= 1)
            {
                position = Vector2.SmoothStep(from, to, percent);
                animation.ChangePosition(position);
                sparkle.ChangePosition(position);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The cursor is drawn only when Globals.HAS_KEYBOARD is set, but it still moves while
            // hidden.
            if (!Globals.HAS_KEYBOARD)
                return;

            animation.Draw(spriteBatch, Vector2.Zero);
            sparkle.Draw(spriteBatch, Vector2.Zero);
        }

        public void DrawDebug(SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(Fonts.GameOverFont, position.ToString(), Vector2.Zero, Color.White);
        }

    }
}
