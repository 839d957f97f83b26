/*
 * Builds a fixed, branching job-interview dialogue by creating conversation nodes, linking them
 * into a tree, and filling each node with English and Japanese lines, sound cues, emotion changes
 * and scoring events. The player has three options at head, DECISION2 and DECISION3, and two at
 * DECISION4. Every option in a round has the same single child, the next decision node, so the
 * paths merge after each choice. The nodes are field initialisers, which C# runs before the
 * constructor body, so they already exist when the constructor links them. Outcomes come from
 * events: Failure on D1A and D4B, Success on D4A, and PointReduction on D1B, D2A, D2B and D3A.
 */
using System;
using System.Linq;

namespace TokyoHosto.Scripts
{
	/// <summary>
	/// All of this script's content is set in its constructor, which fills the head and
	/// failure_node members declared outside this class and passes the scene to the base.
	/// </summary>
	public class TobyInterview : Script
	{
		void NameNodes(){
		}
		
		/// <summary>
		/// Each constructor string is an option's English label, and its Japanese label is set
		/// later through leading_to_text_JA. The DECISION nodes get empty text because each is the
		/// only child of the options before it.
		/// </summary>
		ConversationNode 
		D1A = new ConversationNode("Because you are gay?"),
		D1B = new ConversationNode("Don't know."),
		D1C = new ConversationNode("You own a house?"),
		
		DECISION2 = new ConversationNode(""),
		D2A = new ConversationNode("Lie."),
		D2B = new ConversationNode("Truth."),
		D2C =  new ConversationNode("Say something irrelevant, but charming."),
		
		DECISION3 = new ConversationNode(""),
		D3A = new ConversationNode("Not many girls."),
		D3B = new ConversationNode("A lot of girls."),
		D3C = new ConversationNode("Ask her a question."),
		
		DECISION4 = new ConversationNode(""),
		D4A = new ConversationNode("Give him your ID."),
		D4B = new ConversationNode("Mess around.")
		;
		
