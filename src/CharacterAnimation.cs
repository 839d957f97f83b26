/*
 * Pairs a character type with an animation type as a value key; Equals treats two instances as
 * equal when both enum fields match, and false for null or any object that is not a
 * CharacterAnimation. Equal keys hash alike, so they also serve in dictionaries and hash sets.
 */
using System;

namespace TokyoHosto
{
    //Gets FPS for textures
    public class CharacterAnimation
    {
        public readonly Character.Type char_type;
        public readonly Animation.Type ani_type;
        public CharacterAnimation(Character.Type char_type, Animation.Type ani_type)
        {
            this.char_type = char_type;
            this.ani_type = ani_type;
        }
        public override bool Equals(Object obj)
        {
            // Check for null values and compare run-time types.
            if (obj == null)
            {
                return false;
            }
            CharacterAnimation p = obj as CharacterAnimation;
            if ((System.Object)p == null)
            {
                return false;
            }
            return this.ani_type == p.ani_type && this.char_type == p.char_type;
        }
        public override int GetHashCode()
        {
            return ((int)this.char_type << 8) ^ (int)this.ani_type;
        }
    }
}
