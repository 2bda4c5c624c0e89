// Stand-in for Mono.Android's Android.Content: only what the app calls.
using System;
using Android.OS;

namespace Android.Content
{
    public class Context
    {
        public const string SensorService = "sensor";

        public object GetSystemService(string name)
        {
            // Other service names give null, unlike Android.
            return name == SensorService ? Device.Sensors : null;
        }
    }

    public class Intent
    {
        internal readonly Type Component;

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Bundle Extras { get; private set; }

        public Intent PutExtras(Bundle extras)
        {
            Extras = extras;
            return this;
        }
    }
}
