/*
 * Start screen: it reads a host address from the text field and offers two buttons, each of which
 * opens the controller activity with that address and a layout choice, then closes this screen.
 */
using System;
using System.Runtime;
using System.Net.Sockets;
using Android;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Hardware;

namespace TelmeZo
{
    [Activity(Label = "GamePad for PC", MainLauncher = true, Icon = "@drawable/icon")]
    public class MainActivity : Activity
    {
        EditText text;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);
            text = FindViewById<EditText>(Resource.Id.editText1);
            FindViewById<Button>(Resource.Id.btnGamepad).Click += Butt_Click;
            FindViewById<Button>(Resource.Id.buttSteer).Click += Button2_Click;
        }

        private void Butt_Click(object sender, EventArgs e)
        {
            LoadController("gamepad");
        }

        void Button2_Click(object sender, EventArgs e)
        {
            LoadController("steer");
        }

        /// <summary>
        /// Packs the two extras that MenuActivity reads in its OnCreate. "pad" picks the layout,
        /// and any value other than "gamepad" gives the steering layout. "ip" is the field text
        /// exactly as typed, used as the host for both connections.
        /// </summary>
        void LoadController(string type)
        {
            Android.OS.Bundle b = new Android.OS.Bundle();
            b.PutString("pad", type);
            b.PutString("ip", text.Text);

            Intent i = new Intent(this, typeof(MenuActivity));
            i.PutExtras(b);
            StartActivity(i);
            // Finish ends this activity, so backing out of the controller does not return to the
            // address screen.
            Finish();
        }
    }
}
