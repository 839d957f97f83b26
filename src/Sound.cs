/*
 * A cut-scene cue that plays a named sound once, with its remove time set to 200 ms after firing
 * (fire_at 3000 gives 3200). The played flag makes repeated Update calls play the sound only once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    //For playing a sound at a certain time, in the interface.
    public class Sound : Cue
    {
        public string name;
        public bool played;
        //remove at 200 ms after firing
        public Sound(ulong fire_at, string name)
            : base(fire_at, fire_at + 200, 0, Cue.Type.Sound)
        {
            this.name = name;
        }
        //Plays a certain cue if it exists
        public override void Update(long milliseconds)
        {
            if (!played)
            {
                Globals.PlayCue(name);
                played = true;
            }
        }
    }
}
