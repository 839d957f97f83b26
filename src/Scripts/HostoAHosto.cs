/*
 * Builds one branching conversation scene by wiring ConversationNode objects into a graph in the
 * constructor and then filling each node with an ordered run of events and speaker messages. The
 * events are sounds, character, background and emotion changes, point reductions, time holds and
 * outcomes. Choice nodes get a label string when declared. The empty-labelled DECISION nodes merge
 * several choices into one point, so later rounds are shared. The Joke answer goes straight to
 * failure_node; the other two answers continue through DECISION2, DECISION3 and DECISION4. Success
 * is only added in D4B, while D3A, D4A and failure_node end with Failure.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TokyoHosto.Scripts
{
    /// <summary>
    /// A Script whose whole conversation graph is set up by its constructor; the fields below are
    /// the choice and merge nodes it links together.
    /// </summary>
    public class HostoAHosto : Script
    {
        /// <summary>
        /// First-round answers hung off head; the constructor string is the branch label, and the
        /// node's own lines are added later in the constructor.
        /// </summary>
        private ConversationNode D1A = new ConversationNode("Joke.");
        private ConversationNode D1B = new ConversationNode("Father.");
        private ConversationNode D1C = new ConversationNode("Hair protection.");

        /// <summary>
        /// Empty-labelled merge node: D1B and D1C both point here, so either answer reaches the
        /// same second round.
        /// </summary>
        private ConversationNode DECISION2 = new ConversationNode("");

        private ConversationNode D2A = new ConversationNode("Mention hairdressing.");
        private ConversationNode D2B = new ConversationNode("Talk about medicine.");

        /// <summary>
        /// Merge point for both second-round answers before the three-way third round.
        /// </summary>
        private ConversationNode DECISION3 = new ConversationNode("");

        private ConversationNode D3A = new ConversationNode("He's distracted, go for a punch.");
        private ConversationNode D3B = new ConversationNode("Persuade him to become a doctor.");
        private ConversationNode D3C = new ConversationNode("Quack quack quack, ducks.");

        /// <summary>
        /// Merge point for all three third-round answers, including D3A, whose content already ends
        /// in Failure.
        /// </summary>
        private ConversationNode DECISION4 = new ConversationNode("");

        private ConversationNode D4A = new ConversationNode("Go for the punch! He's not looking!");
        private ConversationNode D4B = new ConversationNode("Don't do anything.");

        public HostoAHosto(Scene scene)
            : base(scene)
        {

            // head and failure_node are not declared in this class, so they are members inherited
            // from Script and must be assigned before any linking below.
            head = new ConversationNode("");
            failure_node = new ConversationNode("");

            // Children are added in a fixed order per parent, which is the order the branches are
            // registered.
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // D1A is the only node linked to failure_node, so the joke answer ends the scene after
            // one exchange.
            D1A.AddChild(failure_node);

            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);

            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);

            // All three third-round answers converge on DECISION4 regardless of which was chosen.
            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            // D4A and D4B get no children; their content ends in Failure or Success instead.
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);

            // DECISION2 and DECISION3 receive nothing but this blank message, so they act purely
            // as branch points. In this file, every node with more than one child ends on
            // AddBlankMSG: head, DECISION2, DECISION3 and DECISION4.
            DECISION2.AddBlankMSG();
            DECISION3.AddBlankMSG();

            // The scene opens with no character shown against the vending-machine background, so
            // the narrator and the first angry line play before anyone appears. Satoro's sprite
            // and the Kabukicho background are switched in only after "Hey butt face!".
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddEvent(new BackgroundChange(Background.Type.VENDINGMACHINES_DAY));
            // Each ESound is added just before the message it goes with; ids run
            // SC9_<node>_<letter> in the order they are used.
            head.AddEvent(new ESound("SC9_head_a"));
            head.AddMessage("NARRATOR", "A real host calls out to you.");
            head.AddEvent(new ESound("SC9_head_b"));
            head.AddMessage("ANGRY GUY", "Hey butt face!");
            head.AddEvent(new CharacterChange(Character.Type.SATORO_PROST));
            head.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_DAY));
            head.AddEvent(new ESound("SC9_head_c"));
            head.AddMessage("ANGRY GUY", "I bet you think your pretty clever, stealing one of my girls.");
            head.AddEvent(new ESound("SC9_head_d"));
            head.AddMessage("NARRATOR", "It's Satoro Prost, the Salary Man's son. Damn... he is looking good.");
            head.AddEvent(new ESound("SC9_head_e"));
            head.AddMessage("SATORO PROST", "Give me one good reason not to beat the crap out of you.");

            // Closes head's sequence before its three answers are offered.
            head.AddBlankMSG();

            D1A.AddMessage("YOU", "If you beat the crap out of me, some crap might leak onto you and ruin your clothes.");

            D1B.AddMessage("YOU", "Woah woah woah, calm down, would your father want you to be beating people up?");
            D1B.AddEvent(new ESound("SC9_d1b_a"));
            D1B.AddEvent(new EmotionChange(Animation.Type.angry));
            D1B.AddMessage("SATORO PROST", "My father! He's got nothing to do with this. He would say I shouldn't mess with your freshly done 'Alaskan Perm'.");

            // The point penalty comes after the angry reply, and the emotion is reset to idle so
            // the next node starts from the neutral pose; D2A repeats the same angry, penalty,
            // idle pattern.
            D1B.AddEvent(new PointReduction(1));
            D1B.AddEvent(new EmotionChange(Animation.Type.idle));

            D1C.AddMessage("YOU", "You wouldn't want to damage my freshly done 'Norwegian Perm'.");
            D1C.AddEvent(new ESound("SC9_d1c_a"));
            D1C.AddMessage("SATORO PROST", "Norwegian perm? In your dreams, that's clearly an Alaskan Perm.");

            D2A.AddMessage("YOU", "So what's the difference between an Alaskan perm and an Norwegian perm?");
            D2A.AddEvent(new ESound("SC9_d2a_a"));
            D2A.AddEvent(new EmotionChange(Animation.Type.angry));
            D2A.AddMessage("SATORO PROST", "If I wanted to be a hairdresser I would be.");

            D2A.AddEvent(new PointReduction(1));
            D2A.AddEvent(new EmotionChange(Animation.Type.idle));

            D2B.AddMessage("YOU", "Back in the day making someone angry wasn't the only reason a host would get beaten up.");
            D2B.AddEvent(new ESound("SC9_d2b_a"));
            D2B.AddEvent(new EmotionChange(Animation.Type.confused));
            D2B.AddMessage("SATORO PROST", "Where are you going with this?");
            D2B.AddMessage("YOU", "Doctors used to beat up their patients before certain procedures to knock them out. Nowadays we don't need to do that, since we have anesthetics.");
            D2B.AddEvent(new ESound("SC9_d2b_b"));
            D2B.AddEvent(new EmotionChange(Animation.Type.angry));
            D2B.AddMessage("SATORO PROST", "You are talking utter rubbish. That's why you’re a host, because you are an uneducated pretty boy.");
            D2B.AddMessage("YOU", "Don't act like you're better than me, you're a host too.");

            D2B.AddEvent(new ESound("SC9_d2b_c"));

            D2B.AddMessage("SATORO PROST", "Uhhh... I didn't want to be a host, how did I get here.");
            D2B.AddMessage("YOU", "You went to beauty school, discovered your attraction to women, dropped out, systematically picked up women and naturally became a host.");

            D3A.AddMessage("YOU", "Take this jerk face!");
            D3A.AddEvent(new ESound("SC9_d3a_a"));
            D3A.AddMessage("NARRATOR", "You idiot! Satoro Prost is so much stronger than you.");
            D3A.AddEvent(new ESound("SC9_d3a_b"));
            D3A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D3A.AddMessage("SATORO PROST", "Hahaha! You call that a punch!");
            // D3A, the early punch, ends in Failure even though it is still linked to DECISION4.
            D3A.AddEvent(new Failure());

            D3B.AddMessage("YOU", "Why are you wasting your time with hosting? Wipe off that makeup, put on a lab coat and get your ass back to Doctor School.");
            D3B.AddEvent(new ESound("SC9_d3b_a"));
            D3B.AddEvent(new EmotionChange(Animation.Type.thinking));
            D3B.AddMessage("SATORO PROST", "Maybe you’re right Jayson. Hosting isn’t right for me, I’m going to ‘Doctor School’.");
            D3B.AddEvent(new EmotionChange(Animation.Type.idle));

            D3C.AddMessage("YOU", "Quack, quack quack, ducks.");
            D3C.AddEvent(new ESound("SC9_d3c_a"));
            D3C.AddEvent(new EmotionChange(Animation.Type.confused));
            D3C.AddMessage("SATORO PROST", "What?");
            // This is the only message in this file that passes a third argument to AddMessage.
            D3C.AddMessage("YOU", "Let me ask you a question. Would you rather lose your sense of smell, or turn into a duck for one hour of every day.", 7115);
            D3C.AddEvent(new ESound("SC9_d3c_b"));
            D3C.AddEvent(new EmotionChange(Animation.Type.thinking));
            D3C.AddMessage("SATORO PROST", "Hmmm... I see what you're saying. Being a duck for an hour of every day, is like spending a portion of my life as a host.");
            D3C.AddEvent(new ESound("SC9_d3c_c"));
            D3C.AddMessage("SATORO PROST", "Instead of hosting to save up money for ‘Doctor School’, I should be direct about it. I should get a loan go straight away. You’re a wise man Jayson Traish.");
            D3C.AddEvent(new EmotionChange(Animation.Type.idle));

            // DECISION4, unlike the other merge nodes, plays a narrator line before its closing
            // blank message and two-way choice.
            DECISION4.AddEvent(new ESound("SC9_DEC4_a"));
            DECISION4.AddMessage("NARRATOR", "Satoro Prost turns away and starts to leave, no doubt heading for greener pastures.");

            DECISION4.AddBlankMSG();

            D4A.AddMessage("YOU", "HOST PUNCH!");
            D4A.AddEvent(new ESound("SC9_d4a_a"));
            D4A.AddMessage("NARRATOR", "You can’t see me but I am face palming right now. Your goal was to get this guy to walk off without getting into a fight with him.");
            D4A.AddEvent(new ESound("SC9_d4a_b"));
            D4A.AddMessage("SATORO PROST", "Keen for a fight eh?");
            D4A.AddEvent(new EmotionChange(Animation.Type.punch));
            // D4A ends with the same punch emotion, TimeHold(583) and Failure tail that
            // failure_node uses.
            D4A.AddEvent(new TimeHold(583));
            D4A.AddEvent(new Failure());

            // The character is cleared before the narrator's line, so Satoro is off screen as he
            // is described walking away; this is the only Success in the file.
            D4B.AddEvent(new CharacterChange(Character.Type.NONE));
            D4B.AddEvent(new ESound("SC9_d4b_a"));
            D4B.AddMessage("NARRATOR", "Good choice. Satoro Prost walks away.");
            D4B.AddEvent(new Success());

            // failure_node is reached only from D1A and plays one line before the punch, hold and
            // Failure tail.
            failure_node.AddEvent(new ESound("SC9_failure_a"));
            failure_node.AddMessage("SATORO PROST", "Wise guy eh!");
            failure_node.AddEvent(new EmotionChange(Animation.Type.punch));
            failure_node.AddEvent(new TimeHold(583));
            failure_node.AddEvent(new Failure());
        }
    }
}
