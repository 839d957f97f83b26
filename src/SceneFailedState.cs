/*
 * Game state shown after a scene fails, with a heading, a fail message and a glowing restart
 * prompt, each chosen by the language and input flags in Globals. The constructor builds the
 * heading once. Enter rebuilds the message and prompt stacked below it, flips which of two audio
 * cues to use, and re-arms playback. Draw plays that cue on its first call after Enter. Update
 * moves to gameplay_state on Enter, touch or the A button, and to pause_state on back.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto {
   public class SceneFailedState : IState {
      const string FAIL_MESSAGE = "You are a failure";

      const string JP_FAIL_MESSAGE = "あなたは失格だ";
      const string JP_XBOX = "Aボタンで再スタート";
      const string JP_OUYA = "Oボタンで再スタート";
      const string JP_PSM = "Xボタンで再スタート";
      const string JP_KEYBOARD = "Enterボタンで再スタート";
      const string JP_TOUCH = "タッチで再スタート";
      const string JP_TOUCH_AND_KEYBOARD = "Enterボタン/タッチで再スタート";

      SpriteBatch spriteBatch;

      /// <summary>
      /// Cleared by Enter and set by Draw, so the cue plays once per visit.
      /// </summary>
      bool AudioPlayed = false;
      Vector2 position;
      WrappedText scene_failed;
      WrappedText wt_fail_message;
      WrappedText jp_wt_fail_message;
      GlowingText press_enter;
      /// <summary>
      /// Flipped on every Enter, so consecutive failures alternate between the two cues.
      /// </summary>
      bool play_wawawa;

      public SceneFailedState (SpriteBatch spriteBatch) {
         this.spriteBatch = spriteBatch;

         // Hands each Japanese prompt to Globals.UniqueCharactersPerSpriteFont with BriefingFont
         // before any of them is drawn.
         Globals.UniqueCharactersPerSpriteFont (Fonts.BriefingFont, JP_XBOX);
         Globals.UniqueCharactersPerSpriteFont (Fonts.BriefingFont, JP_OUYA);
         Globals.UniqueCharactersPerSpriteFont (Fonts.BriefingFont, JP_KEYBOARD);
         Globals.UniqueCharactersPerSpriteFont (Fonts.BriefingFont, JP_TOUCH);
         Globals.UniqueCharactersPerSpriteFont (Fonts.BriefingFont, JP_TOUCH_AND_KEYBOARD);
         Globals.UniqueCharactersPerSpriteFont (Fonts.BriefingFont, JP_FAIL_MESSAGE);
         
         string scene_failed_text = "";
         // Stays as initialised when neither language flag is set.
         if (Globals.IsEnglish)
            scene_failed_text = "SCENE FAILED";
         else if (Globals.IsJapanese)
            scene_failed_text = "失敗";
         // Anchored at the top-left of the title-safe rectangle and wrapped to its width. Enter
         // places the other texts relative to this heading's boundary.
         scene_failed = new WrappedText (Fonts.VictoryFont, new Vector2 (Globals.title_safe_rect.X, Globals.title_safe_rect.Y), scene_failed_text, Globals.title_safe_rect.Width, Color.White);
      }

      public void LoadAudio () {
      }

      public void Enter () {
         Globals.StopAudio ();

         string fail_message = "";
         if (Globals.IsEnglish)
            fail_message = FAIL_MESSAGE;
         else if (Globals.IsJapanese)
            fail_message = JP_FAIL_MESSAGE;
         // Placed at the heading's bottom-left, so it needs the heading the constructor built.
         wt_fail_message = new WrappedText (Fonts.BriefingFont, new Vector2 (scene_failed.boundary.Left, scene_failed.boundary.Bottom), fail_message, Globals.title_safe_rect.Width, Color.White);
         
         string continue_message = ContinueMessage ();
         // Created at the origin and then moved below the fail message. It wraps to the full
         // viewport width rather than the title-safe width.
         press_enter = new GlowingText (Fonts.BriefingFont, Vector2.Zero, continue_message, Globals.viewport.Width);
         press_enter.SetPositions (new Vector2 (wt_fail_message.boundary.Left, wt_fail_message.boundary.Bottom));

         // Starting from false, the first failure plays "no", the second "low_scream", and so on
         // alternately.
         play_wawawa = !play_wawawa;
         AudioPlayed = false;
      }

      /// <summary>
      /// Checks the combined keyboard-and-touch flag before the single-input flags. With none of
      /// them set it falls back to the A-button text.
      /// </summary>
      static string ContinueMessage () {
         if (Globals.IsEnglish) {
            if (Globals.KEYBOARD_AND_TOUCH)
               return "Press Enter or Touch to restart the scene";
            else if (Globals.ONLY_KEYBOARD)
               return "Press Enter to restart the scene";
            else if (Globals.ONLY_TOUCH)
               return "Touch to restart the scene";
            else
               return "Press A to restart the scene";
         } else if (Globals.IsJapanese) {
            // Mirrors the English branch; its gamepad fallback is JP_XBOX.
            if (Globals.KEYBOARD_AND_TOUCH)
               return JP_TOUCH_AND_KEYBOARD;
            else if (Globals.ONLY_KEYBOARD)
               return JP_KEYBOARD;
            else if (Globals.ONLY_TOUCH)
               return JP_TOUCH;
            else
               return JP_XBOX;
         }
         // Reached when neither language flag is set.
         throw new Exception ("Couldn't figure out what message to write!");
      }

      void PlayAudio () {
         if (play_wawawa)
            Globals.PlayCue ("no");
         else
            Globals.PlayCue ("low_scream");
      }

      public void Exit () {
      }

      public void Update (GameTime gameTime) {
         press_enter.Update ();
         // Accepts all three inputs whatever the platform flags say, not only the input the prompt
         // names.
         if (Controls.pressed_once (Keys.Enter) || Controls.touched_once () || Controls.pressed_once (Buttons.A)) {
            Game1.current_state = Game1.gameplay_state;
         }

         // Checked after the restart inputs, so if both happen in one frame the pause state wins.
         if (Controls.PressedBack ()) {
            Game1.current_state = Game1.pause_state;
         }
      }

      public void Draw (GameTime gameTime) {
         scene_failed.Draw (spriteBatch, Color.White);
         wt_fail_message.Draw (spriteBatch, Color.White);

         press_enter.Draw (spriteBatch, Color.White);
         // Audio is started here rather than in Enter, on the first frame drawn after entering.
         if (!AudioPlayed) {
            PlayAudio ();
            AudioPlayed = true;
         }
      }
   }
}
