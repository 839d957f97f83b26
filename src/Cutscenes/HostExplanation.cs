/*
 * Builds the host explanation comic: six panels from one texture, with voice clips on the first
 * five and a continue prompt on the first two, then an EndCue and a return to the menu state.
 * Unlike the ending comic, it does not unload the previous scene.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto.Cutscenes
{
    public class HostExplanation : CutScene
    {
        public override void Load()
        {
            this.return_state = Game1.menu_state;
            Rectangle a = new Rectangle(12, 13, 920, 612);
            Rectangle b = new Rectangle(17, 669, 920, 612);
            Rectangle c = new Rectangle(18, 1322, 920, 612);
            // Panel d is a 921 by 44 strip below the left column, and panels e and f begin the
            // right column at x 971.
            Rectangle d = new Rectangle(17, 1969, 921, 44);
            Rectangle e = new Rectangle(971, 21, 920, 612);
            Rectangle f = new Rectangle(971, 676, 920, 612);

            Texture2D comic = Globals.Load("Comics/host_explanation");
            GroupCue all = new GroupCue();
            all.add_cue(new Sound(0, "explain_a"));
            // The prompt shows from 5000 ms to 15000 ms.
            all.add_cue(new ComicPrompt(5000, 15000));
            all.add_cue(new ViewPanel(0, 2000000, comic, a));
            all.CloseUp(this);

            all.add_cue(new Sound(0, "explain_b"));
            all.add_cue(new ComicPrompt(5000, 15000));
            all.add_cue(new ViewPanel(0, 2000000, comic, b));
            all.CloseUp(this);

            all.add_cue(new Sound(0, "explain_c"));
            all.add_cue(new ViewPanel(0, 2000000, comic, c));
            all.CloseUp(this);

            all.add_cue(new Sound(0, "explain_d"));
            all.add_cue(new ViewPanel(0, 2000000, comic, d));
            all.CloseUp(this);

            all.add_cue(new Sound(0, "explain_e"));
            all.add_cue(new ViewPanel(0, 2000000, comic, e));
            all.CloseUp(this);

            // The last panel has no sound cue.
            all.add_cue(new ViewPanel(0, 2000000, comic, f));
            all.CloseUp(this);

            all.add_cue(new EndCue(0));
            all.CloseUp(this);

            // Here it runs after the EndCue group has been closed up.
            add_transitions();
        }
    }
}
