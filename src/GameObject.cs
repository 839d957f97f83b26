/*
 * Draws one region of a texture into a destination rectangle, faded by a fixed alpha. The texture
 * is fetched through Globals.Load when the object is built, so the name's prefix decides which
 * content manager owns it. Draw passes the destination through Resize on every call before
 * drawing.
 */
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
    public class GameObject
    {       
        Rectangle source;
        Rectangle destination;
        Texture2D texture;

        float alpha_value;

        public GameObject(string texture_name,
                          Rectangle source,
                          Rectangle destination)
            : this(texture_name, source, destination, 1.0f)
        {            
        }

        public GameObject(string texture_name,
                        Rectangle source,
                        Rectangle destination,
                        float alpha_value)
        {
            texture = Globals.Load(texture_name);
            this.source = source;
            this.destination = destination;
            this.alpha_value = alpha_value;
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            Rectangle fuck_these_constants = destination.Resize();

            // Multiplying white by alpha scales every channel, so 0.5 draws the texture at half
            // strength.
            spriteBatch.Draw(texture, fuck_these_constants, source,
                             Color.White * alpha_value);
        }
    }
}
