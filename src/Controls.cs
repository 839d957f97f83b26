/*
 * Keeps static snapshots of keyboard, mouse and gamepad state for polling. Each set_ method copies
 * the current snapshot into prev_ and reads a new one, and the once queries compare the two to
 * find the frame a key went down. Update refreshes only keyboard and mouse, so gamepad queries see
 * new input only after set_xbox or set_psm runs. The touch queries and pressed(Buttons) always
 * return fixed values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    //For easy polling
    public class Controls
    {
        static GamePadState gpstate, prev_gpstate;
        static KeyboardState kbstate, prev_kbstate;
        static MouseState mousestate, prev_mousestate;
        public static PlayerIndex controlling_player;
        public Controls()
        {
        }

        //Setting/polling controls
        public static void psm_setprev()
        {
        }
        public static void set_psm()
        {
            set_windowsphone();
            // Unlike set_xbox, this leaves prev_gpstate unchanged.
            gpstate = GamePad.GetState(Controls.controlling_player);
        }
        public static void set_pc()
        {
            // Each snapshot is saved before being overwritten, so this must run once per frame; a
            // second call in the same frame makes prev equal current and loses key-down edges.
            prev_mousestate = mousestate;
            mousestate = Mouse.GetState();
            prev_kbstate = kbstate;
            kbstate = Keyboard.GetState();
        }
        public static void set_xbox()
        {
            prev_gpstate = gpstate;
            gpstate = GamePad.GetState(Controls.controlling_player);
        }
        public static void set_windowsphone()
        {
        }
        //no windows phone, but we will keep track of windows8 devices
        static double time = 5;
        /// <summary>
        /// Refreshes input every frame and counts time down from 5 seconds to rerun
        /// Globals.GetCapabilities. Adding 5 keeps the overshoot: at 0.01 left and a 0.016 s frame,
        /// time goes to -0.006 and then to 4.994.
        /// </summary>
        public static void set_win8(GameTime gameTime)
        {
            set_pc();
            set_windowsphone(); //so windows 8 devices use this method
            time -= gameTime.ElapsedGameTime.TotalSeconds;
            if(time <= 0)
            {
                time += 5;
                Globals.GetCapabilities(); //check for touchpanel
            }
        }
        //updates the controls
        public static void Update(GameTime gameTime)
        {
            set_pc();
        }
        public static bool touched_once()
        {
            return false;
        }
        public static bool released()
        {
            return false;
        }
        public static bool released_once(Rectangle rectangle)
        {
            return false;
        }
        public static bool touched_once(Rectangle rectangle)
        {
            return false;
        }
        public static bool touched()
        {
            return false;
        }
        public static bool touched(Rectangle rectangle)
        {
            return false;
        }
        public static Vector2 last_touch()
        {
            return Vector2.Zero;
        }
        public static bool pressed_once(Keys key)
        {
            // True only on the frame the key changes from up to down; holding it gives false on
            // later frames.
            return kbstate.IsKeyDown(key) && prev_kbstate.IsKeyUp(key);
        }
        public static bool pressed_once(Buttons button)
        {
            return gpstate.IsButtonDown(button) && prev_gpstate.IsButtonUp(button);
        }
        public static bool PressedBack()
        {
            return pressed_once(Buttons.Back);
        }
        public static bool pressed(Keys key)
        {
            return kbstate.IsKeyDown(key);
        }
        public static bool pressed(Buttons button)
        {
            // Always false, whatever the gamepad state.
            return false;
        }

        //Different buttons
        public static bool down_once()
        {
            return pressed_once(Keys.Down);
        }
        public static bool up_once()
        {
            return pressed_once(Keys.Up);
        }
        public static bool left_once()
        {
            return pressed_once(Keys.Left);
        }
        public static bool right_once()
        {
            return pressed_once(Keys.Right);
        }

        public static bool up()
        {
            return pressed(Keys.Up);
        }
        public static bool down()
        {
            return pressed(Keys.Down);
        }
        public static bool left()
        {
            return pressed(Keys.Left);
        }
        public static bool right()
        {
            return pressed(Keys.Right);
        }
    }
}
