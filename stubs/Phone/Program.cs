// The stand-in phone, not part of the app: it launches the app's MainLauncher activity and takes one
// action a line from standard input (type, tap, down, up, tilt, pause, resume), printing the title after each.
using System;
using System.Globalization;
using System.Linq;
using Android;
using Android.Views;
using Android.Widget;

namespace Phone
{
    static class Program
    {
        static void Main()
        {
            Device.Launch(typeof(TelmeZo.MainActivity).Assembly);
            ShowTitle();
            string line;
            while (Device.Top != null && (line = Console.ReadLine()) != null)
            {
                Act(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                ShowTitle();
            }
        }

        static void ShowTitle()
        {
            Console.WriteLine(Device.Top == null ? "The app has closed." : "Title: " + Device.Top.Title);
        }

        static void Act(string[] words)
        {
            string action = words.FirstOrDefault();
            View view = words.Length > 1 ? Device.Find(words[1]) : null;
            if (action == "tilt" && words.Length == 4)
            {
                Device.Tilt(Number(words[1]), Number(words[2]), Number(words[3]));
            }

            else if (action == "pause")
            {
                Device.Pause();
            }

            else if (action == "resume")
            {
                Device.Resume();
            }

            else if (action == "type" && view is EditText field)
            {
                field.Text = string.Join(" ", words.Skip(2));
            }

            else if (action == "tap" && view != null)
            {
                view.PerformClick();
            }

            else if ((action == "down" || action == "up") && view != null)
            {
                Device.Touch(view, action == "down" ? MotionEventActions.Down : MotionEventActions.Up);
            }

            else
            {
                Console.WriteLine("Not an action on this screen: " + string.Join(" ", words));
            }
        }

        static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
