using System;

namespace TokyoHosto
{
#if WINDOWS || XBOX
    public static class Program
    {
        static void Main()
        {
            using (Game1 game = new Game1())
            {
                try
                {
                    game.Run();
                }
                catch (Exception exception)
                {
                    // The crash screen runs before Game1 is disposed: MonoGame frees a disposed
                    // game's GL context during the next game's frames, after SDL has closed its
                    // display.
                    using (CrashDebugGame crash_game = new CrashDebugGame(exception))
                    {
                        crash_game.Run();
                    }
                }
            }
        }
    }
#endif
}
