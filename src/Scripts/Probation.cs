/*
 * Builds the probation scene as a linked set of ConversationNode objects: a toilet-cleaning stage,
 * then three two-way choices with a client, ending in a scolding from the boss. The constructor
 * first links nodes with AddChild, then gives each node its ordered events plus paired English and
 * Japanese messages. Speaker labels switch to Japanese when Globals.IsJapanese is set. In the
 * cleaning stage, each option removes one overlay graphic and disables itself on DECISION1, and
 * all three options lead to CLEANING_DONE, a BackupNode built from DECISION1 and DECISION2. Both
 * final options lead to FINAL_NODE, which ends with a Success event.
 */
using System;
using System.Collections.Generic;

namespace TokyoHosto.Scripts
{
    public class Probation : Script
    {
        /// <summary>
        /// Declared without an initializer because a field initializer cannot read other instance
        /// fields such as DECISION1. It is assigned in the constructor, after the field
        /// initializers have run.
        /// </summary>
        BackupNode CLEANING_DONE;
        private void NameNodes()
        {
            
        }
        /// <summary>
        /// DECISION nodes carry no wording of their own and hold the stage narration. The option
        /// nodes after them carry the choice wording, with Japanese wording set later through
        /// leading_to_text_JA.
        /// </summary>
        ConversationNode DECISION1 = new ConversationNode("");
        ConversationNode D1A = new ConversationNode("Clean floor.");
        ConversationNode D1B = new ConversationNode("Remove toilet roll.");
        ConversationNode D1C = new ConversationNode("Clear ash tray.");

        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("Play a drinking game.");
        ConversationNode D2B = new ConversationNode("Tell her a story.");

        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("Make a racing car noise.");        
        ConversationNode D3B = new ConversationNode("Completely freeze up.");

        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("Insult her.");
        ConversationNode D4B = new ConversationNode("Go in for the kiss.");

