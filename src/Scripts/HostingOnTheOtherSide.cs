/*
 * Builds a branching conversation with the customer ALBERT PROST by linking ConversationNode
 * fields into a graph in which several branches end early at failure_node. The constructor sets
 * Japanese option labels, wires head through DECISION2, DECISION3 and DECISION4 to VICTORY, and
 * then fills each node with paired English and Japanese messages plus sound, emotion, background,
 * character and graphic events. D2C, D3A and D4A link straight to failure_node. Only D3B continues
 * to DECISION4, and only D4B and D4C reach VICTORY. Speaker names are localized once before any
 * message is added.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto.Scripts
{
    public class HostingOnTheOtherSide : Script
    {
        //Nodes
        private ConversationNode D1A = new ConversationNode("Nonchalant response.");
        private ConversationNode D1B = new ConversationNode("Act normal.");

        private ConversationNode DECISION2 = new ConversationNode("");
        private ConversationNode D2A = new ConversationNode("Pressure him to buy a drink.");
        private ConversationNode D2B = new ConversationNode("Let him talk.");
        private ConversationNode D2C = new ConversationNode("Bully him.");

        private ConversationNode DECISION3 = new ConversationNode("");
        private ConversationNode D3A = new ConversationNode("Yes.");
        private ConversationNode D3B = new ConversationNode("No.");

        private ConversationNode DECISION4 = new ConversationNode("");
        private ConversationNode D4A = new ConversationNode("Make an excuse and leave.");
        private ConversationNode D4B = new ConversationNode("Ask about his son.");
        private ConversationNode D4C = new ConversationNode("Do nothing.");

        private ConversationNode VICTORY = new ConversationNode("");
        /// <summary>
        /// Field initializers have created every option node before this body runs. head and
        /// failure_node come from Script and are assigned first, because both are used as link
        /// targets below.
        /// </summary>
        public HostingOnTheOtherSide(Scene scene) : base(scene)
        {
            head = new ConversationNode("");
            failure_node = new ConversationNode("");

            NameNodes();
            AddJapaneseLeadingToText();

            // Both first options converge on DECISION2, so this first choice affects only the
            // dialogue played and one PointReduction.
            head.AddChild(D1A);
            head.AddChild(D1B);

            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);


            // D2C skips DECISION3 and links straight to failure_node. It carries only the player's
            // line, with no reply and no PointReduction.
            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(failure_node);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);

            // failure_node is D3A's only child. D3B is therefore the only node that leads on to
            // DECISION4.
            D3A.AddChild(failure_node);

            D3B.AddChild(DECISION4);

            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // Of the three final options, only D4A links to failure_node; D4B and D4C both lead to
            // VICTORY.
            D4A.AddChild(failure_node);
            D4B.AddChild(VICTORY);
            D4C.AddChild(VICTORY);


            string YOU = "YOU";
            string ALBERT_PROST = "ALBERT PROST";
            string NARRATOR = "NARRATOR";
            string SOMEONE = "SOMEONE";

            // All four speaker names are swapped together, so every later AddMessage and
            // AddMessageJA uses the same localized set. "TOBY LAU" is passed literally further
            // down and stays unchanged in both languages.
            if (Globals.IsJapanese)
            {
                YOU = "あなた";
                NARRATOR = "ナレーター";
                ALBERT_PROST = "サラリーマン";
                SOMEONE = "誰か";

            }
            head.AddMessage(SOMEONE, "Yo Jayson! You've got a customer.");
            head.AddMessageJA(SOMEONE, "おいJAYSON、お客さんだぞ。");
            // The background and character changes are added after the message from SOMEONE, so
            // they sit between that call-out and the narrator's remark.
            head.AddEvent(new BackgroundChange(Background.Type.BAR_C));
            head.AddEvent(new CharacterChange(Character.Type.SALARY_MAN));
            head.AddEvent(new ESound("SC6_head_b"));
            head.AddMessage(NARRATOR, "Dude! It's a dude!");
            head.AddMessageJA(NARRATOR, "ちょっと待って、男の客!?");
            head.AddEvent(new ESound("SC6_head_c"));
            head.AddMessage(ALBERT_PROST, "Hello, my name is Albert Prost, I've heard that you're new here.");
            head.AddMessageJA(ALBERT_PROST, "やぁ。私はAlbert Prostだ。君はここの新人だそうだね。");
            head.AddBlankMSG();

            //D1A
            D1A.AddMessage(YOU, "Mmm yeah that's right.");
            D1A.AddMessageJA(YOU, "うーん、ああそうだ。");
            D1A.AddEvent(new ESound("SC6_d1a_a"));
            D1A.AddMessage(ALBERT_PROST, "Aahh okay. So do you like stuff?");
            D1A.AddMessageJA(ALBERT_PROST, "あーそうか。。なにか。。好きなことは。。ある。。?");
            D1A.AddMessage(YOU, "Yeah I guess so.");
            D1A.AddMessageJA(YOU, "うん、まあね。");
            D1A.AddEvent(new ESound("SC6_d1a_b"));
            D1A.AddEvent(new EmotionChange(Animation.Type.yawn));
            D1A.AddMessage(ALBERT_PROST, "Good.");
            D1A.AddMessageJA(ALBERT_PROST, "");
            // PointReduction(1) appears on D1A, D2A and D3A. Because D3A links only to
            // failure_node, a path reaching VICTORY collects at most two. For example, D1A, D2A,
            // D3B then D4B collects two; D1B, D2B, D3B then D4C collects none.
            D1A.AddEvent(new PointReduction(1));
            D1A.AddEvent(new EmotionChange(Animation.Type.idle));

            //D1B
            D1B.AddMessage(YOU, "Yes yes, I just started a few days ago. It's a very fun job. What do you do for a living?");
            D1B.AddMessageJA(YOU, "はい。数日前に働き始めました。なかなかおもしろい仕事です。仕事は何をされているんですか?");
            D1B.AddEvent(new ESound("SC6_d1b_a"));
            D1B.AddMessage(ALBERT_PROST, "I work over at the Baller Industries Bank.");
            D1B.AddMessageJA(ALBERT_PROST, "Baller Industries銀行に勤めています。");
            D1B.AddMessage(YOU, "Aahh Baller Industries, what a great company.");
            D1B.AddMessageJA(YOU, "あーBaller Industriesですか。すごくいい会社ですね。");
            D1B.AddEvent(new ESound("SC6_d1b_b"));
            D1B.AddMessage(ALBERT_PROST, "Yes, but I want to move it into the gaming division.");
            D1B.AddMessageJA(ALBERT_PROST, "そうだね。でも本当はゲーム関係の仕事がしたいんだ。");

            // DECISION2 holds the rocket question followed by a blank message. head and DECISION3
            // end the same way, while DECISION4 has no messages or events at all.
            DECISION2.AddEvent(new ESound("SC6_DEC2_a"));
            DECISION2.AddMessage(ALBERT_PROST, "Do you know much about the Saturn V Rocket?");
            DECISION2.AddMessageJA(ALBERT_PROST, "Saturn V rocketには詳しいかね？");
            DECISION2.AddBlankMSG();

            //D2A
            D2A.AddMessage(YOU, "If you want to sit here and lecture me, you really should buy a drink.");
            D2A.AddMessageJA(YOU, "そんなつまらない話をするためだけに来たなら、せめてお酒の一杯でも買ってくれない?");
            D2A.AddEvent(new ESound("SC6_d2a_a"));
            D2A.AddEvent(new EmotionChange(Animation.Type.offended));
            D2A.AddMessage(ALBERT_PROST, "Oh I'm sorry, I'll have a gin and tonic.");
            D2A.AddMessageJA(ALBERT_PROST, "あー申し訳ない。ジントニックをお願いするよ。");
            D2A.AddMessage(YOU, "Alright then, let's hear about your beloved rocket.");
            D2A.AddMessageJA(YOU, "了解。じゃあそのロケットの話でも聞いてやろうか。");
            D2A.AddEvent(new ESound("SC6_d2a_b"));
            D2A.AddMessage(ALBERT_PROST, "I don't really feel like talking about it now.");
            D2A.AddMessageJA(ALBERT_PROST, "…なんだかもう話したくないな。");
            D2A.AddMessage(YOU, "Even better.");
            D2A.AddMessageJA(YOU, "あー、よかった。");
            D2A.AddEvent(new EmotionChange(Animation.Type.idle));
            D2A.AddEvent(new PointReduction(1));

            //D2B
            D2B.AddEvent(new ESound("SC6_d2b_a"));
            D2B.AddMessage(ALBERT_PROST, "The Saturn V Rocket was part of the apollo space program. But it wouldn't be right to tell you about that without telling you about project mercury or gemini. It all began when Yuri Gagarin...");
            D2B.AddMessageJA(ALBERT_PROST, "Saturn V Rocketはアポロ計画の一部でね。その話の前に水星とふたご座計画の話をしよう。全てのはじまりはガガーリンが…");
            // The fade caption is chosen by two separate language checks. If neither
            // Globals.IsEnglish nor Globals.IsJapanese is true, D2B gets no FadeOutIn.
            if (Globals.IsEnglish)
            {
                D2B.AddEvent(new FadeOutIn("SOME TIME LATER"));
            }
            if (Globals.IsJapanese)
            {
                D2B.AddEvent(new FadeOutIn("数十分後"));
            }
            D2B.AddEvent(new ESound("SC6_d2b_b"));
            D2B.AddMessage(ALBERT_PROST, "So then Barack Obama was re-elected and that should bring us up to speed.");
            D2B.AddMessageJA(ALBERT_PROST, "それからオバマが大統領に再選された。これでこのプロジェクトも軌道に乗るはずだ。");

            //D2C
            D2C.AddMessage(YOU, "Listen you! It's not my job to host guys, if you want a friend to drone on to, get a dog.");
            D2C.AddMessageJA(YOU, "よく聞け！男の相手をするのは俺の仕事じゃない。話し相手が欲しいなら犬でも飼え。");

            //DECISION3
            DECISION3.AddEvent(new ESound("SC6_DEC3_a"));
            DECISION3.AddMessage(ALBERT_PROST, "Tell me, do you mind hosting guys?");
            DECISION3.AddMessageJA(ALBERT_PROST, "それで君…男の相手をするのは嫌かね？");
            DECISION3.AddBlankMSG();

            //D3A
            D3A.AddMessage(YOU, "Of course I do. I didn't get in this industry to talk to guys.");
            D3A.AddMessageJA(YOU, "もちろん嫌だね。男と話をするためにこの世界に入ったんじゃない。");
            D3A.AddEvent(new ESound("SC6_d3a_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.offended));
            D3A.AddMessage(ALBERT_PROST, "Oh I am sorry.");
            D3A.AddMessageJA(ALBERT_PROST, "あぁそれは申し訳ない…。");
            D3A.AddEvent(new PointReduction(1));
            D3A.AddEvent(new EmotionChange(Animation.Type.idle));

            //D3B
            D3B.AddMessage(YOU, "No it's okay, it's the same as hosting girls really, I don't provide 'extra services' anyway.");
            D3B.AddMessageJA(YOU, "いや、構いませんよ。女の子の相手をするのも男性の相手をするのも一緒ですから。枕営業をしている訳じゃありませんし。");
            D3B.AddEvent(new ESound("SC6_d3b_a"));
            D3B.AddMessage(ALBERT_PROST, "That's good. I don't have much of a family. My son isn't even on speaking terms with me. So I like to come to these places and imagine I'm talking to my son.");
            D3B.AddMessageJA(ALBERT_PROST, "それはよかった。実は家には誰もいなくてね。唯一の一人息子も全く自分とは話してくれないんだ。だからこういうところに来ると、息子と話しているような気分になるんだ。");
            D3B.AddMessage(YOU, "I see.");
            D3B.AddMessageJA(YOU, "そうなんですね。");

            //DECISION4 --> nothing special to add
            //D4A
            D4A.AddMessage(YOU, "Well I've got to go, got some receipts I've got to tally.");
            D4A.AddMessageJA(YOU, "じゃあそろそろ失礼します。集計しなきゃいけない領収書があるから。");
            D4A.AddEvent(new ESound("SC6_d4a_a"));
            D4A.AddEvent(new EmotionChange(Animation.Type.excited));
            D4A.AddMessage(ALBERT_PROST, "I know you don't have any receipts to tally.");
            D4A.AddMessageJA(ALBERT_PROST, "集計しなきゃいけない領収書なんてないだろ。");

            //D4B
            D4B.AddMessage(YOU, "What happened between you and your son?");
            D4B.AddMessageJA(YOU, "息子さんとは何があったんですか？");
            D4B.AddEvent(new ESound("SC6_d4b_a"));
            D4B.AddMessage(ALBERT_PROST, "It's the classic Tokyo story. My son wanted to be a doctor, but I couldn't have him being more successful than me. So I pushed him to go to beauty school and become a stylist.");
            D4B.AddMessageJA(ALBERT_PROST, " まぁ東京ではよくある話なんだがね。息子は医者になりたかったんだ。でも息子が私より成功することが許せなくてね。無理やり美容師にさせるため美容学校に行かせたんだ。");
            D4B.AddMessage(YOU, "Ah of course, it's so painful to watch your children succeed.");
            D4B.AddMessageJA(YOU, "それはそうですよ。自分の子供が成功するのを見るなんて心が痛みますよね。");
            D4B.AddEvent(new ESound("SC6_d4b_b"));
            D4B.AddMessage(ALBERT_PROST, "He was too intelligent for beauty school and he dropped out. His time there turned him into quite a pretty man and he thus became a host. Here's a picture of him.");
            D4B.AddMessageJA(ALBERT_PROST, "息子は美容学校に行くには頭が良すぎてね。中退したんだ。美容学校で美に目覚めたようで、結果的にホストになったんだ。これが息子だ。");
            // The photo setup here, AddGraphic followed by a CharacterChange to NONE, is undone at
            // the end of D4B by a CharacterChange back to SALARY_MAN and a RemoveGraphic. Editing
            // one half without the other would carry the altered state into VICTORY.
            D4B.AddEvent(new AddGraphic(Graphic.Type.SATORO_PHOTO));
            D4B.AddEvent(new CharacterChange(Character.Type.NONE));
            D4B.AddMessage(YOU, "... Where does he work?");
            D4B.AddMessageJA(YOU, " なるほど。サトルさんはどこでホストをやっているんですか？");
            D4B.AddEvent(new ESound("SC6_d4b_c"));
            D4B.AddMessage(ALBERT_PROST, "Satoro works at that Gary Oak Host Club.");
            D4B.AddMessageJA(ALBERT_PROST, "Gary Oak ホストクラブだよ。");
            // Restores the customer and removes the photo, in reverse order of the setup, before
            // D4B hands over to VICTORY.
            D4B.AddEvent(new CharacterChange(Character.Type.SALARY_MAN));
            D4B.AddEvent(new RemoveGraphic(Graphic.Type.SATORO_PHOTO));

            //D4C
            D4C.AddMessage(YOU, "...");
            D4C.AddMessageJA(YOU, "...");
            D4C.AddEvent(new ESound("SC6_d4c_a"));
            D4C.AddMessage(ALBERT_PROST, "Aren't you supposed to be entertaining me?");
            D4C.AddMessageJA(ALBERT_PROST, "お客を楽しませるのが君の仕事じゃないのかね？");
            D4C.AddMessage(YOU, "Nope.");
            D4C.AddMessageJA(YOU, "いいや違う。");
            D4C.AddEvent(new ESound("SC6_d4c_b"));
            D4C.AddEvent(new EmotionChange(Animation.Type.yawn));
            D4C.AddMessage(ALBERT_PROST, "...");
            D4C.AddMessageJA(ALBERT_PROST, "...");
            D4C.AddEvent(new EmotionChange(Animation.Type.idle));

            //VICTORY
            VICTORY.AddEvent(new BackgroundChange(Background.Type.BAR_A));
            VICTORY.AddEvent(new CharacterChange(Character.Type.TOBY));
            VICTORY.AddEvent(new ESound("SC6_victory_a"));
            VICTORY.AddMessage("TOBY LAU", "Jayson what are you doing?");
            VICTORY.AddMessageJA("TOBY LAU", "Jayson何してるんだ？");
            VICTORY.AddMessage(YOU, "Hosting.");
            VICTORY.AddMessageJA(YOU, "仕事ですけど。");
            VICTORY.AddEvent(new ESound("SC6_victory_b"));
            VICTORY.AddEvent(new EmotionChange(Animation.Type.surprised));
            VICTORY.AddMessage("TOBY LAU", "We don't host guys Jayson, this isn't that sort of place. Jeez I didn't know you were like that. Come on you retard, you've got a customer here. You might just recognise her. Hehehe.");
            VICTORY.AddMessageJA("TOBY LAU", "俺たちの仕事は男の相手をするんじゃない。ここはそういう場所か? お前がそういう奴だったとはな。いいかアホ。お前にお客さんだ。お前も彼女のことを知っているかもな。。");
            VICTORY.AddEvent(new Success());

            //Failure
            failure_node.AddEvent(new EmotionChange(Animation.Type.maskoff));
            failure_node.AddEvent(new TimeHold(833));
            failure_node.AddMessage(YOU, "Homo Lau!");
            failure_node.AddMessageJA(YOU, "Homo Lau！");
            failure_node.AddEvent(new ESound("SC6_failure_a"));
            failure_node.AddMessage("TOBY LAU", "So! This is how you treat customers!");
            failure_node.AddMessageJA("TOBY LAU", "それがお前の客に対する態度か！");
            failure_node.AddMessage(YOU, "I'm sorry boss!");
            failure_node.AddMessageJA(YOU, "ごめんなさいボス！");
            failure_node.AddEvent(new ESound("SC6_failure_b"));
            failure_node.AddMessage("TOBY LAU", "Boss? You don't need to call me boss. It's Mr Lau from now on. You're fired!");
            failure_node.AddMessageJA("TOBY LAU", "ボス！? ボスなんて呼ばなくていい。今後はMr. Lauだ。お前はクビだ！");
            failure_node.AddEvent(new Failure());
        }

        private void NameNodes()
        {

        }

        /// <summary>
        /// Sets leading_to_text_JA on all ten option nodes: two first options, three second, two
        /// third and three fourth. Decision points, head, VICTORY and failure_node get none.
        /// </summary>
        private void AddJapaneseLeadingToText()
        {
            D1A.leading_to_text_JA = "興味なさそうに答える";
            D1B.leading_to_text_JA = "普通に振舞う";

            D2A.leading_to_text_JA = "無理やり酒を買わせる";
            D2B.leading_to_text_JA = "話を聞いてあげる";
            D2C.leading_to_text_JA = " いじめる";
            D3A.leading_to_text_JA = "嫌だ";
            D3B.leading_to_text_JA = "構わない";
            D4A.leading_to_text_JA = "口実をつくり去る";
            D4B.leading_to_text_JA = "息子について聞く";
            D4C.leading_to_text_JA = "何もしない";
        }
    }
}
