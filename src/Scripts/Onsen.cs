/*
 * Builds the onsen scene as a branching conversation graph. The constructor links head through
 * four rounds of choices. Merge nodes rejoin branches, and only D4A leads to VICTORY while D4B
 * leads to failure_node. The constructor then fills each node with ordered events and speaker
 * messages. English lines come from AddMessage, AddDoubleMessage or EText, and Japanese lines from
 * AddMessageJA. AddJapaneseLeadingToText gives each choice node a Japanese label beside its
 * English constructor label. Speaker names for the player and Taisei are localized once at
 * construction from Globals.IsJapanese. Failure is added in D2B and failure_node, and Success is
 * added only in VICTORY.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TokyoHosto.Scripts
{
    /// <summary>
    /// A Script whose conversation graph is built entirely in its constructor. The fields hold the
    /// choice nodes for each round, the empty-labelled DECISION merge nodes and a VICTORY end node;
    /// they have no access modifier, so they are private.
    /// </summary>
    public class Onsen : Script
    {
        //NODES
        ConversationNode D1A = new ConversationNode("It’s great.");
        ConversationNode D1B = new ConversationNode("It’s okay.");
        ConversationNode D1C = new ConversationNode("I absolutely hate it.");

        /// <summary>
        /// Empty-labelled merge node: all three first answers lead here, so the second round is the
        /// same whichever was picked.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");

        ConversationNode D2A = new ConversationNode("Ask Taisei what he’s talking about.");
        ConversationNode D2B = new ConversationNode("Splash water into Taisei’s hair.");
        ConversationNode D2C = new ConversationNode("Pretend to be a robot.");

        ConversationNode DECISION3 = new ConversationNode("");

        ConversationNode D3A = new ConversationNode("Thanks, Taisei.");
        ConversationNode D3B = new ConversationNode("Oh no you don’t. I’m not a stupid client who gets drunk and foolish!");
        ConversationNode D3C = new ConversationNode("Actually, let me buy you a beer.");

        ConversationNode DECISION4 = new ConversationNode("");

        ConversationNode D4A = new ConversationNode("Special packages?");
        ConversationNode D4B = new ConversationNode("(Pretend to go along with it) Oh yeah, so do I.");

        /// <summary>
        /// End node reached only through D4A; it carries the scene's only Success event.
        /// </summary>
        ConversationNode VICTORY = new ConversationNode("");

        public Onsen(Scene scene)
            : base(scene)
        {
            // head and failure_node are inherited from Script, since they are not declared in this
            // class, and must exist before the linking below.
            head = new ConversationNode("");
            failure_node = new ConversationNode("");

            NameNodes();
            // Sets the Japanese label on each choice node; it only touches field-initialized
            // nodes, so it can run before any AddChild call.
            AddJapaneseLeadingToText();

            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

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

            // The last round is the only place the path splits by outcome: D4A goes to VICTORY,
            // and D4B goes to failure_node.
            D4A.AddChild(VICTORY);
            D4B.AddChild(failure_node);

            DECISION2.AddBlankMSG();
            DECISION4.AddBlankMSG();

            // These names are read once here, so the language chosen by Globals.IsJapanese at
            // construction is fixed into every message below. "TOBY" is passed as a literal and
            // stays the same in both languages.
            string You = "YOU";
            string Taisei = "TAISEI";

            if (Globals.IsJapanese)
            {
                You = "あなた";
                Taisei = "たいせい";
            }

            head.AddEvent(new BackgroundChange(Background.Type.BAR_A));
            head.AddEvent(new CharacterChange(Character.Type.TOBY));

            head.AddEvent(new ESound("SC5_head_a"));
            // The two English lines from Toby here are matched by a single AddMessageJA after the
            // second one, so English and Japanese message counts do not line up one to one. The
            // same holds for each AddDoubleMessage paired with one AddMessageJA.
            head.AddMessage("TOBY", "Jayson! You’ve been doing well lately, but I’m afraid you might be missing one vital skill. The ability to plot against your rivals.", 7817);

            head.AddEvent(new ESound("SC5_head_b"));
            head.AddMessage("TOBY", "I want you to try and get the number one host Taisei fired, if you can’t find a way to get him fired then you’re fired.");
            head.AddMessageJA("TOBY", "最近調子がよさそうだな。でも残念だがお前には大切なスキルが足りなさそうだ。それはライバルをおとしいれるスキルだ。うちのナンバーワン　タイセイをクビにしてみろ。もしタイセイをクビにできなければお前がクビだ。");
            head.AddMessage(You, "Er... so my job depends on getting your best host fired?");
            head.AddMessageJA(You, "えっ…ってことは僕のホスト生命は、ここのナンバーワンホストをクビにすることにかかってるってこと？");
            // The sneaky pose and a time hold come between the player's question and Toby's reply.
            head.AddEvent(new EmotionChange(Animation.Type.sneaky));
            head.AddEvent(new TimeHold(658));
            head.AddEvent(new ESound("SC5_head_c"));
            head.AddMessage("TOBY", "Don’t question my ways, just go with it.", 2094);
            head.AddMessageJA("TOBY", "俺のやりかたに口を挟むな。言われたとおりにしろ。");

            head.AddEvent(new EmotionChange(Animation.Type.excited));
            head.AddEvent(new ESound("SC5_head_c2"));
            head.AddMessage("TOBY", "Ughhh I’m sick of flirting with exceedingly hot girls. I need some time with the men! Preferably naked and in the hot springs!");
            head.AddMessageJA("TOBY", "もう超かわいい女の子たちといちゃいちゃするのにも飽きてきたからな。たまには男同士の時間も必要だろ！温泉で裸の付き合いも悪くないだろ！");

            // Taisei is swapped in only for his single line before the fade to the changing room.
            head.AddEvent(new CharacterChange(Character.Type.TAISEI));
            head.AddEvent(new ESound("SC5_head_d"));
            head.AddEvent(new EmotionChange(Animation.Type.excited));
            head.AddMessage(Taisei, "Awesome! I haven’t been to the onsen for weeks. Come on, Jayson, with you, me and Toby, it’s a threesome!");
            head.AddMessageJA(Taisei, "やったぜ！温泉なんて何週間も行ってないからな。なっ、Jayson。俺と、お前とTobyで３Ｐだ！ウホッ。。");

            // Three changes are bundled into one FadeOutIn event: Toby back on screen, the
            // changing room background and the pre_milk emotion. The milk emotion is a separate
            // event added after it.
            head.AddEvent(new FadeOutIn(new CharacterChange(Character.Type.TOBY), new BackgroundChange(Background.Type.CHANGING_ROOM), new EmotionChange(Animation.Type.pre_milk)));
            head.AddEvent(new EmotionChange(Animation.Type.milk));

            head.AddEvent(new TimeHold(1000));
            head.AddEvent(new ESound("SC5_head_e"));
            head.AddMessage("TOBY", "Aah that’s refreshing. Jayson! You’ve been working at the club for a few days now. How do you like it?");
            head.AddMessageJA("TOBY", "おー気持ちいいな！Jayson!お前も俺のクラブで働き始めて数日たったけど。どうだ？ホスト、楽しいか？");

            // Closes head's sequence before the three first-round answers are offered.
            head.AddBlankMSG();

            // D1A's content also serves D1B and D1C through Duplicate below, so none of these
            // lines depend on which first answer was chosen.
            D1A.AddEvent(new ESound("SC5_d1a_a"));
            D1A.AddMessage("TOBY", "Woah woah woah! Why the hell would I care what you think? You’re the second best host, not the first best host. Tell him Taisei.");
            D1A.AddMessageJA("TOBY", "おいおい！お前がどう思ってるかなんてどうでもいい。なんてったっておまえはナンバー２だからな。ナンバーワンホストじゃない。言ってやれタイセイ。");
            D1A.AddEvent(new CharacterChange(Character.Type.TAISEI));
            D1A.AddEvent(new EmotionChange(Animation.Type.idle_shirtless));

            D1A.AddEvent(new ESound("SC5_d1a_b"));
            D1A.AddEvent(new EmotionChange(Animation.Type.arrogant));
            D1A.AddMessage(Taisei, "Toby doesn’t give a damn about your opinion unless you’re number one!");
            D1A.AddMessageJA(Taisei, "Tobyはナンバーワンじゃないお前のことなんてどうでもいいんだよ！");
            D1A.AddEvent(new CharacterChange(Character.Type.TOBY));

            D1A.AddEvent(new ESound("SC5_d1a_c"));
            D1A.AddEvent(new EmotionChange(Animation.Type.idle_shirtless));
            D1A.AddMessage("TOBY", "Damn straight! Alright let’s get in the water. I need to wash this milk off me.");
            D1A.AddMessageJA("TOBY", "そのとおりだ！よし、風呂に入ろうじゃないか。この牛乳、洗い流さないとな。");

            // The onsen background splits the pair: ONSEN_LEFT goes with Toby and ONSEN_RIGHT with
            // Taisei. D2B and D4A switch back to ONSEN_LEFT when Toby returns.
            D1A.AddEvent(new FadeOutIn(new BackgroundChange(Background.Type.ONSEN_LEFT)));

            D1A.AddEvent(new ESound("SC5_d1a_d"));
            D1A.AddMessage("TOBY", "Aahh this is relaxing, but I’m starting to get too hot. I’m going to get out and check some of these naked guys, for recruitment purposes.");
            D1A.AddMessageJA("TOBY", "あーーやっぱり温泉は癒されるな。でもちょっと熱くなってきた。俺はそろそろあがってそこの全裸の男たちを見てくる…あ、いや、あくまでうちで採用できそうなやつがいないか探すためだけなんだからねっ");

            D1A.AddEvent(new CharacterChange(Character.Type.TAISEI));
            D1A.AddEvent(new EmotionChange(Animation.Type.idle_shirtless));
            D1A.AddEvent(new BackgroundChange(Background.Type.ONSEN_RIGHT));

            D1A.AddMessage(You, "So Taisei how’s it going?");
            D1A.AddMessageJA(You, "最近どうなんだ、タイセイ？");

            D1A.AddEvent(new ESound("SC5_d1a_e"));
            D1A.AddMessage(Taisei, "Shut up you! I know you’re gunning for the top spot, but I’m not going to let you have it!");
            D1A.AddMessageJA(Taisei, "うるせえこの野郎！お前がナンバーワンの座を狙ってるのはわかってるんだぞ！絶対譲らねぇからな！");

            // Called only after D1A's content is complete, so the other two first answers play the
            // same sequence as D1A.
            D1B.Duplicate(D1A);
            D1C.Duplicate(D1A);

            // D2A and D2C both end with Taisei going for a drink, which DECISION3's beer offer
            // follows on from.
            D2A.AddEvent(new ESound("SC5_d2a_a"));
            D2A.AddMessage(Taisei, "Don’t act dumb with me. I’m in your brain right now, reading your thoughts.");
            D2A.AddMessageJA(Taisei, "とぼけるんじゃねーぞ。お前の考えてることはわかってんだ！");
            D2A.AddMessage(You, "What am I thinking of right now.");
            D2A.AddMessageJA(You, "僕は今何を考えてるっていうんだ？");
            D2A.AddEvent(new ESound("SC5_d2a_b"));
            D2A.AddMessage(Taisei, "You’re thinking about getting a drink. Which is a coincidence because I am too.");
            D2A.AddMessageJA(Taisei, "お前は今、何か飲もうと思ってるだろ。偶然にも俺も同じことを考えてた。");

            D2B.AddMessage(You, "Oh yeah? Well take this!");
            D2B.AddMessageJA(You, "そうか？これでも食らえ！");
            // The shocked pose, a time hold and then the angry pose play between the player's
            // splash line and Taisei's reply.
            D2B.AddEvent(new EmotionChange(Animation.Type.shocked));
            D2B.AddEvent(new TimeHold(500));
            D2B.AddEvent(new ESound("SC5_d2b_a"));
            D2B.AddEvent(new EmotionChange(Animation.Type.angry));
            D2B.AddMessage(Taisei, "How dare you!");
            D2B.AddMessageJA(Taisei, "お前、なんてことしやがる！");
            D2B.AddEvent(new BackgroundChange(Background.Type.ONSEN_LEFT));
            D2B.AddEvent(new CharacterChange(Character.Type.TOBY));
            D2B.AddEvent(new EmotionChange(Animation.Type.idle_shirtless));
            D2B.AddEvent(new ESound("SC5_d2b_b"));
            // One AddDoubleMessage carries two English parts, plus an extra numeric argument, and
            // is matched by one Japanese line.
            D2B.AddDoubleMessage("TOBY", "Jayson! Taisei’s hair is known throughout the forty seven prefectures. Do you know how long it takes him to get his hair like that?", "Hours! What you just did was like ripping up Rembrandt’s De Nachtwacht. I can’t have a thug like you working for me.", 6500);
            D2B.AddMessageJA("TOBY", "Jayson!タイセイの髪型は日本中で知られてるシロモノだ。この髪のセットにどんだけ時間がかかるかわかってんのか？何時間もかけてんだぞ。今お前がしたことはレンブラントの夜警の絵画をビリビリに引き裂いたのと同じことだ！お前みたいな乱暴な奴を働かせておくわけにはいかない。");
            // Splashing Taisei's hair ends the scene in Failure, although D2B is still linked to
            // DECISION3.
            D2B.AddEvent(new Failure());

            // The robot lines are added as EText events drawn in RobotFont rather than as
            // AddMessage calls, yet each is still paired with an AddMessageJA.
            D2C.AddEvent(new EText(You, "DOES NOT COMPUTE DOES NOT COMPUTE. HOST BOT HAS ENCOUNTERED A CRITICAL ERROR.", Fonts.RobotFont));
            D2C.AddMessageJA(You, "理解不能　理解不能。ホストロボ　エラー発生。");
            D2C.AddEvent(new ESound("SC5_d2c_a"));
            D2C.AddMessage(Taisei, "Hmm? What?");
            D2C.AddMessageJA(Taisei, "んあ？なんだお前？");
            D2C.AddEvent(new EText(You, "REINITIALISING VECTORS. RETICULATING SPLINES. LEXICAL ANALYSIS COMMENCED.", Fonts.RobotFont));
            D2C.AddMessageJA(You, "ベクトル初期化設定中。スプライン形成中。字句解析開始。");
            D2C.AddEvent(new ESound("SC5_d2c_b"));
            D2C.AddMessage(Taisei, "What the... Jayson. Wait a minute... did Homo Lau purchase a Baller Industries Baller Bot and program it to be a host? This is all too much, I’m going to get a drink.");
            D2C.AddMessageJA(Taisei, "なんだJayson…待て…まさかHomo LauはBaller Industries Ballerのロボットを買って、そいつにホストになるように設定したのか？やってらんねー。とりあえず酒でも飲むか。");

            // DECISION3 plays Taisei's beer offer once for every second-round path before the
            // three replies, and each reply leads him to mention his "special packages".
            DECISION3.AddEvent(new ESound("SC5_DEC3_a"));
            DECISION3.AddMessage(Taisei, "So, Jayson, can I buy you a beer?");
            DECISION3.AddMessageJA(Taisei, "Jayson　ビール飲むか？おごってやるよ。");

            D3A.AddEvent(new ESound("SC5_d3a_a"));
            D3A.AddMessage(Taisei, "I think old Homo Lau is trying to pit us against each other, don’t you?");
            D3A.AddMessageJA(Taisei, "なぁ、Homo Lauのおっさん、俺たちにナンバーワンの座を争わせようとしてると思わないか？");
            D3A.AddMessage(You, "No, of course not! I’m just hoping to learn from the number one host! How do you get such devoted clients? You must be the best host in Tokyo!");
            D3A.AddMessageJA(You, "まさかそんなこと！僕はただ、ナンバーワンホストから学ぼうとしてるだけだ！どうやってそんなにたくさんの客をゲットしてるんだ？タイセイは東京イチのホストに違いないだろ！");
            D3A.AddEvent(new ESound("SC5_d3a_b"));
            // The quotes around special packages are escaped inside the string literal so they
            // appear in the shown text.
            D3A.AddMessage(Taisei, "Listen closely, New Guy, and you could learn something. I get the best repeat clients from my \"special packages\".");
            D3A.AddMessageJA(Taisei, "いいか、よく聞け新人。聞いて学べ。俺には\"special packages\"があるから顧客がまた戻ってくるんだよ。");

            D3B.AddEvent(new ESound("SC5_d3b_a"));
            D3B.AddMessage(Taisei, "Oh, does that happen a lot?");
            D3B.AddMessageJA(Taisei, "お前の客はそんな風になるのか？");
            D3B.AddMessage(You, "It’s best if I don’t gossip about my clients.");
            D3B.AddMessageJA(You, "僕のお客のことをペラペラしゃべるつもりはない。");

            D3B.AddEvent(new ESound("SC5_d3b_b"));
            D3B.AddEvent(new EmotionChange(Animation.Type.arrogant));
            D3B.AddMessage(Taisei, "Good thinking, New Guy.. I never gossip about my \"special packages\".");
            D3B.AddMessageJA(Taisei, "それはそうだ。新人。俺も\"special packages\"のことは誰にも話さないぞ。 ");

            D3C.AddEvent(new ESound("SC5_d3c_a"));
            D3C.AddEvent(new EmotionChange(Animation.Type.arrogant));
            D3C.AddMessage(Taisei, "You needn’t do that, Jayson, I make plenty of extra money with my \"special packages\" for clients.");
            D3C.AddMessageJA(Taisei, "いや、そんなことしなくていい　Jayson。俺は”special package”でかなり稼いでいるからな。");

            // Taisei's reveal is followed by a switch back to Toby on ONSEN_LEFT. D4A leaves Toby
            // on screen, which VICTORY's idle_shirtless emotion and lines then use.
            D4A.AddEvent(new ESound("SC5_d4a_a"));
            D4A.AddMessage(Taisei, "Yeah, New Guy. You’d be surprised at how much a lonely girl would pay for a handsome man like myself. I make good money, especially since I don’t have to give Lau a cut!");
            D4A.AddMessageJA(Taisei, "あーそうだよ新人。俺みたいなイケメンに、寂しい女の子たちは大金をはたくんだ。驚くほどの大金をな。Tobyは何も知らないからその金は全て俺に入ってくるわけだ。");

            D4A.AddEvent(new BackgroundChange(Background.Type.ONSEN_LEFT));
            D4A.AddEvent(new CharacterChange(Character.Type.TOBY));
            D4A.AddEvent(new EmotionChange(Animation.Type.idle_shirtless));
            D4A.AddEvent(new ESound("SC5_d4a_b"));
            D4A.AddMessage("TOBY", "Taisei! I had no idea you were running a side business as a prostitute from my club! I can’t possibly keep you on! I run a respectable Host bar!");
            D4A.AddMessageJA("TOBY", "タイセイ！お前がそんな風に俺の店の客に体を売っていたなんて知らなかったぞ！お前はもう俺のクラブでは働けない！俺の店は健全なホストクラブだ！");

            // D4B plays one line from Taisei and then moves on to failure_node.
            D4B.AddEvent(new ESound("SC5_d4b_a"));
            D4B.AddMessage(Taisei, "Do you? I bet old Homo Lau would love to know that!");
            D4B.AddMessageJA(Taisei, "そうなのか？Homo Lauのおっさんが知ったら喜ぶだろうな！");

            // failure_node is reached only via D4B; it changes the emotion but not the character
            // before Toby's verdict and Failure.
            failure_node.AddEvent(new ESound("SC5_failure_a"));
            failure_node.AddEvent(new EmotionChange(Animation.Type.idle_shirtless));
            failure_node.AddDoubleMessage("TOBY", "Jeez, I didn’t actually want to fire either of you, but you did an awful job of trying to get Taisei fired.", "As a host, you have to learn to scheme, and your scheming was pathetic! You’ve been doing well at the host club, but your work politicking is miserable!", 5785);
            failure_node.AddMessageJA("TOBY", "なんてことだ。俺はお前ら二人を首にするつもりなんてさらさらなかったが、お前はタイセイをクビにするために墓穴を掘った。お前はホストとしてうまくやっていたが、今回の駆け引きには負けたようだな。");

            failure_node.AddEvent(new Failure());

            // VICTORY holds the only Success in this script, after Toby's two-part closing
            // message.
            VICTORY.AddEvent(new ESound("SC5_victory_a"));
            VICTORY.AddEvent(new EmotionChange(Animation.Type.idle_shirtless));
            VICTORY.AddDoubleMessage("TOBY", "You know Taisei was in on this whole thing. We planned it a few days ago, just for a bit of fun. I never intended to fire either of you, but sadly I had to fire the crap out of Taisei after that.", "Nice work, Jayson, I’m really impressed. You’re well on your way to being Homo Traish!", 10555);
            VICTORY.AddMessageJA("TOBY", "実はタイセイと俺は組んでたんだ。おもしろ半分で何日か前に計画ことだ。お前ら二人共、クビにするつもりなんてさらさらなかったが、タイセイの野郎をクビにしなきゃならない。よくやったJayson! お前の仕事ぶりには驚いたぜ。これでHomo Traishの座へ一歩近づいたな！");
            VICTORY.AddEvent(new Success());

        }

        void NameNodes()
        {

        }

        //Japanese text shown for each choice
        void AddJapaneseLeadingToText()
        {
            // Each choice node gets a Japanese label here to match its English constructor label.
            // head, the DECISION nodes, VICTORY and failure_node get none, since they are never
            // offered as choices.
            D1A.leading_to_text_JA = "最高";
            D1B.leading_to_text_JA = "まぁまぁ";
            D1C.leading_to_text_JA = "もううんざり";

            // The second-round labels line up with D2A to D2C, in the same order they were added
            // to DECISION2.
            D2A.leading_to_text_JA = "とぼけて、一体タイセイが何を言ってるのか聞く";
            D2B.leading_to_text_JA = "タイセイの髪の毛に水をかける";
            D2C.leading_to_text_JA = "ロボットのふりをする";

            // The third-round labels line up with D3A to D3C, the three replies to Taisei's beer
            // offer.
            D3A.leading_to_text_JA = "ありがとう、タイセイ。";
            D3B.leading_to_text_JA = "結構だよ。酔っ払って馬鹿みたいなことする客と、僕は違うぞ！";
            D3C.leading_to_text_JA = "いや、僕がおごるよ。";

            // The final-round labels go on D4A, which leads to VICTORY, and D4B, which leads to
            // failure_node.
            D4A.leading_to_text_JA = "Special packagesって何のことだ？";
            D4B.leading_to_text_JA = "僕もspecial packageで稼いでるぞ";
        }
    }
}
