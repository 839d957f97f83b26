/*
 * Runs a cutscene behind a loading screen. Enter makes this the current state and starts a
 * background load. Until the worker's completion handler sets loaded, the shared loading state is
 * updated and drawn instead; after that, the cutscene itself is updated and drawn. The cutscene's
 * Load and then Initialise run on the worker thread, in that order.
 */
using System;
using System.ComponentModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    class CutsceneLoadingState
    {

        public CutsceneLoadingState()
        {
        }
    }

    public class CutSceneState : IState
    {
        SpriteBatch spriteBatch;
        CutScene current_cutscene;

        BackgroundWorker backgroundWorker;
        private bool loaded;

        public CutSceneState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerSupportsCancellation = false;
            backgroundWorker.WorkerReportsProgress = false;
            backgroundWorker.DoWork += new DoWorkEventHandler(LoadCutscene);
            backgroundWorker.RunWorkerCompleted 
                += new RunWorkerCompletedEventHandler(OnLoadComplete);
        }

        public void Enter(CutScene current_cutscene)
        {
            Game1.current_state = this;
            this.current_cutscene = current_cutscene;
            // Cleared before the worker starts, so the frames in between show the loading screen
            // rather than a half-built cutscene.
            this.loaded = false;
            // BackgroundWorker throws if it is started while still busy, so Enter must not run
            // again before the previous load completes.
            backgroundWorker.RunWorkerAsync();
        }

        public void Exit() { }

        public void Update(GameTime gameTime)
        {
            if (!loaded)
            {
                Game1.loading_state.Update(gameTime);
                return;
            }
            current_cutscene.Update(gameTime);
        }

        public void Draw(GameTime gameTime)
        {
            if (!loaded)
            {
                Game1.loading_state.Draw(gameTime);
                return;
            }
            current_cutscene.Draw(spriteBatch);
        }

        public void LoadCutscene(Object sender = null, DoWorkEventArgs e = null)
        {
            current_cutscene.Load();
            current_cutscene.Initialise();
        }
        /// <summary>
        /// This handler is the only place where loaded becomes true. A load that threw on the worker
        /// is thrown again here, on the game's thread.
        /// </summary>
        public void OnLoadComplete(Object sender = null, RunWorkerCompletedEventArgs e = null)
        {
            if (e.Error != null)
            {
                throw new Exception("The cutscene could not be loaded", e.Error);
            }
            this.loaded = true;
        }


        public void Enter()
        {
        }
    }
}
