/*
 * Builds a branching street scene as a graph of ConversationNode objects rooted at head. The
 * constructor first wires the graph. Head leads to a three-way choice, DECISION1. Two of its
 * options return to it, and the third continues to a second three-way choice, DECISION2, whose
 * options all return to DECISION2. It then fills each node with character, background, emotion and
 * sound events and paired English and Japanese messages, using speaker labels chosen once from
 * Globals.IsJapanese. Outcomes appear as Failure events in D1A and D2B, a Success event in D2A,
 * and DisableNode events in D1B and D2C.
 */
using System.Collections.Generic;

namespace TokyoHosto.Scripts
{
    public class CatchingDuty : Script
    {
        void NameNodes() 
        { 
        }

        /// <summary>
        /// Sets the Japanese labels of the six option nodes; the English labels are the constructor
        /// arguments in the field declarations below. It is called from the constructor, and the
        /// nodes already exist then because field initializers run before the constructor body.
        /// </summary>
        void AddJapaneseLeadingToText()
        {
            D1A.leading_to_text_JA = "強そうな女の子";
            D1B.leading_to_text_JA = "OL";
            D1C.leading_to_text_JA = "ご機嫌な女の子";

            D2A.leading_to_text_JA = "イケメン";
            D2B.leading_to_text_JA = "女子高生";
            D2C.leading_to_text_JA = "警察官";
        }

        /// <summary>
        /// DECISION1 and DECISION2 have empty text and act as the choice points; the three nodes
        /// indented under each are its options, each created with its English label.
        /// </summary>
        ConversationNode DECISION1 = new ConversationNode("");
            ConversationNode D1A = new ConversationNode("Tough girl.");
            ConversationNode D1B = new ConversationNode("Office lady.");
            ConversationNode D1C = new ConversationNode("Chipper girl.");

        ConversationNode DECISION2 = new ConversationNode("");
            ConversationNode D2A = new ConversationNode("Handsome guy.");
            ConversationNode D2B = new ConversationNode("School girl.");
            ConversationNode D2C = new ConversationNode("Police woman.");

        public CatchingDuty(Scene scene)
            : base(scene)
        {
            // Only head is created in the constructor; every other node comes from the field
            // initializers above.
            head = new ConversationNode("");
            NameNodes();
            AddJapaneseLeadingToText();

            /* Connecting nodes */
                
            head.AddChild(DECISION1);
                // The wiring makes the graph cyclic: D1A and D1B point back to DECISION1, so the
                // same three options follow either of them, and D1C is the only link forward to
                // DECISION2.
                DECISION1.AddChild(D1A);
                DECISION1.AddChild(D1B);
                DECISION1.AddChild(D1C);

                D1A.AddChild(DECISION1);
                D1B.AddChild(DECISION1);
                D1C.AddChild(DECISION2);

                DECISION2.AddChild(D2A);
                DECISION2.AddChild(D2B);
                DECISION2.AddChild(D2C);

                // No node after DECISION2 has a child leading elsewhere; the only ends marked in
                // this code are the Success event in D2A and the Failure event in D2B.
                D2A.AddChild(DECISION2);
                D2B.AddChild(DECISION2);
                D2C.AddChild(DECISION2);
        
        // Speaker labels used as the first argument of every message and EText/ETextJA call. They
        // default to English and are overwritten only when Globals.IsJapanese is true; toby_string
        // holds the same value either way.
        string you_string = "YOU";
        string narrator_string = "NARRATOR";
        
        string tough_string = "TOUGH GIRL";
        string misato_string = "MISATO";
        string yakuza_string = "YAKUZA";
        string cop_string = "POLICE WOMAN";
        string office_string = "OFFICE LADY";
        string chipper_string = "CHIPPER GIRL";
        string ayako_string = "AYAKO";
        string toby_string = "TOBY LAU";
        string handsome_string = "HANDSOME GUY";
        string amily_string = "AMILY";

        if (Globals.IsJapanese)
        {
            you_string = "あなた";
            narrator_string = "ナレーター";

            tough_string = "強そうな女の子";
            misato_string = "みさと";
            yakuza_string = "ヤクザ";
            cop_string = "警察官";
            office_string = "OL";
            chipper_string = "女の子";
            ayako_string = "あやこ";
            toby_string = "TOBY LAU";
            handsome_string = "男";
            amily_string = "あみり";
        }

        // Scratch list for grouping events under one FadeOutIn; the 5 is only an initial capacity,
        // not a limit.
        List<Event> events = new List<Event>(5);

        // Head presents the first three targets in turn: each block swaps character and
        // background, plays a sound, then adds a narrator line in both languages.
        head.AddEvent(new CharacterChange(Character.Type.NONE));
        head.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_DAY));
        head.AddEvent(new ESound("SC3_head_a"));
                head.AddMessage(narrator_string, "There are three girls you could talk to", 2406);
                head.AddMessageJA(narrator_string, "ターゲットは次の３人の女の子だ。");