		public TobyInterview (Scene scene) : base(scene) {
			// head must exist before the linking below, which starts by calling AddChild on it.
			head = new ConversationNode("");
			failure_node = new ConversationNode("");
			
			NameNodes();
			
			// Round one: the three children of head are the player's answers to the question that
			// closes head.
			head.AddChild(D1A);
			head.AddChild(D1B);
			head.AddChild(D1C);
			
			// All three answers lead to DECISION2, so later rounds don't depend on the first pick.
			// D1A gets this child even though it also carries a Failure event.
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
			
			// The last round has only two options, and neither gets children, so D4A and D4B are
			// the ends of the tree.
			DECISION4.AddChild(D4A);
			DECISION4.AddChild(D4B);
			
			// Japanese labels are set only on the option nodes, the ones with siblings to choose
			// among. head and the DECISION nodes get none.
			D1A.leading_to_text_JA = "あなたがゲイだからですか？";
			D1B.leading_to_text_JA = "分からない。";
			D1C.leading_to_text_JA = "家持ってるから？";
			
			D2A.leading_to_text_JA = "嘘をつく";
			D2B.leading_to_text_JA = "本当のことを話す";
			D2C.leading_to_text_JA = "関係のない気の利いたことを言ってみろ。"; 
			
			D3A.leading_to_text_JA = "そんなに来ていない。";
			D3B.leading_to_text_JA = "いっぱい来ている。大人気。";
			D3C.leading_to_text_JA = "質問する";
			
			D4A.leading_to_text_JA = "IDを渡す";
			D4B.leading_to_text_JA = "ふざける";
			
			// The player's speaker label is chosen once, here, and passed as a string to every
			// message below, so switching language after construction doesn't change it.
			string you = "YOU";
			if (Globals.IsJapanese) you = "あなた";

            // Each node mixes AddEvent and AddMessage calls. The call order decides where each
            // sound and emotion change falls among that node's lines, so move an event together
            // with the line it belongs to.
            head.AddEvent(new ESound("SC1_head_a"));			
			head.AddMessage("TOBY LAU","What's your name, what do you want?");
			head.AddMessageJA("TOBY LAU", "えっと、名前は？今日はなんで来たの?");
			head.AddMessage(you, "Brock Halden, and I want to be a host.");
			head.AddMessageJA(you, "あ、はい。Brock Haldenです。あの、ホストになりたくて、、");
            head.AddEvent(new ESound("SC1_head_b"));		
			head.AddEvent(new EmotionChange(Animation.Type.happy));
			head.AddMessage("TOBY LAU","Brock Halden, I love that sound of that. That’s the name of a real man's name. There’s no chance that someone could mistake you for a girl.");
			// English and Japanese lines don't pair one to one. head has four English messages but
			// only two Japanese ones, and this one holds both the name remark and the Homo Lau
			// question that the English splits in two.
			head.AddMessageJA("TOBY LAU","Brock Halden か、いい響だね。真の男らしい名前だ。その名前なら女の子に間違われるなんてことなさそうだな。俺の名前はToby Lau 、だけどここの皆はホモLauって呼ぶんだよ。何でか分かる？");
            head.AddEvent(new ESound("SC1_head_c"));		
			head.AddEvent(new EmotionChange(Animation.Type.idle));
			head.AddMessage("TOBY LAU","My name’s Toby Lau, but everyone here calls me Homo Lau. Know why?");
			// Blank messages end head, DECISION3 and DECISION4, and each of those nodes closes on
			// a question that its child options answer.
			head.AddBlankMSG();
			
			D1A.AddEvent(new ESound("SC1_d1a_a"));		
			D1A.AddEvent(new EmotionChange(Animation.Type.surprised));
			D1A.AddMessage("TOBY LAU", "Me? I’m one of the least gay people in all of Tokyo! Do you know how many women I’ve hooked up with? Many! Practically all of the women in Tokyo!");
			D1A.AddMessageJA("TOBY LAU","俺？俺は東京の中でも誰よりもゲイからかけ離れている人間だ。知ってるかい？俺がどれだけ沢山の女を引っ掛けてきたか。数え切れないほどだよ！東京の全ての女だよ。お前ホストに全然むいてないな！せいぜい帰り際にドアにケツ挟まれないように気をつけるんだな！");
			D1A.AddEvent(new ESound("SC1_d1a_b"));	
			D1A.AddMessage("TOBY LAU","You clearly don’t have hosting skills at all!");
			// D1A is the only first-round answer that ends the interview. Its failure message
			// comes before its Failure event, the same order used on D4B.
			D1A.AddFailureMessage("His name is Homo Lau, but he's not gay. I don't get it either.");
			D1A.AddEvent(new Failure());
			
			// Each PointReduction removes 1. The harshest path that still succeeds (D1B, D2A or
			// D2B, D3A, D4A) collects three reductions. The path D1C, D2C, D3B or D3C, D4A
			// collects none.
			D1B.AddEvent(new PointReduction(1));
			D1B.AddEvent(new ESound("SC1_d1b_a"));	
			D1B.AddEvent(new EmotionChange(Animation.Type.angry));
			D1B.AddMessage("TOBY LAU","You don't know? A host has to be hyper confident. Even when you don't know, you need to pretend you do. Girls working here are looking for men not boys.");
			D1B.AddMessageJA("TOBY LAU","分からないって？ホストは自信の塊でいないと。分からないときでも、分かったフリしておけ。ここに来る女たちは本物のオトコを求めてくるんだ。");
			D1B.AddMessage(you, "Oh sorry. Why do they call you Homo Lau?");
			D1B.AddMessageJA(you, "あ、すいません。じゃあ、どうしてホモLauと呼ばれているんですか？");
			D1B.AddEvent(new ESound("SC1_d1b_b"));			
			D1B.AddEvent(new EmotionChange(Animation.Type.idle));
			D1B.AddMessage("TOBY LAU","It's because I'm a home owner, a homo for short. It's a sign of respect, none of these other hosts can afford their own place. That's what makes me number one.");
			D1B.AddMessageJA("TOBY LAU","それは俺が　ホームオーナー　だからだ。略してホモ。尊敬の印だ。他のホストたちは家が買えるほど稼げないからな。だから俺がナンバーワン。");
			
			D1C.AddEvent(new ESound("SC1_d1c_a"));		
			D1C.AddEvent(new EmotionChange (Animation.Type.excited));
			D1C.AddMessage("TOBY LAU","Smart boy! Although I don't like the fact that you answered me with a question mark. Hosts should never seem unsure of themselves.");
			D1C.AddMessageJA("TOBY LAU", "なかなか賢いな。でも、まだ何か気にかかってるようだな、ダメだ! ホストは常に自信満々でいるべし。いつも言い切る勢いでいかないと!");
			D1C.AddEvent(new EmotionChange(Animation.Type.idle));
			
            // DECISION2 has only Toby's question, with no emotion change and no blank message.
            DECISION2.AddEvent(new ESound("SC1_DEC2_a"));	
			DECISION2.AddMessage("TOBY LAU","Where did you go to school?");
			DECISION2.AddMessageJA("TOBY LAU","学校はどこへ行った？");
			
			D2A.AddMessage(you, "I went to Akasaka School for gifted and handsome boys.");
			D2A.AddMessageJA(you, "才能あるイケメン達だけが通う、赤坂学校です。");
			D2A.AddEvent(new ESound("SC1_d2a_a"));			
			D2A.AddEvent(new EmotionChange(Animation.Type.angry));
			D2A.AddMessage("TOBY LAU","You lying piece of shit. I personally know every boy who has been to that school and guess what?");
			D2A.AddMessageJA("TOBY LAU","てめぇ嘘ついてんじゃねーよ。赤坂学校の奴らは俺全員知ってんだ。ということは？");
			D2A.AddMessage(you, "What?");
			D2A.AddMessageJA(you, "どういうこと？");
			D2A.AddEvent(new ESound("SC1_d2a_b"));			
			D2A.AddMessage("TOBY LAU","I don’t know you. I’d remember a manly name like Brock Halden. Looks like you’re a liar.");
			D2A.AddMessageJA("TOBY LAU","お前のことは知らない。Brock Haldenなんて男らしい名前、忘れるはずがない。どうやらお前は嘘つきのようだな。");
			D2A.AddEvent(new EmotionChange(Animation.Type.idle));
			// On D2A the reduction comes after all of its lines and events, while on D1B and D2B
			// it comes first.
			D2A.AddEvent(new PointReduction(1));
			
			D2B.AddEvent(new PointReduction(1));
			D2B.AddMessage(you, "I went to Shinjuku Public.");
			D2B.AddMessageJA(you, "都立新宿。");
			D2B.AddEvent(new ESound("SC1_d2b_a"));			
			D2B.AddEvent(new EmotionChange(Animation.Type.bored));
			D2B.AddMessage("TOBY LAU","Hmmm? What was that? I was taking a nap while you were saying something boring. Do you think you can afford to be boring as a host? Well, you can’t! The girls aren’t paying you to put them to sleep!");
			D2B.AddMessageJA("TOBY LAU","ん？何だって？あんまりにもつまんねからねちまいそうだよ。そんなつまらない奴がホストになれると思うか？無理だ！女の子たちは眠るためにここに来てるんじゃないんだぞ！");
			
			
			// D2C, the irrelevant-but-charming option, has no PointReduction, so it costs nothing.
			D2C.AddMessage(you, "Brightmoor Games's is a brilliant game development studio.");
			D2C.AddMessageJA(you, "Brightmoor Games’sはすばらしいゲーム開発スタジオです。");
			D2C.AddEvent(new ESound("SC1_d2c_a"));			
			D2C.AddEvent(new EmotionChange(Animation.Type.thinking));
			D2C.AddMessage("TOBY LAU","Well you didn't answer my question, but who can argue with what you said. I see that you are very smart, I was asking a trick question. Only an amateur host would answer such a boring question.");
			D2C.AddMessageJA("TOBY LAU","俺の質問には答えてないが、お前が言ったことはあながち間違ってないな。なかなか賢いようだ。今のはひっかけ問題だ。素人ホストだけがこんなつまらん質問にマジメに答えるんだ。");
			D2C.AddEvent(new EmotionChange(Animation.Type.idle));
			
			
			// DECISION3 opens with the player's line before Toby's first sound, then Toby sets up
			// the role-play that the three D3 options answer.
			DECISION3.AddMessage(you, "So how many hosts work in this bar?");
			DECISION3.AddMessageJA(you, "で、ホストは他に何人いるんですか？");
			DECISION3.AddEvent(new ESound("SC1_DEC3_a"));	
			DECISION3.AddMessage("TOBY LAU", "Excuse me? I’m the one asking questions here. Now for a little role-play!  I’m the girl, you’re the host. Entertain me!");
			DECISION3.AddMessageJA("TOBY LAU", "何？質問は俺がするんだ。お前は答えてるだけでいいんだ。ホストにお前はダメだな、、そうだ! 練習をしよう！俺が女の子役。お前がホスト。楽しませてみろ！");
			DECISION3.AddEvent(new ESound("SC1_DEC3_b"));	
			DECISION3.AddMessage("TOBY LAU","Hee hee! Hello, handsome host! What have you been up to this week? Seen many girls?");		
			DECISION3.AddMessageJA("TOBY LAU","やっほ～、イケメンホストさん~ 今週はどんな感じ？女の子いっぱい？");		
            DECISION3.AddBlankMSG();
			
			// D3A is the round-three answer that costs a point. Its exchange alternates between
			// Toby and the player over three sound cues.
			D3A.AddEvent(new PointReduction(1));
			D3A.AddEvent(new ESound("SC1_d3a_a"));		
			D3A.AddEvent(new EmotionChange(Animation.Type.surprised));
			D3A.AddMessage("TOBY LAU","Not many? Don’t the girls like you? Are you a terrible host? Shouldn’t Homo Lau fire you for driving off the customers?");
			D3A.AddMessageJA("TOBY LAU","そんなに来ていないの？あなた、女の子たちに人気ないの？ひどいホストなの？だめじゃ~ん お客様を追い払うようなホストなら、Homo Lauはクビにするんじゃない？");
			D3A.AddEvent(new EmotionChange(Animation.Type.idle));
			D3A.AddMessage(you, "Well, uh,  just because I don’t see many girls doesn’t mean I’m a bad host, uh, maybe I was waiting for you?");
			D3A.AddMessageJA(you, "えーっと、うーんと、たくさん女の子が来ないからって、ダメなホストというわけじゃ…うーんと、あなたを待っていたんです…？");
			D3A.AddEvent(new ESound("SC1_d3a_b"));
			D3A.AddEvent(new EmotionChange(Animation.Type.angry));
			D3A.AddMessage("TOBY LAU","ERRR! Wrong. You must always always tell girls you are seeing lots of other girls. ");
			D3A.AddMessageJA("TOBY LAU","あー！ちがう！どんな時も絶対に他の女の子たちがたくさん来ていると答えるんだ。");
			D3A.AddMessage(you, "But don’t they want someone faithful? A nice guy who sticks with them?");
			D3A.AddMessageJA(you, "でも女の子たちは誠実な浮気しない奴がいいんじゃないの？裏切らない、いい男が？");
			D3A.AddEvent(new ESound("SC1_d3a_c"));
			D3A.AddEvent(new EmotionChange(Animation.Type.idle));
			D3A.AddMessage("TOBY LAU","Nope, these girls want players. Alpha men. Live up to your name, Brock!");
			D3A.AddMessageJA("TOBY LAU","いいや。ここに来る女の子たちはチャラい奴が好きなんだ。人気者の。お前、イケてんのは名前だけだな、Brock!");
			
			// D3B has no reduction. Toby answers in character with a single line.
			D3B.AddMessage(you, "So many girls, I’m exhausted. You’re the sixth or seventh girl just today!");
			D3B.AddMessageJA(you, "たくさん来てるよ。人気ホストは疲れるぜ。君は今日の６人目か７人目のお客様だ。");
			D3B.AddEvent(new ESound("SC1_d3b_a"));			
			D3B.AddEvent(new EmotionChange(Animation.Type.happy));
			D3B.AddMessage("TOBY LAU","SUGOI!!! Wow, you must really know how to treat a lady. I think I want you to be my host.");
			D3B.AddMessageJA("TOBY LAU","え~すご~い 超すごいホストじゃん! そんなにモテてるなら女の子の扱いうまそう~ 決めた、 あなたのこと指名する!");
			
			D3C.AddMessage(you, "Would you prefer to lose your sense of smell, or to turn into a duck for one hour of every day?");
			D3C.AddMessageJA(you, "毎日１時間だけ、嗅覚を失って何のにおいも分からなくなるのと、アヒルになるのどっちがいいかい？");
			D3C.AddEvent(new ESound("SC1_d3c_a"));			
			D3C.AddEvent(new EmotionChange(Animation.Type.thinking));
			D3C.AddMessage("TOBY LAU","Wow! This is a difficult question. I love the scent of perfume and candy and flowers, just like most girls! So I’d have to be a duck for an hour every day.");
			D3C.AddMessageJA("TOBY LAU", "えー難しい質問じゃ~ん！わたし女の子だから香水やキャンディー、お花の香りが大好きなの！だから毎日１時間だけ、アヒルになるしかないかも~。");
			D3C.AddEvent(new EmotionChange(Animation.Type.idle));
			// The player's English reply is split into two messages, but its Japanese is one
			// message.
			D3C.AddMessage(you,"It sounds much better at first, but imagine you were driving your sports car down a highway");
			D3C.AddMessage(you,"then suddenly you turn from a pretty girl into a duck! You won't be able to reach the foot pedals and even if you could, you couldn’t see over the steering wheel!");
			D3C.AddMessageJA(you, "最初はそう思うかもしれないけどほんとにそれでいいのかな？もし、スポーツカーで高速を走ってるとき、突然アヒルになってしまったら？アクセルもブレーキにも足が届かないし、前が見えなくなってしまうよ！");
			D3C.AddEvent(new ESound("SC1_d3c_b"));		
			D3C.AddEvent(new EmotionChange(Animation.Type.happy));
			// AddDoubleMessage takes Toby's two English sentences as separate strings plus a
			// number. The Japanese is a single AddMessageJA.
			D3C.AddDoubleMessage("TOBY LAU","You’re right! Being a duck would have some drawbacks. I'm very impressed with your hosting. Not only did you deftly avoid a tricky question,","but you opened up a topic of conversation that could go on for hours. Well done, the ladies will love your unique style of chat.",7803);
			D3C.AddMessageJA("TOBY LAU", "たしかにそうだな！アヒルになるのはちょっとやっかいそうだな。お前のホストの才能には驚いた。さりげなくトリッキーな質問をかわし、さらに超盛り上がりそうな話題を思いついた。上出来だ。その一風変わったスタイル、人気がでそうだ。");
			D3C.AddEvent(new EmotionChange(Animation.Type.idle));
	
			// DECISION4 resets the expression to idle before Toby's closing question, whichever
			// round-three option came before.
			DECISION4.AddEvent(new ESound("SC1_DEC4_a"));	
			DECISION4.AddEvent(new EmotionChange(Animation.Type.idle));
			DECISION4.AddMessage("TOBY LAU","So, Brock, I think you’ve got what it takes to be one of Homo Lau’s boys. In fact, stick with me and you might one day gain Homo status! Homo Halden, it’s got a nice ring to it. One last thing, what’s your ID card number?");
			DECISION4.AddMessageJA("TOBY LAU", "Brock、どうやらお前にはHomo Lauのホスト集団に入る才能がありそうだ。俺についてきなさい。そのうちお前もHomoのステータスが手に入るかもしれないぞ。Homo Halden。悪くない、いい響きだ。最後に、IDカード番号は何だ？");
			DECISION4.AddBlankMSG();
			
			D4A.AddEvent(new ESound("SC1_d4a_a"));		
			D4A.AddEvent(new EmotionChange(Animation.Type.happy));
			// The English has two messages and the Japanese has one. Only the first English
			// message passes a number.
			D4A.AddMessage("TOBY LAU", "Alright great, you’re going to be on probation for the first month. You’ll be cleaning toilets, clearing out ash trays and generally doing grunt work.",7829);
			D4A.AddMessage("TOBY LAU", "You’ll learn by observing the other hosts. See you tomorrow at 11.00 PM");
			D4A.AddMessageJA("TOBY LAU", "よし、それじゃあ最初の１ヶ月は見習いホストとして働いてもらう。トイレ掃除、灰皿掃除、下っ端の仕事全般だ。あとは他のホストを観察して勉強すること。じゃあ明日の１１時に来るように。");
			// D4A is the only node with a Success event, and its success message comes just before
			// it.
			D4A.AddSuccessMessage("It's something!");
			D4A.AddEvent(new Success());
			
			D4B.AddEvent(new ESound("SC1_d4b_a"));		
			D4B.AddEvent(new EmotionChange(Animation.Type.angry));
			D4B.AddMessage("TOBY LAU","What do you think you’re doing? If you don’t want this job, get out! Don’t waste my time! ");
			D4B.AddMessageJA("TOBY LAU","お前何してんだ？ホストになりたくないならさっさと出て行け！俺の時間を無駄にするんじゃないわよ！");
			// The failure message comes before the Failure event, the same order as on D1A.
			D4B.AddFailureMessage("Why did you have to mess around!");
			D4B.AddEvent(new Failure());
			
			// failure_node is not a child of any node built here. It gets its own sound, an idle
			// expression, one line in each language, and a Failure event.
			failure_node.AddEvent(new ESound("SC1_fail_a"));		
			failure_node.AddEvent(new EmotionChange(Animation.Type.idle));
			failure_node.AddMessage("TOBY LAU","You’ve got the name, but you sure don’t have what it takes to be a host. Come back when you learn some style and social skills.");
			failure_node.AddMessageJA("TOBY LAU", "お前は、名前だけはホスト向きだ。でもホストに必要な要素が一切備わっていない。スタイルと社交性を磨いて出直してこい。");			
			failure_node.AddEvent(new Failure());		
		}
	}
}
