// Stand-in for Mono.Android's Android.OS: only what the app calls.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public void PutString(string key, string value)
        {
            // A null key throws in this stub, as a Dictionary key must not be null, while
            // Android's Bundle accepts a null key.
            strings[key] = value;
        }

        public string GetString(string key)
        {
            return strings.TryGetValue(key, out string value) ? value : null;
        }
    }
}
