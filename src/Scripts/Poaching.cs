/*
 * Builds a four-stage branching conversation in which the player approaches a woman at a vending
 * machine and tries to win her over as a client. The constructor first wires the ConversationNode
 * fields into a fixed graph. head offers three openers, and at every later stage all options of
 * the previous stage lead into one DECISION node, which speaks the partner's prompt and offers the
 * next three options. Each node then gets its ordered events and messages. Some options end the
 * scene with Failure, some add a PointReduction, and the two winning final answers lead to
 * VICTORY, which raises Success.
 */
using System;

namespace TokyoHosto.Scripts
{
    public class Poaching : Script
    {
        /// <summary>
        /// First-stage options offered from head; the constructor string is the choice wording.
        /// Only D1A goes on without a Failure event, since D1B and D1C both end in Failure.
        /// </summary>
        ConversationNode D1A = new ConversationNode("Go over and talk to her.");
        ConversationNode D1B = new ConversationNode("Ignore her.");
        ConversationNode D1C = new ConversationNode("[Comment on her appearence.]");

        /// <summary>
        /// Stage prompt nodes carry empty wording. Each is the sole child of every option in the
        /// stage before it and holds the partner's next question.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("Pretend you're friends with Satoro.");
        ConversationNode D2B = new ConversationNode("Brag about your hair.");
        ConversationNode D2C = new ConversationNode("Use a sneaky host trick.");

        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("It's better in every way.");
        ConversationNode D3B = new ConversationNode("The guys are way hotter.");
        ConversationNode D3C = new ConversationNode("Saturn V Rocket.");

        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("That's my job.");
        ConversationNode D4B = new ConversationNode("To ask you about dogs.");
        ConversationNode D4C = new ConversationNode("Because you're beautiful.");

        /// <summary>
        /// Child of D4B and D4C only. D4A is given no child and ends in Failure instead.
        /// </summary>
        ConversationNode VICTORY = new ConversationNode("");

        public Poaching(Scene scene) : base (scene)
        {
            // head and failure_node are fields inherited from Script. They must be created here,
            // before any AddChild or AddEvent call below, or those calls would run on null.
            head = new ConversationNode("");     
            // Gets its own events at the end of the constructor, but no node in this graph adds it
            // as a child.
            failure_node = new ConversationNode("");
                    
            //Create conversation tree.
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // All three openers share DECISION2 as their child, so the graph narrows back to one
            // node at each stage. Three choices at each of four stages give 3 × 3 × 3 × 3 = 81
            // possible choice sequences, all passing through the same prompts.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);

            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);

            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // Only the dog and compliment answers reach VICTORY.
            D4B.AddChild(VICTORY);
            D4C.AddChild(VICTORY);

