/*
 * Base of every cut-scene cue. A cue is live from fire_at until remove_at, in milliseconds since
 * its cutscene began; GroupCue shifts both into the cutscene's time. draw_order orders the drawing:
 * captions pass 1000 so they lie over the pictures, which pass 0. Update and Draw do nothing
 * unless a cue overrides them.
 */
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public abstract class Cue
    {
        public enum Type
        {
            Sound,
            Text,
            AColor,
            ViewPanel,
            EndCue,
            GroupCue,
            Comic,
            CreditText,
            Transition
        }

        public ulong fire_at;
        public ulong remove_at;
        public readonly int draw_order;
        public readonly Type type;

        public Cue(ulong fire_at, ulong remove_at, int draw_order, Cue.Type type)
        {
            this.fire_at = fire_at;
            this.remove_at = remove_at;
            this.draw_order = draw_order;
            this.type = type;
        }

        public virtual void Update(long milliseconds)
        {
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
        }
    }
}
