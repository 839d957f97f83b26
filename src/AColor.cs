/*
 * A cut-scene cue that fills the whole viewport with one colour by tinting a stretched white_dot
 * texture. Update does nothing, so the colour stays constant from fire_at to remove_at.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    //Show a color for a certain time. This is used for flashbacks.
    public class AColor : Cue
    {
        Color color;
        Texture2D white_dot;

        public AColor(ulong fire_at, ulong remove_at, Color color)
            : base(fire_at, remove_at, 0, Cue.Type.AColor)
        {
            this.color = color;
            white_dot = Globals.Load("white_dot");
        }
        public override void Update(long milliseconds)
        {
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(white_dot, Globals.viewport, color);
        }
    }
}
