// Stand-in for Mono.Android's Android.App: only what the app calls; layouts are read from Resources/layout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }

        public bool Immersive { get; set; }
    }

    public class Activity : Context
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        internal readonly Dictionary<string, View> Views = new Dictionary<string, View>();

        internal bool Resumed;

        public string Title { get; set; }

        public Intent Intent { get; internal set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnPause()
        {
        }

        /// <summary>
        /// Makes a view of each element with an android:id, a Button or EditText where the element is one.
        /// </summary>
        public void SetContentView(int layoutResID)
        {
            Views.Clear();
            string path = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", ResourceName("Layout", layoutResID) + ".axml");
            foreach (XElement element in XDocument.Load(path).Descendants())
            {
                string id = (string)element.Attribute(android + "id");
                if (id != null)
                {
                    string kind = element.Name.LocalName;
                    Views[id.Substring(id.IndexOf('/') + 1)] = kind == "Button" ? new Button() : kind == "EditText" ? new EditText() : new View();
                }
            }
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Views.TryGetValue(ResourceName("Id", id), out View view) ? (T)view : null;
        }

        public void StartActivity(Intent intent)
        {
            Device.Pause();
            Device.Start(intent.Component, intent);
        }

        public void Finish()
        {
            Device.Screens.Remove(this);
        }

        /// <summary>
        /// The name of the field with this id in the app's Resource class, in its nested class kind.
        /// </summary>
        string ResourceName(string kind, int id)
        {
            Type resources = GetType().Assembly.GetTypes().First(t => t.Name == kind && t.DeclaringType?.Name == "Resource");
            return resources.GetFields().First(f => (int)f.GetValue(null) == id).Name;
        }
    }
}
