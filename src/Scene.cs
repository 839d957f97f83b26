/*
 * Holds one playable scene: its backgrounds, characters, foreground graphics, driving script,
 * briefing texts and point budget. The constructor chooses content by Type and adds each
 * background and character through helpers that also make it current. Initialise later resets to
 * the last character and background in each list, so the last one added is where the scene starts.
 * Setting current_background repositions the current character and swaps in that background's
 * foreground graphics. Update and Draw forward each frame to the current character, background,
 * graphics and script, and building a scene also writes its script out as XML.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Linq;

namespace TokyoHosto {
   public class Scene {
      public readonly List<Background> backgrounds;
      public readonly List<Character> characters;
      public readonly List<Graphic> graphics;
      /// <summary>
      /// Set only by the constructor: 1 to 10 for the story scenes in play order, so it stays 0 for
      /// a type without a case.
      /// </summary>
      public readonly int scene_num;

      /// <summary>
      /// Backing field read by the current_background setter, so it must be non-null before any
      /// background becomes current.
      /// </summary>
      private Character _current_character;
      public Character current_character {
         get { return _current_character; }
         // Runs ChangePosition against whatever background is current. The constructor's first
         // assignment happens before any background is current, so that call receives null.
         set {
            _current_character = value;
            _current_character.ChangePosition (current_background);
         } 
      }
      public Character last_character {
         // Never empty after construction, because the constructor always adds an EmptyCharacter
         // first.
         get { return characters[characters.Count - 1]; }
      }
      private Background _current_background;
      public Background current_background {
         get { return _current_background; }
         set {
            // Depends on a current character already existing, which the constructor guarantees by
            // adding an EmptyCharacter before any AddBackground call.
            _current_background = value;
            _current_character.ChangePosition (_current_background);
            // Replaces the whole graphics list, so anything added with AddGraphic is dropped on
            // every background change.
            SetBackgroundGraphics (_current_background);
         }
      }

      public readonly Type type;
      public readonly Script script;
      /// <summary>
      /// Left null by EMOTION_TEST, which sets only the English briefing.
      /// </summary>
      public readonly string briefing_text;
      public readonly string jp_briefing_text;
      /// <summary>
      /// Also names the XML file the constructor writes, so two scenes with the same title would
      /// overwrite each other's file.
      /// </summary>
      public readonly string intro_titles;

      /// <summary>
      /// Starting point budget, copied into current_points by the constructor and again by
      /// Initialise.
      /// </summary>
      public readonly int MAXPOINTS;
      public int current_points;

      /// <summary>
      /// NONE is 0, the default held by a fresh SaveGame. NONE and SAKURA_EMOTION_TEST have no case
      /// in the constructor.
      /// </summary>
      public enum Type {
         NONE = 0,
         TOBY_INTERVIEW,
         PROBATION_FIRST_BREAK,
         CATCHING_DUTY,
         GIRL_FROM_NANPA,
         ONSEN,
         HOSTING_A_GUY,
         HOSTING_AV_GIRL,
         POACHING,
         HOSTO_A_HOSTO,
         TRI_HOSTING,
         EMOTION_TEST,
         SAKURA_EMOTION_TEST
      };

      /// <summary>
      /// Index 0 of characters is always an EmptyCharacter and index 0 of backgrounds a NONE
      /// background. A type without a case keeps only these and leaves script, texts, scene_num and
      /// MAXPOINTS at their defaults.
      /// </summary>
      public Scene (Type type) {
         this.type = type;

         characters = new List<Character> (3);
         backgrounds = new List<Background> (3);
         graphics = new List<Graphic> (3);

         // Added before any background, so the background setter has a current character to
         // reposition.
         AddCharacter (new Characters.EmptyCharacter ());
         // Added with backgrounds.Add rather than AddBackground, so it takes slot 0 without
         // becoming current.
         backgrounds.Add (new Background (Background.Type.NONE));

         Character test_character;
         switch (type) {
            case Type.EMOTION_TEST:
               AddBackground (new Background (Background.Type.HACHIKO_NIGHT));
               // Built first because the same instance goes both into the character list and into
               // the test script.
               test_character = new Characters.SchoolGirl ();
               AddCharacter (test_character);
               script = new Scripts.CharacterTest(this, test_character);
               
               // The character is formatted through its ToString.
               briefing_text = string.Format ("Testing out {0}'s emotion changes.", test_character);
               intro_titles = "EMOTION TEST";
               scene_num = 1337;
               MAXPOINTS = 1987;
               break;
            case Type.TOBY_INTERVIEW:
               AddBackground (new Background (Background.Type.BAR_A));
               AddBackground (new Background (Background.Type.BAR_B));

               briefing_text = "You walk into Baller Industries's Host Bar for your interview with the infamous Toby Lau.";
               jp_briefing_text = "Baller Industries’s ホストクラブにやってきたあなた。ひどい評判のToby Lauとの面接だ。";
               intro_titles = "INTERVIEW WITH THE LAU";

               // Added last, so Toby is the starting character and becomes the
               // initial_character_id in the XML.
               AddCharacter (new Characters.Toby ());
               script = new Scripts.TobyInterview (this);
               MAXPOINTS = 3;
               scene_num = 1;
               break;
            case Type.PROBATION_FIRST_BREAK:
               AddBackground (new Background (Background.Type.BAR_A));
               AddBackground (new Background (Background.Type.BAR_B));
               AddBackground (new Background (Background.Type.TOILET));

               briefing_text = "You arrive at Baller Industries's Host Bar for your first night as a host. Toby Lau passes you a mop and sends you to clean the toilets.";
               jp_briefing_text = "ホストとして一夜目。Baller Industries’s ホストクラブへやってきたあなたにToby Lauはモップを手渡し、トイレ掃除を命じた。";
               intro_titles = "PROBATION";

               AddCharacter (new Characters.Midori ());
               AddCharacter (new Characters.Toby ());
               // A second EmptyCharacter is added last, so this scene starts on it rather than on
               // Toby or Midori.
               AddCharacter (new Characters.EmptyCharacter ());

               script = new Scripts.Probation (this);
               MAXPOINTS = 3;
               scene_num = 2;
               break;
            case Type.CATCHING_DUTY:
               AddBackground (new Background (Background.Type.KABUKICHO_DAY));
               AddBackground (new Background (Background.Type.KABUKICHO_NIGHT));
               AddBackground (new Background (Background.Type.HACHIKO_DAY));
               AddBackground (new Background (Background.Type.HACHIKO_NIGHT));
               AddBackground (new Background (Background.Type.VENDINGMACHINES_DAY));
               AddBackground (new Background (Background.Type.VENDINGMACHINES_NIGHT));
               AddBackground (new Background (Background.Type.HOSTESSBAR_DAY));
               AddBackground (new Background (Background.Type.HOSTESSBAR_NIGHT));
               // Added last, so this scene starts on BAR_A despite the street backgrounds listed
               // before it.
               AddBackground (new Background (Background.Type.BAR_A));

               AddCharacter (new Characters.Toby ());
               AddCharacter (new Characters.Kimster ());
               AddCharacter (new Characters.OfficeLady ());
               AddCharacter (new Characters.HandsomeGuy ());
               AddCharacter (new Characters.PoachGirl ());
               AddCharacter (new Characters.PoliceWoman ());
               AddCharacter (new Characters.SchoolGirl ());
               AddCharacter (new Characters.ToughGirl ());
               // Last added, so the Yakuza is the starting character of this scene.
               AddCharacter (new Characters.Yakuza ());

               briefing_text = "After your performance last night, Toby Lau has assigned you work outside of the club. You're on nanpa detail, your job is to roam the streets and persuade girls to come into the host club.";
               jp_briefing_text = "昨夜の仕事っぷりにより、Toby Lauはクラブの外での仕事を命じた。ナンパだ。あなたは街を歩きまわり女の子たちをホストクラブへくるよう説得するのが仕事だ。";
               intro_titles = "CATCHING DUTY";
               script = new Scripts.CatchingDuty (this);
               MAXPOINTS = 3;
               scene_num = 3;
               break;
            case Type.GIRL_FROM_NANPA:
               AddBackground (new Background (Background.Type.BAR_A));
               AddBackground (new Background (Background.Type.BAR_B));

               AddCharacter (new Characters.Toby ());
               AddCharacter (new Characters.Kimster ());

               briefing_text = "Alright! You have successfully nanpa-ed a girl. Now it's time to host her. Don't let Homo Lau down.";
               jp_briefing_text = "よし！ナンパ成功。ここからがホストの本当の仕事だ。ホモLauをがっかりさせないように。";
               intro_titles = "THE GIRL FROM NANPA";
               script = new Scripts.GirlFromNanpa (this);
               MAXPOINTS = 2;
               scene_num = 4;
               break;
            case Type.ONSEN:
               AddBackground (new Background (Background.Type.CHANGING_ROOM));
               AddBackground (new Background (Background.Type.BAR_A));
               AddBackground (new Background (Background.Type.ONSEN_LEFT));
               AddBackground (new Background (Background.Type.ONSEN_RIGHT));

               AddCharacter (new Characters.Toby ());
               AddCharacter (new Characters.Taisei ());

               briefing_text = "Toby has called you in for an early meeting. I wonder what's on his mind.";
               jp_briefing_text = "Tobyにミーティングに呼び出されたあなた。一体何を考えているのだろうか。";
               intro_titles = "ONSEN THREESOME";
               script = new Scripts.Onsen (this);
               MAXPOINTS = 2;
               scene_num = 5;
               break;
            case Type.HOSTING_A_GUY:
               AddBackground (new Background (Background.Type.BAR_C));
               AddBackground (new Background (Background.Type.BAR_A));

               AddCharacter (new Characters.Toby ());
               AddCharacter (new Characters.SalaryMan ());
               // As in probation, the scene starts on an EmptyCharacter.
               AddCharacter (new Characters.EmptyCharacter ());

               briefing_text = "You are waiting at your hosting station. It's a Thursday night and it's raining heavily. Legendary game programmer Dale Ferris is giving a talk at Tokyo Dome, all the girls who would normally be here are at his talk.";
               jp_briefing_text = "店内でお客を待っているあなた。今日は木曜。外は雨。あの伝説のゲームプログラマーDale Ferrisが東京ドームで講演会を開いている。いつも店に来る女の子たちは今日は講演会に行っているようだ。";
               intro_titles = "HOSTING ON THE OTHER SIDE";
               script = new Scripts.HostingOnTheOtherSide (this);
               MAXPOINTS = 2;
               scene_num = 6;
               break;
            case Type.HOSTING_AV_GIRL:
               AddBackground (new Background (Background.Type.BAR_A));
               AddBackground (new Background (Background.Type.BAR_C));

               AddCharacter (new Characters.Toby ());
               AddCharacter (new Characters.Maria ());

               briefing_text = "Toby has interrupted your pleasant conversation with the salary man and told you to host someone else.";
               jp_briefing_text = "サラリーマンとの会話を楽しんでいたところへやって来たTobyは他のお客の相手をするように命じた。";
               intro_titles = "SO FAMILIAR";
               script = new Scripts.AVGirl (this);
               MAXPOINTS = 2;
               scene_num = 7;
               break;
            case Type.POACHING:
               AddBackground (new Background (Background.Type.KABUKICHO_DAY));
               AddBackground (new Background (Background.Type.VENDINGMACHINES_DAY));

               AddCharacter (new Characters.Toby ());
               AddCharacter (new Characters.SalaryManSon ());
               AddCharacter (new Characters.Gyaru ());

               briefing_text = "Not much is going on in the host club. Toby Lau is putting on his make up and some of the other hosts are discussing politics. You decide to go outside to buy a drink and get some fresh air.";
               jp_briefing_text = "ホストクラブは閑散としている。Toby Lauはお化粧中。他のホストたちは政治について話し合っている。あなたは外の空気を吸って何か飲み物を買ってくることにした。";
               intro_titles = "POACHING";
               script = new Scripts.Poaching (this);
               MAXPOINTS = 2;
               scene_num = 8;
               break;
            case Type.HOSTO_A_HOSTO:
               AddBackground (new Background (Background.Type.KABUKICHO_DAY));
               AddBackground (new Background (Background.Type.VENDINGMACHINES_DAY));

               // The only character after the placeholder, so it is both current and the starting
               // character.
               AddCharacter (new Characters.SalaryManSon ());

               briefing_text = "Alright, finish that drink, then mosey on over to the host bar and get to work.";
               jp_briefing_text = "よし、その飲み物さっさと飲み干して、店に戻って仕事だ。";
               intro_titles = "HOSTO A HOSTO";
               script = new Scripts.HostoAHosto (this);
               MAXPOINTS = 2;
               scene_num = 9;
               break;
            case Type.TRI_HOSTING:
               AddBackground (new Background (Background.Type.HACHIKO_NIGHT));
               AddBackground (new Background (Background.Type.BAR_C));
               AddBackground (new Background (Background.Type.BAR_A));
               AddBackground (new Background (Background.Type.DARKNESS));

               AddCharacter (new Characters.Toby ());
               AddCharacter (new Characters.Maria ());
               AddCharacter (new Characters.Midori ());

               briefing_text = "You're number one, just do whatever you want.";
               jp_briefing_text = "あなたはナンバーワンホストだ。好きなようにしたらいい。";
               intro_titles = "TRI HOSTING";
               script = new Scripts.TriHosting (this);
               // A much larger budget than the 2 or 3 used by the other story scenes.
               MAXPOINTS = 300;
               scene_num = 10;
               break;
         }

         // Initialise repeats this reset when the scene is restarted.
         current_points = MAXPOINTS;
         // Passes the Japanese briefing with BriefingFont to
         // Globals.UniqueCharactersPerSpriteFont. For EMOTION_TEST this value is null.
         Globals.UniqueCharactersPerSpriteFont (Fonts.BriefingFont, jp_briefing_text);
         
         // Relative to the current directory, and does nothing if the folder already exists.
         System.IO.Directory.CreateDirectory ("XmlScripts");
         // Every construction rewrites the file. For example, TOBY_INTERVIEW writes
         // "XmlScripts/INTERVIEW WITH THE LAU.xml".
         OutputAsXML (string.Format ("XmlScripts/{0}.xml", intro_titles));
      }

      /// <summary>
      /// Builds a root "Script" element holding scene-level attributes, lets the script append its
      /// own content, then saves to filename, replacing any existing file. initial_character_id is
      /// the class name of the last character, so TOBY_INTERVIEW yields "Toby". initial_event_id is
      /// always "1".
      /// </summary>
      public void OutputAsXML (string filename) {
         var doc = new XDocument ();
         var root_element = new XElement ("Script");
         root_element.SetAttributeValue ("initial_event_id", "1");
         root_element.SetAttributeValue ("initial_character_id", characters [characters.Count - 1].GetType ().Name);
         root_element.SetAttributeValue ("briefing_text", briefing_text);
         root_element.SetAttributeValue ("max_points", MAXPOINTS);
         script.OutputAsXML (root_element);
         doc.Add (root_element);
         doc.Save (filename);
      }

      /// <summary>
      /// Clears TO_LOAD on every animation of every character. MarkAnimations never clears flags,
      /// so call this first when you need exactly a given set marked.
      /// </summary>
      public void UnmarkAnimations () {
         foreach (var c in characters) {
            foreach (var a in c.GetAnimations ()) {
               a.TO_LOAD = false;
            }
         }
      }

      /// <summary>
      /// For each requested animation, sets TO_LOAD on every animation whose owning character type
      /// and animation type both match. Repeated requests are harmless. The work is requests times
      /// characters times each character's animations.
      /// </summary>
      public void MarkAnimations (List<CharacterAnimation> animations) {
         foreach (var a in animations) {
            foreach (var c in characters) {
               foreach (var ca in c.GetAnimations()) {
                  if (c.type == a.char_type && ca.type == a.ani_type) {
                     ca.TO_LOAD = true;
                  }
               }
            }
         }
      }

      public void DumpAllTextures () {
         foreach (var c in characters) {
            c.DumpTextures ();
         }
      }

      /// <summary>
      /// Returns true at the first background whose Load, or character whose LoadFrame, returns
      /// true, checking backgrounds before characters. It returns false only when every one
      /// returned false.
      /// </summary>
      public bool LoadNext () {
         foreach (var b in backgrounds) {
            if (b.Load ()) {
               return true;
            }
         }
         foreach (var c in characters) {
            if (c.LoadFrame ()) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Each added character becomes current in turn, so its ChangePosition runs against the
      /// background current at that moment.
      /// </summary>
      private void AddCharacter (Character character) {
         characters.Add (character);
         current_character = character;
      }

      private void AddBackground (Background background) {
         backgrounds.Add (background);
         // Triggers the setter, so it repositions the current character and resets graphics to
         // this background's foreground.
         current_background = background;
      }

      public void AddGraphic (Graphic.Type type) {
         // Keeps at most one graphic per type through this path.
         if (!ContainsGraphic (type)) {
            graphics.Add (new Graphic (type));
         }
      }

      /// <summary>
      /// Removes graphics of the given type by index. Entries added by SetBackgroundGraphics bypass
      /// AddGraphic's one-per-type check.
      /// </summary>
      public void RemoveGraphic (Graphic.Type type) {
         for (int i = 0; i < graphics.Count; i++) {
            var g = graphics [i];
            if (g.type == type) {
               graphics.Remove (g);
            }
         }
      }

      private bool ContainsGraphic (Graphic.Type type) {
         foreach (var g in graphics) {
            if (g.type == type) {
               return true;
            }
         }
         return false;
      }

      public void change_background (Background.Type type) {
         // Takes the first background of the type, so the NONE placeholder in slot 0 can also be
         // chosen. An absent type throws, with the type named in the message.
         foreach (var b in backgrounds) {
            if (b.type == type) {
               current_background = b;
               return;
            }
         }
         throw new Exception ("We don't have a copy of " + type.ToString () + " in this scene");
      }

      private void SetBackgroundGraphics (Background b) {
         // Clears first, so the list holds only the new background's foreground graphics.
         graphics.Clear ();
         graphics.AddRange (b.GetForeground ());
      }

      /// <summary>
      /// Unlike assigning current_character directly, this also calls Initialise on the chosen
      /// character. Matching is on the first character of the type, and an absent type throws.
      /// </summary>
      public void change_character (Character.Type type) {
         foreach (var c in characters) {
            if (c.type == type) {
               current_character = c;
               current_character.Initialise ();
               return;
            }
         }
         throw new Exception ("We don't have a copy of " + type.ToString () + " in this scene");
      }

      /// <summary>
      /// Loads every character and then every background in one call, as opposed to LoadNext's
      /// step-by-step loading.
      /// </summary>
      public void Load () {
         foreach (var c in this.characters) {
            c.Load ();
         }
         foreach (var b in this.backgrounds) {
            b.Load ();
         }
      }

      /// <summary>
      /// Delegates entirely to Globals.UnloadContent and refers to nothing in this scene.
      /// </summary>
      public void Unload () {
         Globals.UnloadContent ();
      }

      /// <summary>
      /// Restores the starting state for a replay. The script is initialised last so it sees reset
      /// points, characters and background.
      /// </summary>
      public void Initialise () {
         Globals.StopAudio ();
         current_points = MAXPOINTS;
         foreach (var c in characters) {
            c.Initialise ();
         }
         // Set before the background because the background setter repositions the current
         // character and refreshes the graphics.
         current_character = characters[characters.Count - 1];
         current_background = backgrounds[backgrounds.Count - 1];
         script.Initialise ();
      }

      public void Update (GameTime gameTime) {
         // The character updates before the script each frame.
         current_character.Update (gameTime);
         script.Update (gameTime);
      }

      /// <summary>
      /// Draws back to front: background, character, foreground graphics, then the script's own
      /// drawing on top.
      /// </summary>
      public void Draw (SpriteBatch spriteBatch) {
         current_background.Draw (spriteBatch);
         current_character.Draw (spriteBatch);
         foreach (var g in graphics) {
            g.Draw (spriteBatch);
         }
         script.Draw (spriteBatch);
      }

      /// <summary>
      /// Same order as Draw but leaves out the script's drawing.
      /// </summary>
      public void DrawWithoutUI (SpriteBatch spriteBatch) {
         current_background.Draw (spriteBatch);
         current_character.Draw (spriteBatch);
         foreach (var g in graphics) {
            g.Draw (spriteBatch);
         }
      }
   }
}
