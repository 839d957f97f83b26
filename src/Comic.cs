/*
 * A cut-scene cue that loads the named image through Globals.Load when constructed and keeps it in
 * texture.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    //Shows an image
    public class Comic : Cue
    {
        public Texture2D texture;
        public int x;
        public Comic(ulong fire_at, ulong remove_at, string name)
            : base(fire_at, remove_at, 0, Cue.Type.Comic)
        {
            texture = Globals.Load(name);
        }
    }
}
