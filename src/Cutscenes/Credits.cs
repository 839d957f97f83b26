/*
 * Builds the non-skippable end credits: one song, then a series of CreditText cards each closed up
 * on its own, ending with an EndCue and a return to the game-over state. The English and Japanese
 * branches build matching cards in the same order with translated headings. The language flags
 * pick the branch, and if neither flag is set, only the song is added.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto.Cutscenes
{
    public class Credits : CutScene
    {
        public override void Load()
        {
            this.return_state = Game1.gameover_state;
            // Credits cannot be skipped. The other scenes shown leave this setting as it is.
            this.skippable = false;
            // One list is refilled for every card. This works because CreditText copies its lines
            // in its constructor, so clearing the list here never alters a card that is already
            // built.
            List<string> text = new List<string>(5);
            // Every card and the EndCue pass through this one GroupCue; only the song bypasses it.
            GroupCue all = new GroupCue();
            // The song is added to the scene directly rather than through the group, so it is not
            // tied to any single card.
            add_cue(new Sound(0, "too_late"));
            // English is tested first, so if both flags were set, only the English cards would be
            // built.
            if (Globals.IsEnglish)
            {
                text.Clear();
                text.Add("Lead Hot Shot Programmer");
                text.Add("ALEX MORROW");
                // Each card runs from 0 to 5000 ms and is sealed by CloseUp before the list is
                // cleared for the next card.
                all.add_cue(new CreditText(0, 5000, text));
                // Every card below follows the same pattern: clear text, add the lines, add one
                // CreditText, then call CloseUp. Inserting a card means repeating those four steps
                // at the right place.
                all.CloseUp(this);

                text.Clear();
                text.Add("Head of QA");
                text.Add("TOM REED");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Written By");
                text.Add("ALEX MORROW");
                text.Add("JANE HOLT");
                // This three-line card is 120 tall with lines of height 40, so on a 720-high
                // viewport it starts at 300 instead of the 320 used by two-line cards.
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Backgrounds By");
                text.Add("PETER VANCE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Characters By");
                text.Add("Kiki");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Animation By");
                text.Add("BRIGHTFRAME ANIMATION");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Comics By");
                text.Add("INKWELL PANELS");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Menu Song");
                text.Add("NOVA KEY - RUNNING AWAY");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("This Song");
                text.Add("DREW FALLON - TOO LATE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);


                text.Clear();
                text.Add("Special Thanks");
                text.Add("ALEX MORROW");
                // This card stays for 10000 ms, twice as long as the others.
                all.add_cue(new CreditText(0, 10000, text));
                all.CloseUp(this);

                text.Clear();
                // A heading card that introduces the cast cards after it, each of which gives a
                // role and a performer.
                text.Add("Voice Actors");
                text.Add("IN ORDER OF APPEARANCE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Narrator");
                text.Add("MARCO BELLINI");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Tom 'Homo' Reed");
                text.Add("OWEN PARKS");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Midori");
                text.Add("LISA MAY CARTER");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Misato");
                text.Add("EMMA FIELDS");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Tough Guy");
                text.Add("DAVID LANE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Office Lady");
                text.Add("CHLOE WARD");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Police Woman");
                text.Add("NINA SOTO");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Amily");
                text.Add("JORDAN BLAKE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                // Some performers appear on more than one card. Each card is a separate
                // CreditText, so the repeats need no special handling.
                text.Clear();
                text.Add("Handsome Guy");
                text.Add("DAVID LANE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Ayako");
                text.Add("LISA MAY CARTER");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Taisei");
                text.Add("KEVIN MARSH");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Albert Prost");
                text.Add("HENRY T DALE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Sakura");
                text.Add("CHLOE WARD");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Hatsuni");
                text.Add("RITA KOHL");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Satoro Prost");
                text.Add("KEVIN MARSH");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("King of QA");
                text.Add("BEN TANG");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                // The closing card repeats the earlier special-thanks card, but at the usual 5000
                // ms.
                text.Add("Special Thanks");
                text.Add("ALEX MORROW");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                // The EndCue gets its own final group so that it comes after every card.
                all.add_cue(new EndCue(0));
                all.CloseUp(this);
            }
            else if (Globals.IsJapanese)
            {
                text.Clear();
                // The Japanese branch holds the same cards as the English branch in the same
                // order. Some headings are translated and others stay in English.
                text.Add("Lead Hot Shot Programmer");
                text.Add("ALEX MORROW");
                // Each card here has the same duration as its English counterpart, so both
                // branches run the same length.
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("品質監査長");
                text.Add("TOM REED");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("著者");
                text.Add("ALEX MORROW");
                text.Add("JANE HOLT");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("背景");
                text.Add("PETER VANCE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("キャラクター");
                text.Add("木村きき");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("アニメーション");
                text.Add("BRIGHTFRAME ANIMATION");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("コミックス");
                text.Add("INKWELL PANELS");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("メニュー挿入歌");
                text.Add("NOVA KEY - RUNNING AWAY");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("この挿入歌");
                text.Add("DREW FALLON - TOO LATE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Special Thanks");
                text.Add("ALEX MORROW");
                // This card keeps the same 10000 ms duration as in the English branch.
                all.add_cue(new CreditText(0, 10000, text));
                all.CloseUp(this);

                text.Clear();
                // This heading has a single line, where the English card has two, so its block is
                // one line tall and is centred on its own.
                text.Add("声優");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("ナレーター");
                text.Add("MARCO BELLINI");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Tom 'ホモ' Reed");
                text.Add("OWEN PARKS");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("みどり");
                text.Add("LISA MAY CARTER");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("みさと");
                text.Add("EMMA FIELDS");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Tough Guy");
                text.Add("DAVID LANE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("ＯＬ");
                text.Add("CHLOE WARD");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("警察官");
                text.Add("NINA SOTO");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("あみり");
                text.Add("JORDAN BLAKE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("イケメン");
                text.Add("DAVID LANE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("あやこ");
                text.Add("LISA MAY CARTER");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("たいせい");
                text.Add("KEVIN MARSH");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                // A few cast headings keep their Latin spelling in this branch.
                text.Add("Albert Prost");
                text.Add("HENRY T DALE");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("さくら");
                text.Add("CHLOE WARD");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("はつに");
                text.Add("RITA KOHL");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("さとる Prost");
                text.Add("KEVIN MARSH");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("King of QA");
                text.Add("BEN TANG");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                text.Clear();
                text.Add("Special Thanks");
                text.Add("ALEX MORROW");
                all.add_cue(new CreditText(0, 5000, text));
                all.CloseUp(this);

                // Both branches end the same way, so in either language the return to the
                // game-over state comes after the last card.
                all.add_cue(new EndCue(0));
                all.CloseUp(this);
            }
        }
    }
}
