/*
 * Scripts the opening comic as a run of cue groups on one cutscene. Six panels are cut from a
 * single comic texture, and each group pairs a panel view with its own sound and a ComicPrompt. A
 * final group holds only an EndCue. Every group is filled by add_cue and then handed over with
 * CloseUp(this), so the order of the CloseUp calls is the playback order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Cutscenes
{
    public class OpeningComic : CutScene
    {
        public override void Load()
        {
            Rectangle first = new Rectangle(17, 21, 977, 657);
            Rectangle second = new Rectangle(15, 711, 981, 649);
            Rectangle third = new Rectangle(538, 1362, 1, 1);
            Rectangle fourth = new Rectangle(17, 1376, 980, 655);
            Rectangle fifth = new Rectangle(1014, 21, 977, 649);
            Rectangle sixth = new Rectangle(1012, 706, 982, 655);
            
			// Set before any cues are built; when the cutscene returns, control goes to the
			// briefing state.
			this.return_state = Game1.briefing_state; 

            Texture2D tex = Globals.Load("Comics/opening_comic");
            GroupCue group = new GroupCue();

            group.add_cue(new Sound(0, "opening_a"));
            // All six panels share this texture and differ only in the source rectangle passed to
            // ViewPanel.
            group.add_cue(new ViewPanel(0, 500000, tex, first));
            // In every ComicPrompt here the second number is the first plus 10000, for example
            // 6000 and 16000.
            group.add_cue(new ComicPrompt(6000, 16000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "opening_b"));
            group.add_cue(new ViewPanel(0, 500000, tex, second));
            group.add_cue(new ComicPrompt(5000, 15000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "opening_c"));
            group.add_cue(new ViewPanel(0, 500000, tex, third));
            group.add_cue(new ComicPrompt(12000, 22000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "opening_d"));
            group.add_cue(new ViewPanel(0, 500000, tex, fourth));
            group.add_cue(new ComicPrompt(3000, 13000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "opening_e"));
            group.add_cue(new ViewPanel(0, 500000, tex, fifth));
            group.add_cue(new ComicPrompt(9000, 19000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "opening_f"));
            group.add_cue(new ViewPanel(0, 500000, tex, sixth));
            group.add_cue(new ComicPrompt(7000, 17000));
            group.CloseUp(this);

            // Called once, after all six panel groups are closed and before the EndCue group is
            // built.
            add_transitions();
            group.add_cue(new EndCue(0));
            group.CloseUp(this);
        }
    }
}
