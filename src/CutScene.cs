/*
 * Base of the comics and the credits. Load builds a timeline of cues, in milliseconds since the
 * cutscene began, and each GroupCue.CloseUp hands one step of it over. Update runs the clock, makes
 * each cue live from its fire_at until its remove_at and hands the time to the live cues; Enter
 * jumps to the start of the next step unless the cutscene is not skippable. When the EndCue fires,
 * the timeline is cleared so the next Load builds it afresh, and control goes to return_state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    public abstract class CutScene
    {
        private const ulong TRANSITION_TIME = 1000;

        protected IState return_state;
        protected bool skippable = true;

        private List<Cue> live_cues = new List<Cue>(20);
        private List<Cue> waiting_cues = new List<Cue>(50);
        private List<ulong> step_starts = new List<ulong>(10);
        private double time;

        public abstract void Load();

        public void Initialise()
        {
            time = 0;
        }

        /// <summary>
        /// A GroupCue hands over its children as one step, starting at the group's fire_at; any
        /// other cue is added as it is.
        /// </summary>
        public void add_cue(Cue cue)
        {
            GroupCue group = cue as GroupCue;
            if (group != null)
            {
                step_starts.Add(group.fire_at);
                group.fill(live_cues, waiting_cues);
            }
            else
            {
                waiting_cues.Add(cue);
            }
        }

        /// <summary>
        /// Adds a camera move between each two panels of one comic that follow each other, from the
        /// first panel's region to the second's, starting when the second fires.
        /// </summary>
        protected void add_transitions()
        {
            List<Cue> transitions = new List<Cue>(10);
            ViewPanel previous = null;
            foreach (Cue cue in live_cues.Concat(waiting_cues))
            {
                ViewPanel panel = cue as ViewPanel;
                if (panel == null)
                {
                    continue;
                }
                if (previous != null && previous.comic == panel.comic)
                {
                    transitions.Add(new Transition(panel.fire_at, panel.fire_at + TRANSITION_TIME, panel.comic, previous.panel_region, panel.panel_region));
                }
                previous = panel;
            }
            waiting_cues.AddRange(transitions);
        }

        public void Update(GameTime gameTime)
        {
            if (skippable && (Controls.pressed_once(Keys.Enter) || Controls.touched_once() || Controls.pressed_once(Buttons.A)))
            {
                SkipToNextStep();
            }
            else
            {
                time += gameTime.ElapsedGameTime.TotalMilliseconds;
            }

            ulong now = (ulong)time;
            live_cues.AddRange(waiting_cues.Where(cue => cue.fire_at <= now));
            waiting_cues.RemoveAll(cue => cue.fire_at <= now);
            live_cues.RemoveAll(cue => cue.remove_at <= now);

            bool ended = false;
            foreach (Cue cue in live_cues)
            {
                cue.Update((long)now);
                ended |= cue.type == Cue.Type.EndCue;
            }

            if (ended)
            {
                live_cues.Clear();
                waiting_cues.Clear();
                step_starts.Clear();
                Game1.current_state = return_state;
            }
        }

        private void SkipToNextStep()
        {
            foreach (ulong start in step_starts)
            {
                if (start > time)
                {
                    time = start;
                    Globals.StopAudio();
                    return;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Cue cue in live_cues.OrderBy(cue => cue.draw_order))
            {
                cue.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// The screen rectangle that shows a region of a comic as large as the viewport allows,
        /// keeping its proportions, centred.
        /// </summary>
        public static Rectangle scale_rect(Rectangle region)
        {
            float scale = Math.Min((float)Globals.viewport.Width / region.Width, (float)Globals.viewport.Height / region.Height);
            Rectangle rect = new Rectangle();
            rect.Width = (int)(region.Width * scale);
            rect.Height = (int)(region.Height * scale);
            rect.X = Globals.viewport.X + (Globals.viewport.Width - rect.Width) / 2;
            rect.Y = Globals.viewport.Y + (Globals.viewport.Height - rect.Height) / 2;
            return rect;
        }
    }
}
