using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    //Ends the cutscene
    public class EndCue : Cue
    {
        //remove at 1 second after it's fired
        public EndCue(ulong fire_at)
            : base(fire_at, fire_at + 1000, 0, Cue.Type.EndCue)
        {
        }
    }
}
