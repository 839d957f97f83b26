/*
 * One step of a scripted conversation tree: an ordered list of events, mostly text messages, plus
 * child nodes the player can pick. Script-building code fills it through AddEvent and the message
 * helpers, Validate checks each event before play, and Initialise reactivates the node and loads
 * its events. The Make methods turn the event at a given index, and the children, into wrapped
 * text for display.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Xna.Framework;

namespace TokyoHosto
{
    public class ConversationNode : Node
    {
        
        public List<Event> events;
        /// <summary>
        /// Set by AddEvent when a point-reduction event is added and never cleared.
        /// </summary>
        public bool ReducesPoints;
        public string name;
        /// <summary>
        /// Per-node counter behind message IDs; the first message gets 1.
        /// </summary>
        private int TextCount = 0;
        private string _leading_to_text_JA = "";
        public ConversationNode(string leading_to_text):
            base (leading_to_text){
            events = new List<Event>(10);
        }

        public void OutputAsXML(XElement scriptElement)
        {
            foreach (Event event_ in events)
            {
                event_.OutputAsXML(scriptElement);
            }
        }

        public string leading_to_text_JA
        {
            get
            {
                return _leading_to_text_JA;
            }
            set
            {
                _leading_to_text_JA = value;
                Globals.UniqueCharactersPerSpriteFont(Fonts.Moire18Japanese, value);
                
            }
        }

        public override string ToString()
        {
            return this.name;
        }

        /// <summary>
        /// Appends cn's events after this node's own, in cn's order, without going through
        /// AddEvent, so ReducesPoints and IDs are left as they are.
        /// </summary>
        public void Duplicate(ConversationNode cn)
        {
            foreach (Event e in cn.events)
            {
                this.events.Add(e);
            }
        
        }

        public virtual void Initialise()
        {          
            // Reactivation matters to BackupNode, which checks its primary's children for IsActive
            // when choosing where to point.
            this.IsActive = true;
            foreach (Event event_ in this.events)
            {
                event_.Load();
            }
        }

        public virtual void Validate()
        {
            //Runs before the game begins as a sanity check on scripting
            foreach (Event event_ in this.events)
            {
                event_.Validate();
            }
        }


        /// <summary>
        /// Highest valid event index, but 0 both for one event and for none, so this value alone
        /// cannot tell those apart.
        /// </summary>
        public int max_index
        {
            get
            {
                if (this.events.Count == 0)
                {
                    return 0;
                }
                return this.events.Count - 1;
            }
        }

        public void AddEvent(Event e)
        {

            if (e.type == Event.Type.PointReduction)
            {
                this.ReducesPoints = true;
            }
            events.Add(e);
        }

        /// <summary>
        /// IDs combine the node name at the time of adding with the counter, e.g. name intro gives
        /// intro-[1], then intro-[2]; renaming later leaves earlier IDs as they were.
        /// </summary>
        private void AddEText(EText text)
        {
            TextCount++;
            text.ID = string.Format("{0}-[{1}]",name, TextCount);
            events.Add(text);
        }

        public void AddDoubleMessage(string title, string message_one, string message_two, int display_time)
        {
            
            AddEText(new EText(title, message_one, display_time));
            AddEText(new EText(title, message_two));
        }

        public void AddDoubleMessageJA(string title, string message_one, string message_two, int display_time)
        {
        }

        /// <summary>
        /// Uses the two-argument AddMessage, which unlike the one-argument overload accepts empty
        /// text, so an EText with empty title and message is added.
        /// </summary>
        public void AddBlankMSG()
        {
            this.AddMessage("", "");
            this.AddMessageJA("", "");
        }

        /// <summary>
        /// Rejects an empty message outright; blank messages go through AddBlankMSG.
        /// </summary>
        public void AddMessage(string message)
        {
            if (message == "")
                throw new Exception("CRASHITY CRASH");
            this.AddMessage("", message);
        }

        public void AddMessageJA(string message)
        {
        }

        public void AddMessage(string title, string message)
        {
            AddEText(new EText(title, message));
        }

        public void AddMessageJA(string title, string message)
        {
        }

        public void AddMessage(string title, string message, int time)
        {
            AddEText(new EText(title, message, time));
        }

        public void AddMessageJA(string title, string message, int time)
        {
        }

        public void AddSuccessMessage(string message)
        {
            Color success = new Color(0, 255, 0);
            AddEText(new EText("", message, success, Fonts.ETextFont));
        }

        public void AddSuccessMessageJA(string message)
        {
        }

        public void AddFailureMessage(string message)
        {
            Color failure = new Color(255, 0, 0);
            AddEText(new EText("", message, failure, Fonts.ETextFont));
        }

        public void AddFailureMessageJA(string message)
        {
        }

        /// <summary>
        /// index must lie within the event list or the list indexer throws; an event that is not an
        /// EText, or has no title, adds nothing.
        /// </summary>
        public void MakeTitle(List<WrappedText> paragraphs, int index)
        {
            if (this.events.Count == 0)
            {
                return;
            }
            string title = "";
            EText text = this.events[index] as EText;
            if (text != null)
            {
                title = text.title;
            }
            if (!string.IsNullOrEmpty(title))
            {
                paragraphs.Add(new WrappedText(Fonts.TitleFont, title, Globals.title_safe_rect.Width, Color.White));
            }
        }

        /// <summary>
        /// Uses the event's own font and colour, so success and failure messages keep their green
        /// or red.
        /// </summary>
        public void MakeMessage(List<WrappedText> paragraphs, int index)
        {
            if (this.events.Count == 0)
            {
                return;
            }
            EText the_event = this.events[index] as EText;
            if (the_event != null && !string.IsNullOrEmpty(the_event.message))
            {
                paragraphs.Add(new DrawingInText(the_event.font, the_event.message, Globals.title_safe_rect.Width, the_event.color));
            }
        }

        /// <summary>
        /// Letters go only to children with non-empty leading text, so skipped children use none:
        /// texts Yes, empty and No become A) Yes and B) No.
        /// </summary>
        public void MakeOptions(List<WrappedText> dialogue_options)
        {

            char current = 'A';
            foreach (Node child in this.children)
            {
                if (child.leading_to_text != "")
                {
                    string text = current + ") " + child.leading_to_text;
                    dialogue_options.Add(new WrappedText(Fonts.ETextFont, text, Globals.title_safe_rect.Width));
                    current++;
                }
                
            }
        }
    }
}
