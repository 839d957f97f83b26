/*
 * Builds a looping test conversation that cycles SAKURA through three emotions. head offers
 * confused, angry and sexy options, each of which sets its animation, speaks one line and links
 * back to head, and head resets the animation to idle.
 */
using System;

namespace TokyoHosto.Scripts
{
    public class SakuraEmotionTest : Script
    {
         ConversationNode angry = new ConversationNode("Angry.");
         ConversationNode confused = new ConversationNode("Confused.");
         ConversationNode sexy = new ConversationNode("Sexy.");
        
        public SakuraEmotionTest( Scene scene) : base(scene)
        {
            head = new ConversationNode("");

            head.AddChild(confused);            
            head.AddChild(angry);
            head.AddChild(sexy);

            // Each option links back to head, so the graph is a cycle with no ending node.
            confused.AddChild(head);
            sexy.AddChild(head);
            angry.AddChild(head);

            head.AddEvent(new EmotionChange(Animation.Type.idle));
            head.AddMessage("SAKURA", "Okay now I'm back to normal");

            angry.AddEvent(new EmotionChange(Animation.Type.angry));
            angry.AddMessage("SAKURA", "ARGHH!! I am angry!");


            confused.AddEvent(new EmotionChange(Animation.Type.confused));
            confused.AddMessage("SAKURA", "I am confused");

            sexy.AddEvent(new EmotionChange(Animation.Type.sexy));
            sexy.AddMessage("SAKURA", "Look at how sexy I am.");


        }
    }
}
