// Stand-in for the Plugin.SimpleAudioPlayer package (not served here): no sound is made; it keeps
// what was played.
using System.Collections.Generic;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        bool Load(string fileName);
        void Play();
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new SimpleAudioPlayer();
    }

    public class SimpleAudioPlayer : ISimpleAudioPlayer
    {
        private string _loaded;

        public List<string> Played { get; } = new List<string>();

        public bool Load(string fileName)
        {
            _loaded = string.IsNullOrEmpty(fileName) ? null : fileName;
            return _loaded != null;
        }

        public void Play()
        {
            if (_loaded != null) Played.Add(_loaded);
        }
    }
}