        head.AddEvent(new CharacterChange(Character.Type.YAKUZA_GIRL));
        head.AddEvent(new BackgroundChange(Background.Type.VENDINGMACHINES_DAY));
        head.AddEvent(new ESound("SC3_head_b"));
                head.AddMessage(narrator_string, "This tough looking girl", 1608);
                head.AddMessageJA(narrator_string, "この強そうな女の子  ");

        // The presentation order here (tough, chipper, office) differs from the option order D1A,
        // D1B, D1C (tough, office, chipper).
        head.AddEvent(new CharacterChange(Character.Type.POACHED_GIRL));
        head.AddEvent(new BackgroundChange(Background.Type.HOSTESSBAR_DAY));
        head.AddEvent(new ESound("SC3_head_c"));
        head.AddEvent(new EmotionChange(Animation.Type.smile));
                head.AddMessage(narrator_string, "This chipper looking girl.", 1740);
                head.AddMessageJA(narrator_string, "このご機嫌な女の子");

        head.AddEvent(new CharacterChange(Character.Type.OFFICE_LADY));
        head.AddEvent(new BackgroundChange(Background.Type.HACHIKO_DAY));
        head.AddEvent(new ESound("SC3_head_d"));
        head.AddEvent(new EmotionChange(Animation.Type.yawn));
                head.AddMessage(narrator_string, "This tired looking office lady.", 2085);
                head.AddMessageJA(narrator_string, "この疲れてそうなOL");

