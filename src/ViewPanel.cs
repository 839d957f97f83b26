/*
 * A cut-scene cue that draws only panel_region of the comic texture, as the source rectangle, into
 * the screen rectangle that CutScene.scale_rect computes from that same region.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    //Only show a certain panel of the current image
    public class ViewPanel : Cue
    {
        public Rectangle panel_region;
        public readonly Texture2D comic;
        public ViewPanel(ulong fire_at, ulong remove_at, Texture2D comic, Rectangle panel_region)
            : base(fire_at, remove_at, 0, Cue.Type.ViewPanel)
        {
            this.panel_region = panel_region;
            this.comic = comic;
        }

        public override void Update(long time)
        {
            
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(comic, CutScene.scale_rect(panel_region), panel_region, Color.White);
        }
    }
}
