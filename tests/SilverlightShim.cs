// Test-side shim: the Silverlight names that the model files use, so that they compile on .NET.
// A test raises the timer's Tick itself.
using System;

namespace System.Windows.Controls
{
}

namespace System.Windows.Media.Animation
{
}

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        public TimeSpan Interval { get; set; }
        public bool IsEnabled { get; private set; }
        public event EventHandler Tick;

        public void Start() { IsEnabled = true; }
        public void Stop() { IsEnabled = false; }
        public void RaiseTick() { Tick(this, EventArgs.Empty); }
    }
}
