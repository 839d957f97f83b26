/*
 * Builds one branching dialogue scenario as a tree of ConversationNode objects that are created as
 * fields and wired together in the constructor. The constructor sets head and failure_node, adds
 * the Japanese option labels, links nodes with AddChild into four rounds of choices that meet
 * again at DECISION2, DECISION3 and DECISION4, then fills each node with English and Japanese
 * messages and with events such as sounds, emotion changes, point reductions, Failure and Success.
 * Branches end at VICTORY, at toby_failure, or at D1C and D3A, which add their own Failure event.
 * The scene passed in is handed to the base Script class.
 */
using System;

namespace TokyoHosto.Scripts
{
    /**
     * GirlScripts follow a standard formula
     * For all girls:
     *      failure_node is customized per scenario
     * 
     * Each girl gets an:
     *      intro
     *      question
     *      associated decision tree
     *      victory screen
     * 
     **/
    public class AVGirl : Script
    {
        void NameNodes()
        {
        }

        /** Sets the Japanese text shown on the 'button' options
         * e.g.
         * D1A 
         * D1B
         * D1C
         */
        void AddJapaneseLeadingToText()
        {
            //leading_to_text_EN is given in the node constructors, so only the JA versions are set here
            D1A.leading_to_text_JA = "見たことのないふりをする";
            D1B.leading_to_text_JA = "本当のことを話す";
            D1C.leading_to_text_JA = "サクラの名前すら聞いたことのないふりをする";

            // Only two labels are set for this round because DECISION2 is given just the two
            // children D2A and D2B in the constructor.
            D2A.leading_to_text_JA = "行く";
            D2B.leading_to_text_JA = "行かない";

            // Each label is assigned to the node of the same name, so a label stays with its node
            // whatever order AddChild attaches the nodes in.
            D3A.leading_to_text_JA = "思ったことをそのまま伝える";
            D3B.leading_to_text_JA = "恥ずかしがる";
            D3C.leading_to_text_JA = "馬鹿っぽく振舞う";

            D4A.leading_to_text_JA = "おもしろくない話をする";
            D4B.leading_to_text_JA = "本当のことを話す";
            D4C.leading_to_text_JA = "かっこつける";
        }

        /// <summary>
        /// These are field initializers, so every node already exists when the constructor body
        /// runs; AddJapaneseLeadingToText and the AddChild wiring both depend on that. The string
        /// argument is the English option text, and the decision and ending nodes get an empty one.
        /// </summary>
        ConversationNode D1A = new ConversationNode("Pretend you haven't.");
        ConversationNode D1B = new ConversationNode("Tell the truth.");
        ConversationNode D1C = new ConversationNode("Act cool.");
        /// <summary>
        /// Decision nodes are shared targets: all three first-round answers add this same DECISION2
        /// as their child, so the branches join again here.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("Yes.");
        ConversationNode D2B = new ConversationNode("No.");
        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("Be straight with her.");
        ConversationNode D3B = new ConversationNode("Act coy.");
        ConversationNode D3C = new ConversationNode("Act dumb.");
        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("Tell her something boring.");
        ConversationNode D4B = new ConversationNode("Tell her the truth.");
        ConversationNode D4C = new ConversationNode("Act cool.");
        ConversationNode VICTORY = new ConversationNode("");
        /// <summary>
        /// A separate ending from failure_node, reached from D2A and from D4A; it runs its own
        /// Failure event once its message has been added.
        /// </summary>
        ConversationNode toby_failure = new ConversationNode("");