           // Event tag activates at first node of conversation.
           head.AddEvent(new CharacterChange(Character.Type.NONE));
           // The street background is set with no character shown. The narrator line comes before
           // the GYARU character and the vending-machine background, so the close-up is placed
           // after that line.
           head.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_DAY));
           head.AddEvent(new ESound("SC8_head_a"));
           head.AddMessage("NARRATOR", "Woah! There’s a really pretty girl standing by the vending machine.");
           head.AddEvent(new CharacterChange(Character.Type.GYARU));
           head.AddEvent(new BackgroundChange(Background.Type.VENDINGMACHINES_DAY));
           head.AddBlankMSG();

           #region Appraoch

           D1A.AddMessage("YOU", "Hey how are you doing? It looks like you are standing next to a vending machine. Does that mean you have some time to dispense?");
           D1A.AddEvent(new ESound("SC8_d1a_a"));
           // Her emotion goes to excited for her reply and back to idle after it. The same
           // set-then-reset pattern recurs in most options, so the next node starts from the
           // neutral pose.
           D1A.AddEvent(new EmotionChange(Animation.Type.excited));
           D1A.AddMessage("HATSUNI", "Jayson! The number one host in Shinjuku. I’m Hatsuni.");
           D1A.AddEvent(new EmotionChange(Animation.Type.idle));

           // Ignoring her hides the character and pauses, then brings in TOBY angry for a scolding
           // before Failure ends the scene.
           D1B.AddEvent(new CharacterChange(Character.Type.NONE));
           D1B.AddEvent(new TimeHold(1500));
           D1B.AddEvent(new CharacterChange(Character.Type.TOBY));
           D1B.AddEvent(new EmotionChange(Animation.Type.angry));
           D1B.AddEvent(new ESound("SC8_d1b_a"));
           D1B.AddMessage("TOBY LAU", "I saw that Jayson! You’re a host, you need to spend every single moment of your life talking to every possible girl you can talk to. You may be #1 but I can still fire your sexy ass.");
           D1B.AddEvent(new Failure());

           // The insult gets no reply line: only a bored look, a pause and Failure.
           D1C.AddMessage("YOU", "You are ugliest thing I have ever seen.");
           D1C.AddEvent(new EmotionChange(Animation.Type.bored));
           D1C.AddEvent(new TimeHold(1000));
           D1C.AddEvent(new Failure());

           #endregion 

           #region ChooseFriend
           // Each stage prompt plays its own sound before the partner's line.
           DECISION2.AddEvent(new ESound("SC8_DEC2_a"));
           DECISION2.AddMessage("HATSUNI", "I probably shouldn’t be talking to you. I’m waiting for Satoro, he’s my host and he works at the Gary Oak Club.");

            D2A.AddMessage("YOU", "Oh that’s okay, I’m friends with Satoro. He won’t mind.");
           D2A.AddEvent(new ESound("SC8_d2a_a"));
           D2A.AddEvent(new EmotionChange(Animation.Type.headshake));
           D2A.AddEvent(new TimeHold(1000));
           D2A.AddMessage("HATSUNI", "Oh I sincerely doubt that! Satoro has no friends, he’s a total loner.");
           // Claiming friendship costs one point. D2B also costs one, while D2C, the shoe boast,
           // costs none.
           D2A.AddEvent(new PointReduction(1));
           
           D2B.AddMessage("YOU", "Satoro sounds great, but is his hair as glorious as mine?");
           D2B.AddEvent(new ESound("SC8_d2b_a"));
           D2B.AddEvent(new EmotionChange(Animation.Type.laughing));
           D2B.AddMessage("HATSUNI", "Oh Jayson, you might have picked the one category Satoro beats you in. He has the most glorious hair ever. After all he spent three years at beauty school.");
           D2B.AddEvent(new EmotionChange(Animation.Type.idle));
           D2B.AddEvent(new PointReduction(1));

           D2C.AddMessage("YOU", "Very interesting, but did you know that my shoes cost twelve hundred dollars.");
           D2C.AddEvent(new ESound("SC8_d2c_a"));
           D2C.AddEvent(new EmotionChange(Animation.Type.excited));
           D2C.AddMessage("HATSUNI", "Wow! You really are the number one host!");
           D2C.AddEvent(new EmotionChange(Animation.Type.idle));
           #endregion 

            #region Brag
           // Third stage: D3A costs one point, and D3B and D3C cost none.
           DECISION3.AddEvent(new ESound("SC8_DEC3_a"));
           DECISION3.AddMessage("HATSUNI", "So how's your host club different than Satoro's?");
           D3A.AddEvent(new ESound("SC8_d3a_a"));
           D3A.AddEvent(new EmotionChange(Animation.Type.headshake));
           D3A.AddEvent(new TimeHold(1000));
           D3A.AddMessage("HATSUNI", "Better in every way? It's not possible for it to be better in everyway.");
           D3A.AddMessage("YOU", "Yes it is.");
           D3A.AddEvent(new ESound("SC8_d3a_b"));
           D3A.AddMessage("HATSUNI", "No. For example, if you are better at me at video games, that means I am better than you at being bad at video games. You should know about these sort of things.");
           D3A.AddMessage("NARRATOR", "She’s right!");
           // Worked example: choosing D2A and then D3A gives two PointReduction events in total,
           // while D2C followed by D3B or D3C gives none.
           D3A.AddEvent(new PointReduction(1));

           D3B.AddEvent(new ESound("SC8_d3b_a"));
           D3B.AddEvent(new EmotionChange(Animation.Type.excited));
           D3B.AddMessage("HATSUNI", "Oh really! Well judging from you, that sounds like it could be right.");
           D3B.AddEvent(new EmotionChange(Animation.Type.idle));


           D3C.AddMessage("YOU", "Recently I learnt some things about the Saturn V Rocket, but before I tell you about the Saturn V Rocket,");
           D3C.AddMessage("YOU", "I really should explain Project Mercury, Project Gemini and then Project Apollo. It all started on the 12th of April 1961...");
           D3C.AddEvent(new EmotionChange(Animation.Type.bored));
           D3C.AddEvent(new TimeHold(420));
           // FadeOutIn wraps the return to idle, so her bored pose is cleared inside a fade before
           // she turns excited about the lecture.
           D3C.AddEvent(new FadeOutIn(new EmotionChange(Animation.Type.idle)));
           D3C.AddEvent(new ESound("SC8_d3c_a"));
           D3C.AddEvent(new EmotionChange(Animation.Type.excited));
           D3C.AddMessage("HATSUNI", "Wow! I didn’t know there were so many risks involved in the Apollo space program.");
           D3C.AddMessage("YOU", "There were a lot.");
           D3C.AddEvent(new EmotionChange(Animation.Type.idle));

           #endregion

            #region Victory

           DECISION4.AddEvent(new ESound("SC8_DEC4_a"));
           DECISION4.AddMessage("HATSUNI", "So what made you want to come over and talk to me anyway?");
           D4A.AddMessage("YOU", "Duh! I’m a host, whenever I see a girl hanging around I have to go talk to her.");
           D4A.AddEvent(new ESound("SC8_d4a_a"));
           D4A.AddEvent(new EmotionChange(Animation.Type.angry));
           D4A.AddMessage("HATSUNI", "God I’m not stupid, I know that! I visit hosts so that I can live out a fantasy, and you just ruined that fantasy. I’m out of here.");
           D4A.AddEvent(new CharacterChange(Character.Type.NONE));
           // D4A is the only node in this script that sets a failure message, and it does so
           // before the Failure event that ends the scene.
           D4A.AddFailureMessage("Not smooth.");
           D4A.AddEvent(new Failure());

           // D4B plays a second sound before her final line, so the exchange stays two voiced
           // parts long.
           D4B.AddEvent(new ESound("SC8_d4b_a"));
           D4B.AddMessage("HATSUNI", "Ah of course, you could tell from my clothing that I am a fan of dogs. Well what would you like to know?");
           D4B.AddMessage("YOU", "Are dogs good?");
           D4B.AddEvent(new ESound("SC8_d4b_b"));
           D4B.AddMessage("HATSUNI", "Good question, I would say that they are good.");

           D4C.AddEvent(new ESound("SC8_d4c_a"));
           D4C.AddMessage("HATSUNI", "Awww that’s so sweet. ");
           #endregion

           // Re-sets the street background and shows SATORO_PROST for the angry host's line, then
           // ends with Failure.
           failure_node.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_DAY));
           failure_node.AddEvent(new CharacterChange(Character.Type.SATORO_PROST));
           failure_node.AddEvent(new ESound("SC8_failure_a"));
           failure_node.AddMessage("ANGRY GUY", "You! What are you doing talking to my girl.");
           failure_node.AddEvent(new Failure());

           // Success is the last event, added after both closing lines.
           VICTORY.AddEvent(new ESound("SC8_victory_a"));
           VICTORY.AddMessage("HATSUNI", "Let’s go to your host club, I want you to be my host.");
           VICTORY.AddMessage("YOU", "Okay, I’ll just finish my drink first and meet you down there.");
           VICTORY.AddEvent(new Success());
        }

    }
}
