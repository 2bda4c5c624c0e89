// Stand-in for Mono.Android's Android.Hardware: only what the app calls; Device.Tilt feeds the readings.
using System.Collections.Generic;

namespace Android.Hardware
{
    public enum SensorType
    {
        Accelerometer
    }

    public enum SensorDelay
    {
        Game
    }

    public enum SensorStatus
    {
    }

    public class Sensor
    {
    }

    public class SensorEvent
    {
        public IList<float> Values { get; internal set; }
    }

    public interface ISensorEventListener
    {
        void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);

        void OnSensorChanged(SensorEvent e);
    }

    public class SensorManager
    {
        internal readonly List<ISensorEventListener> Listeners = new List<ISensorEventListener>();

        public Sensor GetDefaultSensor(SensorType type)
        {
            // Never null here; Android gives null without that sensor.
            return new Sensor();
        }

        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay rateUs)
        {
            Listeners.Add(listener);
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            Listeners.Remove(listener);
        }
    }
}
