// Stand-in for Mono.Android's Android.Views: only what the app calls.
using System;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down,
        Up,
        Move,
        Cancel
    }

    public class MotionEvent
    {
        public MotionEventActions Action { get; internal set; }
    }

    public class View
    {
        public event EventHandler Click;

        public event EventHandler<TouchEventArgs> Touch;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        internal void OnTouch(MotionEventActions action)
        {
            Touch?.Invoke(this, new TouchEventArgs { Event = new MotionEvent { Action = action } });
        }

        public class TouchEventArgs : EventArgs
        {
            public MotionEvent Event { get; internal set; }
        }
    }
}
