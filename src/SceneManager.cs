/*
 * Static registry of the game's scenes, kept in a fixed 100-slot array filled in play order by
 * Initialise, with index marking the current scene. Navigation moves index within 0 to count-1.
 * GetNextScene and prev_scene read the neighbouring slots. Initialise must run before any
 * accessor, since scene_list is null until then, and building each Scene also writes its XML file.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto {
    public class SceneManager {
        /// <summary>
        /// Number of filled slots. Add stores at this position and then increments it.
        /// </summary>
        static int count = 0;
        static int index = 0;
        public static int frames_loaded = 0;

        static Scene[] scene_list;
        static int trial_max;

        public static void PointToFirst () {
            index = 0;
        }

        /// <summary>
        /// With the ten scenes LoadReal adds, this sets index to 9.
        /// </summary>
        public static void PointToLast () {
            index = count - 1;
        }

        public static Scene current_scene {
            get { return scene_list[index]; }
        }

        /// <summary>
        /// SaveGame reads this to record where to resume.
        /// </summary>
        public static Scene GetNextScene {
            get { return scene_list[index + 1]; }
        }
        
        static Scene prev_scene {
            get { return scene_list[index - 1]; }
        }

        /// <summary>
        /// Jumps to the first scene of the type. If none matches, index is left unchanged and no
        /// error is raised.
        /// </summary>
        public static void TrySetScene (Scene.Type type) {
            for (int i = 0; i < count; i++) {
                if (scene_list[i].type == type) {
                    index = i;
                    break;
                }
            }
        }

        public static bool IsLastScene {
            get { return index == count - 1; }
        }

        public SceneManager () {
        }

        public static void Initialise () {
            // A fixed capacity of 100 scenes, of which LoadReal fills ten.
            scene_list = new Scene[100];
            LoadReal ();
        }

        /// <summary>
        /// The order of these calls is the play order. EMOTION_TEST is not part of it.
        /// </summary>
        static void LoadReal () {
            Add (new Scene (Scene.Type.TOBY_INTERVIEW));
            Add (new Scene (Scene.Type.PROBATION_FIRST_BREAK));
            Add (new Scene (Scene.Type.CATCHING_DUTY));
            Add (new Scene (Scene.Type.GIRL_FROM_NANPA));
            Add (new Scene (Scene.Type.ONSEN));
            Add (new Scene (Scene.Type.HOSTING_A_GUY));
            Add (new Scene (Scene.Type.HOSTING_AV_GIRL));
            Add (new Scene (Scene.Type.POACHING));
            Add (new Scene (Scene.Type.HOSTO_A_HOSTO));
            Add (new Scene (Scene.Type.TRI_HOSTING));
            trial_max = 2;
        }

        public static void PreviousScene () {
            if (index > 0) {
                index--;
                // Unloads the scene just left through Scene.Unload. At index 0 nothing happens.
                scene_list[index + 1].Unload ();
            }
        }

        /// <summary>
        /// Stops at the last scene and, unlike PreviousScene, unloads nothing.
        /// </summary>
        public static void NextScene () {
            if (index < count - 1)
                index++;
        }

        /// <summary>
        /// Uses no scene from the list. It unloads global content and sound, then resets
        /// frames_loaded to 0.
        /// </summary>
        public static void UnloadPreviousScene () {
            Globals.UnloadContent ();
            SoundManager.Unload ();
            frames_loaded = 0;
        }

        static void Add (Scene s) {
            scene_list[count] = s;
            count++;
        }
    }
}
