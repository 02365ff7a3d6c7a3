// WavFilePlayer: plays a .wav file in the background; playback errors are ignored.
using System.Media;

namespace TALVITOR.Utility
{
    public class WavFilePlayer
    {
        // The last player is kept referenced so a sound is not cut off when its caller lets go.
        private static SoundPlayer current;

        public void Play(string wavPath)
        {
            try
            {
                SoundPlayer player = new SoundPlayer(wavPath);
                player.Play();
                current = player;
            }
            catch
            {
            }
        }
    }
}
