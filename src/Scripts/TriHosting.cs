/*
 * Builds one scene's branching conversation as a graph of ConversationNode objects, then fills
 * each node with events and speaker messages. The head and the seven DECISION nodes hold the
 * choices. Every answer under a decision is linked to the same next decision, so the paths rejoin
 * and the graph is one chain of eight choice points. The constructor links every node first, then
 * adds content node by node in story order. Some answers add PointReduction(1), five add a Failure
 * event, and only the two final answers add Success.
 */
using System;
using Microsoft.Xna.Framework;

namespace TokyoHosto.Scripts {
    public class TriHosting : Script {
        /// <summary>
        /// Answers to the head's opening question; the constructor makes all three of them children
        /// of head.
        /// </summary>
        ConversationNode D1A = new ConversationNode( "Midori." );
        ConversationNode D1B = new ConversationNode( "Hatsuni." );
        ConversationNode D1C = new ConversationNode( "Amily." );

        /// <summary>
        /// Decision nodes carry empty text and act as join points. Every answer to the previous
        /// decision links to this one node, and its own children are the next answers.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode( "" );
        ConversationNode D2A = new ConversationNode( "Ask her about North Korea." );
        ConversationNode D2B = new ConversationNode( "Ask about her day." );
        ConversationNode D2C = new ConversationNode( "Make a racing car noise." );

        ConversationNode DECISION3 = new ConversationNode( "" );
        ConversationNode D3A = new ConversationNode( "Tell her you are busy." );
        ConversationNode D3B = new ConversationNode( "Take her outside." );
        ConversationNode D3C = new ConversationNode( "Talk to her here." );

        ConversationNode DECISION4 = new ConversationNode( "" );
        /// <summary>
        /// DECISION4, DECISION6, DECISION7 and DECISION8 offer two answers each; the other decision
        /// points offer three.
        /// </summary>
        ConversationNode D4A = new ConversationNode( "Tell her she’s the prettiest girl here." );
        ConversationNode D4B = new ConversationNode( "Offer to get her a drink while she waits here." );

        ConversationNode DECISION5 = new ConversationNode( "" );
        ConversationNode D5A = new ConversationNode( "Cosmopolitan." );
        ConversationNode D5B = new ConversationNode( "Gin and Tonic." );
        ConversationNode D5C = new ConversationNode( "How can you expect me to remember!" );

        ConversationNode DECISION6 = new ConversationNode( "" );
        ConversationNode D6A = new ConversationNode( "You were tired after a long day. Your hair was a mess." );
        ConversationNode D6B = new ConversationNode( "Why don’t you tell me how you remember it?" );

        /// <summary>
        /// DECISION2, DECISION5, DECISION7 and DECISION8 get no events or messages below, so their
        /// answers follow straight on from the last line of the answer chosen before them.
        /// </summary>
        ConversationNode DECISION7 = new ConversationNode( "" );
        ConversationNode D7A = new ConversationNode( "Let’s make race car noises." );
        ConversationNode D7B = new ConversationNode( "Let me get you a drink." );

        ConversationNode DECISION8 = new ConversationNode( "" );
        ConversationNode D8A = new ConversationNode( "What? I’m already handling Midori and Sakura!" );
        ConversationNode D8B = new ConversationNode( "Sure, I’m the best host ever! I can easily keep three girls happy!" );

