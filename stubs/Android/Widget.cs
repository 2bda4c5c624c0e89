// Stand-in for Mono.Android's Android.Widget: only what the app calls; a toast prints its text.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class Button : View
    {
    }

    public class EditText : View
    {
        public string Text { get; set; } = "";
    }

    public enum ToastLength
    {
        Short
    }

    public class Toast
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { text = text };
        }

        public void Show()
        {
            Console.WriteLine("Toast: " + text);
        }
    }
}
