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
    public class IntroTitlesState : IState
    {
        /// <summary>
        /// Counted in updates: the fade starts after 200 and the state leaves after 400.
        /// </summary>
        private const int TIME_OUT = 400;
        private const int START_FADE = 200;

        private SpriteBatch spriteBatch;

        private int count;
        private float alpha_val;
        private float text_alpha_val;

        private WrappedText titles;

        private Texture2D white_dot;

        public IntroTitlesState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            white_dot = Globals.Load("white_dot");
        }

        #region game loop interface implementation

        public void Enter()
        {
            titles = new WrappedText(Fonts.GameOverFont,
                                     SceneManager.current_scene.intro_titles,
                                     (int)Fonts.GameOverFont.MeasureString(SceneManager.current_scene.intro_titles).X,
                                     Color.White);
            titles.Center();

            text_alpha_val = alpha_val = 1.0f;
            count = 0;

            // The scene is set up here so that it can be drawn behind the titles;
            // GameplayState.Enter will run again when control passes to it.
            Game1.gameplay_state.Enter();
        }

        public void Exit()
        {
        }

        #endregion

        #region game logic implementation

        public void Update(GameTime gameTime)
        {
            ++count;

            // Enter skips the titles at once, and the counter ends them if the player does
            // nothing.
            if (count > TIME_OUT || Controls.pressed_once(Keys.Enter))
            {
                Game1.current_state = Game1.gameplay_state;
            }
            // Cause the fading to start after a while,
            // as well as specify at what rate it goes
            else if (count > START_FADE)
            {
                float length = 200.0f;
                float len_diff = count - START_FADE;

                alpha_val = 1.0f - len_diff / length;
                // The text fades three times faster, reaching 0 about 67 updates into the fade,
                // while the overlay takes 200.
                text_alpha_val = 1.0f - len_diff * 3 / length;

                // For the text, set it so the transition is MUCH faster
                text_alpha_val = MathHelper.Clamp(text_alpha_val, 0.0f, 1.0f);
            }
        }

        public void Draw(GameTime gameTime)
        {            
            // Draw gameplay as normal, not advancing the game clock,
            // but also without the buttons
            Game1.gameplay_state.DrawWithoutUI(gameTime);

            // Draw an image all over the screen with an
            // alpha that represents the current (changing) titles screen
            spriteBatch.Draw(white_dot, Globals.viewport, Color.Black * alpha_val);

            // Draw the title that's slowly going away
            titles.Draw(spriteBatch, Color.White, text_alpha_val);
        }
        #endregion   
    }
}
