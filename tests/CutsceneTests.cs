/*
 * These tests drive the one shared Game1 through GameFixture, feeding keys and fixed-length frames
 * and reading private fields such as loaded, live_cues, waiting_cues and current_cutscene by
 * reflection. Cutscene loads finish over later frames, so each test polls Loaded before it looks
 * at any cue. Game1's states are static and carry over from test to test, so each test sets
 * current_state itself, and the language test puts English back in a finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace TokyoHosto.Tests
{
    /// <summary>
    /// The shared collection gives every test here the same fixture, and so the same game, and
    /// xUnit runs the tests of one collection one at a time.
    /// </summary>
    [Collection("Game")]
    public class CutsceneTests
    {
        private readonly GameFixture fixture;

        public CutsceneTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        private static bool Loaded()
        {
            return TestGame.Field<bool>(Game1.cutscene_state, "loaded");
        }

        private static List<Cue> Showing(CutScene cutscene)
        {
            // This is the live list itself, not a snapshot, so what it holds changes with every
            // later frame.
            return TestGame.Field<List<Cue>>(cutscene, "live_cues");
        }

        private static ViewPanel Panel(CutScene cutscene)
        {
            // Single throws unless exactly one panel is live, so each call also checks that no two
            // panels overlap.
            return Showing(cutscene).OfType<ViewPanel>().Single();
        }

        [Fact]
        public void NewGame_PlaysTheOpeningComicPanelByPanelToTheBriefing()
        {
            fixture.Run(game =>
            {
                string save = TestGame.SavePath;
                File.WriteAllText(save, "old");
                Game1.current_state = Game1.menu_state;
                // Down then Enter must start a new game, which removes the save file written just
                // above.
                game.Press(Keys.Down);
                game.Press(Keys.Enter);
                Assert.False(File.Exists(save));
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                game.FramesUntil(Loaded);

                var panels = new List<Microsoft.Xna.Framework.Rectangle>();
                for (int i = 0; i < 6; i++)
                {
                    // After the load, one more Update is needed to move the first panel from
                    // waiting to live.
                    game.Frame();
                    Assert.Same(Game1.cutscene_state, Game1.current_state);
                    panels.Add(Panel(Game1.opening_comic).panel_region);
                    game.Press(Keys.Enter);
                }
                // Six different regions show that each Enter moved to a new panel; the sixth press
                // must end the comic and hand over to the briefing.
                Assert.Equal(6, panels.Distinct().Count());
                Assert.Same(Game1.briefing_state, Game1.current_state);
                Assert.Equal(Scene.Type.TOBY_INTERVIEW, SceneManager.current_scene.type);
            });
        }

        [Fact]
        public void WhatIsAHost_ReturnsToTheMenuAndPlaysAgainFromTheFirstPanel()
        {
            fixture.Run(game =>
            {
                File.Delete(TestGame.SavePath);
                // The second pass checks that, after the timeline was cleared on ending, the next
                // Load rebuilds it from the first panel.
                for (int showing = 0; showing < 2; showing++)
                {
                    Game1.current_state = Game1.menu_state;
                    game.Press(Keys.Down);
                    Assert.Equal(MenuItem.Type.what_is_a_host, TestGame.MenuSelection(Game1.menu_state));
                    game.Press(Keys.Enter);
                    game.FramesUntil(Loaded);
                    game.Frame();
                    Assert.Equal(new Microsoft.Xna.Framework.Rectangle(12, 13, 920, 612), Panel(Game1.host_explanation).panel_region);
                    // Five presses stay in the cutscene and the sixth returns to the menu.
                    game.Press(Keys.Enter, 5);
                    Assert.Same(Game1.cutscene_state, Game1.current_state);
                    game.Press(Keys.Enter);
                    Assert.Same(Game1.menu_state, Game1.current_state);
                }
            });
        }

        [Fact]
        public void Ending_PlaysTheComicThenTheCreditsOnTheirOwnClock()
        {
            fixture.Run(game =>
            {
                string save = TestGame.SavePath;
                File.Delete(save);
                SceneManager.PointToLast();
                new Success().Fire();
                Assert.Same(Game1.plainvictory_state, Game1.current_state);
                Assert.False(File.Exists(save));

                game.Press(Keys.Enter);
                game.FramesUntil(Loaded);
                // Six presses finish the ending comic, after which the cutscene state moves on to
                // the credits.
                game.Press(Keys.Enter, 6);
                Assert.Same(Game1.credits, TestGame.Field<CutScene>(Game1.cutscene_state, "current_cutscene"));
                game.FramesUntil(Loaded);

                // 27 cards of 5 s and one of 10 s; Enter changes nothing.
                for (int second = 0; second < 144; second++)
                {
                    game.Frame(1000);
                    if (second % 20 == 0)
                    {
                        game.Press(Keys.Enter);
                    }
                }
                // At 144 s the clock is inside the last card, which began at 27 × 5 = 135 s; the
                // next one-second frame reaches 145 s, where the credits end.
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                Assert.Equal("Special Thanks", TestGame.Field<List<string>>(Showing(Game1.credits).OfType<CreditText>().Single(), "text")[0]);
                game.Frame(1000);
                Assert.Same(Game1.gameover_state, Game1.current_state);

                game.Press(Keys.Enter);
                Assert.Same(Game1.menu_state, Game1.current_state);
                Game1.current_state = Game1.gameover_state;
                // Escape on the game-over screen must call Exit, which only MonoGame's Tick turns
                // into the Exiting event.
                game.Press(Keys.Escape);
                Assert.True(game.Ended());
            });
        }

        [Fact]
        public void Credits_InJapaneseHoldAsManyCardsAsInEnglish()
        {
            fixture.Run(game =>
            {
                int english = Cards(new Cutscenes.Credits());
                Globals.language = Event.Language.Japanese;
                try
                {
                    Assert.Equal(english, Cards(new Cutscenes.Credits()));
                }
                finally
                {
                    Globals.language = Event.Language.English;
                }
            });
        }

        private static int Cards(CutScene credits)
        {
            credits.Load();
            // Load spreads a group's cues over both lists, so both are counted.
            return Showing(credits).Concat(TestGame.Field<List<Cue>>(credits, "waiting_cues")).OfType<CreditText>().Count();
        }

        private class MissingComic : CutScene
        {
            public override void Load()
            {
                add_cue(new Comic(0, 1000, "Comics/missing"));
            }
        }

        [Fact]
        public void Cutscene_ALoadThatFailsIsReportedNotPlayed()
        {
            fixture.Run(game =>
            {
                Game1.cutscene_state.Enter(new MissingComic());
                // The failure reaches the test wrapped, with the content error as its inner
                // exception, and the loaded flag stays false.
                Exception error = Assert.ThrowsAny<Exception>(() => game.FramesUntil(Loaded));
                Assert.IsType<ContentLoadException>(error.InnerException);
                Assert.False(Loaded());

                // A caption that its font can't draw fails where it is built, not at its first draw.
                Assert.Throws<ArgumentException>(() => new Text(0, 1000, "ボタン", Fonts.GameOverFont));
            });
        }

        [Fact]
        public void Comic_ShowsThePromptLateAndMovesTheCameraBetweenPanels()
        {
            fixture.Run(game =>
            {
                Game1.cutscene_state.Enter(Game1.opening_comic);
                game.FramesUntil(Loaded);
                // The prompt must go live between 5.9 s and 6.1 s.
                game.Frame(5900);
                Assert.DoesNotContain(Showing(Game1.opening_comic), cue => cue is ComicPrompt);
                game.Frame(200);
                Assert.Contains(Showing(Game1.opening_comic), cue => cue is ComicPrompt);

                // Enter jumps to the next panel with a camera move of about a second over it.
                game.Press(Keys.Enter);
                List<Cue> showing = Showing(Game1.opening_comic);
                Assert.DoesNotContain(showing, cue => cue is ComicPrompt);
                // Among cues that share draw order 0, the last drawn lies on top, since OrderBy
                // keeps equal keys in list order; so the camera move draws over the panel.
                Assert.IsType<Transition>(showing.Last(cue => cue.draw_order == 0));
                // The move lasts one second, so after a 1000 ms frame it is gone.
                game.Frame(1000);
                Assert.DoesNotContain(Showing(Game1.opening_comic), cue => cue is Transition);

                // Left alone, a panel gives way to the next when its time is up.
                ViewPanel second = Panel(Game1.opening_comic);
                // One frame this long passes the second panel's remove_at without any key.
                game.Frame(500000);
                Assert.NotEqual(second.panel_region, Panel(Game1.opening_comic).panel_region);
                game.Press(Keys.Enter, 4);
                Assert.Same(Game1.briefing_state, Game1.current_state);
            });
        }
    }
}
