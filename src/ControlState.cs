/*
 * Screen that shows the control scheme image for the current language over a white backdrop while
 * menu music plays. Escape or the right shoulder button puts Game1 back into its previous state.
 * Draw issues sprite calls without Begin or End, so the caller must have begun the batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    public class ControlState : IState
    {
        SpriteBatch spriteBatch;
        Texture2D controls;
        Texture2D white_dot; //For fade in
        public ControlState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            white_dot = Globals.Load("white_dot");
            // If neither language flag is set, controls stays null.
            if (Globals.IsEnglish)
            {
                controls = Globals.Load("control_scheme");
            }
            else if (Globals.IsJapanese)
            {
                controls = Globals.Load("control_scheme_jp");
            }
        }
        public void Enter()
        {
            // Resuming comes first so paused music continues from where it stopped; Play runs only
            // when the music is neither paused nor playing.
            if (Globals.menu_music.IsPaused)
            {
                Globals.menu_music.Resume();
            }
            if (!Globals.menu_music.IsPlaying)
            {
                Globals.menu_music.Play();
            }
        }
        public void Exit()
        {
        }
        public void Update(GameTime gameTime)
        {
            if (Controls.pressed_once(Keys.Escape)
                || Controls.pressed_once(Buttons.RightShoulder))
            {
                Game1.current_state = Game1.previous_state;
            }
        }
        public void Draw(GameTime gameTime)
        {
            // white_dot is stretched over the whole viewport in white as a solid backdrop behind
            // the control image.
            spriteBatch.Draw(white_dot, Globals.viewport, Color.White);
            spriteBatch.Draw(controls, Vector2.Zero, Color.White);
        }
    }
}
