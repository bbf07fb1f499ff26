/*
 * Plays looped background music and non-looping sound effects on two audio sources made in Awake.
 * Each clip is loaded from Resources by number, so PlayBGM(3) loads "Sound/bgm3". Starting a new
 * clip replaces the one on that source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager Instance;

	public AudioSource bgmSource;
	public AudioSource seSource;

	private void Awake()
	{
		Instance = this;
		bgmSource = gameObject.AddComponent<AudioSource>();
		bgmSource.loop = true;
		seSource = gameObject.AddComponent<AudioSource>();
	}

	// BGM再生（ループ）
	public void PlayBGM(int number)
	{
		bgmSource.clip = Resources.Load<AudioClip>("Sound/bgm" + number);
		bgmSource.Play();
	}

	public void StopBGM()
	{
		bgmSource.Stop();
	}

	// SE再生
	public void PlaySE(int number)
	{
		seSource.clip = Resources.Load<AudioClip>("Sound/se" + number);
		seSource.Play();
	}

	public void StopSE()
	{
		seSource.Stop();
	}
}
