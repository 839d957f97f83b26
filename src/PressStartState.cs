/*
 * Title prompt screen: it shows the menu background under a dark tint with an animated start
 * prompt and keeps the menu music going. It opens the main menu when Enter or a gamepad's A button
 * is pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace TokyoHosto
{
    public class PressStartState : IState
    {
        private SpriteBatch spriteBatch;

        private RepeatingAnimation prompt;

        private GameObject background = new GameObject("Menu/menu_background", new Rectangle(0, 0, 960, 640), new Rectangle(0, 0, 960, 640));
        private GameObject tint = new GameObject("Backgrounds/black_dot", new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 960, 640), 0.7f);
        

        public PressStartState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;

            // Centres a 512×128 area, so on a 960×640 viewport the prompt sits at (224, 256).
            Vector2 position = new Vector2((Globals.viewport.Width - 512) / 2, (Globals.viewport.Height - 128) / 2);
            // The prompt is chosen once, by language; if neither English nor Japanese is set it
            // stays null, and Load throws.
            if (Globals.IsEnglish)
                prompt = new RepeatingAnimation("Menu/start_prompt/start_prompt", position, 18, 83.3f, 5);
            else if (Globals.IsJapanese)
                prompt = new RepeatingAnimation("Menu/jp_start_prompt/jp_start_prompt", position, 18, 83.3f, 5);
            prompt.Load();
        }

        public void Enter()
        {
            if (Globals.menu_music.IsPaused)
                Globals.menu_music.Resume();
            if (!Globals.menu_music.IsPlaying)
                Globals.menu_music.Play();
        }

        public void Exit()
        { }

        public void Update(GameTime gameTime)
        {
            prompt.Update(gameTime);

            // Enter short-circuits the pad check, so controlling_player is left unchanged when the
            // keyboard starts the game.
            if (Controls.pressed_once(Keys.Enter) || PressedStart())
            {
                Game1.current_state = Game1.menu_state;
            }
        }

        /// <summary>
        /// Resets the controlling player to One, then gives control to the lowest-numbered pad
        /// holding A. It reads the raw button state, so a held A counts. If pads Two and Three both
        /// hold A, Two is chosen.
        /// </summary>
        private bool PressedStart()
        {
            Controls.controlling_player = PlayerIndex.One;
            PlayerIndex index;
            for (index = PlayerIndex.One; index <= PlayerIndex.Four; ++index)
            {
                if (GamePad.GetState(index).Buttons.A == ButtonState.Pressed)
                {
                    Controls.controlling_player = index;
                    return true;
                }
            }
            return false;
        }
        

        public void Draw(GameTime gameTime)
        {
            background.Draw(spriteBatch);
            tint.Draw(spriteBatch);

            prompt.Draw(spriteBatch, Vector2.Zero);
        }
    }
}
