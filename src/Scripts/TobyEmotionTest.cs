/*
 * Builds a looping test conversation for TOBY's animations. head offers seven emotion options,
 * each of which sets its animation, speaks one line and links back to head, and head resets the
 * animation to idle.
 */
using System;

namespace TokyoHosto.Scripts
{
    public class TobyEmotionTest : Script
    {
        ConversationNode happy = new ConversationNode("Happy.");
        ConversationNode angry = new ConversationNode("Angry.");
        ConversationNode sneaky = new ConversationNode("Sneaky.");
        ConversationNode surprised = new ConversationNode("Surprised.");
        ConversationNode excited = new ConversationNode("Excited.");
        ConversationNode thinking = new ConversationNode("Thinking.");
        ConversationNode bored = new ConversationNode("Bored.");

        
        public TobyEmotionTest(Scene scene) : base(scene)
        {
            head = new ConversationNode("");

            head.AddChild(happy);
            head.AddChild(angry);
            head.AddChild(sneaky);
            head.AddChild(surprised);
            head.AddChild(excited);
            head.AddChild(thinking);
            head.AddChild(bored);

            // Every option returns to head, so the test has no ending node. Adding an emotion
            // needs a field, a head.AddChild call, a back-link to head, and its own event and
            // message.
            thinking.AddChild(head);
            happy.AddChild(head);
            angry.AddChild(head);
            sneaky.AddChild(head);
            surprised.AddChild(head);
            excited.AddChild(head);
            bored.AddChild(head);

            head.AddEvent(new EmotionChange(Animation.Type.idle));
            head.AddMessage("TOBY", "床を掃除する");

            thinking.AddEvent(new EmotionChange(Animation.Type.thinking));
            thinking.AddMessage("TOBY", "Hmm... I wonder");

            happy.AddEvent(new EmotionChange(Animation.Type.happy));
            happy.AddMessage("TOBY", "I'm so happy!");
            

            angry.AddEvent(new EmotionChange(Animation.Type.angry));
            angry.AddMessage("TOBY", "ARGHH!! I am angry!");


            sneaky.AddEvent(new EmotionChange(Animation.Type.sneaky));
            sneaky.AddMessage("TOBY", "He he he, I'm planning something sneaky.");


            surprised.AddEvent(new EmotionChange(Animation.Type.surprised));
            surprised.AddMessage("TOBY", "WOAH! WHAT A SURPRISE!");


            excited.AddEvent(new EmotionChange(Animation.Type.excited));
            excited.AddMessage("TOBY", "Onsen time!");


            bored.AddEvent(new EmotionChange(Animation.Type.bored));
            // The only option here that calls AddMessage with text alone and no speaker name.
            bored.AddMessage("I am bored.");


        }
    }


}
