/*
 * Abstract base for script events: each keeps a fixed Type, and subclasses override the empty
 * virtual hooks to fire, load, validate and write themselves into XML.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Linq;

namespace TokyoHosto
{
    public abstract class Event
    {
        /// <summary>
        /// Readonly, so it is set only in the constructor.
        /// </summary>
        public readonly Type type;

        public enum Type { Text, Sound, CharacterChange, EmotionChange, Success, Failure, PointReduction, BackgroundChange, FadeInOut, DisableNode, TimeHold, AddGraphic, RemoveGraphic };

        public enum Language { English, Japanese };

        public Event( Type type )
        {
            this.type = type;
        }

        /// <summary>
        /// All four hooks are empty by default, so un-overridden ones do nothing.
        /// </summary>
        public virtual void Fire() 
        {
            
        }

        public virtual void Load()
        {

        }

        public virtual void Validate()
        {

        }


        public virtual void OutputAsXML(XElement scriptElement)
        {
    
        }

        /// <summary>
        /// Returns a new, unattached Event element holding only an id attribute; callers add
        /// content and attach it.
        /// </summary>
        protected XElement MakeEventElement()
        {
            XElement eventElement = new XElement("Event");
            eventElement.SetAttributeValue("id", 1337);
            return eventElement;
        }
    }
}
