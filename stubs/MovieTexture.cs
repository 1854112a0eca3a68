// Stand-in for UnityEngine's MovieTexture: a film set as a material's mainTexture. It plays for
// its duration in game time (Time.time), or over and over when it loops; nothing is shown.
namespace UnityEngine
{
	public class MovieTexture : Texture
	{
		public float duration;
		public bool loop;
		bool playing;
		float started;
		public bool isPlaying => playing && (loop || Time.time - started < duration);
		// Plays from the start; the host shows each film that starts.
		public void Play()
		{
			playing = true;
			started = Time.time;
			Engine.Log($"film plays: {name}");
		}
		public void Stop() => playing = false;
	}
}
