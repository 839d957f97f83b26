/*
 * Shared base for menu screens. It draws the background, the menu backing and the menu, keeps the
 * menu music playing while a menu is open, and turns a confirmed or touched item into an action.
 * Subclasses supply the menu in their constructor and can add their own key handling after
 * base.Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    public abstract class MenuState : IState
    {
        protected Game1 game1;
        private SpriteBatch spriteBatch;

        private Rectangle bound = new Rectangle(0, 0, 960, 640);

        protected Menu menu;

        private GameObject background, menu_backing;

        public MenuState(Game1 game1, SpriteBatch spriteBatch)
        {
            this.game1 = game1;
            this.spriteBatch = spriteBatch;

            background = new GameObject("Menu/menu_background", bound, bound);
            menu_backing = new GameObject("Menu/menu_base", new Rectangle(0, 0, 425, 470), new Rectangle(476, 27, 425, 470));
        }

        public virtual void Enter()
        {
            // Resumes a paused track and starts it if it is not playing, so coming back to a menu
            // continues the music instead of restarting it.
            if (Globals.menu_music.IsPaused)
                Globals.menu_music.Resume();
            if (!Globals.menu_music.IsPlaying)
                Globals.menu_music.Play();
        }

        public virtual void Exit()
        {
            Globals.menu_music.Pause();
        }

        public virtual void Update(GameTime gameTime)
        {
            // The menu moves its selection before the confirm check, so a move and a confirm in
            // the same frame act on the newly selected item.
            menu.Update(gameTime);

            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                var selected_type = menu.GetSelectedType();
                HandleSelection(selected_type);
            }
            
            // A touch outside every item yields none, which HandleSelection ignores.
            if (Controls.touched_once())
            {
                var touched_type = menu.GetTouchedType();
                HandleSelection(touched_type);
            }

            // Runs every frame after input, so the buy item follows the trial status while the
            // menu is open.
            if (Globals.IsTrial())
            {
                menu.MakeVisible(MenuItem.Type.buy);
            }
            else
            {
                menu.MakeInvisible(MenuItem.Type.buy);
            }
        }

        protected virtual void HandleSelection(MenuItem.Type type)
        {
            switch (type)
            {
                case MenuItem.Type.new_game:
                    Scene.Type scene_type;

                    Globals.save_game.delete_save();
                    SceneManager.PointToFirst();
                    // The opening comic is handed straight to cutscene_state.Enter rather than
                    // assigned to current_state here.
                    Game1.cutscene_state.Enter(Game1.opening_comic);

                    break;
                case MenuItem.Type.what_is_a_host:
                    Game1.cutscene_state.Enter(Game1.host_explanation);
                    break;
                case MenuItem.Type.resume:
                    Game1.current_state = Game1.gameplay_state;
                    break;
                case MenuItem.Type.continue_game:
                    try
                    {
                        // If loading the save or setting its scene throws, Continue is hidden and
                        // Initialise moves the selection to the first visible item.
                        scene_type = Globals.save_game.load_game();
                        SceneManager.TrySetScene(scene_type);
                        Game1.current_state = Game1.briefing_state;
                    }
                    catch (Exception)
                    {
                        menu.MakeInvisible(MenuItem.Type.continue_game);
                        menu.Initialise();
                    }

                    break;
                case MenuItem.Type.exit:
                    game1.Exit();
                    break;
                case MenuItem.Type.controls:
                    Game1.current_state = Game1.control_state;
                    break;
                default:
                    //"buy game" should not have a case, but fall into
                    //default and do nothing
                    break;
            }
        }

        /// <summary>
        /// Drawn back to front, so later calls appear on top.
        /// </summary>
        public void Draw(GameTime gameTime)
        {
            background.Draw(spriteBatch);
            menu_backing.Draw(spriteBatch);
            menu.Draw(spriteBatch);
        }

    }
}
