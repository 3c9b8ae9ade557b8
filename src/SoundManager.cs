using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the music and the sound effects by clip name. Clips come from Resources/Sound. Effects
/// play only while GameData.IsSEOn is 1 and music only while GameData.IsBGMOn is 1.
/// </summary>
public class SoundManager : MonoBehaviour
{
	private static SoundManager instance;

	private AudioSource music;

	private AudioSource effect;

	private Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

	private static SoundManager Instance
	{
		get {
			if (instance == null) {
				GameObject obj = new GameObject("SoundManager");
				DontDestroyOnLoad(obj);
				instance = obj.AddComponent<SoundManager>();
				instance.music = obj.AddComponent<AudioSource>();
				instance.music.loop = true;
				instance.effect = obj.AddComponent<AudioSource>();
			}
			return instance;
		}
	}

	private AudioClip GetClip(string name)
	{
		if (!clips.ContainsKey(name)) {
			clips[name] = Resources.Load<AudioClip>("Sound/" + name);
		}
		return clips[name];
	}

	public static void PlaySound(string name)
	{
		PlaySound(name, false);
	}

	/// <summary>
	/// With oneShot the sound plays over the others; without it, it replaces the effect playing.
	/// </summary>
	public static void PlaySound(string name, bool oneShot)
	{
		if (GameData.IsSEOn != 1) {
			return;
		}
		AudioClip clip = Instance.GetClip(name);
		if (oneShot) {
			Instance.effect.PlayOneShot(clip);
		} else {
			Instance.effect.clip = clip;
			Instance.effect.Play();
		}
	}

	/// <summary>
	/// Loops the music; asking for the music already playing does not restart it.
	/// </summary>
	public static void PlayMusic(string name)
	{
		if (GameData.IsBGMOn != 1) {
			return;
		}
		AudioClip clip = Instance.GetClip(name);
		if (Instance.music.isPlaying && Instance.music.clip == clip) {
			return;
		}
		Instance.music.clip = clip;
		Instance.music.Play();
	}

	public static void StopMusic()
	{
		Instance.music.Stop();
	}
}
