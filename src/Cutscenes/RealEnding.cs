/*
 * Scripts the ending comic the same way as the opening one. The previous scene is unloaded first,
 * and five panels are cut from one texture. Each group pairs a panel view with a sound and a
 * ComicPrompt, and a last group holds the EndCue before control moves to the credits state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Cutscenes
{
    //The "real" ending
    public class RealEnding : CutScene
    {
        public override void Load()
        {
			// Called first, before any rectangle, texture or cue is set up.
			SceneManager.UnloadPreviousScene ();
            //y cord of rectangles for comic are modified up 2
            Rectangle first     = new Rectangle(21, 17, 952, 637);
            Rectangle second    = new Rectangle(23, 692, 948, 631);
            Rectangle third     = new Rectangle(1004, 19, 952, 635);
            Rectangle fourth    = new Rectangle(1002, 695, 956, 632);
            Rectangle fifth     = new Rectangle(1006, 1372, 947, 628);

            // When this cutscene returns, control goes to the credits jump state rather than the
            // briefing.
            this.return_state = Game1.jumptocredits_state;

            Texture2D tex = Globals.Load("Comics/real_ending");
            GroupCue group = new GroupCue();
            
            group.add_cue(new Sound(0, "real_a"));
            // Every panel here passes 2000000 as ViewPanel's second argument, against 500000 in
            // the opening comic.
            group.add_cue(new ViewPanel(0, 2000000, tex, first));
            group.add_cue(new ComicPrompt(4000, 14000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "real_b"));
            group.add_cue(new ViewPanel(0, 2000000, tex, second));
            group.add_cue(new ComicPrompt(3000, 13000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "real_c"));
            group.add_cue(new ViewPanel(0, 2000000, tex, third));
            group.add_cue(new ComicPrompt(7000, 17000));
            group.CloseUp(this);

            group.add_cue(new Sound(0, "real_d"));
            group.add_cue(new ViewPanel(0, 2000000, tex, fourth));
            group.add_cue(new ComicPrompt(3000, 13000));
            group.CloseUp(this);

            // In this group the panel cue is added before its sound, the reverse of the other four
            // groups.
            group.add_cue(new ViewPanel(0, 2000000, tex, fifth));
            group.add_cue(new Sound(0, "real_e"));
            group.add_cue(new ComicPrompt(3000, 13000));
            group.CloseUp(this);

            add_transitions();
            group.add_cue(new EndCue(0));
            group.CloseUp(this);
        }
    }
}
