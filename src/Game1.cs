/*
 * Hosts the game loop: it sets a 960×640 window, loads the audio banks and shared Globals, builds
 * every screen as a static singleton and starts on the logo screen. Screens are switched by
 * assigning current_state, whose setter calls Exit on the old screen, records it as previous_state
 * and calls Enter on the new one. Each frame runs posted work, input, the current screen and the
 * audio engine in that order. It then draws the current screen inside one SpriteBatch Begin/End
 * pair.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using TokyoHosto.Cutscenes;
using System.IO;

namespace TokyoHosto
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        private AudioEngine audioEngine;

        private SoundBank soundBank;

        private WaveBank waveBank;

        private FrameSynchronizationContext synchronization_context = new FrameSynchronizationContext();

        private static IState _previous_state;
        private static IState _current_state;

        public static IState previous_state
        {
            get { return _previous_state; }
        }
        /// <summary>
        /// The first assignment has no screen to exit, so previous_state stays null until a second
        /// switch. Assigning the screen that is already running calls its Exit and then its Enter,
        /// and makes previous_state equal to it.
        /// </summary>
        public static IState current_state
        {
            get { return _current_state; }
            set
            {
                if (_current_state != null)
                {
                    _current_state.Exit();
                    _previous_state = _current_state;
                }
                _current_state = value;
                value.Enter();
            }
        }

        public static GameplayState gameplay_state;
        public static LogoState logo_state;        
        public static MainMenuState menu_state;
        public static SceneFailedState scenefailed_state;
        public static BriefingState briefing_state;
        public static GameOverState gameover_state;
        public static CutSceneState cutscene_state;
        public static LanguageWarningState languagewarning_state;
        public static PressStartState pressstart_state;
        public static PauseMenuState pause_state;
        public static DemoOverState demoover_state;
        public static ControlState control_state;
        public static LoadingState loading_state;
        public static IntroTitlesState introtitles_state;
        public static PlainSceneClearedState plainvictory_state;
        public static JumpToCreditsState jumptocredits_state;

        public static Credits credits;
        public static OpeningComic opening_comic;
        public static BullshitEnding bullshit_ending;
        public static RealEnding real_ending;
        public static HostExplanation host_explanation;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);

            Content.RootDirectory = "Content";

            
            graphics.PreferredBackBufferWidth = 960;
            graphics.PreferredBackBufferHeight = 640;
            graphics.IsFullScreen = false;
            Window.Title = "Tokyo Hosto - Example Studio";

        }

        protected override void Initialize()
        {
            // Installed before any state starts, so the loading workers' completion handlers run
            // on this thread between frames.
            System.Threading.SynchronizationContext.SetSynchronizationContext(synchronization_context);

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);


            // Writes the list of .xnb assets to a file five levels above the working directory,
            // unless that path cannot be opened.
            ListAllXNBs();
            ListAllLargeFrames();
            Guide.SimulateTrialMode = false;
            
            audioEngine = new AudioEngine("Content/HOSTO_AUDIO.xgs");
            waveBank = new WaveBank(audioEngine, "Content/Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content/Sound Bank.xsb");

            Globals.soundBank = soundBank;
            Globals.audioEngine = audioEngine;

            

            // Set before any screen is built, because constructors such as PressStartState's
            // centre their art on Globals.viewport.
            Globals.title_safe_rect = GetTitleSafeArea(0.8f);
            Globals.viewport = GetViewport();

            Globals.InitialiseContent(Content);
            Globals.LoadWhiteDot();

            Vector2 pos = new Vector2();
            pos.X = 236f;
            pos.Y = 210f;

            Globals.error_animation = new Animation(Animation.Type.error, "error_animation", pos);
            Globals.error_animation.Load();

            Globals.AT_COCOON = false;

            // The language must be chosen before the screens are built, because PressStartState
            // picks its prompt art and PlainSceneClearedState its text position once, in their
            // constructors.
            Globals.language = Event.Language.English;
            
            // Fonts load before the screens, because menu items keep a reference to Fonts.MenuFont
            // and the result screen measures text with Fonts.VictoryFont while it is constructed.
            Fonts.Load();
            SceneManager.Initialise();
            gameplay_state = new GameplayState(spriteBatch);
            logo_state = new LogoState(spriteBatch, this);
            menu_state = new MainMenuState(this, spriteBatch);
            scenefailed_state = new SceneFailedState(spriteBatch);
            briefing_state = new BriefingState(spriteBatch);
            gameover_state = new GameOverState(spriteBatch, this);
            cutscene_state = new CutSceneState(spriteBatch);
            languagewarning_state = new LanguageWarningState(this);
            pressstart_state = new PressStartState(spriteBatch);
            pause_state = new PauseMenuState(this, spriteBatch);
            demoover_state = new DemoOverState(spriteBatch, this);
            control_state = new ControlState(spriteBatch);
            loading_state = new LoadingState(spriteBatch);
            introtitles_state = new IntroTitlesState(spriteBatch);
            plainvictory_state = new PlainSceneClearedState(spriteBatch);
            jumptocredits_state = new JumpToCreditsState();
            
            credits = new Credits();
            opening_comic = new OpeningComic();
            bullshit_ending = new BullshitEnding();
            real_ending = new RealEnding();
            host_explanation = new HostExplanation();

            // Runs after all screens and menu items exist, because their constructors register
            // Japanese characters through Globals.UniqueCharactersPerSpriteFont.
            Globals.WriteOutUniqueCharacters();

            // Assigned last, so that the logo screen's Enter runs with every other screen already
            // created.
            current_state = logo_state;
        }


		protected override void UnloadContent()
		{
		}


        protected override void Update(GameTime gameTime)
        {
            // Posted completions run before input and state updates, so the results of background
            // loading are visible to the current screen in the same frame.
            synchronization_context.RunPosted();

            Controls.Update(gameTime);
            current_state.Update(gameTime);

            // XACT's AudioEngine is updated once per frame so that its cues keep advancing.
            audioEngine.Update();
            

            // Runs after the current screen has read this frame's input.
            Controls.psm_setprev();

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // Screens draw through the spriteBatch handed to their constructors, and that batch is
            // already begun here.
            spriteBatch.Begin();

            current_state.Draw(gameTime);

            spriteBatch.End();
            
            base.Draw(gameTime);
        }

        protected Rectangle GetTitleSafeArea(float percent)
        {
            Rectangle retval;
            Viewport viewport = graphics.GraphicsDevice.Viewport;
            retval = new Rectangle(viewport.X,
                          graphics.GraphicsDevice.Viewport.Y,
                          graphics.GraphicsDevice.Viewport.Width,
                          graphics.GraphicsDevice.Viewport.Height);

            // Pull in region by 10%.
            float border = (1 - percent) / 2;
            // With a 960×640 viewport and 0.8, border is 0.1, which gives X = 96, Y = 64, Width =
            // 768 and Height = 512.
            retval.X = (int)(border * retval.Width);
            retval.Y = (int)(border * retval.Height);
            retval.Width = (int)(percent * retval.Width);
            retval.Height = (int)(percent * retval.Height);

            return retval;

        }

        /// <summary>
        /// Copies the device viewport's bounds into a Rectangle for Globals.viewport.
        /// </summary>
        protected Rectangle GetViewport()
        {

            Viewport viewport = graphics.GraphicsDevice.Viewport;
            return new Rectangle(viewport.X,
                          graphics.GraphicsDevice.Viewport.Y,
                          graphics.GraphicsDevice.Viewport.Width,
                          graphics.GraphicsDevice.Viewport.Height);

        }

        /// <summary>
        /// MenuState's exit option calls this to end the game through Game.Exit.
        /// </summary>
        public void Exit()
        {
            base.Exit();
        }
        private string[] all_xnb_paths;

        /// <summary>
        /// Collects every file under the content folder whose name ends in xnb, then writes their
        /// content-relative paths one per line. The folder scan sits outside the try, so only
        /// failures to open or write the list file are ignored.
        /// </summary>
        private void ListAllXNBs()
        {
            string content_directory = Path.Combine(Environment.CurrentDirectory, Content.RootDirectory);
            all_xnb_paths = Directory.GetFiles(content_directory, "*xnb", SearchOption.AllDirectories);

            try
            {
                using (StreamWriter file = new StreamWriter("../../../../../assets.txt"))
                {
                    foreach (string path in all_xnb_paths)
                    {
                        // Strips the content folder and its separator, leaving a content-relative
                        // path with forward slashes.
                        string local_path = path.Substring(content_directory.Length + 1);
                        // For example, Menu\sparkle\frame.xnb under the content folder is written
                        // as Menu/sparkle/frame.xnb.
                        local_path = local_path.Replace('\\', '/');
                        file.WriteLine(local_path);
                    }
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            
        }

        private void ListAllLargeFrames()
        {
        }

    }
}
