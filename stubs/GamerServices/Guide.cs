/*
 * Stand-in for XNA's GamerServices Guide, which MonoGame lacks and no package serves. It holds only
 * what the game calls. There is no Guide UI on this platform, so a message box is answered at once
 * as cancelled: the callback runs and EndShowMessageBox returns null. It grants nothing; the trial
 * check in Globals.IsTrial stays as written.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        None,
        Error,
        Warning,
        Alert
    }

    public static class Guide
    {
        public static bool SimulateTrialMode { get; set; }

        public static bool IsVisible
        {
            get { return false; }
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
                                                       int focusButton, MessageBoxIcon icon,
                                                       AsyncCallback callback, object state)
        {
            IAsyncResult result = new CancelledMessageBox(state);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return null;
        }

        private class CancelledMessageBox : IAsyncResult
        {
            private readonly object state;
            private readonly ManualResetEvent handle = new ManualResetEvent(true);

            public CancelledMessageBox(object state)
            {
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return handle; } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }
}
