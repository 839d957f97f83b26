/*
 * Gathers cues timed relative to the group's own start and hands them to a cutscene as one unit.
 * add_cue shifts each child's fire_at and remove_at by the group's fire_at, so that value must be
 * set before adding. CloseUp registers the group with the cutscene, then turns fire_at into the
 * latest child removal time.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace TokyoHosto
{
    public class GroupCue : Cue
    {
        List<Cue> cues = new List<Cue>(10);

        public GroupCue() : base(0, 0, 0, Cue.Type.GroupCue)
        {
        }

        public ulong largest_remove_at()
        {
            // An empty group yields 0.
            ulong largest = 0;
            foreach (Cue cue in cues)
            {
                if (cue.remove_at > largest)
                {
                    largest = cue.remove_at;
                }
            }

            return largest;
        }

        public void add_cue(Cue cue)
        {
            // A sort of hack feature, in other words
            cue.fire_at += fire_at;
            // For example, with a group fire_at of 100, a child with 20 and 50 becomes 120 and
            // 150.
            cue.remove_at += fire_at;
            cues.Add(cue);
        }

        public void CloseUp(CutScene cs)
        {
            cs.add_cue(this);
            fire_at = largest_remove_at();
            cues.Clear();
        }

        public void fill(List<Cue> live_cues, List<Cue> waiting_cues)
        {
            foreach (Cue cue in cues)
            {
                if (cue.fire_at == 0)
                {
                    live_cues.Add(cue);
                }
                else
                {
                    waiting_cues.Add(cue);
                }
            }
        }
    }
}
