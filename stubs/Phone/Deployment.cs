// Stand-in for the Silverlight application's deployment and its UI-thread dispatcher (System.Windows.Deployment), which
// 002's XboxLiveWrapper.User (the 007 copy's body) uses to load an achievement's picture. There is no UI thread here:
// BeginInvoke runs the work at once.
using System;

namespace System.Windows
{
    public sealed class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public sealed class Dispatcher
    {
        public void BeginInvoke(Action a) { a(); }
    }
}
