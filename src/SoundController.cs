/*
 * Plays menu music, button clicks or the bell, each only while Constant reports music or sound as
 * on.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public AudioSource menuMusic;
	public AudioSource buttonClick;
	public AudioSource bell;

	public void MenuMusicPlay()
	{
		if(Constant.IsMusicOn())
			menuMusic.Play();
	}

	public void ButtonClickPlay()
	{
		if(Constant.IsSoundOn())
			buttonClick.Play();
	}

	public void BellSound()
	{
		if(Constant.IsSoundOn())
			bell.Play();
	}
}
