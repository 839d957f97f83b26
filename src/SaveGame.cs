/*
 * Saves and loads which scene the player resumes at, as an XML-serialized SaveGame in a fixed file
 * under the process's current directory. save_game stamps Globals.save_game with the scene after
 * the current one before writing it. load_game replaces Globals.save_game with the deserialized
 * copy and returns its scene. The directory lives in a static field that every constructor call
 * resets.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace TokyoHosto {
   public class SaveGame {
      public static readonly string Name = "savegame.sav";
      private static string saveDirectory;

      public Scene.Type scene = Scene.Type.NONE;

      public SaveGame () {
         saveDirectory = Environment.CurrentDirectory;
      }

      public bool Exists {
         get {
            string path = Path.Combine (saveDirectory, Name);
            return File.Exists (path);
         }
      }

      public void delete_save () {
         string path = Path.Combine (saveDirectory, Name);
         if (File.Exists (path))
            File.Delete (path);
      }

      public Scene.Type load_game () {
         string filePath = Path.Combine (saveDirectory, Name);
         using (Stream stream = File.Open (filePath, FileMode.Open)) {
            XmlSerializer serializer = new XmlSerializer (typeof(SaveGame));
            // The result replaces the global instance instead of filling this object, so the
            // returned scene comes from the new copy.
            Globals.save_game = (SaveGame)serializer.Deserialize (stream);
         }
         return Globals.save_game.scene;
      }
      
      public void save_game () {
         // Stores the following scene, so loading resumes after the scene just finished.
         Globals.save_game.scene = SceneManager.GetNextScene.type;
         
         string filePath = Path.Combine (saveDirectory, Name);
         using (Stream stream = File.Open (filePath, FileMode.Create)) {
            XmlSerializer serializer = new XmlSerializer (typeof(SaveGame));
            serializer.Serialize (stream, Globals.save_game);
         }
         System.Diagnostics.Debug.Assert (Exists);
      }
   }
}
