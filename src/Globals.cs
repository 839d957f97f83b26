/*
 * Holds shared static state and helpers: two ContentManagers rooted at "Content", the sound bank
 * and audio engine, the language setting, platform capability flags, and debug drawing.
 * InitialiseContent must run before any loading, because both managers are created there. Texture
 * names with a scene-content prefix go to the dynamic manager, which UnloadContent empties, and
 * everything else stays in the static one. A registry of fonts also collects the characters each
 * font is asked to draw, so they can be written out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TokyoHosto
{
    public class Globals
    {
        #region METHODS TO LOOK AT UNIQUE CHARACTERS IN SPRITE FONTS ARE RIGHTEOUS!!!
        /// <summary>
        /// The capacity is only a starting size; the list grows as fonts are added.
        /// </summary>
        private static List<FontAndUniqueCharacters> font_characters = new List<FontAndUniqueCharacters>(10);

        /// <summary>
        /// A font that was never registered with AddFont, such as Moire18Japanese, is passed over.
        /// </summary>
        public static void UniqueCharactersPerSpriteFont(SpriteFont font, string text)
        {
            foreach (FontAndUniqueCharacters entry in font_characters)
            {
                // Fonts are matched by object reference, so only the first registered entry for a
                // font receives the text.
                if (entry.font == font)
                {
                    entry.AddUniqueCharacters(text);
                    return;
                }
            }
        }

        public static void WriteOutUniqueCharacters()
        {
            foreach (FontAndUniqueCharacters entry in font_characters)
            {
                entry.OutputToTXT();
            }
        }

        public static void AddFont(SpriteFont font, string desc)
        {
            // Registering the same font twice adds a second entry that
            // UniqueCharactersPerSpriteFont never reaches.
            font_characters.Add(new FontAndUniqueCharacters(font, desc));
        }
        #endregion

        public static Rectangle viewport;
        public static Rectangle title_safe_rect;

        public static Animation error_animation;

        public static bool AT_COCOON = false;
        public static Random random;

        public static SaveGame save_game;
        public static bool IsHighResolution;

        public static Event.Language language;

        private static Texture2D white_dot;
        private static ContentManager StaticContent;
        private static ContentManager DynamicContent;
        private static IAsyncResult result;
        private static string[] msgbox_options;

        /// <summary>
        /// Convenience property to look up if using current language
        /// </summary>
        public static bool IsJapanese
        {
            get
            {
                // A language value other than Japanese or English makes both this property and
                // IsEnglish false.
                return language == Event.Language.Japanese;
            }
        }

        public static bool IsEnglish
        {
            get
            {
                return language == Event.Language.English;
            }
        }

        public static void InitialiseContent(ContentManager Content)
        {
            SoundManager.Initialise();

            string root = "Content";

            // Both managers share the game's service provider and root but track their assets
            // separately, so unloading one leaves the other's assets loaded.
            StaticContent = new ContentManager(Content.ServiceProvider);
            StaticContent.RootDirectory = root;

            DynamicContent = new ContentManager(Content.ServiceProvider);
            DynamicContent.RootDirectory = root;

            random = new Random();

            msgbox_options = new string[] { "Okay" };

            save_game = new SaveGame();

            // soundBank must already be assigned when this runs; nothing in this method sets it.
            menu_music = soundBank.GetCue("menu_music");
        }

        public static Microsoft.Xna.Framework.Audio.Cue menu_music;

        public static AudioEngine audioEngine;
        public static SoundBank soundBank;

        static List<string> texture_list = new List<string>(400);

        public static bool IsRetinaIPAD
        {
            get
            {
                return false;
            }
        }

        public static bool IsOriginalIPhone
        {
            get
            {
                return false;
            }
        }

        public static bool AssetExists(string assetName)
        {
            string dir = DynamicContent.RootDirectory;
            // The path is relative to the working directory; for example, "Backgrounds/bar" checks
            // "Content/Backgrounds/bar.xnb". File.Exists returns false rather than throwing on a
            // bad path.
            string path = dir + "/" + assetName + ".xnb";
            
            return File.Exists(path);
        }

        #region TEXTURE LOADING

        public static void AddProblematicText(string text)
        {
        }

        public static void PlayCue(string cue_name)
        {
            soundBank.PlayCue(cue_name);
        }

        public static Texture2D Load(string texture_name)
        {
            // The prefix test is case-sensitive. "Graphics/apple" goes to DynamicContent, while
            // "logo" or "white_dot" go to StaticContent and survive UnloadContent.
            if (texture_name.StartsWith("Backgrounds") ||
                texture_name.StartsWith("Characters") ||
                texture_name.StartsWith("Graphics") ||
                texture_name.StartsWith("Comics"))
            {
                return DynamicContent.Load<Texture2D>(texture_name);
            }
            else
            {
                return StaticContent.Load<Texture2D>(texture_name);
            }
        }

        public static SoundEffect LoadSE(string audio_name)
        {
            // Sound effects and songs always load into DynamicContent, so UnloadContent releases
            // them too.
            return DynamicContent.Load<SoundEffect>(audio_name);
        }

        public static Song LoadSong(string song_name)
        {
            return DynamicContent.Load<Song>(song_name);
        }

        /// <summary>
        /// Exclusively used for creating animation objects
        /// </summary>
        public static Rectangle ResizeRect(Rectangle rect)
        {
            // X and width scale by 5/6, and Y and height by 3/4, each truncated toward zero; for
            // example, (120, 80, 600, 400) becomes (100, 60, 500, 300).
            float short_fix_width = 5.0f / 6.0f;
            float short_fix_height = 3.0f / 4.0f;

            Rectangle resized;
            resized.X = (int)(rect.X * short_fix_width);
            resized.Y = (int)(rect.Y * short_fix_height);
            resized.Width = (int)(rect.Width * short_fix_width);
            resized.Height = (int)(rect.Height * short_fix_height);

            return resized;
        }

        public static void UnloadContent()
        {
            DynamicContent.Unload();
        }       

        public static SpriteFont LoadFont(string font_name)
        {
            return StaticContent.Load<SpriteFont>(font_name);
        }

        public static void LoadWhiteDot()
        {
            // This goes through DynamicContent, unlike Load("white_dot"), so after UnloadContent
            // this must be called again before DrawRect or DrawTitleSafe.
            white_dot = DynamicContent.Load<Texture2D>("white_dot");
        }

        /// <summary>
        /// Debugging tool to draw on the canvas
        /// the title title safe screen
        /// </summary>
        /// <param name="spriteBatch">The main SpriteBatch</param>
        public static void DrawTitleSafe(SpriteBatch spriteBatch)
        {
            DrawRect(spriteBatch, title_safe_rect, Color.Red);
        }

        /// <summary>
        /// Debugging tool to draw a line (well, it's really
        /// a rectangle drawn with thin dimensions)
        /// </summary>
        public static void DrawRect(SpriteBatch spriteBatch,
                                    Rectangle rectangle,
                                    Color color)
        {
            Texture2D tex = Globals.white_dot;

            // Each edge is a strip one pixel thick. The bottom and right strips start at
            // top+height and left+width, just past the rectangle's last row and column.
            int left   = rectangle.X;
            int top    = rectangle.Y;
            int width  = rectangle.Width;
            int height = rectangle.Height;

            spriteBatch.Draw(tex, new Rectangle(left, top, width, 1), color);           // Top
            spriteBatch.Draw(tex, new Rectangle(left, top, 1, height), color);          // Left
            spriteBatch.Draw(tex, new Rectangle(left, top+height, width, 1), color);    // Bottom
            spriteBatch.Draw(tex, new Rectangle(left+width, top, 1, height), color);    // Right
        }

        #endregion

        #region SOUND METHODS

        public static void PauseAudio()
        {
            // Only cues in the "Default" category are affected, and audioEngine must already be
            // assigned.
            audioEngine.GetCategory("Default").Pause();
        }

        public static void ResumeAudio()
        {
            audioEngine.GetCategory("Default").Resume();
        }

        public static void StopAudio()
        {
            // AsAuthored lets cues play out any release set up in the sound project instead of
            // cutting off at once.
            audioEngine.GetCategory("Default").Stop(AudioStopOptions.AsAuthored);
        }
        #endregion

        #region BUY TOKYO HOSTO
        public static void BuyGame()
        {
        }

        private static void complete_no_purchase(IAsyncResult result)
        {
            int? choice = Guide.EndShowMessageBox(result);
        }
        #endregion

        #region PLATFORM CAPABILITIES
        // The defaults settings below are simply the most common
        // denominator of most cellphones

        // Can the player interact with the world via a cursor
        public static bool HAS_MOUSE
            = true;
        // Can the player interact with the world via the keyboard
        public static bool HAS_KEYBOARD
            = true;
        // Can the player interact with the world via touch screen
        public static bool HAS_TOUCH
            = false;

        /// <summary>
        /// Sets the same values as the field defaults, so calling it resets any change made to the
        /// flags since start-up.
        /// </summary>
        public static void GetCapabilities()
        {
            // PC
            HAS_MOUSE = true;
            HAS_KEYBOARD = true;
            HAS_TOUCH = false;
        }
        #endregion

        #region CAPABILITY CONVENIENCES
        public static bool ONLY_KEYBOARD
        {
            get
            {
                // With the values from GetCapabilities, this is true while ONLY_TOUCH and
                // KEYBOARD_AND_TOUCH are false; HAS_MOUSE plays no part in any of the three.
                return HAS_KEYBOARD && !HAS_TOUCH;
            }
        }

        public static bool ONLY_TOUCH
        {
            get
            {
                return !HAS_KEYBOARD && HAS_TOUCH;
            }
        }

        public static bool KEYBOARD_AND_TOUCH
        {
            get
            {
                return HAS_KEYBOARD && HAS_TOUCH;
            }
        }
        #endregion

        public static Rectangle HalfRect(Rectangle rect)
        {
            // Rectangle is a struct, so this halves a copy. Integer division rounds down for
            // non-negative values; for example, (5, 7, 11, 3) becomes (2, 3, 5, 1).
            rect.X /= 2;
            rect.Y /= 2;
            rect.Width /= 2;
            rect.Height /= 2;

            return rect;
        }

        public static bool IsTrial()
        {
            return false;
        }
    }
}
