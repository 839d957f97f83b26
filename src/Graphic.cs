/*
 * Builds a drawable picture from a Graphic.Type. The constructor picks a texture name under
 * "Graphics/" and a screen position for the type, loads the texture, and sizes both the source and
 * destination rectangles to the full texture. Every name carries the "Graphics" prefix, so
 * Globals.Load puts these textures in the dynamic content manager, where Globals.UnloadContent
 * releases them. Draw then copies the whole texture, unscaled, to its fixed spot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace TokyoHosto
{
    /// <summary>
    /// This class directly represents a model of what will get drawn to the screen
    /// </summary>
    public class Graphic
    {
        public enum Type
        {
            /// <summary>
            /// none has no case in the constructor, so its texture stays null and its rectangles
            /// stay empty.
            /// </summary>
            none,

            apple,
            banana,
            horse,
            SATORO_PHOTO,

            // Dialog boxes
            BAR_B_TABLE,
            BAR_C_TABLE,

            // Cutscene-ey-stuff
            ASHTRAY,
            VOMIT,
            TOILET_ROLL,
        };

        /// <summary>
        /// Fixed at construction; the type only chooses the setup and is not read again in this
        /// class.
        /// </summary>
        public readonly Type type;

        float draw_order;
        Rectangle bound;
        Rectangle position;
        Texture2D texture;
        string texture_name;

        #region CONSTRUCTORS
        public Graphic(Type type)
        {
            this.type = type;

            // Each case loads the texture before StandardBound and StandardPosition, because both
            // read the texture's width and height.
            switch (type)
            {
                case Type.apple:
                    texture_name = "Graphics/apple";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    // For example, a 100 by 80 apple texture is drawn at (20, 20, 100, 80), with a
                    // source of (0, 0, 100, 80).
                    StandardPosition(20, 20);
                    break;
                case Type.banana:
                    texture_name = "Graphics/banana";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    StandardPosition(70, 400);
                    break;
                case Type.horse:
                    texture_name = "Graphics/horse";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    StandardPosition(400, 20);
                    break;
                case Type.BAR_B_TABLE:
                    texture_name = "Graphics/bar_b_table";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    // The table and photo types sit at the origin, covering the screen from the
                    // top-left corner.
                    StandardPosition(0, 0);
                    break;
                case Type.BAR_C_TABLE:
                    texture_name = "Graphics/bar_c_table";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    StandardPosition(0, 0);
                    break;
                case Type.ASHTRAY:
                    texture_name = "Graphics/toilet_ashtray";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    StandardPosition(548, 0);
                    break;
                case Type.VOMIT:
                    texture_name = "Graphics/toilet_vomit";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    StandardPosition(609, 335);
                    break;
                case Type.TOILET_ROLL:
                    texture_name = "Graphics/toilet_roll";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    StandardPosition(306, 433);
                    break;
                case Type.SATORO_PHOTO:
                    texture_name = "Graphics/satoro_photo";

                    texture = Globals.Load(texture_name);
                    draw_order = 1.0f;

                    StandardBound();
                    StandardPosition(0, 0);
                    break;
            }
        }
        #endregion CONSTRUCTORS

        public void Draw(SpriteBatch spriteBatch)
        {
            // Position and bound are both the size of the texture, so the picture is drawn at
            // one-to-one scale; drawing a none Graphic passes a null texture.
            spriteBatch.Draw(texture, position, bound, Color.White);
        }

        void StandardBound()
        {
            bound = new Rectangle(0, 0, texture.Width, texture.Height);
        }

        void StandardPosition(int x, int y)
        {
            // x and y give the top-left corner in screen pixels; the width and height are not
            // scaled.
            position = new Rectangle(x, y, texture.Width, texture.Height);
        }
    }
}
