/*
 * Keeps static lists of playing sounds. Both play methods create a SoundEffectInstance, start it
 * and record it, so pause, resume and stop can act on every instance. Initialise must run before
 * any other call, because the lists are null until then.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace TokyoHosto {
    public class SoundManager {
        private static List<SoundEffectInstance> sounds;
        private static List<SoundEffect> SEs;

        public static void Initialise() {
            sounds = new List<SoundEffectInstance>( 20 );
            SEs = new List<SoundEffect>( 20 );
        }

        /// <summary>
        /// Also keeps the SoundEffect so that Unload disposes it; play_sound_now does not, so its
        /// effect stays out of Unload.
        /// </summary>
        public static void play_sound( SoundEffect se ) {
            SoundEffectInstance sef = se.CreateInstance();
            sef.Play();
            sounds.Add( sef );
            SEs.Add( se );
        }

        public static void play_sound_now( string filename ) {
            filename = "Audio/" + filename;
            SoundEffect se = Globals.LoadSE( filename );
            SoundEffectInstance sef = se.CreateInstance();
            sef.Play();
            sounds.Add( sef );
        }

        public static void stop_sounds() {
            // The IsDisposed check skips instances that were already disposed somewhere else.
            foreach( SoundEffectInstance sef in sounds )
                if( !sef.IsDisposed ) {
                    sef.Stop( true );
                    sef.Dispose();
                }
            // The list is cleared after stopping and disposing, so resume_sounds has nothing left
            // to restart.
            sounds.Clear();
        }

        public static void resume_sounds() {
            // Only paused instances are resumed, so sounds that have finished or were never paused
            // are left alone.
            foreach( SoundEffectInstance sef in sounds )
                if( sef.State == SoundState.Paused )
                    sef.Resume();
        }

        public static void pause_sounds() {
            foreach( SoundEffectInstance sef in sounds )
                if( sef.State == SoundState.Playing )
                    sef.Pause();
        }

        public static void Unload() {
            foreach( SoundEffect sef in SEs ) sef.Dispose();
        }
    }
}