        // DECISION1 has no messages, only a reset to no character on the daytime street; the same
        // reset is queued whichever of head, D1A or D1B leads here.
        DECISION1.AddEvent(new CharacterChange(Character.Type.NONE));
        DECISION1.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_DAY));

        /** Failure path 1 */
                
        D1A.AddEvent(new CharacterChange(Character.Type.YAKUZA_GIRL));
        // Failure branch: after the dialogue the yakuza character replaces the girl, the punch
        // emotion plays, a TimeHold follows, and Failure comes last, so the punch is queued before
        // the outcome.
        D1A.AddEvent(new BackgroundChange(Background.Type.VENDINGMACHINES_DAY));
        // Sound keys follow the node name plus a letter, one letter per clip in call order.
        D1A.AddEvent(new ESound("SC3_d1a_a"));
                D1A.AddMessage(narrator_string, "Her tough looking exterior must scare away all the guys. Therefore she must hardly ever get approached by guys. This girl should be very easy to talk to.");
                D1A.AddMessageJA(narrator_string, "この女の子の強そうな外見は他の男を寄せ付けないに違いない。ということは、ナンパされた経験もあまりないはず！このナンパは成功するはずだが…");

                D1A.AddMessage(you_string, "Hi my name's Jayson. It's like Jason but with a 'Y'.");
                D1A.AddMessageJA(you_string, "やぁ僕はJayson.Jasonに似てるけどYがついてるJayson。");

        D1A.AddEvent(new ESound("SC3_d1a_b"));
                D1A.AddMessage(tough_string, "Jasony? My name is Misato.");
                D1A.AddMessageJA(tough_string, "ジェイソニー?わたしはみさと。 ");

                D1A.AddMessage(you_string, "No it's Jayson, but there's a 'Y' between JA and SON.");
                D1A.AddMessageJA(you_string, "ちがうジェイソンだ。Yは真ん中に入るんだ。 ");

        D1A.AddEvent(new ESound("SC3_d1a_c"));
                D1A.AddMessage(misato_string, "Whatever Jasony.");
                D1A.AddMessageJA(misato_string, "どうでもいいけど、ジェイソニー。 ");

                D1A.AddMessage(you_string, "Let me tell you about my favourite car.");
                D1A.AddMessageJA(you_string, "僕のお気に入りの車の話聞きたい？");

        D1A.AddEvent(new CharacterChange(Character.Type.YAKUZA_GUY));
        D1A.AddEvent(new ESound("SC3_d1a_d"));
        // This line uses EText/ETextJA events with explicit numbers instead of AddMessage, unlike
        // the rest of the node.
        D1A.AddEvent(new EText(yakuza_string, "Host boy! You want to have a chat with my girl eh! First you're going to have to chat with my fist.", 4963));
        D1A.AddEvent(new ETextJA(yakuza_string, "この腰抜けホスト野郎！俺の女に何してんだ?こいつと話してえなら俺の拳を食らってからにしろ！", 4000));
        D1A.AddEvent(new EmotionChange(Animation.Type.punch));
        D1A.AddEvent(new TimeHold(1180));
        D1A.AddEvent(new Failure());

        /** Path 2 */

        D1B.AddEvent(new DisableNode(DECISION1, D1B));
        // The DisableNode event just above, given DECISION1 and D1B itself, is queued before any
        // dialogue. This branch has no Failure event, so afterwards it follows its only child back
        // to DECISION1.
        D1B.AddEvent(new BackgroundChange(Background.Type.HACHIKO_DAY));
        D1B.AddEvent(new CharacterChange(Character.Type.OFFICE_LADY));
        D1B.AddEvent(new EmotionChange(Animation.Type.idle));
                D1B.AddMessage(you_string, "Hello, I'm Jayson.");
                D1B.AddMessageJA(you_string, "こんにちは。僕はJayson。");

        D1B.AddEvent(new ESound("SC3_d1b_a"));
                D1B.AddMessage(office_string, "Hi, is that with or without a 'Y'.");
                D1B.AddMessageJA(office_string, "あら、Yはついてるの？ついてないの？");

                D1B.AddMessage(you_string, "It's with a Y.");
                D1B.AddMessageJA(you_string, "Yのついたほう。");

        D1B.AddEvent(new ESound("SC3_d1b_b"));
                D1B.AddMessage(office_string, "Hi Jasony.");
                D1B.AddMessageJA(office_string, "こんにちは、ジェイソニー。");

                D1B.AddMessage(you_string, "[Grumble] Hi, what's your name?");
                D1B.AddMessageJA(you_string, "君の名前は？");

        D1B.AddEvent(new ESound("SC3_d1b_c"));
                D1B.AddMessage(office_string, "I don't really have time to talk. I was just killing some time before my archery tournament. See you later Jasinator.");
                D1B.AddMessageJA(office_string, "わたし今、話してる時間ないのよ。アーチェリーの試合の前にちょっと時間つぶしてただけだし。またねジェイソネーター。 ");

        // Ends with no character shown and leaves the background as it is; DECISION1 sets its own
        // background.
        D1B.AddEvent(new CharacterChange(Character.Type.NONE));

        /** Successful path 2 */
        
        D1C.AddEvent(new CharacterChange(Character.Type.POACHED_GIRL));
        // Success branch for the first round: the girl is handed over at the bar, then the night
        // street introduces the three second-round targets before DECISION2.
        D1C.AddEvent(new BackgroundChange(Background.Type.HOSTESSBAR_DAY));
        D1C.AddEvent(new EmotionChange(Animation.Type.idle));
                D1C.AddMessage(you_string, "Hi there, what are you up to?");
                D1C.AddMessageJA(you_string, "やぁそこの君、何してるの？ ");

        D1C.AddEvent(new ESound("SC3_d1c_a"));
                D1C.AddMessage(chipper_string, "Hi! My name is Ayako! I'm just waiting for a host to talk to me.");
                D1C.AddMessageJA(chipper_string, "こんにちは！わたしはあやこ。ホストに声かけられるの待ってるの。");

                D1C.AddMessage(you_string, "Lucky you! I am a host. I work at Homo Lau's Host Club.");
                D1C.AddMessageJA(you_string, "嘘?本当かい?偶然にも僕はホストなんだ。Homo Lauホストクラブで働いてるんだ。 ");

        D1C.AddEvent(new EmotionChange(Animation.Type.smile));
        D1C.AddEvent(new ESound("SC3_d1c_b"));
                D1C.AddMessage(ayako_string, "Wow really!? Are you new? Are you that guy? Jasony? I know all the hosts and I haven't seen you before.");
                D1C.AddMessageJA(ayako_string, "えー本当に？！もしかして新人さん？あの、ジェイソニー？？わたしこの街のホストは全員知ってるけど、あなたは見たことないわね。");
                
                D1C.AddMessage(you_string, "Yeah that's right.");
                D1C.AddMessageJA(you_string, "そうだよ。");

        D1C.AddEvent(new ESound("SC3_d1c_c"));
                D1C.AddMessage(ayako_string, "Could you take me into the Host Club?");
                D1C.AddMessageJA(ayako_string, "じゃあホストクラブに連れてってくれる？");

                D1C.AddMessage(you_string, "Sure.");
                D1C.AddMessageJA(you_string, "もちろん。");

        // The list is cleared before reuse so the fade carries only the two changes added next,
        // the bar background and the character, grouped under one FadeOutIn event instead of being
        // queued directly on D1C.
        events.Clear();
        events.Add(new BackgroundChange(Background.Type.BAR_A));
        events.Add(new CharacterChange(Character.Type.TOBY));
        D1C.AddEvent(new FadeOutIn(events));

        D1C.AddEvent(new ESound("SC3_d1c_d"));
        D1C.AddEvent(new EmotionChange(Animation.Type.happy));
                D1C.AddMessage(toby_string, "Nice work Jayson, I didn't think you'd be very good at nanpa. I'll host this girl, you get back out there and find a girl for yourself.");
                D1C.AddMessageJA(toby_string, "Jaysonよくやった。まさかお前がナンパを成功させるとは思ってなかった。この子は俺がホストするから、外に戻ってもう一人見つけてこい。 ");

        // DECISION2 has no events of its own, so the night scenes set from here on are the last
        // scene changes before the second choice.
        D1C.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_NIGHT));
        D1C.AddEvent(new CharacterChange(Character.Type.NONE));
        D1C.AddEvent(new ESound("SC3_d1c_e"));
                D1C.AddMessage(narrator_string, "It's getting dark, and there's a different set of people out on the street.", 4089);
                D1C.AddMessageJA(narrator_string, "あたりは暗くなって来た。街にはさっきとは違う人々の姿が見える。 ");

        // The order here (handsome, school, police) matches the option order D2A, D2B, D2C, unlike
        // the first round.
        D1C.AddEvent(new CharacterChange(Character.Type.HANDSOME_GUY));
        D1C.AddEvent(new BackgroundChange(Background.Type.VENDINGMACHINES_NIGHT));

        D1C.AddEvent(new ESound("SC3_d1c_f"));
                D1C.AddMessage(narrator_string, "This handsome looking guy.", 1813);
                D1C.AddMessageJA(narrator_string, "このイケメン ");

        D1C.AddEvent(new CharacterChange(Character.Type.SCHOOL_GIRL));
        D1C.AddEvent(new BackgroundChange(Background.Type.HACHIKO_NIGHT));
                
        D1C.AddEvent(new ESound("SC3_d1c_g"));
                D1C.AddMessage(narrator_string, "A school girl.", 1214);
                D1C.AddMessageJA(narrator_string, "女子高生 ");

        D1C.AddEvent(new CharacterChange(Character.Type.POLICE_WOMAN));
        D1C.AddEvent(new BackgroundChange(Background.Type.HOSTESSBAR_NIGHT));

        D1C.AddEvent(new ESound("SC3_d1c_h"));
                D1C.AddMessage(narrator_string, "This bored looking girl.", 1837);
                D1C.AddMessageJA(narrator_string, "つまんなそうな女の子 ");

        // Resets to no character on the night street, the same state D2C restores before it
        // returns to DECISION2.
        D1C.AddEvent(new CharacterChange(Character.Type.NONE));
        D1C.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_NIGHT));

        /* (Optional) Branch 2 Decision */

        /** Successful path 3 */

        D2A.AddEvent(new CharacterChange(Character.Type.HANDSOME_GUY));
        // Success branch for the second round; its Success event is the last event of D2A, after
        // all dialogue.
        D2A.AddEvent(new EmotionChange(Animation.Type.surprised));
        D2A.AddEvent(new BackgroundChange(Background.Type.VENDINGMACHINES_NIGHT));

        D2A.AddEvent(new ESound("SC3_d2a_a"));
                D2A.AddMessage(handsome_string, "What the... you're a host aren't you?");
                D2A.AddMessageJA(handsome_string, "何だ…お前ホストだろ？");

                D2A.AddMessage(you_string, "[HOST NOD]");
                D2A.AddMessageJA(you_string, "［うなずく］ ");

        D2A.AddEvent(new ESound("SC3_d2a_b"));
                D2A.AddMessage(handsome_string, "Alright... Well I'm supposed to go do something with a friend, but I really want to go to the aquarium to check out the sea turtles. How about you hang out with her instead?");
                D2A.AddMessageJA(handsome_string, "そうか…今ここで友達と待ち合わせしてるんだけど、俺実はウミガメを見に水族館にどうしても行きたいんだ。お前、代わりにそいつの相手してくれないか？");

        D2A.AddEvent(new CharacterChange(Character.Type.NONE));
        D2A.AddEvent(new TimeHold(2000)); // brief pause wait.
        // The character is swapped twice with a TimeHold between, so a new speaker appears without
        // any background change.
        D2A.AddEvent(new CharacterChange(Character.Type.KIMSTER));

        D2A.AddEvent(new ESound("SC3_d2a_c"));
                D2A.AddMessage(amily_string, "Hey I'm Amily. Have you seen my friend Yuya?");
                D2A.AddMessageJA(amily_string, "こんにちは。私はあみり。ゆうや見かけなかった？ ");

                D2A.AddMessage(you_string, "Yeah something came up and he asked you to hang out with me instead.");
                D2A.AddMessageJA(you_string, "うん、何か急用ができたらしい。だから代わりに僕と遊ぶようにって。 ");

        D2A.AddEvent(new ESound("SC3_d2a_d"));
                D2A.AddMessage(amily_string, "Ugh. He's probably at that damn sea turtle exhibition. Okay how about we go hang out in the Host club.");
                D2A.AddMessageJA(amily_string, "うわっ。どうせあのくだらないウミガメを見に行ったのね。まぁいいわ。じゃあホストクラブで遊びましょ。");

        D2A.AddEvent(new ESound("SC3_d2a_e"));
                D2A.AddMessage(narrator_string, "Wow... nice one. Very impressive Nanpa.");
                D2A.AddMessageJA(narrator_string, "おっ…やるなぁ。すばらしいナンパだ。");

        D2A.AddEvent(new Success());

        /** Failure path 2 */

        D2B.AddEvent(new CharacterChange(Character.Type.SCHOOL_GIRL));
        // Failure branch with a single exchange and no trailing scene reset; Failure is its last
        // event.
        D2B.AddEvent(new BackgroundChange(Background.Type.HACHIKO_NIGHT));

        D2B.AddMessage(you_string, "Hey there, I'm Jayson.");
        D2B.AddMessageJA(you_string, "やぁそこの君。僕はJayson。");

        D2B.AddEvent(new ESound("SC3_d2b_a"));
                D2B.AddMessage(narrator_string, "Okay that's enough of that. Seriously? You're a host, not a criminal.");
                D2B.AddMessageJA(narrator_string, "そこまでだ。本気か？お前はホストだ。犯罪者じゃない。");

        D2B.AddEvent(new Failure());
        
        /** Failure path 3 */

        D2C.AddEvent(new CharacterChange(Character.Type.POLICE_WOMAN));
        D2C.AddEvent(new BackgroundChange(Background.Type.HOSTESSBAR_NIGHT));
        // D2C queues DisableNode for DECISION2 and itself and has no Failure. It ends by restoring
        // no character on the night street, so on its return DECISION2 has the same scene D1C set
        // up.
        D2C.AddEvent(new DisableNode(DECISION2, D2C));

                D2C.AddMessage(you_string, "I used to know a dog who was very interested in chemistry. Unfortunately for him, he couldn't understand human languages.");
                D2C.AddMessage(you_string, "He kept telling his owner to put chemistry videos on the TV, but the owner couldn't understand what the dog was trying to tell him.");
                D2C.AddMessageJA(you_string, "昔、なんと科学に超興味ある犬がいたんだ。残念なことに人間の言葉がわからない犬でね。科学のビデオを見せろってずっと飼い主に訴えていたんだけど、飼い主は一体その犬が何を言ってるか理解できなくて。");

        D2C.AddEvent(new ESound("SC3_d2c_b"));
                D2C.AddMessage(cop_string, "Interesting, what happened next.");
                D2C.AddMessageJA(cop_string, "おもしろいわね。それでどうなったの？");

                D2C.AddMessage(you_string, "I'll tell you all about how that dog became a famous Chemical Engineer, if you come on down to the host club with me.");
                D2C.AddMessageJA(you_string, "その後どうやってその犬が有名な科学者になったか教えてあげるよ。もし君が僕と一緒にホストクラブに来たらね。 ");

        D2C.AddEvent(new ESound("SC3_d2c_d"));
                D2C.AddMessage(cop_string, "I'm on duty, so I can't really do that. I guess you were barking up the wrong tree.");
                D2C.AddMessageJA(cop_string, "今勤務中だし、それは無理。あなたナンパする相手を間違えたようね。");
        
        D2C.AddEvent(new CharacterChange(Character.Type.NONE));
        D2C.AddEvent(new BackgroundChange(Background.Type.KABUKICHO_NIGHT));
                
        }
    }
}
