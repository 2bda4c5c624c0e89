using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Android;
using Android.Views;
using Android.Widget;
using Xunit;

namespace TelmeZo.Tests
{
    /// <summary>
    /// Each test starts the app at MainActivity as the stand-in phone does, with its own listeners
    /// in place of the PC program.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        /// <summary>
        /// Fixed ports the app is expected to dial; tests in this class run one at a time, so each
        /// binds them afresh.
        /// </summary>
        readonly TcpListener tiltPort = new TcpListener(IPAddress.Loopback, 8888), buttonPort = new TcpListener(IPAddress.Loopback, 9000);

        StreamReader tiltLines, buttonLines;

        void Choose(string mode)
        {
            Device.Launch(typeof(MainActivity).Assembly);
            Assert.Equal("GamePad for PC", Device.Top.Title);
            ((EditText)Device.Find("editText1")).Text = "127.0.0.1";
            Device.Find(mode).PerformClick();
        }

        void Connect(string mode)
        {
            // Listening starts before the mode is chosen, since Accept expects the app's
            // connection to be queued already.
            tiltPort.Start();
            buttonPort.Start();
            Choose(mode);
            Assert.Equal("Controller", Device.Top.Title);
            tiltLines = Accept(tiltPort);
            buttonLines = Accept(buttonPort);
        }

        static StreamReader Accept(TcpListener listener)
        {
            Assert.True(listener.Pending());
            TcpClient client = listener.AcceptTcpClient();
            // A line that never comes fails the read after five seconds instead of hanging.
            client.ReceiveTimeout = 5000;
            return new StreamReader(client.GetStream());
        }

        /// <summary>
        /// Holds each button in turn through a Move, and expects its flag alone at its place in the line.
        /// </summary>
        void PressEach(params string[] buttons)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                View button = Device.Find(buttons[i]);
                Device.Touch(button, MotionEventActions.Down);
                Device.Touch(button, MotionEventActions.Move);
                // Tilt y equals i, so each sent line shows which press it belongs to.
                Device.Tilt(0, i, 9);
                Assert.Equal(i.ToString(), tiltLines.ReadLine());
                Assert.Equal(i.ToString(), Device.Top.Title);
                // Seven flags even for the four-button wheel, its buttons taking the first four
                // places.
                Assert.Equal(string.Join(" ", Enumerable.Range(0, 7).Select(j => j == i ? 1 : 0)), buttonLines.ReadLine());
                Device.Touch(button, MotionEventActions.Up);
            }
            Device.Tilt(0, 0, 9);
            Assert.Equal("0", tiltLines.ReadLine());
            Assert.Equal("0 0 0 0 0 0 0", buttonLines.ReadLine());
        }

        [Fact]
        public void GamepadSendsTiltAndItsSevenButtons()
        {
            Connect("btnGamepad");
            PressEach("button1", "button2", "button3", "butt1", "butt2", "butt3", "butt4");
        }

        [Fact]
        public void SteeringWheelSendsTheTurningAxisAndItsFourButtons()
        {
            Connect("buttSteer");
            Device.Tilt(0.5f, -3.25f, 9.1f);
            Assert.Equal("-3.25", tiltLines.ReadLine());
            Assert.Equal("-3.25", Device.Top.Title);
            Assert.Equal("0 0 0 0 0 0 0", buttonLines.ReadLine());
            PressEach("btn1", "btn2", "btn3", "btn4");
        }

        [Fact]
        public void NoPcClosesTheApp()
        {
            // No listener is started, so the connection fails; the later tilt must not throw.
            Choose("btnGamepad");
            Assert.Null(Device.Top);
            Device.Tilt(0, 1, 9);
        }

        [Fact]
        public void NothingIsSentWhilePaused()
        {
            Connect("buttSteer");
            Device.Pause();
            // Sent while paused, this reading would come first; reading 2 shows it was dropped.
            Device.Tilt(0, 1, 9);
            Device.Resume();
            Device.Tilt(0, 2, 9);
            Assert.Equal("2", tiltLines.ReadLine());
            Assert.Equal("0 0 0 0 0 0 0", buttonLines.ReadLine());
        }

        public void Dispose()
        {
            tiltPort.Stop();
            buttonPort.Stop();
        }
    }
}
