/*
 * Describes one full-screen backdrop: DefineFields maps each Type to a content asset name, a
 * source rectangle within that texture, and any foreground graphics layered over it. Load fetches
 * the texture lazily, and Draw stretches the source region over the viewport rectangle captured at
 * construction. BackgroundPosition pairs a backdrop type with a position.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class Background
    {

        public enum Type
        {
            NONE,
            BAR_A,
            BAR_B,
            BAR_C,
            TOILET,
            HACHIKO_DAY,
            HACHIKO_NIGHT,
            HOSTESSBAR_DAY,
            HOSTESSBAR_NIGHT,
            KABUKICHO,
            ONSEN_LEFT,
            ONSEN_RIGHT,
            VENDINGMACHINES_DAY,
            VENDINGMACHINES_NIGHT,
            CHANGING_ROOM,
            KABUKICHO_DAY,
            KABUKICHO_NIGHT,
            DARKNESS
        }



        private string texture_name;
        private Texture2D texture;
        /// <summary>
        /// Rectangle is a value type, so this copies the viewport at construction; later changes to
        /// Globals.viewport do not resize an existing background.
        /// </summary>
        private Rectangle draw_rect = Globals.viewport;
        public readonly Type type;
        private Rectangle source;
        /// <summary>
        /// Foreground graphic kinds layered over this backdrop; only BAR_B and BAR_C add one.
        /// </summary>
        private List<Graphic.Type> graphics;


        public Background(Type type)
        {
            this.graphics = new List<Graphic.Type>(3);
            this.type = type;
            DefineFields(type);
        }
  

        /// <summary>
        /// Returns true when it loaded the texture, either for the first time or because the
        /// previous one was disposed, and false when the current texture is not disposed. Draw
        /// needs this to have run first.
        /// </summary>
        public bool Load()
        {
            
            if (texture == null)
            {
                this.texture = Globals.Load(this.texture_name);
                return true;
            }
            else if (texture != null && texture.IsDisposed)
            {

                this.texture = Globals.Load(this.texture_name);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds new Graphic instances on every call, so each caller gets its own objects;
        /// backdrops without foreground give an empty list.
        /// </summary>
        public List<Graphic> GetForeground()
        {
            List<Graphic> to_return = new List<Graphic>(3);
            foreach (Graphic.Type g_type in graphics)
            {
                to_return.Add(new Graphic(g_type));
            }
            return to_return;
        }

        private void DefineFields(Type type)
        {
            // Full source region matching the 960x640 artwork.
            Rectangle game = new Rectangle(0, 0, 960, 640);
            switch (type)
            {
                // Its texture still loads, but Draw skips NONE entirely.
                case Type.NONE:
                    this.texture_name = "white_dot";
                    this.source = new Rectangle(0, 0, 1, 1);
                    break;

                case Type.BAR_A:
                    this.texture_name = "Backgrounds/bar_a";
                    this.source = game;
                    break;

                case Type.BAR_B:
                    this.texture_name = "Backgrounds/bar_b";
                    this.source = game;
                    this.graphics.Add(Graphic.Type.BAR_B_TABLE);
                    break;

                case Type.BAR_C:
                    this.texture_name = "Backgrounds/bar_c";
                    this.source = game;
                    this.graphics.Add(Graphic.Type.BAR_C_TABLE);
                    break;

                case Type.TOILET:
                    this.texture_name = "Backgrounds/toilet";
                    this.source = game;
                    break;

                case Type.HACHIKO_DAY:
                    this.texture_name = "Backgrounds/hachiko_day";
                    this.source = game;
                    break;

                case Type.HACHIKO_NIGHT:
                    this.texture_name = "Backgrounds/hachiko_night";
                    this.source = game;
                    break;

                case Type.KABUKICHO_DAY:
                    this.texture_name = "Backgrounds/kabukicho_day";
                    this.source = game;
                    break;

                case Type.KABUKICHO_NIGHT:
                    this.texture_name = "Backgrounds/kabukicho_night";
                    this.source = game;
                    break;

                case Type.VENDINGMACHINES_DAY:
                    this.texture_name = "Backgrounds/vending_a";
                    this.source = game;
                    break;

                case Type.VENDINGMACHINES_NIGHT:
                    this.texture_name = "Backgrounds/vending_b";
                    this.source = game;
                    break;

                case Type.HOSTESSBAR_DAY:
                    this.texture_name = "Backgrounds/hostess_bar_day";
                    this.source = game;
                    break;

                case Type.HOSTESSBAR_NIGHT:
                    this.texture_name = "Backgrounds/hostess_bar_night";
                    this.source = game;
                    break;

                case Type.ONSEN_LEFT:
                    this.texture_name = "Backgrounds/onsen";
                    this.source = game;
                    break;

                // Both onsen types share one image twice the screen width; the right view takes
                // the half from x=960 to 1920, the left view the first 960 pixels.
                case Type.ONSEN_RIGHT:
                    this.texture_name = "Backgrounds/onsen";
                    this.source = new Rectangle(960, 0, 960, 640);
                    break;


                case Type.CHANGING_ROOM:
                    this.texture_name = "Backgrounds/changing_room";
                    this.source = game;
                    break;

                case Type.KABUKICHO:
                    break;

                // One black pixel stretched over the viewport blanks the screen.
                case Type.DARKNESS:
                    this.texture_name = "Backgrounds/black_dot";
                    this.source = new Rectangle(0, 0, 1, 1);
                    break;

            }

        }


        public void Draw(SpriteBatch spriteBatch)
        {
            // NONE draws nothing, so the area is left uncovered by this backdrop.
            if (this.type != Type.NONE)
            {
                // The source region is scaled to draw_rect, so a 1x1 source fills the screen with
                // one colour and a 960x640 source scales to the viewport size.
                spriteBatch.Draw(this.texture, draw_rect, source,  Color.White);
            } 
        }

    }

    /// <summary>
    /// Immutable pairing of a backdrop type with a position; both fields are set once in the
    /// constructor.
    /// </summary>
    public class BackgroundPosition
    {

        public readonly Vector2 position;
        public readonly Background.Type type;

        public BackgroundPosition(Background.Type type, Vector2 position)
        {
            this.type = type;
            this.position = position;
        }
    }


}