        /** the constructor for the AVGirl script actually builds the tree itself. Notice how
         * we have to pass the scene reference down to the base Script class so that the
         * Script class can have a reference to the scene for things such as collecting points
         * or commanding a transition to the victory or failure scenes
         **/
        public AVGirl(Scene scene)
            : base(scene)
        {
            // head and failure_node are not declared in this class, so they come from the base
            // class; they must be assigned here before the AddChild, AddEvent and AddMessage calls
            // below use them.
            head = new ConversationNode("");
            failure_node = new ConversationNode("");

            NameNodes();
            AddJapaneseLeadingToText();
            /** Then we build the tree by saying for all nodes specified in the story tree
             * AddChild(Node); for each child
             * */

            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // D1C also gets DECISION2 as its child, even though further down it adds a
            // CharacterChange to NONE and a Failure event of its own.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);

            // Choosing Yes leads straight to toby_failure, so D2A offers no further choice.
            D2A.AddChild(toby_failure);

            // Only the No answer continues the conversation to the third round.
            D2B.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);

            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // D4A loses through toby_failure, while D4B and D4C both reach VICTORY; D4C still adds
            // a PointReduction(1) on the way.
            D4A.AddChild(toby_failure);

            D4B.AddChild(VICTORY);

            D4C.AddChild(VICTORY);

            // head, DECISION2 and DECISION4 each call AddBlankMSG after their prompt. DECISION3 is
            // given no message of its own, so this blank message is the only one it holds.
            DECISION3.AddBlankMSG();

            // Speaker labels default to English and are swapped once below. Each AddMessage call
            // receives whatever string these locals hold at that moment, so the label language is
            // fixed when the script is constructed.
            string sakura = "SAKURA";
            string user = "YOU";

            if (Globals.IsJapanese)
            {
                sakura = "さくら";
                user = "あなた";
            }

            // Events are added in this sequence: background set to BAR_A, the TOBY character, a
            // sound, then the angry emotion, all before the message pair.
            toby_failure.AddEvent( new BackgroundChange(Background.Type.BAR_A));
            toby_failure.AddEvent(new CharacterChange(Character.Type.TOBY));
            toby_failure.AddEvent(new ESound("SC7_toby_failure_a"));
            toby_failure.AddEvent(new EmotionChange(Animation.Type.angry));
            toby_failure.AddMessage("TOBY LAU", "What are you guys doing! This is a host club, not a brothel. Do you want me to lose my liquor license? You're fired.");
            toby_failure.AddMessageJA("TOBY LAU", "一体ここで何してるんだ！ここはホストクラブだ。売春宿じゃないぞ。酒類販売許可が剥奪されるじゃないか！お前はクビだ。");

            // Failure is added after the English and Japanese message pair, so it comes after the
            // last line of this ending.
            toby_failure.AddEvent(new Failure());

            // Sound keys name the node with a letter for each clip in sequence, here head_a; D1A
            // later uses d1a_a and then d1a_b.
            head.AddEvent(new ESound("SC7_head_a"));
            head.AddMessage(sakura, "Hi my name is Sakura, have you seen any of my movies?");
            head.AddMessageJA(sakura, "こんばんは。わたしはサクラって言うの。あなた、私の映画みたことある？");
            // Blank message after the opening question, matching the other decision prompts.
            head.AddBlankMSG();
            D1A.AddMessage(user, "I know who you are, but I haven't seen your movies.");
            D1A.AddMessageJA(user, "君が誰かは知ってるよ。でも映画は見たことないな。");

            D1A.AddEvent( new ESound("SC7_d1a_a"));

            // The sexy emotion covers the exchange and is reset to idle at the end of D1A, so the
            // next node starts from the idle pose.
            D1A.AddEvent(new EmotionChange(Animation.Type.sexy));

            D1A.AddMessage(sakura, "Ah, so you don't know about my special skill.");
            D1A.AddMessageJA(sakura, "あら、じゃあ私の特技も知らないのね。");

            D1A.AddMessage(user, "Whats's your special skill?");
            D1A.AddMessageJA(user, "特技って？");

            D1A.AddEvent( new ESound("SC7_d1a_b"));

            D1A.AddMessage(sakura, "Maybe you'll find out tonight.");
            D1A.AddMessageJA(sakura, "もしかしたら今夜お披露目出来るかもしれないわ。");

            D1A.AddEvent(new EmotionChange(Animation.Type.idle));