        /// <summary>
        /// head comes from the Script base class and is assigned here as the root of the whole
        /// graph.
        /// </summary>
        public TriHosting( Scene scene )
            : base( scene ) {
            head = new ConversationNode( "" );
            head.AddChild( D1A );
            head.AddChild( D1B );
            head.AddChild( D1C );
            // All three first answers share DECISION2 as their child, so which one is picked
            // changes what is said next but not which decision follows.
            D1A.AddChild( DECISION2 );
            D1B.AddChild( DECISION2 );
            D1C.AddChild( DECISION2 );
            DECISION2.AddChild( D2A );
            DECISION2.AddChild( D2B );
            DECISION2.AddChild( D2C );
            D2A.AddChild( DECISION3 );
            D2B.AddChild( DECISION3 );
            D2C.AddChild( DECISION3 );
            DECISION3.AddChild( D3A );
            DECISION3.AddChild( D3B );
            DECISION3.AddChild( D3C );
            D3A.AddChild( DECISION4 );
            D3B.AddChild( DECISION4 );
            D3C.AddChild( DECISION4 );
            DECISION4.AddChild( D4A );
            DECISION4.AddChild( D4B );
            D4A.AddChild( DECISION5 );
            D4B.AddChild( DECISION5 );
            DECISION5.AddChild( D5A );
            DECISION5.AddChild( D5B );
            DECISION5.AddChild( D5C );
            D5A.AddChild( DECISION6 );
            D5B.AddChild( DECISION6 );
            D5C.AddChild( DECISION6 );
            DECISION6.AddChild( D6A );
            DECISION6.AddChild( D6B );
            D6A.AddChild( DECISION7 );
            D6B.AddChild( DECISION7 );
            DECISION7.AddChild( D7A );
            DECISION7.AddChild( D7B );
            D7A.AddChild( DECISION8 );
            D7B.AddChild( DECISION8 );
            DECISION8.AddChild( D8A );
            DECISION8.AddChild( D8B );

            // Before the first choice, Toby and then Midori are introduced, each with a character
            // change, a background change, a sound and one line. Midori is labelled ATTRACTIVE
            // WOMAN here until the answers name her.
            head.AddEvent( new CharacterChange( Character.Type.TOBY ) );
            head.AddEvent( new BackgroundChange( Background.Type.BAR_A ) );
            head.AddEvent( new ESound( "SC10_head_a" ) );
            head.AddMessage( "TOBY", "Yo! Someone’s looking for you." );
            head.AddEvent( new CharacterChange( Character.Type.MIDORI ) );
            head.AddEvent( new BackgroundChange( Background.Type.BAR_C ) );
            head.AddEvent( new ESound( "SC10_head_b" ) );
            head.AddMessage( "ATTRACTIVE WOMAN", "Hey Jayson, remember who I am?" );

            // Only the name in D1A avoids PointReduction(1). Each reply here sets an emotion
            // before its line and returns Midori to idle after it.
            D1A.AddEvent( new ESound( "SC10_d1a_a" ) );
            D1A.AddEvent( new EmotionChange( Animation.Type.smile ) );
            D1A.AddMessage( "MIDORI", "That’s right! I’m surprised you remembered. I thought you had brain damage after our last encounter." );
            D1A.AddEvent( new EmotionChange( Animation.Type.idle ) );
            D1B.AddEvent( new PointReduction( 1 ) );
            D1B.AddEvent( new ESound( "SC10_d1b_a" ) );
            D1B.AddEvent( new EmotionChange( Animation.Type.angry ) );
            D1B.AddMessage( "MIDORI", "It’s Midori!" );
            D1B.AddEvent( new EmotionChange( Animation.Type.idle ) );
            // D1C takes its content from D1B through Duplicate instead of its own calls; D1B is
            // fully built above before it is passed here.
            D1C.Duplicate( D1B );

            // D2A has two sounds, one before each of Midori's lines. Across the script most lines
            // by characters other than YOU follow an ESound call, while YOU lines never come right
            // after one.
            D2A.AddEvent( new ESound( "SC10_d2a_a" ) );
            D2A.AddMessage( "MIDORI", "I believe North Korea is the colder of the two Koreas. Seems a bit unfair that the communists got stuck with the colder Korea." );
            D2A.AddMessage( "YOU", "Yes it would be more fair if they split Korea vertically into East Korea and West Korea." );
            D2A.AddEvent( new ESound( "SC10_d2a_b" ) );
            D2A.AddMessage( "MIDORI", "Yeah well then the border would be significantly longer and capitalist Korea would share a border with China." );
            D2B.AddEvent( new PointReduction( 1 ) );
            D2B.AddEvent( new ESound( "SC10_d2b_a" ) );
            D2B.AddEvent( new EmotionChange( Animation.Type.creeped ) );
            D2B.AddMessage( "MIDORI", "Ugh! Don’t you have anything more interesting to ask about?" );
            D2B.AddEvent( new EmotionChange( Animation.Type.idle ) );
            // D2C opens with the player's own line, so its sound comes only before Midori's reply.
            D2C.AddMessage( "YOU", "Rip rip rip, whirr whirr, tiss tiss." );
            D2C.AddEvent( new ESound( "SC10_d2c_a" ) );
            D2C.AddEvent( new EmotionChange( Animation.Type.laughing ) );
            D2C.AddMessage( "MIDORI", "Hahaha! Oh Jayson, at first I didn’t find your racing car noises funny, but now I appreciate them." );
            D2C.AddMessage( "YOU", "They are a subtle form of humour." );

            // Midori leaves: the character is cleared to NONE and held with TimeHold before Sakura
            // appears. Sakura's lines always use the AV_GIRL character type.
            DECISION3.AddEvent( new ESound( "SC10_DEC3_a" ) );
            DECISION3.AddMessage( "MIDORI", "I’m going to powder my nose. Be right back." );
            DECISION3.AddEvent( new CharacterChange( Character.Type.NONE ) );
            DECISION3.AddEvent( new TimeHold( 2000 ) );
            DECISION3.AddEvent( new CharacterChange( Character.Type.AV_GIRL ) );
            DECISION3.AddEvent( new ESound( "SC10_DEC3_b" ) );
            DECISION3.AddMessage( "SAKURA", "Hey Jaysony! I just had to see you again." );

            // Refusing Sakura cuts to Toby in BAR_A and ends with a Failure event.
            D3A.AddMessage( "YOU", "Sorry Sakura, I can’t talk now. I’m with someone else." );
            D3A.AddEvent( new BackgroundChange( Background.Type.BAR_A ) );
            D3A.AddEvent( new CharacterChange( Character.Type.TOBY ) );
            D3A.AddEvent( new ESound( "SC10_d3a_a" ) );
            D3A.AddEvent( new EmotionChange( Animation.Type.surprised ) );
            D3A.AddMessage( "TOBY", "Jayson! What the hell is wrong with you, that’s not in the host playbook, get the hell out of here." );
            D3A.AddEvent( new Failure() );

            D3B.AddMessage( "YOU", "Hey let’s go outside for a second." );
            // D3B has no point cost or failure. Its move to HACHIKO_NIGHT is handed to FadeOutIn
            // instead of being added as a separate BackgroundChange.
            D3B.AddEvent( new FadeOutIn( new BackgroundChange( Background.Type.HACHIKO_NIGHT ) ) );
            D3B.AddEvent( new ESound( "SC10_DEC4_a" ) );
            // Staying inside runs Midori, then Sakura, then Toby in turn, switching background and
            // character with each speaker, and ends in Failure.
            D3C.AddMessage( "YOU", "Good to see you again." );
            D3C.AddEvent( new ESound( "SC10_d3c_a" ) );
            D3C.AddMessage( "SAKURA", "Yeah you too. So have you been hosting many girls these days?" );
            D3C.AddMessage( "YOU", "You’re the only girl I see." );
            D3C.AddEvent( new BackgroundChange( Background.Type.BAR_A ) );
            D3C.AddEvent( new CharacterChange( Character.Type.MIDORI ) );
            D3C.AddEvent( new ESound( "SC10_d3c_b" ) );
            D3C.AddEvent( new EmotionChange( Animation.Type.surprised ) );
            D3C.AddMessage( "MIDORI", "Jayson! I left for a few seconds and you’re already on to another girl! I’m out of here." );
            D3C.AddEvent( new BackgroundChange( Background.Type.BAR_C ) );
            D3C.AddEvent( new CharacterChange( Character.Type.AV_GIRL ) );
            D3C.AddEvent( new EmotionChange( Animation.Type.angry ) );
            D3C.AddEvent( new ESound( "SC10_d3c_c" ) );
            D3C.AddMessage( "SAKURA", "Me too! What kind of a host are you!" );
            D3C.AddEvent( new BackgroundChange( Background.Type.BAR_A ) );
            D3C.AddEvent( new CharacterChange( Character.Type.TOBY ) );
            D3C.AddEvent( new EmotionChange( Animation.Type.surprised ) );
            D3C.AddEvent( new ESound( "SC10_d3c_d" ) );
            D3C.AddEvent( new EmotionChange( Animation.Type.angry ) );
            // Toby's two lines go into a single AddDoubleMessage call rather than two AddMessage
            // calls.
            D3C.AddDoubleMessage( "TOBY", "Damn it Jayson, why didn’t you step out of the closet and think of a way around that problem?", "I’m sorry Jayson, I can’t employ a host with inside-the-closet kind of thinking.", 3650 );
            D3C.AddEvent( new Failure() );

            // This is one of the few lines by a character other than YOU without an ESound call
            // before it.
            DECISION4.AddMessage( "SAKURA", "So... we’re outside now, it’s pretty busy, but I think I could find somewhere quiet for us to hang out." );
            // Three compliments from YOU lead to Midori walking in and Sakura leaving, and the
            // branch closes with Failure.
            D4A.AddMessage( "YOU", "You’re looking lovely in the moonlight, Sakura." );
            D4A.AddEvent( new ESound( "SC10_d4a_a" ) );
            D4A.AddMessage( "SAKURA", "Thank you, Jayson!" );
            D4A.AddMessage( "YOU", "In fact, you’re the prettiest girl I’ve ever hosted." );
            D4A.AddEvent( new ESound( "SC10_d4a_b" ) );
            D4A.AddMessage( "SAKURA", "Really?" );
            D4A.AddMessage( "YOU", "Your lips are perfectly symmetrical." );
            D4A.AddEvent( new CharacterChange( Character.Type.MIDORI ) );
            D4A.AddEvent( new ESound( "SC10_d4a_c" ) );
            D4A.AddEvent( new EmotionChange( Animation.Type.creeped ) );
            D4A.AddMessage( "MIDORI", "Jayson! I’ve looking all over for you! Are you hosting another girl? I can’t believe you would do this to me!" );
            D4A.AddEvent( new CharacterChange( Character.Type.AV_GIRL ) );
            D4A.AddEvent( new EmotionChange( Animation.Type.angry ) );
            D4A.AddEvent( new ESound( "SC10_d4a_d" ) );
            D4A.AddMessage( "SAKURA", "You’re with her too? I’m leaving!" );
            D4A.AddEvent( new Failure() );
            // D4B ends on Sakura's question. Since DECISION5 adds nothing, the drink answers
            // follow it directly.
            D4B.AddMessage( "YOU", "Why don’t I get you a cocktail, Sakura?" );
            D4B.AddEvent( new ESound( "SC10_d4b_a" ) );
            D4B.AddMessage( "SAKURA", "How sweet! Do you remember my favorite drink?" );

            // D5A has no cost. D5B adds its PointReduction after Sakura's line rather than first,
            // as D1B does. D5C closes with Failure.
            D5A.AddEvent( new ESound( "SC10_d5a_a" ) );
            D5A.AddMessage( "SAKURA", "You remembered!" );
            D5B.AddEvent( new EmotionChange( Animation.Type.angry ) );
            D5B.AddEvent( new ESound( "SC10_d5b_a" ) );
            D5B.AddMessage( "SAKURA", "No! That must be another of your girlfriends! I only drink cosmos!" );
            D5B.AddEvent( new PointReduction( 1 ) );
            D5C.AddMessage( "YOU", "You're the twentieth girl I've seen this week!" );
            D5C.AddEvent( new EmotionChange( Animation.Type.confused ) );
            D5C.AddEvent( new ESound( "SC10_d5c_a" ) );
            D5C.AddMessage( "SAKURA", "Seriously, Jayson? I can’t believe you’d say that to me!" );
            D5C.AddEvent( new Failure() );

            // DECISION6 moves back to Midori in BAR_C, and a NARRATOR line bridges the scene
            // change before her question.
            DECISION6.AddEvent( new CharacterChange( Character.Type.MIDORI ) );
            DECISION6.AddEvent( new BackgroundChange( Background.Type.BAR_C ) );
            DECISION6.AddEvent( new ESound( "SC10_DEC6_a" ) );
            DECISION6.AddMessage( "NARRATOR", "You slip inside to get Sakura’s drink, and spend some time with your other date, Midori." );
            DECISION6.AddEvent( new ESound( "SC10_DEC6_b" ) );
            DECISION6.AddMessage( "MIDORI", "Jayson! I missed you!" );
            DECISION6.AddMessage( "YOU", "I just stepped out for a moment of fresh air. Now, let’s talk about you." );
            DECISION6.AddEvent( new ESound( "SC10_DEC6_c" ) );
            DECISION6.AddMessage( "MIDORI", "Do you remember the first night we met?" );
            // Describing her as tired costs one point. Letting her tell it, in D6B, costs nothing.
            D6A.AddMessage( "YOU", "Yeah, you were tired after a long day, right? Your hair was a mess, too." );
            D6A.AddEvent( new ESound( "SC10_d6a_a" ) );
            D6A.AddMessage( "MIDORI", "What? Why would you say that?" );
            D6A.AddEvent( new PointReduction( 1 ) );
            D6B.AddMessage( "YOU", "Why don’t you tell me how you remember it?" );
            D6B.AddEvent( new ESound( "SC10_d6b_a" ) );
            D6B.AddMessage( "MIDORI", "Oh, you charmed me with your sense of humor after I had a rough day. I’ll never forget it! You’re so special to me, Jayson!" );

            // Playing along with Midori brings Sakura back and both leave, ending in Failure.
            D7A.AddMessage( "YOU", "Let’s make race car noises!" );
            D7A.AddEvent( new ESound( "SC10_d7a_b" ) );
            D7A.AddMessage( "MIDORI", "RRRRR!! RRRROOOOM!! VROOOM!" );
            D7A.AddEvent( new ESound( "SC10_d7a_c" ) );
            D7A.AddMessage( "NARRATOR", "You have such a great time making car sounds with Midori that you forget about Sakura waiting for her drink!" );
            D7A.AddEvent( new CharacterChange( Character.Type.AV_GIRL ) );
            D7A.AddEvent( new BackgroundChange( Background.Type.BAR_A ) );
            D7A.AddEvent( new ESound( "SC10_d7a_d" ) );
            // Sakura's first line here is an EText event rather than an AddMessage call, and it
            // comes before her emotion changes to confused.
            D7A.AddEvent( new EText( "SAKURA", "Jayson! I’ve looked all over for you!", 3539 ) );
            D7A.AddEvent( new EmotionChange( Animation.Type.confused ) );
            D7A.AddMessage( "SAKURA", "Wait... Are you hosting another girl?" );
            D7A.AddEvent( new BackgroundChange( Background.Type.BAR_C ) );
            D7A.AddEvent( new CharacterChange( Character.Type.MIDORI ) );
            D7A.AddEvent( new ESound( "SC10_d7a_e" ) );
            D7A.AddEvent( new EmotionChange( Animation.Type.angry ) );
            D7A.AddMessage( "MIDORI", "You’re with her too!? I can’t believe you would do this to me!" );
            D7A.AddEvent( new Failure() );
            // The drink answer fades to DARKNESS with no character shown, hands over to the
            // narrator, then brings Toby in BAR_A to set up DECISION8.
            D7B.AddEvent( new ESound( "SC10_d7b_a" ) );
            D7B.AddMessage( "MIDORI", "Great, I’ll have a Sex on the Beach." );
            D7B.AddEvent( new FadeOutIn( new BackgroundChange( Background.Type.DARKNESS ), new CharacterChange( Character.Type.NONE ) ) );
            D7B.AddEvent( new ESound( "SC10_d7b_b" ) );
            D7B.AddMessage( "NARRATOR", "You manage to keep Sakura and Midori both giggling and enjoying their drinks. You’re a great host tonight, Jayson! I’m lucky to be narrating your story!" );
            D7B.AddEvent( new BackgroundChange( Background.Type.BAR_A ) );
            D7B.AddEvent( new CharacterChange( Character.Type.TOBY ) );
            D7B.AddEvent( new ESound( "SC10_d7b_c" ) );
            D7B.AddEvent( new EmotionChange( Animation.Type.excited ) );
            D7B.AddMessage( "TOBY", "Jayson! There you are, you big slacker! What have you been up to tonight? Hatsuni is here to see you!" );
            D7B.AddEvent( new EmotionChange( Animation.Type.idle ) );
            // Both final answers follow the same pattern of sound, sneakysmile, Toby's line and
            // Success, so either one ends the scene with Success.
            D8A.AddEvent( new ESound( "SC10_d8a_a" ) );
            D8A.AddEvent( new EmotionChange( Animation.Type.sneakysmile ) );
            D8A.AddMessage( "TOBY", "You are? Well, if you can handle two ladies, you can handle three. Hatsuni is waiting in the other room." );
            D8A.AddEvent( new Success() );
            D8B.AddEvent( new ESound( "SC10_d8b_a" ) );
            D8B.AddEvent( new EmotionChange( Animation.Type.sneakysmile ) );
            D8B.AddMessage( "TOBY", "That’s what I like to hear! I’m so happy I could kiss you! But I won’t, because Hatsuni is waiting for you in the next room." );
            D8B.AddEvent( new Success() );
        }
    }
}
