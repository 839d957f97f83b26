using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace TokyoHosto.Tests
{
    /// <summary>
    /// One real Game1 for the whole run, started and driven on one thread of its own, since the GL
    /// context belongs to the thread that made the game. Tests hand their steps to that thread.
    /// </summary>
    public sealed class GameFixture : IDisposable
    {
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly Thread thread;

        public TestGame Game { get; private set; }

        public GameFixture()
        {
            thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.Start();
            Run(() =>
            {
                Game = new TestGame();
                Game.RunOneFrame();
            });
        }

        public void Run(Action<TestGame> action)
        {
            Run(() => action(Game));
        }

        private void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
        }

        public void Dispose()
        {
            work.CompleteAdding();
            thread.Join();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }

    /// <summary>
    /// Game1 with its frames stepped by hand: each frame is one Update and one Draw with a fixed
    /// elapsed time, and keys are fed to the list that Keyboard.GetState reads.
    /// </summary>
    public class TestGame : Game1
    {
        private const double FRAME = 1000.0 / 60.0;
        private TimeSpan total;
        private bool exited;

        public TestGame()
        {
            Exiting += (sender, args) => exited = true;
        }

        private static List<Keys> HeldKeys
        {
            get { return (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        public void Frame(double milliseconds = FRAME)
        {
            TimeSpan elapsed = TimeSpan.FromMilliseconds(milliseconds);
            total += elapsed;
            GameTime gameTime = new GameTime(total, elapsed);
            Update(gameTime);
            Draw(gameTime);
            // As MonoGame's run loop does after each tick: GL work that a loading worker handed
            // to this thread runs here.
            RunQueuedGLWork.Invoke(null, null);
        }

        private static readonly MethodInfo RunQueuedGLWork = typeof(Game).Assembly
            .GetType("Microsoft.Xna.Framework.Threading").GetMethod("Run", BindingFlags.NonPublic | BindingFlags.Static);

        public void Frames(int count, double milliseconds = FRAME)
        {
            for (int i = 0; i < count; i++)
            {
                Frame(milliseconds);
            }
        }

        /// <summary>
        /// Frames until the condition holds; background loads run meanwhile.
        /// </summary>
        public void FramesUntil(Func<bool> condition, int most = 600)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < most, "the game did not get there: " + current_state + " " + System.Threading.SynchronizationContext.Current);
                Thread.Sleep(2);
                Frame();
            }
        }

        /// <summary>
        /// One frame with the key down, one with it up again.
        /// </summary>
        public void Press(Keys key, int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                HeldKeys.Add(key);
                Frame();
                HeldKeys.Remove(key);
                Frame();
            }
        }

        /// <summary>
        /// Runs MonoGame's own tick, which ends the game if Exit was called.
        /// </summary>
        public bool Ended()
        {
            exited = false;
            Tick();
            return exited;
        }

        public static string SavePath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), SaveGame.Name); }
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static MenuItem.Type MenuSelection(MenuState state)
        {
            return Field<Menu>(state, "menu").GetSelectedType();
        }

        // What the conversation shows.
        private static Script Script
        {
            get { return SceneManager.current_scene.script; }
        }

        public static string Line()
        {
            return string.Join(" ", Field<List<WrappedText>>(Script, "paragraphs").Select(text => text.text));
        }

        public static List<string> Options()
        {
            return Field<List<WrappedText>>(Script, "dialogue_options").Select(text => text.text).ToList();
        }

        public static string Selected()
        {
            ConversationNode node = Field<ConversationNode>(Script, "current_node");
            return node.children[Field<int>(Script, "selected_child")].leading_to_text;
        }

        /// <summary>
        /// Waits out a hold or a fade, which may end the scene.
        /// </summary>
        private void WaitForInput()
        {
            FramesUntil(() => current_state != gameplay_state || (Script.timer <= 0 && Field<Fader>(Script, "fader").IsDone));
        }

        /// <summary>
        /// Waits until the conversation takes input and its text has drawn in, as the options show
        /// only then.
        /// </summary>
        private void FinishLine()
        {
            WaitForInput();
            if (current_state == gameplay_state && !Field<List<WrappedText>>(Script, "paragraphs").All(text => text.CompletedDrawing))
            {
                Press(Keys.Enter);
            }
        }

        public void Advance()
        {
            FinishLine();
            if (current_state == gameplay_state)
            {
                Press(Keys.Enter);
            }
        }

        public void AdvanceToOptions()
        {
            while (current_state == gameplay_state && Options().Count == 0)
            {
                Advance();
            }
        }

        public void Choose(string option)
        {
            AdvanceToOptions();
            FinishLine();
            for (int i = 0; Selected() != option; i++)
            {
                Assert.True(i < 5, "no option " + option + " in " + string.Join("/", Options()) + " at " + Selected() + ": " + Line());
                Press(Keys.Down);
            }
            Press(Keys.Enter);
        }

        /// <summary>
        /// Loads a scene as the briefing hands it on, and skips its intro titles.
        /// </summary>
        public void StartScene(Scene.Type type)
        {
            SceneManager.TrySetScene(type);
            current_state = loading_state;
            FramesUntil(() => current_state == introtitles_state);
            Press(Keys.Enter);
            Assert.Same(gameplay_state, current_state);
        }
    }
}
