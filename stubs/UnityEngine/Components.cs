// Stand-in for the Unity engine: the built-in components that the game's scripts use. Written for this project.
// What a player would hear and has no other state is written to standard output.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;

		public void Play () { PlayOneShot(clip); }

		public void PlayOneShot (AudioClip clip) { Console.WriteLine("Sound " + clip.name); }
	}

	public class ParticleSystem : Component
	{
		public float playbackSpeed = 1, duration = 5;

		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class LineRenderer : Renderer
	{
		Vector3[] _positions;

		public void SetVertexCount (int count) { _positions = new Vector3[count]; }

		public void SetPosition (int index, Vector3 position) { _positions[index] = position; }

		public Vector3 GetPosition (int index) { return _positions[index]; }
	}
}
