/*
 * The game thread's synchronization context. Under XNA on Windows the window's context ran a
 * BackgroundWorker's completion handler on the game's thread between frames; MonoGame DesktopGL
 * installs none, so Game1 installs this one and runs what was posted to it at the start of each
 * Update.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace TokyoHosto
{
    public class FrameSynchronizationContext : SynchronizationContext
    {
        private readonly ConcurrentQueue<(SendOrPostCallback callback, object state)> posted =
            new ConcurrentQueue<(SendOrPostCallback callback, object state)>();

        public override void Post(SendOrPostCallback callback, object state)
        {
            posted.Enqueue((callback, state));
        }

        public void RunPosted()
        {
            (SendOrPostCallback callback, object state) item;
            while (posted.TryDequeue(out item))
            {
                item.callback(item.state);
            }
        }
    }
}