            D1B.AddMessage(user, "Of course! I've seen them all, you're my #1 favourite AV girl. I know you love to drink cosmos, and I know some of your best, ahem, moves.");
            D1B.AddMessageJA(user, "もちろんさ！全部見たよ。君は僕の一番好きなAV女優だよ。それにお気に入りのお酒はコスモで、君の一番の…得意技も知ってる。");

            D1B.AddEvent( new ESound("SC7_d1b_a"));

            D1B.AddMessage(sakura, "Oh really. Did you imagine you would have me this close to you?");
            D1B.AddMessageJA(sakura, "あら本当に。この私にこんなにも近付けるなんて、夢みたいでしょう？");

            D1B.AddMessage(user, "Yes I have imagined that.");
            D1B.AddMessageJA(user, "うん。この夜のことをずっと想像してたんだ・・・");

            D1B.AddEvent( new ESound("SC7_d1b_b"));

            D1B.AddMessage(sakura, "Maybe I'll just get a little closer.");
            D1B.AddMessageJA(sakura, "そう、じゃあもう少し近づこうかしら。");

            D1C.AddMessage(user, "Sakura? Nope, doesn’t ring a bell for me. I just meet so many pretty girls here, I can’t be expected to remember them all.");
            D1C.AddMessageJA(user, "さくら？いいや、ピンとこないな。ここにはたくさんかわいい女の子たちが来るからね。全員覚えているなんて無理だよ。");

            D1C.AddEvent( new ESound("SC7_d1c_a"));

            D1C.AddEvent(new EmotionChange(Animation.Type.angry));

            D1C.AddMessage(sakura, "What! I've been number one for four years, I'm on dramas now. Don't try to act so cool.");
            D1C.AddMessageJA(sakura, "何ですって？！私は４年間もずっと日本一の女優なのよ！ドラマにも出てるんだから。かっこつけないでちょうだい。");

            //FAILURE message to trigger transition to failure
            D1C.AddEvent(new CharacterChange(Character.Type.NONE));
            // Failure messages take no speaker; this one is followed by an empty failure message
            // before the Failure event.
            D1C.AddFailureMessage("She leaves in a huff.");
            D1C.AddFailureMessage("");


            // Failure comes after both failure messages.
            D1C.AddEvent(new Failure());

            DECISION2.AddEvent( new ESound("SC7_DEC2_a"));

            DECISION2.AddEvent(new EmotionChange(Animation.Type.sexy));

            DECISION2.AddMessage(sakura, "I need to go to the bathroom, I might get confused or something. Care to join me?");
            DECISION2.AddMessageJA(sakura, "ちょっとトイレに行ってくるわ…もしかしたら迷ったりするかもしれないわね・・・ねぇ一緒に来てくれない？");

            DECISION2.AddBlankMSG();

            // FadeOutIn takes another event as its argument, here a background change to NONE, and
            // the ripoff emotion is added after it.
            D2A.AddEvent(new FadeOutIn(new BackgroundChange(Background.Type.NONE)));
            D2A.AddEvent(new EmotionChange(Animation.Type.ripoff));

            // Single-argument AddMessage is used for stage directions that have no speaker.
            D2A.AddMessage("[KISSING NOISES]");
            D2A.AddMessage("[TOBY OPENS THE DOOR]");

            // The character is hidden inside a fade, held for 500 with TimeHold, then AV_GIRL is
            // shown again before her line and its sound.
            D2B.AddEvent(new FadeOutIn(new CharacterChange(Character.Type.NONE)));
            D2B.AddEvent(new TimeHold(500));
            D2B.AddEvent(new CharacterChange(Character.Type.AV_GIRL));
            D2B.AddEvent(new ESound("SC7_d2b_a"));

            D2B.AddMessage(sakura, "You didn't get my hint?");
            D2B.AddMessageJA(sakura, "わたしの気持ち、通じなかった？あなたと二人っきりになりたかったの。");

            // Emotion returns to idle before DECISION3.
            D2B.AddEvent(new EmotionChange(Animation.Type.idle));


            D3A.AddMessage(user, "I can't do anything like that with you at work. I'll get in trouble.");
            D3A.AddMessageJA(user, "君がトイレでやりたいのはわかってたけど、僕はここの従業員だよ！そんなことできない。クビになっちゃうよ。");

