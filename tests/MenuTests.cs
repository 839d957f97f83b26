/*
 * Drives the running game through its menus with simulated key presses and checks which state
 * object Game1.current_state refers to afterwards. Each test assigns current_state directly to
 * start on a known screen. Tests that use the main menu first delete, write or overwrite the save
 * file, because the save decides whether the continue item is offered and selected first.
 */
using System.IO;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace TokyoHosto.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which these need because they all
    /// change static Game1 and SceneManager state and share one save file.
    /// </summary>
    [Collection("Game")]
    public class MenuTests
    {
        private readonly GameFixture fixture;

        public MenuTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void Start_ShowsTheLogoThenTheMainMenu()
        {
            fixture.Run(game =>
            {
                Assert.Equal("Tokyo Hosto - Example Studio", game.Window.Title);
                Assert.Equal(960, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(640, game.GraphicsDevice.PresentationParameters.BackBufferHeight);

                // The logo is still up after 240 frames, and the 241st frame switches to the main
                // menu.
                Game1.current_state = Game1.logo_state;
                game.Frames(240);
                Assert.Same(Game1.logo_state, Game1.current_state);
                game.Frame();
                Assert.Same(Game1.menu_state, Game1.current_state);

                // Enter skips the logo at once, without waiting out its frames.
                Game1.current_state = Game1.logo_state;
                game.Press(Keys.Enter);
                Assert.Same(Game1.menu_state, Game1.current_state);
            });
        }

        [Fact]
        public void MainMenu_MovesOverVisibleItemsAndOpensPressStart()
        {
            fixture.Run(game =>
            {
                // With no save file the menu offers new_game, what_is_a_host and exit. Up on the
                // first item and Down on the last leave the selection where it is rather than
                // wrapping.
                File.Delete(TestGame.SavePath);
                Game1.current_state = Game1.menu_state;
                Assert.Equal(MenuItem.Type.new_game, TestGame.MenuSelection(Game1.menu_state));
                game.Press(Keys.Up);
                Assert.Equal(MenuItem.Type.new_game, TestGame.MenuSelection(Game1.menu_state));
                game.Press(Keys.Down);
                Assert.Equal(MenuItem.Type.what_is_a_host, TestGame.MenuSelection(Game1.menu_state));
                game.Press(Keys.Down);
                Assert.Equal(MenuItem.Type.exit, TestGame.MenuSelection(Game1.menu_state));
                game.Press(Keys.Down);
                Assert.Equal(MenuItem.Type.exit, TestGame.MenuSelection(Game1.menu_state));

                // Escape backs out of the main menu to the press-start screen, and Enter there
                // comes back.
                game.Press(Keys.Escape);
                Assert.Same(Game1.pressstart_state, Game1.current_state);
                game.Press(Keys.Enter);
                Assert.Same(Game1.menu_state, Game1.current_state);
            });
        }

        [Fact]
        public void Exit_FromTheMainMenuEndsTheGame()
        {
            fixture.Run(game =>
            {
                File.Delete(TestGame.SavePath);
                Game1.current_state = Game1.menu_state;
                // Without a save, two Down presses move from new_game past what_is_a_host to exit.
                game.Press(Keys.Down, 2);
                Assert.False(game.Ended());
                game.Press(Keys.Enter);
                Assert.True(game.Ended());
            });
        }

        [Fact]
        public void Continue_OpensTheSavedScenesBriefing()
        {
            fixture.Run(game =>
            {
                // Continuing from a save made during GIRL_FROM_NANPA must open ONSEN. PointToFirst
                // then resets the current scene, so the final check can pass only through the
                // save.
                SceneManager.TrySetScene(Scene.Type.GIRL_FROM_NANPA);
                Globals.save_game.save_game();
                SceneManager.PointToFirst();

                Game1.current_state = Game1.menu_state;
                Assert.Equal(MenuItem.Type.continue_game, TestGame.MenuSelection(Game1.menu_state));
                // Down then Up returns to continue_game, showing that the item is part of the
                // navigable list.
                game.Press(Keys.Down);
                game.Press(Keys.Up);
                game.Press(Keys.Enter);
                Assert.Same(Game1.briefing_state, Game1.current_state);
                Assert.Equal(Scene.Type.ONSEN, SceneManager.current_scene.type);
            });
        }

        [Fact]
        public void Continue_WithAnUnreadableSaveIsHidden()
        {
            fixture.Run(game =>
            {
                // A save file that exists but can't be read still shows continue_game at first.
                // Choosing it leaves the game on the menu, removes the item and moves the
                // selection to new_game, and Up then finds nothing above it.
                File.WriteAllText(TestGame.SavePath, "not a save");
                Game1.current_state = Game1.menu_state;
                Assert.Equal(MenuItem.Type.continue_game, TestGame.MenuSelection(Game1.menu_state));
                game.Press(Keys.Enter);
                Assert.Same(Game1.menu_state, Game1.current_state);
                Assert.Equal(MenuItem.Type.new_game, TestGame.MenuSelection(Game1.menu_state));
                game.Press(Keys.Up);
                Assert.Equal(MenuItem.Type.new_game, TestGame.MenuSelection(Game1.menu_state));
                File.Delete(TestGame.SavePath);
            });
        }

        [Fact]
        public void Pause_ReturnsToTheSameLineAndExits()
        {
            fixture.Run(game =>
            {
                // Pausing must not advance the script: closing the pause menu with Escape or with
                // resume brings back the same line. One Down from resume reaches exit, which ends
                // the game instead of returning to the main menu.
                game.StartScene(Scene.Type.TOBY_INTERVIEW);
                game.Advance();
                string line = TestGame.Line();
                Assert.Contains("I want to be a host", line);

                game.Press(Keys.Escape);
                Assert.Same(Game1.pause_state, Game1.current_state);
                game.Press(Keys.Escape);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Assert.Equal(line, TestGame.Line());

                game.Press(Keys.Escape);
                Assert.Equal(MenuItem.Type.resume, TestGame.MenuSelection(Game1.pause_state));
                game.Press(Keys.Enter);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Assert.Equal(line, TestGame.Line());

                game.Press(Keys.Escape);
                game.Press(Keys.Down);
                Assert.Equal(MenuItem.Type.exit, TestGame.MenuSelection(Game1.pause_state));
                game.Press(Keys.Enter);
                Assert.True(game.Ended());
            });
        }
    }
}
