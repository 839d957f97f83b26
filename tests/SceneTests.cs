/*
 * Plays scenes frame by frame with simulated key presses, from the briefing through loading and
 * intro titles into dialogue, decisions, failure, success and saving. The StartScene, Choose,
 * Advance and AdvanceToOptions helpers move the script on, while Line, Options and Selected read
 * what is on screen. TestGame.Field reaches private fields such as typed text, prompts, animations
 * and the fader. The interview scene starts at three points and each wrong answer costs one, which
 * lets the failure test reach zero.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace TokyoHosto.Tests
{
    [Collection("Game")]
    public class SceneTests
    {
        private readonly GameFixture fixture;

        public SceneTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Line puts the speaker's name in front of each line, so checks against this constant add
        /// the name first.
        /// </summary>
        private const string FIRST_LINE = "What's your name, what do you want?";

        [Fact]
        public void Briefing_FinishesTheTypingThenLoadsTheSceneOnTheGameThread()
        {
            fixture.Run(game =>
            {
                SceneManager.PointToFirst();
                Game1.current_state = Game1.briefing_state;
                // After one frame the briefing is still typing. The first Enter only completes the
                // text, and the second moves on to loading.
                game.Frame();
                Assert.False(TestGame.Field<DrawingInText>(Game1.briefing_state, "briefing_text").CompletedDrawing);
                game.Press(Keys.Enter);
                Assert.True(TestGame.Field<DrawingInText>(Game1.briefing_state, "briefing_text").CompletedDrawing);
                Assert.Same(Game1.briefing_state, Game1.current_state);

                game.Press(Keys.Enter);
                Assert.Same(Game1.loading_state, Game1.current_state);
                // The load's completion changes the state on the game thread during a frame, never
                // from the worker between frames.
                IState state;
                // Each pass runs one frame, reads the state, then sleeps 20 ms while the loading
                // worker keeps running. The state must be the same after the sleep, and the
                // 300-frame bound turns a hung load into a failure.
                for (int frame = 0; ; frame++)
                {
                    Assert.True(frame < 300, "the scene did not load");
                    game.Frame();
                    state = Game1.current_state;
                    Thread.Sleep(20);
                    Assert.Same(state, Game1.current_state);
                    if (state != Game1.loading_state)
                    {
                        break;
                    }
                }
                Assert.Same(Game1.introtitles_state, state);
            });
        }

        [Fact]
        public void IntroTitles_ShowTheSceneTitleUntilTimeOrEnter()
        {
            fixture.Run(game =>
            {
                SceneManager.PointToFirst();
                Game1.current_state = Game1.loading_state;
                // The titles stay up for 399 further frames and give way to gameplay within the
                // next two, opening on the scene's first line.
                game.FramesUntil(() => Game1.current_state == Game1.introtitles_state);
                Assert.Equal("INTERVIEW WITH THE LAU", TestGame.Field<WrappedText>(Game1.introtitles_state, "titles").text);
                game.Frames(399);
                Assert.Same(Game1.introtitles_state, Game1.current_state);
                game.Frames(2);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Assert.Equal("TOBY LAU " + FIRST_LINE, TestGame.Line());

                // A second load checks that Enter skips the titles at once.
                Game1.current_state = Game1.loading_state;
                game.FramesUntil(() => Game1.current_state == Game1.introtitles_state);
                game.Press(Keys.Enter);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
            });
        }

        [Fact]
        public void Play_ADecisionOffersItsOptionsAndTheChoiceTakesEffect()
        {
            fixture.Run(game =>
            {
                game.StartScene(Scene.Type.TOBY_INTERVIEW);
                // The first option is selected on arrival. One Enter and a frame apply the choice,
                // which drops the points from 3 to 2 and switches the character's animation to
                // angry.
                game.AdvanceToOptions();
                Assert.Equal(new[] { "Because you are gay?", "Don't know.", "You own a house?" }, TestGame.Options());
                Assert.Equal("Because you are gay?", TestGame.Selected());
                game.Press(Keys.Down);
                Assert.Equal("Don't know.", TestGame.Selected());
                game.Press(Keys.Enter);
                game.Frame();

                Assert.Equal(2, SceneManager.current_scene.current_points);
                Assert.StartsWith("TOBY LAU You don't know?", TestGame.Line());
                Character toby = SceneManager.current_scene.current_character;
                Assert.Equal(Animation.Type.angry, TestGame.Field<Animation>(toby, "current_animation").type);
            });
        }

        [Fact]
        public void Failure_AtZeroPointsShowsTheFailedScreenAndEnterRestartsTheScene()
        {
            fixture.Run(game =>
            {
                game.StartScene(Scene.Type.TOBY_INTERVIEW);
                // Three wrong answers take the points from 3 to 0.
                game.Choose("Don't know.");
                game.Choose("Lie.");
                game.Choose("Not many girls.");
                Assert.Equal(0, SceneManager.current_scene.current_points);

                // Out of points, the failure node comes in place of the next decision.
                List<string> lines = new List<string>();
                // Collects every line shown until gameplay ends, so the checks below can look for
                // the failure line and for a line that must never have been reached.
                while (Game1.current_state == Game1.gameplay_state)
                {
                    lines.Add(TestGame.Line());
                    game.Advance();
                }
                Assert.Contains(lines, line => line.StartsWith("TOBY LAU You've got the name"));
                Assert.DoesNotContain(lines, line => line.Contains("ID card number"));
                Assert.Same(Game1.scenefailed_state, Game1.current_state);

                // Enter on the failed screen restarts the scene from its first line, with the
                // points back at 3.
                game.Press(Keys.Enter);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Assert.Equal("TOBY LAU " + FIRST_LINE, TestGame.Line());
                Assert.Equal(3, SceneManager.current_scene.current_points);
            });
        }

        [Fact]
        public void Failure_ThroughALinkedFailureNodeShowsItsLinesFirst()
        {
            fixture.Run(game =>
            {
                // These four choices lead into a failure node that the script links to, and its
                // lines play before the failed screen.
                game.StartScene(Scene.Type.ONSEN);
                game.Choose("It's great.");
                game.Choose("Ask Taisei what he's talking about.");
                game.Choose("Thanks, Taisei.");
                game.Choose("(Pretend to go along with it) Oh yeah, so do I.");
                List<string> lines = new List<string>();
                while (Game1.current_state == Game1.gameplay_state)
                {
                    lines.Add(TestGame.Line());
                    game.Advance();
                }
                Assert.Contains(lines, line => line.StartsWith("TOBY Jeez"));
                Assert.Same(Game1.scenefailed_state, Game1.current_state);
            });
        }

        [Fact]
        public void ControllerOnly_TheBriefingAndTheFailedScreenAskForTheAButton()
        {
            fixture.Run(game =>
            {
                SceneManager.PointToFirst();
                // HAS_KEYBOARD is static, so the finally block restores it for later tests in the
                // same process. Each prompt is read after its state becomes current.
                Globals.HAS_KEYBOARD = false;
                try
                {
                    Game1.current_state = Game1.briefing_state;
                    Assert.Equal("Press A to continue", TestGame.Field<GlowingText>(Game1.briefing_state, "press_a").text);
                    Game1.current_state = Game1.scenefailed_state;
                    Assert.Equal("Press A to restart the scene", TestGame.Field<GlowingText>(Game1.scenefailed_state, "press_enter").text);
                }
                finally
                {
                    Globals.HAS_KEYBOARD = true;
                }
            });
        }

        [Fact]
        public void Success_SavesTheNextSceneAndEnterOpensItsBriefing()
        {
            fixture.Run(game =>
            {
                string save = TestGame.SavePath;
                // The save is deleted first, so the file read below can only come from this run's
                // success.
                File.Delete(save);
                game.StartScene(Scene.Type.TOBY_INTERVIEW);
                game.Choose("You own a house?");
                game.Choose("Say something irrelevant, but charming.");
                game.Choose("A lot of girls.");
                game.Choose("Give him your ID.");
                // With no further options the script ends on the victory screen, and the save
                // written on the way holds the following scene.
                game.AdvanceToOptions();
                Assert.Same(Game1.plainvictory_state, Game1.current_state);

                using (Stream stream = File.OpenRead(save))
                {
                    SaveGame saved = (SaveGame)new XmlSerializer(typeof(SaveGame)).Deserialize(stream);
                    Assert.Equal(Scene.Type.PROBATION_FIRST_BREAK, saved.scene);
                }
                game.Press(Keys.Enter);
                Assert.Same(Game1.briefing_state, Game1.current_state);
                Assert.Equal(Scene.Type.PROBATION_FIRST_BREAK, SceneManager.current_scene.type);
                File.Delete(save);
            });
        }

        [Fact]
        public void Script_DisabledOptionsAreSkippedAndTheBackupNodeRoutesOnWhenAllAreTaken()
        {
            fixture.Run(game =>
            {
                // This scene opens on the toilet background with no character and three graphics.
                game.StartScene(Scene.Type.PROBATION_FIRST_BREAK);
                Scene scene = SceneManager.current_scene;
                Assert.Equal(Background.Type.TOILET, scene.current_background.type);
                Assert.Equal(Character.Type.NONE, scene.current_character.type);
                Assert.Equal(3, scene.graphics.Count);

                game.Choose("Remove toilet roll.");
                // A taken option's graphic is removed and the option is not offered again, leaving
                // two. After one more is taken, a single option remains and Up keeps it selected.
                Assert.DoesNotContain(scene.graphics, graphic => graphic.type == Graphic.Type.TOILET_ROLL);
                game.AdvanceToOptions();
                Assert.Equal(new[] { "Clean floor.", "Clear ash tray." }, TestGame.Options());
                game.Press(Keys.Down);
                Assert.Equal("Clear ash tray.", TestGame.Selected());
                game.Press(Keys.Up);
                Assert.Equal("Clean floor.", TestGame.Selected());
                game.Press(Keys.Enter);

                game.AdvanceToOptions();
                Assert.Equal(new[] { "Clear ash tray." }, TestGame.Options());
                game.Press(Keys.Up);
                Assert.Equal("Clear ash tray.", TestGame.Selected());
                game.Press(Keys.Enter);

                // With every option taken, the backup node moves the scene on to the bar with a
                // character shown.
                game.Advance();
                Assert.StartsWith("TOBY LAU Hey! Taisei", TestGame.Line());
                Assert.Equal(Background.Type.BAR_A, scene.current_background.type);
                Assert.Equal(Character.Type.TOBY, scene.current_character.type);

                // A fade with no centred text goes dark and clear again without holding dark.
                Fader fader = TestGame.Field<Fader>(scene.script, "fader");
                // Advances until a fade begins, then counts frames until it finishes. The fade
                // must take between 90 and 110 frames, and the character has changed by the time
                // it clears.
                while (fader.IsDone)
                {
                    game.Advance();
                }
                int frames = 0;
                for (; !fader.IsDone; frames++)
                {
                    game.Frame();
                }
                Assert.InRange(frames, 90, 110);
                Assert.Equal(Character.Type.MIDORI, scene.current_character.type);
            });
        }
    }
}
