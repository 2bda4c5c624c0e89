// Not part of Mono.Android: the stand-in phone's own side, which runs the activities as Android does
// and takes what a person does to them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Hardware;
using Android.Views;

namespace Android
{
    public static class Device
    {
        internal static readonly List<Activity> Screens = new List<Activity>();

        internal static readonly SensorManager Sensors = new SensorManager();

        /// <summary>
        /// The activity on screen, or null once the app has closed.
        /// </summary>
        public static Activity Top
        {
            get { return Screens.LastOrDefault(); }
        }

        /// <summary>
        /// Starts the app anew at its MainLauncher activity.
        /// </summary>
        public static void Launch(Assembly app)
        {
            Screens.Clear();
            Sensors.Listeners.Clear();
            Start(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true), null);
        }

        internal static void Start(Type type, Intent intent)
        {
            Activity activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.Title = type.GetCustomAttribute<ActivityAttribute>().Label;
            Screens.Add(activity);
            activity.OnCreate(null);
            if (Screens.Contains(activity))
            {
                Resume();
            }
        }

        public static void Pause()
        {
            if (Top != null && Top.Resumed)
            {
                Top.Resumed = false;
                Top.OnPause();
            }
        }

        public static void Resume()
        {
            if (Top != null && !Top.Resumed)
            {
                Top.Resumed = true;
                Top.OnResume();
            }
        }

        /// <summary>
        /// The view of the layout on screen whose android:id is this name, or null.
        /// </summary>
        public static View Find(string name)
        {
            return Top != null && Top.Views.TryGetValue(name, out View view) ? view : null;
        }

        public static void Touch(View view, MotionEventActions action)
        {
            view.OnTouch(action);
        }

        /// <summary>
        /// One accelerometer reading, to each listener registered for it.
        /// </summary>
        public static void Tilt(float x, float y, float z)
        {
            foreach (ISensorEventListener listener in Sensors.Listeners.ToArray())
            {
                listener.OnSensorChanged(new SensorEvent { Values = new[] { x, y, z } });
            }
        }
    }
}
