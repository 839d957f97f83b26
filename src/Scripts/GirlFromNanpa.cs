/*
 * Builds a branching conversation with AMILY out of ConversationNode objects and loads each node
 * with paired English and Japanese messages and events. The constructor first sets the Japanese
 * option labels. It then links head to three first options, and each of those converges on
 * DECISION2; the same pattern runs through DECISION3 and DECISION4 to the single VICTORY node, so
 * every sequence of choices reaches VICTORY in the graph. Options carry PointReduction and Failure
 * events, VICTORY ends with Success, and failure_node holds a separate ending. Speaker names are
 * localized once and reused by every message call.
 */
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto.Scripts
{
    /// <summary>
    /// Each node is a field whose constructor string holds the English option text for that node.
    /// Decision points, VICTORY, head and failure_node get an empty string, and only option nodes
    /// receive a leading_to_text_JA value.
    /// </summary>
    public class GirlFromNanpa : Script
    {
        //Nodes
        ConversationNode D1A = new ConversationNode("Trick her.");
        ConversationNode D1B = new ConversationNode("Tell her the truth.");
        ConversationNode D1C = new ConversationNode("Change the subject.");

        /// <summary>
        /// Decision nodes are never offered as options themselves: every option in the tier above
        /// links to them. Their empty label and the lack of Japanese label text follow from that.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("Challenge her to drink faster.");
        ConversationNode D2B = new ConversationNode("Pretend to be a robot.");
        ConversationNode D2C = new ConversationNode("Ask about her day.");

        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("The truth.");
        ConversationNode D3B = new ConversationNode("A lie.");
        ConversationNode D3C = new ConversationNode("Change the subject.");

        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("Girls who drink a lot.");
        ConversationNode D4B = new ConversationNode("Girls like you. You're so pretty and fun to be with!");

        /// <summary>
        /// VICTORY is the shared child of both D4 options and is the only node here that adds a
        /// Success event.
        /// </summary>
        ConversationNode VICTORY = new ConversationNode("");

        List<Event> events = new List<Event>(5);
        //CTOR
        public GirlFromNanpa(Scene scene) : base(scene)
        {
            // head and failure_node are inherited from Script rather than declared here. They must
            // be assigned before any AddChild, AddEvent or AddMessage call uses them.
            head = new ConversationNode("");
            failure_node = new ConversationNode("");

            // Field initializers have already built every option node before this body runs, so
            // labels can be set before the graph is linked.
            NameNodes();
            AddJapaneseLeadingToText();

            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // All three first options converge on DECISION2. The first choice therefore changes
            // only the dialogue played and whether a PointReduction is added, not the route taken.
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


            D4A.AddChild(VICTORY);
            D4B.AddChild(VICTORY);

            // DECISION2 gets only a blank message and no dialogue of its own, whereas DECISION3
            // and DECISION4 each open with a question from AMILY.
            DECISION2.AddBlankMSG();

            string YOU = "YOU";
            string AMILY = "AMILY";
            string NARRATOR = "NARRATOR";

            // Speaker names default to English and are swapped once, so every AddMessage and
            // AddMessageJA below receives the same localized name. "TOBY LAU" is passed literally
            // further down and is never swapped.
            if (Globals.IsJapanese)
            {
                YOU = "あなた";
                AMILY = "あみり";
                NARRATOR = "ナレーター";
            }

            //Head
            head.AddEvent(new ESound("SC4_head_a"));
            head.AddMessage(NARRATOR, "Alright, this is your chance to redeem yourself in front of The Lau.");
            head.AddMessageJA(NARRATOR, "さて、これは名誉挽回のチャンスだ。");

            head.AddEvent(new ESound("SC4_head_b"));
            head.AddMessage(AMILY, "This is my first time in a host club. What am I supposed to do.");
            head.AddMessageJA(AMILY, "わたしホストクラブ初めてなの。何したらいいのかしら？");
            head.AddBlankMSG();
            

            //D1A (Q: "Trick her")
            D1A.AddMessage(YOU, "We’re in the middle of a little promotion, if we can drink ten drinks in an hour, we’ll donate $2000 to The Baller Industries Charity.");
            D1A.AddMessageJA(YOU, "もし１時間で10杯飲めたら2000ドルをBaller Industriesチャリティーに寄付するっていう、プロモーションをしてるとこなんだ。 ");
            D1A.AddEvent(new ESound("SC4_d1a_a"));
            D1A.AddMessage(AMILY, "Oh really! Then let’s get four drinks now.");
            D1A.AddMessageJA(AMILY, "あら本当に！じゃあ、とりあえず４杯頼もうかしら。");
            D1A.AddMessage(YOU, "You had better make it six.");
            D1A.AddMessageJA(YOU, "６杯にしておいたほうがいいんじゃないかな。");
            D1A.AddEvent(new ESound("SC4_d1a_b"));
            // In nodes that continue to a later decision, every non-idle emotion is followed by an
            // EmotionChange back to idle before the node ends, so the next node begins from idle.
            D1A.AddEvent(new EmotionChange(Animation.Type.excited));
            D1A.AddMessage(AMILY, "Waiter! Six ginger high balls!");
            D1A.AddMessageJA(AMILY, "すいませーん！ジンジャーハイボール６杯お願いしまーす！");
            D1A.AddEvent(new EmotionChange(Animation.Type.idle));
            // PointReduction(1) appears on D1A, D2A and D4A. For example, choosing Trick her, then
            // the drinking challenge, then girls who drink a lot adds three reductions along one
            // path, while Tell her the truth, Ask about her day and the compliment add none.
            D1A.AddEvent(new PointReduction(1));

            //D1B (Q: "Truth about hosting")
            D1B.AddMessage(YOU, "You can do whatever you want, sweetheart. Just relax, have something to drink, and we can talk and laugh.");
            D1B.AddMessageJA(YOU, "君のしたいようにすればいいんだよ。リラックスして、好きなお酒を飲んで、話して楽しもう。");
            D1B.AddEvent(new ESound("SC4_d1b_a"));
            D1B.AddMessage(AMILY, "What do we talk about?");
            D1B.AddMessageJA(AMILY, "何について話すの？");
            D1B.AddMessage(YOU, "I usually like to talk about ducks.");
            D1B.AddMessageJA(YOU, "僕はよく、アヒルについて話すよ。");
            D1B.AddEvent(new ESound("SC4_d1b_b"));
            D1B.AddEvent(new EmotionChange(Animation.Type.smile));
            D1B.AddMessage(AMILY, "Sounds good, but let’s get something to drink first. Waiter! Two ginger high balls.");
            D1B.AddMessageJA(AMILY, " おもしろそう！でもその前に何か飲みましょ。すいませーん！ジンジャーハイボール２杯お願いしまーす。");
            D1B.AddEvent(new EmotionChange(Animation.Type.idle));

            //D1C (Q: "Change the subject")
            D1C.AddMessage(YOU, "Why does your friend like the sea turtle exhibition so much?");
            D1C.AddMessageJA(YOU, "なんで君の友達はそんなにウミガメの展示会に夢中なの？");
            D1C.AddEvent(new ESound("SC4_d1c_a"));
            D1C.AddEvent(new EmotionChange(Animation.Type.bored));
            D1C.AddMessage(AMILY, "It’s kind of a complicated story. I’d rather get something to drink first. Waiter! Get me one ginger high ball.");
            D1C.AddMessageJA(AMILY, "まぁそれには色々理由があってね。それより私何か飲みたいわ。すいませーん。ジンジャーハイボール１杯お願いしまーす。");
            D1C.AddEvent(new EmotionChange(Animation.Type.idle));
           

            //D2A (Q: "Challenge her to drink faster")
            D2A.AddMessage(YOU, "I bet you can’t down that glass in one shot.");
            D2A.AddMessageJA(YOU, "それ、一気飲みなんてできないだろう？");
            D2A.AddEvent(new ESound("SC4_d2a_a"));
            D2A.AddMessage(AMILY, "Oh yes I can!");
            D2A.AddMessageJA(AMILY, "もちろんできるわ！");
            D2A.AddEvent(new EmotionChange(Animation.Type.onedrink));
            // The two TimeHold events bracket the return to idle: one follows the drinking
            // animation, and the other follows the idle change before the PointReduction.
            D2A.AddEvent(new TimeHold(780));
            D2A.AddEvent(new EmotionChange(Animation.Type.idle));
            D2A.AddEvent(new TimeHold(480));
            D2A.AddEvent(new PointReduction(1));

            //D2B (Q: "Pretend to be a robot")
            D2B.AddEvent(new EText(YOU, "BEEP BOOP BEEP BOOP. I am a robot.", Fonts.RobotFont));
            D2B.AddMessageJA(YOU, "ビーッブーッビーッブーッ…ワタシハロボット。");
            D2B.AddEvent(new ESound("SC4_d2b_a"));
            D2B.AddEvent(new EmotionChange(Animation.Type.terrified));
            D2B.AddMessage(AMILY, "AH NO! I hate robots!");
            D2B.AddMessageJA(AMILY, "えー最低！ロボット大嫌い！");
            // Failure is added as an event inside D2B. The graph link from D2B to DECISION3 is the
            // same as for its siblings.
            D2B.AddEvent(new Failure());
            

            //D2C (Q: "Ask about her day.")
            D2C.AddEvent(new ESound("SC4_d2c_a"));
            D2C.AddMessage(AMILY, "Oh pretty good. I woke up, bought some clothes at Shibuya 109. Had a coffee with my friends and then did my shift at the hostess bar.");
            D2C.AddMessageJA(AMILY, "悪くなかったわ。朝起きて、渋谷の１０９で洋服買ったわ。それから友達とお茶して、仕事行ってきたわ。ホステスバーでね。");
            D2C.AddMessage(YOU, "Excellent excellent. What are you going to do tomorrow.");
            D2C.AddMessageJA(YOU, "なかなかいい一日だったようだね。明日は何するの？");
            D2C.AddEvent(new ESound("SC4_d2c_b"));
            D2C.AddEvent(new EmotionChange(Animation.Type.bored));
            D2C.AddMessage(AMILY, "Probably the same thing again.");
            D2C.AddMessageJA(AMILY, "たぶん今日と同じだわ。");
            D2C.AddEvent(new EmotionChange(Animation.Type.idle));

            //DECISION3
            DECISION3.AddEvent(new ESound("SC4_DEC3_a"));
            DECISION3.AddMessage(AMILY, "So how long have you been working as a host? What made you want to get into this world?");
            DECISION3.AddMessageJA(AMILY, "で、ホストになってどのくらい経つの？なんでホストになろうと思ったの？");

            //D3A (Q: "The truth about hosting")
            D3A.AddMessage(YOU, "I’m not a smart guy, I don’t like to work hard, but I have always been good at hitting on girls, so I decided to become a host.");
            D3A.AddMessageJA(YOU, "実は、僕もともと頭もよくなくて、一生懸命働くのも好きじゃないんだ。でもナンパはいつも得意だったからホストになろうと決めたんだ。");
            D3A.AddEvent(new ESound("SC4_d3a_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.frowning));
            D3A.AddMessage(AMILY, "Ugh.. that’s so pathetic.");
            D3A.AddMessageJA(AMILY, "えっ…そんな理由…情けないわね。");
            // D3A likewise ends with a Failure event while keeping DECISION4 as its child.
            D3A.AddEvent(new Failure());

            //D3B (Q: "A lie about hosting")
            D3B.AddMessage(YOU, "Well I was going to work on the development of a next generation space-plane, but one day I met the owner of this host bar. ");
            D3B.AddMessage(YOU, "He convinced me that I could do more good healing the hearts of women as a host, than I could as an aerospace engineer refining the designs of a space planes.");
            D3B.AddMessageJA(YOU, "もともと新型の宇宙飛行機の開発の仕事をしてたんだけど、ある日ここのバーのオーナーに出会ってね。それで彼に宇宙飛行機の開発より、ホストとして世の女性たちを癒すほうが向いてるって説得されたんだ。");
            D3B.AddEvent(new ESound("SC4_d3b_a"));
            D3B.AddEvent(new EmotionChange(Animation.Type.smile));
            D3B.AddMessage(AMILY, "You gave up a career as an aerospace engineer to talk to me?");
            D3B.AddMessageJA(AMILY, "それで、こうやって私と話すためにそんな素敵な仕事を辞めたの？！");
            D3B.AddEvent(new EmotionChange(Animation.Type.idle));
            D3B.AddMessage(YOU, "Exactly. That’s how important you are to me, Amily.");
            D3B.AddMessageJA(YOU, "そうだよ。それだけ君は僕にとって大切な人なんだよ、あみり。");

            //D3C (Q: "Change the subject");
            D3C.AddMessage(YOU, "Ever thought about what it would be like to be a bear?");
            D3C.AddMessageJA(YOU, "熊になるってどんな感じか考えたことある？");
            D3C.AddEvent(new ESound("SC4_d3c_a"));
            D3C.AddEvent(new EmotionChange(Animation.Type.smile));
            D3C.AddMessage(AMILY, "Yes I have! I think about that quite a bit. I think it would be good to be a bear. Wandering around eating salmon. Scaring the crap out of people.");
            D3C.AddMessageJA(AMILY, "あるわ！結構よく考えるわ。熊の生活もなかなか悪くないと思うのよね。ただ歩き回って鮭食べて、人間を怖がらせる毎日でしょ。");
            D3C.AddEvent(new EmotionChange(Animation.Type.idle));
            
            //Decision 4
            DECISION4.AddEvent(new ESound("SC4_DEC4_a"));
            DECISION4.AddMessage(AMILY, "You must have met a lot of girls doing this job. What type of girls do you like best?");
            DECISION4.AddMessageJA(AMILY, "こういう仕事って、たくさん女の子に出会うでしょ。どんな子がタイプなの？");
            

            //D4A (Q: "Girls who drink a lot")
            D4A.AddEvent(new PointReduction(1));
            D4A.AddEvent(new ESound("SC4_d4a_a"));
            D4A.AddMessage(AMILY, "Okay in that case I’m going to down two drinks right now.");
            D4A.AddMessageJA(AMILY, "本当に? じゃあそういうことならこの２杯、一気に飲み干しちゃうわ。");
            D4A.AddEvent(new EmotionChange(Animation.Type.twodrinks));
            D4A.AddEvent(new TimeHold(1583));
            D4A.AddEvent(new EmotionChange(Animation.Type.idle));
            D4A.AddEvent(new TimeHold(100));
            // This narrator remark is an EText with no AddMessageJA counterpart. It receives the
            // localized NARRATOR name but English text.
            D4A.AddEvent(new EText(NARRATOR, "She doesn't look too well"));


            //D4B (Q: "Compliment her")
            D4B.AddEvent(new ESound("SC4_d4b_a"));
            D4B.AddEvent(new EmotionChange(Animation.Type.smile));
            D4B.AddMessage(AMILY, "Aww that’s so sweet!");
            D4B.AddMessageJA(AMILY, "きゃーそんなこと言ってくれるなんてうれしい！");
            D4B.AddEvent(new EmotionChange(Animation.Type.idle));

            //VICTORY
            VICTORY.AddEvent(new ESound("SC4_victory_a"));
            VICTORY.AddMessage(AMILY, "Wow I didn’t know having a host was this much fun. I want you to be my host! I’ll come visit you again soon.");
            VICTORY.AddMessageJA(AMILY, "ホストクラブがこんなに楽しいところだったなんて知らなかったわ。これからあなたを指名するわ。また絶対来るからね。");
            VICTORY.AddEvent(new EmotionChange(Animation.Type.blow_kiss));
            VICTORY.AddEvent(new TimeHold(700));
            // The character and background changes are passed together into a single FadeOutIn.
            // failure_node, by contrast, adds the same two changes as separate events.
            VICTORY.AddEvent(new FadeOutIn(new CharacterChange(Character.Type.TOBY),new BackgroundChange(Background.Type.BAR_A) ));
            VICTORY.AddEvent(new EmotionChange(Animation.Type.happy));
            VICTORY.AddEvent(new ESound("SC4_victory_b"));
            VICTORY.AddMessage("TOBY LAU", "Well done, Traish Bag. That’s how you host a girl!");
            VICTORY.AddMessageJA("TOBY LAU", "よくやった、Traish。それでこそホストだ！");
            // Success is the last event on VICTORY, after Toby's lines.
            VICTORY.AddEvent(new Success());


            //Failure
            failure_node.AddEvent(new ESound("SC4_failure_a"));
            failure_node.AddEvent(new EmotionChange(Animation.Type.idle_sick));
            failure_node.AddMessage(AMILY, "I’m feeling really sick. Ughh I’m going to the toilet.");
            failure_node.AddMessageJA(AMILY, "なんだかすごく気持ち悪い。ごめん、ちょっとトイレ行ってくるわ…");
            failure_node.AddEvent(new EmotionChange(Animation.Type.vomit));
            failure_node.AddEvent(new TimeHold(1200));
            failure_node.AddEvent(new TimeHold(1000));
            // Here the BAR_A background and the TOBY character are added as two plain events with
            // no fade, in the opposite order from the FadeOutIn arguments in VICTORY.
            failure_node.AddEvent(new BackgroundChange(Background.Type.BAR_A));
            failure_node.AddEvent(new CharacterChange(Character.Type.TOBY));
            failure_node.AddEvent(new EmotionChange(Animation.Type.surprised));
            failure_node.AddEvent(new ESound("SC4_failure_b"));
            failure_node.AddMessage("TOBY LAU", "Jayson! Why did you encourage her to drink so much? Give her a good time, don’t make the customers ill!");
            failure_node.AddMessageJA("TOBY LAU", "Jayson!そんなに飲ませてどういうつもりだ？お前の仕事は彼女を楽しませることだ！気分悪くさせてどうするんだ！");
            failure_node.AddEvent(new Failure());  
        }

        private void NameNodes()
        {
            
        }

        /// <summary>
        /// Sets leading_to_text_JA on all eleven option nodes: three in each of the first three
        /// tiers and two in the last. Decision points, head, VICTORY and failure_node get none.
        /// </summary>
        private void AddJapaneseLeadingToText()
        {
            D1A.leading_to_text_JA = "だます";
            D1B.leading_to_text_JA = "本当のことをはなす";
            D1C.leading_to_text_JA = "話題を変える";
            D2A.leading_to_text_JA = "もっと早く飲めるか勝負を挑む";
            D2B.leading_to_text_JA = "ロボットのふりをする";
            D2C.leading_to_text_JA = "彼女の一日の出来事を聞く";
            D3A.leading_to_text_JA = "本当のことを話す";
            D3B.leading_to_text_JA = "嘘をつく";
            D3C.leading_to_text_JA = "話を変える";
            D4A.leading_to_text_JA = "お酒をたくさん飲む女の子";
            D4B.leading_to_text_JA = "君みたいな子。すごくかわいくて一緒にいると楽しい！";
        }
    }
}
