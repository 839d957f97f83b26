/*
 * Plays a one-shot skull effect. After Initialise, Update grows the sprite from 100 to 512 pixels
 * square with SmoothStep over 700 ms of game time, fades its alpha from 1 to 0 and re-centres it
 * in Globals.viewport on every step. Draw shows it only while it is active. The constructor leaves
 * it finished, so nothing appears until Initialise is called.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace TokyoHosto {
    public class Skull {
        private Texture2D texture;
        /// <summary>
        /// Initialise and Update are the only places that change time, so a finished skull stays
        /// idle until Initialise resets it.
        /// </summary>
        private bool Active { get { return time < COMPLETE_TIME; } }
        private const float COMPLETE_TIME = 700;
        private const int START_WIDTH= 100;
        private const int END_WIDTH = 512;

        private Rectangle position = new Rectangle();
        private float time;
        private float alpha_val;

        public Skull() {
            texture = Globals.Load( "Misc/skull" );
            Initialise();
            alpha_val = 0;
            // Overrides the values that Initialise just set, so a new skull starts inactive and
            // invisible.
            time = COMPLETE_TIME;
        }

        public void LoadAudio() {
            return;
        }

        public void Initialise() {
            time = 0;
            alpha_val = 1;
            position.Width = START_WIDTH;
            position.Height = START_WIDTH;
            Center();    
        }

        public void Play() {
            return;
        }

        public void Update( GameTime gameTime ) {
            if( !Active ) return;
            time += ( float ) gameTime.ElapsedGameTime.TotalMilliseconds;
            // Example: at 350 ms time_normal is 0.5, SmoothStep gives a width of 306, and alpha
            // becomes 0.5.
            float time_normal = MathHelper.Clamp( time / COMPLETE_TIME, 0, 1 );
            position.Width = ( int ) MathHelper.SmoothStep( START_WIDTH, END_WIDTH, time_normal );
            position.Height = position.Width;
            Center();
            alpha_val = MathHelper.SmoothStep( 1, 0, time_normal );
        }

        public void Draw( SpriteBatch spriteBatch ) {
            if( !Active ) return;
            spriteBatch.Draw( texture, position, Color.White * alpha_val );
        }

        private void Center() {
            // Integer halving of the space left over; with a viewport 960 wide and a width of 306,
            // X is 327.
            position.X = ( Globals.viewport.Width - position.Width ) / 2;
            position.Y = ( Globals.viewport.Height - position.Height ) / 2;
        }
    }
}