        ConversationNode FINAL_NODE = new ConversationNode("");
        /// <summary>
        /// Collects the character and background changes that DECISION2 hands to FadeOutIn as one
        /// batch. 5 is only an initial capacity, and two events are added.
        /// </summary>
        System.Collections.Generic.List<Event> events = new System.Collections.Generic.List<Event>(5);
        public Probation(Scene scene) : base(scene)
        {
            head = new ConversationNode("");            
            // Must be created before the cleaning options add it as a child below; otherwise
            // AddChild would receive null.
            CLEANING_DONE= new BackupNode(DECISION1, DECISION2);
            NameNodes();
            // head leads straight to DECISION1, so the cleaning choice follows head's setup
            // events.
            head.AddChild(DECISION1);

            DECISION1.AddChild(D1A);
            DECISION1.AddChild(D1B);
            DECISION1.AddChild(D1C);

            // All three cleaning options share CLEANING_DONE. Changing the cleaning choices means
            // keeping this wiring, the DisableNode events and the graphic removals further down in
            // step.
            D1A.AddChild(CLEANING_DONE);
            D1B.AddChild(CLEANING_DONE);
            D1C.AddChild(CLEANING_DONE);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);


            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
   
            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);   

            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);

            D4A.AddChild(FINAL_NODE);
            D4B.AddChild(FINAL_NODE);

            #region JapaneseText
            // Japanese counterpart of each node's constructor wording. DECISION and FINAL_NODE
            // entries stay empty, like their English text.
            DECISION1.leading_to_text_JA = "";
            D1A.leading_to_text_JA = "床を掃除する";
            D1B.leading_to_text_JA = "トイレットペーパーを取り除く";
            D1C.leading_to_text_JA = "灰皿を片付ける";


            DECISION2.leading_to_text_JA = "";
            D2A.leading_to_text_JA = "飲みゲームをする";
            D2B.leading_to_text_JA = "話をする";

            DECISION3.leading_to_text_JA = "";
            D3A.leading_to_text_JA = "レーシングカーの音マネをする。";
            D3B.leading_to_text_JA = "完全に固まる。";

            DECISION4.leading_to_text_JA = "";
            D4A.leading_to_text_JA = "悪態をつく";
            D4B.leading_to_text_JA = "キスをする";

            FINAL_NODE.leading_to_text_JA = "";
            #endregion
            // Speaker labels used by both AddMessage and AddMessageJA. They are swapped once
            // below, so when IsJapanese is set even the English message calls get Japanese labels.
            // "TOBY LAU" is passed as a literal everywhere and stays the same in both languages.
            string YOU = "YOU";
            string MIDORI = "MIDORI";
            string NARRATOR = "NARRATOR";

            if (Globals.IsJapanese)
            {
                YOU = "あなた";
                MIDORI = "みどり";
                NARRATOR = "ナレーター";
            }


            // Three overlay graphics are added so that each cleaning option has one to remove: D1A
            // removes VOMIT, D1B removes TOILET_ROLL and D1C removes ASHTRAY.
            head.AddEvent(new BackgroundChange(Background.Type.TOILET));
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddEvent(new AddGraphic(Graphic.Type.TOILET_ROLL));
            head.AddEvent(new AddGraphic(Graphic.Type.ASHTRAY));
            head.AddEvent(new AddGraphic(Graphic.Type.VOMIT));

            // DisableNode takes the parent DECISION1 and this option itself, and is the option's
            // first event. D1B and D1C repeat the same pattern with their own node.
            D1A.AddEvent(new DisableNode(DECISION1, D1A));
            D1A.AddEvent(new RemoveGraphic(Graphic.Type.VOMIT));
            D1A.AddEvent(new ESound("SC2_d1a_a"));
            D1A.AddMessage(NARRATOR, "You wipe up the vomit from the floor. Now it's clean enough to step on.");
            D1A.AddMessageJA(NARRATOR, "床のゲロを拭き取る。これでゲロ掃除完了。");

            D1B.AddEvent(new DisableNode(DECISION1, D1B));
            D1B.AddEvent(new RemoveGraphic(Graphic.Type.TOILET_ROLL));
            D1B.AddEvent(new ESound("SC2_d1b_a"));
            D1B.AddMessage(NARRATOR, "You fish out that toilet roll from the bowl. Toby probably placed that there, that's funny to him.");
            D1B.AddMessageJA(NARRATOR, "トイレットペーパーをトイレから釣り上げる。おそらくTobyがそこに置いた物だ。面白いと思っているようだ。");


            D1C.AddEvent(new DisableNode(DECISION1, D1C));
            D1C.AddEvent(new RemoveGraphic(Graphic.Type.ASHTRAY));
            D1C.AddEvent(new ESound("SC2_d1c_a"));
            D1C.AddMessage(NARRATOR, "You chuck the cigarette butts out the window.");
            D1C.AddMessageJA(NARRATOR, "窓から吸い殻を投げ捨てる。");

            DECISION2.AddEvent(new BackgroundChange(Background.Type.BAR_A));
            DECISION2.AddEvent(new CharacterChange(Character.Type.TOBY));
            DECISION2.AddEvent(new ESound("SC2_DEC2_a"));
            // The English line is split into two parts through AddDoubleMessage, while its
            // Japanese counterpart is a single AddMessageJA call.
            DECISION2.AddDoubleMessage("TOBY LAU", "Hey! Taisei is feeling sick, apparently he has a whole host of diseases. Hehe. Now, normally I'd have you cleaning for a while longer,", 
                "but I'm feeling generous, so here's your chance. There's a girl at table fourteen, so go host her.", 9903);
            DECISION2.AddMessageJA("TOBY LAU", "よう！タイセイが気分が悪いそうだ。いわゆるホスト病だろうな。はっはっ。普通ならお前には掃除係をしばらくやらせるところだが、今日は気分がいいのよ。チャンスをやろう。１４番テーブルの女の子についてこい。");
            DECISION2.AddMessage(YOU, "But Toby...");
            DECISION2.AddMessageJA(YOU, "でもToby...");

            DECISION2.AddEvent(new ESound("SC2_DEC2_b"));
            DECISION2.AddEvent(new EmotionChange(Animation.Type.surprised));
            DECISION2.AddMessage("TOBY LAU", "Toby? Are we friends? No, I’m your employer, new guy. Don’t act so familiar. You can call me Mr. Lau, Toby Lau, Homo Lau or Homo Toby Lau but you can NEVER just call me Toby.");
            DECISION2.AddMessageJA("TOBY LAU", "Toby?お前は俺の友達か？違うだろ！おれはお前のボスだ、新入り！馴れ馴れしくするんじゃないぞ。ミスターToby, Toby Lau,ホモLauかホモToby Lauとは呼んでいいが絶対にTobyとは呼ぶんじゃない。");

            // Filled here once per constructor call and passed to FadeOutIn, so the MIDORI
            // character and the BAR_B background both change inside one fade.
            events.Add(new CharacterChange(Character.Type.MIDORI));
            events.Add(new BackgroundChange(Background.Type.BAR_B));
            DECISION2.AddEvent(new FadeOutIn(events));
            DECISION2.AddEvent(new ESound("SC2_DEC2_c"));
            DECISION2.AddMessage(NARRATOR, "The girl you are with is very pretty, but she looks very grumpy. What will you do to put her in a partying mood?");
            DECISION2.AddMessageJA(NARRATOR, "担当することになったのは超かわいい女の子。でもなんだかイライラしているようです。パーティーモードをオンにするために何をする？");

            D2A.AddMessage(YOU, "Let's play piggie in the middle.");
            D2A.AddMessageJA(YOU, "王様ゲームをしませんか? ");
            D2A.AddEvent(new ESound("SC2_d2a_a"));
            // Her surprised pose covers both of her replies and is reset to idle only at the end
            // of the option.
            D2A.AddEvent(new EmotionChange(Animation.Type.surprised));
            D2A.AddMessage(MIDORI, "Piggie in the middle... with just the two of us? I don't think that will work, or be fun.");
            D2A.AddMessageJA(MIDORI, "王様ゲーム？。。2人だけで?! 絶対にムリよ");

            D2A.AddMessage(YOU, "Er... good point. We can play something else.");
            D2A.AddMessageJA(YOU, " えっ、あ…確かに。じゃあ他のゲームにしよう。");

            D2A.AddEvent(new ESound("SC2_d2a_b"));
            D2A.AddMessage(MIDORI, "No thanks. Jeez, is this your first night? Hosts are supposed to be way more fun.");
            D2A.AddMessageJA(MIDORI, "いいわ、もう。もしかして今夜が初勤務？ホストってみんなもっと面白いと思ってたのに！");


            D2A.AddEvent(new EmotionChange(Animation.Type.idle));

            D2B.AddMessage(YOU, "How about I tell you a story about a nightmare I had. I was in an ice cream store...");
            D2B.AddMessageJA(YOU, "じゃあ僕の恐ろしい夢の話をするよ。アイスクリーム屋さんにいた時に…");

            D2B.AddEvent(new ESound("SC2_d2b_a"));
            D2B.AddEvent(new EmotionChange(Animation.Type.creeped));
            D2B.AddMessage(MIDORI, "You had a nightmare in an ice cream store? That’s not something you should tell me. You’re supposed to make me attracted to you! I’m here to have a good time!");
            D2B.AddMessageJA(MIDORI, "アイスクリーム屋の悪夢ですって？そんな話するつもりなの？そんなの全然おもしろくないじゃない！いい気分にしてもらおうとしてここに来てるのに！");

            D2B.AddEvent(new EmotionChange(Animation.Type.idle));

            DECISION3.AddEvent(new ESound("SC2_DEC3_a"));
            DECISION3.AddMessage(NARRATOR, "It's not going very well. Think of something to do.");
            DECISION3.AddMessageJA(NARRATOR, "どうやらまずい展開だ。何か手を打て。");
            DECISION3.AddBlankMSG();

            // D3A plays a separate racing sound before the player's line, then a second sound for
            // her reaction.
            D3A.AddEvent(new ESound("SC2_racing_noise"));
            D3A.AddMessage(YOU, "Eerrrrrr... ERRRR!!!! ERRRRRR!! SCREACH ERRR. KA CHUUCH.");
            D3A.AddMessageJA(YOU, "ういいいいいいいん、、ぎゅゅゅゅゅゅん、、きいいいいいいいいいん");

            D3A.AddEvent(new ESound("SC2_d3a_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.surprised));
            D3A.AddMessage(MIDORI, "What the hell was that.");
            D3A.AddMessageJA(MIDORI, "は？何してんの？");

            D3A.AddMessage(YOU, "A single seater racing car going around 130R without lifting off the throttle.");
            D3A.AddMessageJA(YOU, "130Rを曲がってるレーシングカーのものまね ");

            D3A.AddEvent(new ESound("SC2_d3a_b"));
            D3A.AddMessage(MIDORI, "Never do that again.");
            D3A.AddMessageJA(MIDORI, "二度とやらないで。");

            D3A.AddEvent(new EmotionChange(Animation.Type.idle));

            // D3B alternates her voiced lines with the player's silent ones, and her emotion turns
            // angry only for the last line.
            D3B.AddEvent(new ESound("SC2_d3b_a"));
            D3B.AddMessage(MIDORI, "So what have you been doing lately?");
            D3B.AddMessageJA(MIDORI, "今日はどんな感じだった？");

            D3B.AddMessage(YOU, "[NO RESPONSE]");
            D3B.AddMessageJA(YOU, "［答えない］");

            D3B.AddEvent(new ESound("SC2_d3b_b"));
            D3B.AddMessage(MIDORI, "I had a pretty good day today.");
            D3B.AddMessageJA(MIDORI, "私はいい日だったわ。");


            D3B.AddMessage(YOU, "[FROZEN PEOPLE DO NOT RESPOND]");
            D3B.AddMessageJA(NARRATOR, "［完全にフリーズしているから答えない］");

            D3B.AddEvent(new ESound("SC2_d3b_c"));
            D3B.AddEvent(new EmotionChange(Animation.Type.angry));
            D3B.AddMessage(MIDORI, "Okay then...");
            D3B.AddMessageJA(MIDORI, "もういいわ…");

            D3B.AddEvent(new EmotionChange(Animation.Type.idle));

            DECISION4.AddEvent(new ESound("SC2_DEC4_a"));
            DECISION4.AddMessage(NARRATOR,"This is so awkward that you’re making a disembodied voice feel uncomfortable.");
            DECISION4.AddMessageJA(NARRATOR, "これは気まずい雰囲気になってきた。");
            DECISION4.AddBlankMSG();


            // D4A gives the player's line before any sound, while D4B opens with the narrator's
            // sound.
            D4A.AddMessage(YOU, "It looks like you have gained a lot of weight. You are not attractive.");
            D4A.AddMessageJA(YOU, "なんか、かなり太ったようだね。あまり魅力的じゃないな。");
            D4A.AddEvent(new ESound("SC2_d4a_a"));
            D4A.AddEvent(new EmotionChange(Animation.Type.angry));
            D4A.AddMessage(MIDORI, "Oh God, what kind of host insults his client? Your insult doesn't even make any sense, we just met five minutes ago. Five long minutes ago, how could I have gained 'a lot of weight'. I'm out of here.");
            D4A.AddMessageJA(MIDORI, "はぁ？客をバカにするなんて一体何様のつもりなの？しかも全然意味分かんないし！私たち出会ったの５分前だし。５分間で“かなり太った”なんてありえないじゃない。もう帰る！");
            D4A.AddEvent(new EmotionChange(Animation.Type.idle));

           

            D4B.AddEvent(new ESound("SC2_d4b_a"));
            D4B.AddMessage(NARRATOR, "No no no! You’re making it worse! Why couldn’t I be the narrator for a handsome and successful host?");
            D4B.AddMessageJA(NARRATOR, "ダメダメダメ！もう最悪だ。なんでお前みたいなイケてないホストのナレーターしなきゃいけないんだ…");
            D4B.AddEvent(new ESound("SC2_d4b_b"));
            D4B.AddEvent(new EmotionChange(Animation.Type.creeped));
            D4B.AddMessage(MIDORI, "Eww! Get away from me.");
            D4B.AddMessageJA(MIDORI, "きゃー！近づいてこないで！ ");

            // Shared child of D4A and D4B. It hides the character, pauses, then brings TOBY back
            // angry for the dismissal.
            FINAL_NODE.AddEvent(new CharacterChange(Character.Type.NONE));
            FINAL_NODE.AddEvent(new TimeHold(1000));

            FINAL_NODE.AddEvent(new CharacterChange(Character.Type.TOBY));
            FINAL_NODE.AddEvent(new ESound("SC2_final_a"));
            FINAL_NODE.AddEvent(new EmotionChange(Animation.Type.angry));
            FINAL_NODE.AddMessage("TOBY LAU", "Jayson! That was just about the worst hosting I have ever seen! You’ve lost a client for sure, and managed to kill the mood of this entire club. Get out! Don’t let me see you again!");
            FINAL_NODE.AddMessageJA("TOBY LAU", "Jayson!今のは俺がいままで見てきた中で最悪のホストだ！完全に客を失った。さらにお前はこのクラブ全体の雰囲気をぶち壊した。今すぐ出て行きなさい！もう二度と俺の前に現れるな！");
            // The failure message is set, and then the node ends with a Success event as its last
            // entry.
            FINAL_NODE.AddFailureMessage("You might just be the worst host in the world.");
            FINAL_NODE.AddEvent(new Success());

        }
    }
}