            D3A.AddEvent(new ESound("SC7_d3a_a"));

            D3A.AddEvent(new EmotionChange(Animation.Type.angry));

            D3A.AddMessage(sakura, "What are you suggesting? Just because I do AV movies doesn't mean I'm easy!");
            D3A.AddMessageJA(sakura, "何言ってるの？わたしがAV女優だからって簡単な女だと思わないでよ！");

            // Same ending as D1C: the character is removed, a failure message is added, then
            // Failure.
            D3A.AddEvent(new CharacterChange(Character.Type.NONE));
            D3A.AddFailureMessage("She leaves in a huff.");

            D3A.AddEvent(new Failure());

            D3B.AddMessage(user, "Oh, really? Is that right? But the bathroom’s not a very romantic setting... maybe you could think of something else.");
            D3B.AddMessageJA(user, "そうだったんだ。でもトイレはロマンチックな場所じゃないし…他にいい場所があるはずだよ。");

            D3B.AddEvent(new ESound("SC7_d3b_a"));

            D3B.AddEvent(new EmotionChange(Animation.Type.laughing));

            D3B.AddMessage(sakura, "Oh okay.");
            D3B.AddMessageJA(sakura, "わかったわDexter。いい場所思いついたら教えてちょうだい！");

            D3C.AddMessage(user, "Why would I go into the girl's bathroom?");
            D3C.AddMessageJA(user, "なんで僕が女子トイレになんて行くと思ったの？");

            D3C.AddEvent(new ESound("SC7_d3c_a"));

            D3C.AddMessage(sakura, "Oh you're no fun.");
            D3C.AddMessageJA(sakura, "あなたってつまらない人ね。");

            // D3C still leads on to DECISION4 but costs one point, unlike D3B, which adds no point
            // event.
            D3C.AddEvent(new PointReduction(1)); // reduce his base points 

            DECISION4.AddEvent( new ESound("SC7_DEC4_a"));

            DECISION4.AddMessage(sakura, "So what have you been doing today?");
            DECISION4.AddMessageJA(sakura, "それで、今日は何してたの？");

            DECISION4.AddBlankMSG();

            D4A.AddMessage(user, "Oh I had a great day! I woke up, ate some oatmeal and read the newspaper. It seems the reserve bank might lift rates.");
            D4A.AddMessageJA(user, "今日はすごくいい一日だった！起きてからオートミールを食べて新聞読んで…どうやら日銀は金利を引き上げようとしてるみたいだな。");

            D4A.AddEvent(new ESound("SC7_d4a_a"));

            D4A.AddMessage(sakura, "Why would they do that?");
            D4A.AddMessageJA(sakura, "なんでそんなことするの？");

            D4A.AddMessage(user, "The thinking behind it is quite interesting. The government is worried that entrepreneurs can't get access to loans easily enough,");
            D4A.AddMessage(user, "that means they can't start businesses, hire people and thus improve the economy.");
            D4A.AddMessageJA(user, "この話の裏がなかなかおもしろいんだ。政府は起業家たちがローンをなかなか組めずに、ビジネスをはじめられず、人を雇えないことを心配してるんだ。起業家たちがビジネスを始められれば経済は良くなっていくのに。");

            D4A.AddEvent(new ESound("SC7_d4a_b"));

            D4A.AddMessage(sakura, "I love intelligent men. Most hosts are airheads, but you're one smart cookie.");
            D4A.AddMessageJA(sakura, "あらすごく興味深いわね。わたし頭のいい人大好きなの。ホストって頭悪い人が多いじゃない。でもあなたはかしこいホストね。気に入ったわ。");

            // After Sakura's reply the ripoff emotion plays and a TimeHold of 1000 follows before
            // the branch moves on to toby_failure.
            D4A.AddEvent(new EmotionChange(Animation.Type.ripoff));
            D4A.AddEvent(new TimeHold(1000));

            D4A.Duplicate(toby_failure);

