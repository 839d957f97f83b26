/*
 * Result screen shown after a scene. On entry it saves progress unless this was the last scene. It
 * shows EPIC FAIL for the PROBATION_FIRST_BREAK scene and a victory banner otherwise, and plays
 * the matching cue on its first draw. Confirming moves to the next scene's briefing, or to the
 * ending cutscene after the last scene.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    public class PlainSceneClearedState : IState
    {
        private const string VICTORY = "VICTORY";
        private const string FAIL = "EPIC FAIL";
        private const string JP_VICTORY = "勝利";
        private const string JP_FAIL = "";

        private SpriteBatch spriteBatch;
        private Vector2 position, fail_position;

        private bool WAS_SCENE_TWO;

        private bool AudioPlayed;

        public bool GO_TO_PREVIOUS_SCENE = false;


        public PlainSceneClearedState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            Globals.UniqueCharactersPerSpriteFont(Fonts.VictoryFont, JP_VICTORY);
            Globals.UniqueCharactersPerSpriteFont(Fonts.VictoryFont, JP_FAIL);
            position = new Vector2();
            // Positions are computed once, using the language set at construction; any exception
            // here is swallowed and leaves the affected position at zero.
            try
            {
                if (Globals.IsEnglish)
                {
                    // Centring uses integer arithmetic: on a 960-wide viewport, a 400-pixel-wide
                    // string gives X = 280 and a 401-pixel one gives 279.
                    position.X = (Globals.viewport.Width - (int)Fonts.VictoryFont.MeasureString(VICTORY).X) / 2;
                    position.Y = (Globals.viewport.Height - (int)Fonts.VictoryFont.MeasureString(VICTORY).Y) / 2;
                }
                else if (Globals.IsJapanese)
                {
                    position.X = (Globals.viewport.Width - (int)Fonts.VictoryFont.MeasureString(JP_VICTORY).X) / 2;
                    position.Y = (Globals.viewport.Height - (int)Fonts.VictoryFont.MeasureString(JP_VICTORY).Y) / 2;
                }

                fail_position = new Vector2();
                fail_position.X = (Globals.viewport.Width - (int)Fonts.VictoryFont.MeasureString(FAIL).X) / 2;
                fail_position.Y = (Globals.viewport.Height - (int)Fonts.VictoryFont.MeasureString(FAIL).Y) / 2;
            }
            catch { }

            
        }
        public void LoadAudio()
        {
        }

        public void Enter()
        {
            // Read on entry, before the scene is advanced, so that Draw and PlayAudio know which
            // result to show.
            WAS_SCENE_TWO = SceneManager.current_scene.type == Scene.Type.PROBATION_FIRST_BREAK;
            Globals.StopAudio();

            // Saving happens on entry, before NextScene runs on confirm.
            DoSaveGame();
            AudioPlayed = false;
        }

        private void PlayAudio()
        {
            if (!WAS_SCENE_TWO) Globals.PlayCue("stage_clear");
            else Globals.PlayCue("epic_fail");
        }

        public void Exit()
        { }

        public void Update(GameTime gameTime)
        {
            // Back opens the pause menu, whose own back handling can return here through
            // previous_state.
            if (Controls.PressedBack())
            {
                Game1.current_state = Game1.pause_state;
            }

            if (Controls.pressed_once(Microsoft.Xna.Framework.Input.Keys.Enter) ||
                Controls.touched_once() ||
                Controls.pressed_once(Buttons.A))
            {
                // Stops the result cue before moving on.
                Globals.StopAudio();

                if (SceneManager.IsLastScene)
                {
                    ChooseEnding();
                }
                else
                {
                    SceneManager.NextScene();
                    Game1.current_state = Game1.briefing_state;
                }
            }
        }

        public void Draw(GameTime gameTime)
        {
            if (WAS_SCENE_TWO)
                spriteBatch.DrawString(Fonts.VictoryFont, FAIL, fail_position, Color.White);
            else if(Globals.IsEnglish)
                spriteBatch.DrawString(Fonts.VictoryFont, VICTORY, position, Color.White);
            else if (Globals.IsJapanese)
                spriteBatch.DrawString(Fonts.VictoryFont, JP_VICTORY, position, Color.White);

            // The cue starts on the first Draw after Enter, because Enter resets AudioPlayed;
            // later frames skip it.
            if (!AudioPlayed)
            {
                PlayAudio();
                AudioPlayed = true;
            }
        }

        /// <summary>
        /// Every path through here plays the same ending cutscene.
        /// </summary>
        private void ChooseEnding()
        {
            Game1.cutscene_state.Enter(Game1.bullshit_ending);
        }

        private void DoSaveGame()
        {
            if (!SceneManager.IsLastScene)
                Globals.save_game.save_game();
        }
    }
}
