/*
 * Game state that shows the current scene's briefing in the active language as text that draws in
 * gradually, followed by a glowing prompt to continue. Enter builds both texts from
 * SceneManager.current_scene. Update moves to the pause state on back, and on Enter, touch or the
 * A button either finishes the text at once or moves to the loading state. Draw shows the prompt
 * only after the briefing has finished drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    public class BriefingState : IState
    {
        private const string JP_FAIL_MESSAGE = "あなたは失格だ";
        private const string JP_XBOX = "Aボタンで再スタート";
        private const string JP_OUYA = "Oボタンで再スタート";
        private const string JP_PSM = "Xボタンで再スタート";
        private const string JP_KEYBOARD = "Enterボタンで再スタート";
        private const string JP_TOUCH = "タッチで再スタート";
        private const string JP_TOUCH_AND_KEYBOARD = "Enterボタン/タッチで再スタート";

        private SpriteBatch spriteBatch;
        private DrawingInText briefing_text;
        private GlowingText press_a;
        private int holds = 0;

        public BriefingState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }

        #region IState Members

        public void Enter()
        {
            // Stays empty if neither language flag is set, but ContinueMessage then throws, so
            // Enter fails in that case.
            string text = "";

            if (Globals.IsEnglish)
            {
                text = SceneManager.current_scene.briefing_text;
            }
            else if (Globals.IsJapanese)
            {
                text = SceneManager.current_scene.jp_briefing_text;
            }

            briefing_text = new DrawingInText(Fonts.BriefingFont, new Vector2(Globals.title_safe_rect.X, Globals.title_safe_rect.Y), text, Globals.title_safe_rect.Width);
            string continue_message = ContinueMessage();
            // The prompt starts at the bottom-left corner of the briefing's boundary, directly
            // under its last line.
            press_a = new GlowingText(Fonts.BriefingFont, new Vector2(this.briefing_text.boundary.Left, this.briefing_text.boundary.Bottom), continue_message, Globals.title_safe_rect.Width);
        }

        /// <summary>
        /// Throws if neither language is set. Without a keyboard or touch, the prompt names the
        /// pad's A button.
        /// </summary>
        private static string ContinueMessage()
        {
            if (Globals.IsEnglish)
            {
                // Combined keyboard-and-touch is checked before the single-input flags, so it wins
                // if several are set.
                if (Globals.KEYBOARD_AND_TOUCH)
                {
                    return "Press Enter or Touch to continue";
                }
                else if (Globals.ONLY_KEYBOARD)
                {
                    return "Press Enter to continue";
                }
                else if (Globals.ONLY_TOUCH)
                {
                    return "Touch to continue";
                }
                else
                {
                    return "Press A to continue";
                }
            }
            else if (Globals.IsJapanese)
            {
                if (Globals.KEYBOARD_AND_TOUCH)
                {
                    return JP_TOUCH_AND_KEYBOARD;
                }
                else if (Globals.ONLY_KEYBOARD)
                {
                    return JP_KEYBOARD;
                }
                else if (Globals.ONLY_TOUCH)
                {
                    return JP_TOUCH;
                }
                else
                {
                    return JP_XBOX;
                }
            }
            throw new Exception("Couldn't figure out what message to write!");
        }

        public void Exit()
        {

        }

        public void Update(GameTime gameTime)
        {
            briefing_text.Update();
            press_a.Update();
            if (Controls.PressedBack())
            {
                Game1.current_state = Game1.pause_state;
            }
            // Checked after the back test, so when back and confirm arrive in the same update this
            // later assignment decides the new state.
            if (Controls.pressed_once(Keys.Enter) || Controls.touched_once() || Controls.pressed_once(Buttons.A))
            {
                // The first confirm only completes the drawing-in effect; leaving takes another
                // press once the text is complete.
                if (this.briefing_text.CompletedDrawing)
                {
                    Game1.current_state = Game1.loading_state;
                }
                else
                {
                    this.briefing_text.SkipDrawing();
                }
            }

        }

        public void Draw(GameTime gameTime)
        {
            briefing_text.Draw(this.spriteBatch, Color.White);
            // The prompt stays hidden while the text is still drawing in, matching the two-stage
            // confirm in Update.
            if (briefing_text.CompletedDrawing)
            {

                press_a.Draw(spriteBatch, Color.White);
            }
        }




        #endregion


    }
}