            D4B.AddMessage(user, "It's hard to try, when you're always pushing those thorns, in my side.");
            D4B.AddEvent(new ESound("SC7_d4b_a"));

            // Confused emotion is added between the user's line and Sakura's reply.
            D4B.AddEvent(new EmotionChange(Animation.Type.confused));

            D4B.AddMessage(sakura, "What?");

            D4B.AddMessage(user, "I had a pretty normal day. Woke up at 6 PM, ate some bananas.");
            D4B.AddMessageJA(user, "普通の一日だったかな。夕方６時に起きてバナナ食べて…");

            D4B.AddEvent(new ESound("SC7_d4b_b"));

            D4B.AddMessage(sakura, "Bananas! They're my favourite fruit.");
            D4B.AddMessageJA(sakura, "バナナ！わたしの大好物！");

            D4B.AddMessage(user, "Aren't bananas kind of like co-workers for you?");
            D4B.AddMessageJA(user, "君はバナナと働いてるみたいなもんだもんね。");

            D4B.AddEvent(new ESound("SC7_d4b_c"));

            // The laughing emotion is added after the third sound clip, before Sakura's last line
            // in D4B.
            D4B.AddEvent(new EmotionChange(Animation.Type.laughing));

            D4B.AddMessage(sakura, "I guess you could say that.");
            D4B.AddMessageJA(sakura, "確かにそうとも言えるわね。");

            D4C.AddMessage(user, "I woke up, did 200 push ups to warm up mentally, then I invented 32 anagrams to improve my mind.");
            D4C.AddMessageJA(user, "起きてから思考を働かせるために腕立て２００回して、集中力をアップするために３２個のアナグラムを作り出した。");

            D4C.AddEvent(new ESound("SC7_d4c_a"));

            D4C.AddMessage(sakura, "Really? Name one of them.");
            D4C.AddMessageJA(sakura, "ほんとに？どれかひとつ教えて！");

            D4C.AddMessage(user, "Emu love volume.");
            D4C.AddMessageJA(user, "Emu love volume");

            // Sound and then the angry emotion are added before Sakura's accusation.
            D4C.AddEvent(new ESound("SC7_d4c_b"));

            D4C.AddEvent(new EmotionChange(Animation.Type.angry));

            D4C.AddMessage(sakura, "You liar! Marco Stein invented that. You really thought you could take credit for that?");
            D4C.AddMessageJA(sakura, "うそつき！それ、Marco Steinが作り出したやつじゃない。自分の手柄にできるとでも思ったの？");

            // After the point loss the emotion returns to idle, and D4C still reaches VICTORY
            // because of the AddChild wiring above.
            D4C.AddEvent(new PointReduction(1)); // reduce the victory score
            D4C.AddEvent(new EmotionChange(Animation.Type.idle));
            

            // Only VICTORY adds a Success event, so it is the only winning ending in this tree.
            VICTORY.AddEvent(new ESound("SC7_victory_a"));

            VICTORY.AddMessage(sakura, "I had a good time tonight, but I've got to go. Here's my number.");
            VICTORY.AddMessageJA(sakura, "今夜は楽しかったわ。でもそろそろ帰らなきゃ。はいこれ、私の番号。");

            //Success animation causes a transition to the Victory screen
            VICTORY.AddEvent(new Success());


            //AV girl leaves
            failure_node.AddEvent(new ESound("SC7_failure_a"));

            // failure_node is the generic ending set in the base class, separate from the
            // toby_failure and in-node failures used by the branches above.
            failure_node.AddMessage(sakura, "You aren’t really good at hosting. I’m leaving.");
            failure_node.AddMessageJA(sakura, "あなたってほんとにホスト向いてないわ。もう帰る。");

            failure_node.AddEvent(new CharacterChange(Character.Type.NONE));

            // Failure message is added after the character is removed and before the final Failure
            // event.
            failure_node.AddFailureMessage("Why can't you be better at hosting?");

            failure_node.AddEvent(new Failure());// Notify the victory screen that we've failed
        }
        
    }
}
