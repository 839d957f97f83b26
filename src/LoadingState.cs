/*
 * Loads the current scene on a background thread while a pulsing "Loading" caption is drawn. Enter
 * clears the old scene's textures and animation marks, marks the animations the new script needs,
 * then starts the worker. The worker runs the scene's Load, and its completion handler moves to
 * the intro titles state. The caption is built once in the constructor, from the language set at
 * that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class LoadingState : IState
    {
        private SpriteBatch spriteBatch;

        private const string LOADING = "Loading";
        private const string JP_LOADING = "読み込み中";
        private GlowingText loading;
        BackgroundWorker backgroundWorker;

        public LoadingState(SpriteBatch spriteBatch)
        {
            // The worker is created once and reused, so Enter can start it again only after the
            // previous load has finished; BackgroundWorker throws if it is still busy.
            this.backgroundWorker = new BackgroundWorker();
            this.backgroundWorker.WorkerSupportsCancellation = false;
            this.backgroundWorker.WorkerReportsProgress = false;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(DumbLoading);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(OnLoadComplete);

            this.spriteBatch = spriteBatch;

            Vector2 position = new Vector2();
            if (Globals.IsEnglish)
            {
                // The caption is centred by halving the leftover space; for example, an 800 by 600
                // viewport and text 200 by 40 give (300, 280).
                position.X = (Globals.viewport.Width - Fonts.TitleFont.MeasureString(LOADING).X) / 2.0f;
                position.Y = (Globals.viewport.Height - Fonts.TitleFont.MeasureString(LOADING).Y) / 2.0f;
                loading = new GlowingText(Fonts.TitleFont, position, LOADING,
                                        Globals.viewport.Width);
            }
            else if (Globals.IsJapanese)
            {
                // Registers the Japanese caption's characters with the title font's entry, if that
                // font was added to the registry.
                Globals.UniqueCharactersPerSpriteFont(Fonts.TitleFont, JP_LOADING);
                position.X = (Globals.viewport.Width - Fonts.TitleFont.MeasureString(JP_LOADING).X) / 2.0f;
                position.Y = (Globals.viewport.Height - Fonts.TitleFont.MeasureString(JP_LOADING).Y) / 2.0f;
                loading = new GlowingText(Fonts.TitleFont, position, JP_LOADING,
                                        Globals.viewport.Width);
            }
        }        
       
        #region load screen interface implementation

        public void Enter()
        {
            // Remove previous textures, kinda dumb, I know
            SceneManager.current_scene.DumpAllTextures();

            // Remove previous scene
            SceneManager.UnloadPreviousScene();

            // Remove previous animation markings
            SceneManager.current_scene.UnmarkAnimations();

            // Get all animations the script will require
            List<CharacterAnimation> list = SceneManager.current_scene.script.GetAnimationsToLoad();
            
            // Load those specified animations
            SceneManager.current_scene.MarkAnimations(list);

            // Marking happens before the worker starts, so Load already sees the new marks.
            backgroundWorker.RunWorkerAsync();
        }

        public void Exit()
        {
        }

        #endregion

        #region load screen implementation

        public void Update(GameTime gameTime)
        {
            // A step of 0.06 makes each fade take 17 updates.
            loading.Update(0.06f);
        }

        public void Draw(GameTime gameTime)
        {
            loading.Draw(spriteBatch);
        }
        #endregion

        /// <summary>
        /// Runs on a thread-pool thread, at the same time as Update and Draw on the game thread.
        /// </summary>
        private void DumbLoading(object sender = null,
                                DoWorkEventArgs e = null)
        {
            SceneManager.current_scene.Load();
        }

        private void OnLoadComplete(object sender = null,
                                    RunWorkerCompletedEventArgs e = null)
        {
            // Runs on the thread that called RunWorkerAsync, or on the thread pool if that thread
            // has no synchronization context. A load that threw is thrown again here. The intro
            // titles hand on to gameplay.
            if (e.Error != null)
            {
                throw new Exception("The scene could not be loaded", e.Error);
            }
            Game1.current_state = Game1.introtitles_state;
        }
    }
}
