/*
 * Runs the current scene from SceneManager while gameplay is active, and hands control to the
 * pause state on Back, Escape or Start. Entering resumes paused audio when coming back from pause;
 * otherwise it reinitialises the scene.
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
    public class GameplayState : IState
    {
        private SpriteBatch spriteBatch;

        public GameplayState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }

        #region interface implementation

        public void Enter()
        {
            // Going from pause to gameplay
            if (Game1.previous_state == Game1.pause_state)
            {
                Globals.ResumeAudio();
            }
            // Going from menu to gameplay
            else
            {
                SceneManager.current_scene.Initialise();
            }
        }

        public void LoadAudio()
        {
            SceneManager.current_scene.script.LoadAudio();
        }

        public void Exit()
        {
        }

        #endregion

        #region game state implementation

        public void Update(GameTime gameTime)
        {
            // The scene is updated before the pause checks, so the frame on which pause is chosen
            // still advances the scene once.
            SceneManager.current_scene.Update(gameTime);

            if (Controls.PressedBack())
            {
                Game1.current_state = Game1.pause_state;
            }

            // Force switch to pause state
            if (Controls.pressed_once(Keys.Escape) ||
                Controls.pressed_once(Buttons.Start))
            {
                Game1.current_state = Game1.pause_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            SceneManager.current_scene.Draw(spriteBatch);
        }

        /// <summary>
        /// Draws the scene without its UI layer; the intro titles state draws this beneath its
        /// fade.
        /// </summary>
        public void DrawWithoutUI(GameTime gameTime)
        {            
            SceneManager.current_scene.DrawWithoutUI(spriteBatch);            
        }

        #endregion
    }
}
