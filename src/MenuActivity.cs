/*
 * Controller screen: it shows one of two button layouts, opens two TCP connections to the address
 * passed in by the start screen, and streams accelerometer tilt and button states. Touch handlers
 * only switch string flags between "0" and "1" on press and release and send nothing themselves.
 * On each accelerometer event, under a static lock, the tilt value is written to the first
 * connection and then, through Btns, one line with all seven flags to the second. The listener is
 * registered in OnResume and removed in OnPause, so nothing is sent while the screen is paused.
 */
using System;
using System.Runtime;
using System.IO;
using System.Net.Sockets;
using Android;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Hardware;
using Android.OS;

namespace TelmeZo
{
    [Activity(Label = "Controller", Immersive = true)]
    public class MenuActivity : Activity, ISensorEventListener
    {

        /// <summary>
        /// Static, so every instance of this activity shares it; it keeps the two writes made for
        /// one sensor event together.
        /// </summary>
        static readonly object _syncLock = new object();

        SensorManager manager;

        /// <summary>
        /// Button flags sent as text by Btns, "1" while held and "0" otherwise. Both layouts write
        /// into these same fields, and the steering layout uses only btnAccel, btnRev, btnBtn1 and
        /// btnB1.
        /// </summary>
        string btnAccel = "0", btnRev = "0", btnBtn1 = "0", btnBtn2 = "0", btnB1 = "0", btnB2 = "0", btnB3 = "0", btnB4 = "0";

        StreamWriter writer, writer2;

        TcpClient client, client2;

        /// <summary>
        /// Set only after both sockets and both writers exist in Connect; OnSensorChanged uses it
        /// to choose its branch.
        /// </summary>
        bool connected;

        string ipAddr, type;

        /// <summary>
        /// Only Down and Up change the flag; any other action, such as Move, leaves it as it was.
        /// </summary>
        void Btnn7_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnB4 = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnB4 = "0";
            }
        }

        void Btnn6_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnB3 = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnB3 = "0";
            }
        }

        void Btnn5_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnB2 = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnB2 = "0";
            }
        }

        void Btnn4_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnB1 = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnB1 = "0";
            }
        }

        void Btnn1_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnAccel = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnAccel = "0";
            }
        }

        void Btnn2_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnRev = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnRev = "0";
            }
        }

        void Btnn3_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnBtn1 = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnBtn1 = "0";
            }
        }

        /// <summary>
        /// The steering layout's fourth button shares btnB1 with the gamepad's butt1 handler, so
        /// both report in the same column of the button line.
        /// </summary>
        void Btn4_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnB1 = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnB1 = "0";
            }
        }

        void Btn3_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnBtn1 = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnBtn1 = "0";
            }
        }

        void Btn2_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnRev = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnRev = "0";
            }
        }

        void Btn1_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                btnAccel = "1";
            }

            else if (e.Event.Action == MotionEventActions.Up)
            {
                btnAccel = "0";
            }
        }

        /// <summary>
        /// Connects to port 8888 first for tilt, then to port 9000 for buttons, both on the same
        /// host. On any exception the activity finishes and connected stays false.
        /// </summary>
        void Connect()
        {
            try
            {
                client = new TcpClient();
                client.Connect(ipAddr, 8888);
                client2 = new TcpClient();
                client2.Connect(ipAddr, 9000);
                writer = new StreamWriter(client.GetStream());
                writer2 = new StreamWriter(client2.GetStream());
                connected = true;
                Toast.MakeText(this, "Connection established", ToastLength.Short).Show();
            }

            catch (Exception)
            {
                client?.Close();
                Finish();
            }
        }

        void Btns()
        {
            // The column order is btnAccel, btnRev, btnBtn1, btnB1, btnB2, btnB3, btnB4; with only
            // btnRev held the line is "0 1 0 0 0 0 0".
            string btns = string.Format("{0} {1} {2} {3} {4} {5} {6}", btnAccel, btnRev, btnBtn1, btnB1, btnB2, btnB3, btnB4);
            writer2?.WriteLine(btns);
            // Flushing after each line sends it at once instead of leaving it in the writer's
            // buffer.
            writer2?.Flush();
        }

        public void OnAccuracyChanged(Sensor sensor, [GeneratedEnum] SensorStatus accuracy)
        {

        }

        /// <summary>
        /// Runs for every accelerometer reading. The disconnected branch uses null-conditional
        /// writes, which do nothing while the writers are null; the connected branch calls the
        /// writer directly and relies on Connect having set it.
        /// </summary>
        public void OnSensorChanged(SensorEvent e)
        {
            lock (MenuActivity._syncLock)
            {
                if (!connected)
                {

                    // Float ToString follows the current culture, so on some devices the decimal
                    // separator is a comma; the same holds for string.Format below.
                    string tilt = e.Values[1].ToString();

                    writer?.WriteLine(tilt);
                    writer?.Flush();
                    Btns();
                }

                else
                {
                    // Once connected, only axis index 1 is sent, and it is also shown in the title
                    // as live feedback.
                    string tilt = string.Format("{0}", e.Values[1]);
                    Title = tilt;
                    writer.WriteLine(tilt);
                    writer.Flush();
                    Btns();
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Intent.Extras must carry both keys that MainActivity sets.
            type = Intent.Extras.GetString("pad");
            ipAddr = Intent.Extras.GetString("ip");
            manager = (SensorManager)GetSystemService(Context.SensorService);

            if (type == "gamepad")
            {
                SetContentView(Resource.Layout.Main2);
                FindViewById<Button>(Resource.Id.button1).Touch += Btnn1_Touch;
                FindViewById<Button>(Resource.Id.button2).Touch += Btnn2_Touch;
                FindViewById<Button>(Resource.Id.button3).Touch += Btnn3_Touch;
                FindViewById<Button>(Resource.Id.butt1).Touch += Btnn4_Touch;
                FindViewById<Button>(Resource.Id.butt2).Touch += Btnn5_Touch;
                FindViewById<Button>(Resource.Id.butt3).Touch += Btnn6_Touch;
                FindViewById<Button>(Resource.Id.butt4).Touch += Btnn7_Touch;
            }

            else
            {
                SetContentView(Resource.Layout.menu);
                FindViewById<Button>(Resource.Id.btn1).Touch += Btn1_Touch;
                FindViewById<Button>(Resource.Id.btn2).Touch += Btn2_Touch;
                FindViewById<Button>(Resource.Id.btn3).Touch += Btn3_Touch;
                FindViewById<Button>(Resource.Id.btn4).Touch += Btn4_Touch;
            }

            // Connect runs here, before OnResume registers the sensor listener, so after a
            // successful connect the first events already see connected set.
            Connect();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // SensorDelay.Game asks for a fast rate, and each event sends two network lines.
            manager.RegisterListener(this, manager.GetDefaultSensor(SensorType.Accelerometer), SensorDelay.Game);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Unregistering stops all sending while the screen is paused.
            manager.UnregisterListener(this);
        }
    }
}
