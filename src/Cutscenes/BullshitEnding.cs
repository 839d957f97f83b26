/*
 * Builds an ending comic from six panels of one texture, laid out in two columns of three. Four
 * panels have voice clips and the first two show a continue prompt, after which control passes to
 * the jump-to-credits state. The previous scene is unloaded before the texture loads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto.Cutscenes
{
    public class BullshitEnding : CutScene
    {
        public override void Load()
        {
            SceneManager.UnloadPreviousScene();
            this.return_state = Game1.jumptocredits_state;
            // The left column is at x 50 and the right at x 1000, with rows at y 50, 700 and 1350;
            // each panel is 900 by 600.
            Rectangle a = new Rectangle(50, 50, 900, 600);
            Rectangle b = new Rectangle(50, 700, 900, 600);
            Rectangle c = new Rectangle(50, 1350, 900, 600);
            Rectangle d = new Rectangle(1000, 50, 900, 600);
            Rectangle e = new Rectangle(1000, 700, 900, 600);
            Rectangle f = new Rectangle(1000, 1350, 900, 600);
            
            Texture2D comic = Globals.Load("Comics/bullshit_ending");

            // One GroupCue is reused, and the cues added before each CloseUp(this) are handed to
            // this scene together.
            GroupCue top_row = new GroupCue();
            top_row.add_cue(new Sound(0, "bullshit_a"));
            top_row.add_cue(new ViewPanel(0, 2000000, comic, a));
            // The prompt appears 6000 ms in and is removed at 16000, while the panel stays far
            // longer.
            top_row.add_cue(new ComicPrompt(6000, 16000));
            top_row.CloseUp(this);

            top_row.add_cue(new Sound(0, "bullshit_b"));
            top_row.add_cue(new ViewPanel(0, 2000000, comic, b));
            top_row.add_cue(new ComicPrompt(3000, 13000));
            top_row.CloseUp(this);
            top_row.add_cue(new Sound(0, "bullshit_c"));
            top_row.add_cue(new ViewPanel(0, 2000000, comic, c));
            top_row.CloseUp(this);

            top_row.add_cue(new Sound(0, "bullshit_d"));
            top_row.add_cue(new ViewPanel(0, 2000000, comic, d));
            top_row.CloseUp(this);
            // Panels e and f have no sound cue.
            top_row.add_cue(new ViewPanel(0, 2000000, comic, e));
            top_row.CloseUp(this);
            top_row.add_cue(new ViewPanel(0, 2000000, comic, f));
            top_row.CloseUp(this);

            // Runs once all six panel groups are closed up, and before the EndCue group.
            add_transitions();

            top_row.add_cue(new EndCue(0));
            top_row.CloseUp(this);
        }
    }
}
