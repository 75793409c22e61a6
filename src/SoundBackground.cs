/*
 * Plays one background clip when the scene starts. The clip is chosen by the first set flag in the
 * order cave, grass, ice, moon, menu. PlayClipAtPoint plays it once from a temporary source at
 * this object's position, with no looping.
 */
using UnityEngine;

public class SoundBackground : MonoBehaviour 
{

	public AudioClip audioGrass;
	public AudioClip audioCave;
	public AudioClip audioMoon;
	public AudioClip audioIce;
	public AudioClip audioMenu;

	public bool boolAudioGrass;
	public bool boolAudioCave;
	public bool boolAudioMoon;
	public bool boolAudioIce;
	public bool boolAudioMenu;

	// Use this for initialization
	void Start () 
	{
		// Only one clip plays even if several flags are set, and none plays if no flag is set.
		if (boolAudioCave)
		{
			PlaySoundCave();
		}
		else if (boolAudioGrass)
		{
			PlaySoundGrass();
		}
		else if (boolAudioIce)
		{
			PlaySoundIce();
		}
		else if (boolAudioMoon)
		{
			PlaySoundMoon();
		}
		else if (boolAudioMenu)
		{
			PlaySoundMenu();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void PlaySoundGrass()
	{
		// A flag whose clip is unassigned plays nothing and does not fall through to the next
		// flag.
		if (audioGrass)
		{
			AudioSource.PlayClipAtPoint (audioGrass, transform.position);
		}
	}

	void PlaySoundIce()
	{
		if (audioIce)
		{
			AudioSource.PlayClipAtPoint (audioIce, transform.position);
		}
	}

	void PlaySoundMoon()
	{
		if (audioMoon)
		{
			AudioSource.PlayClipAtPoint (audioMoon, transform.position);
		}
	}

	void PlaySoundCave()
	{
		if (audioCave)
		{
			AudioSource.PlayClipAtPoint (audioCave, transform.position);
		}
	}

	void PlaySoundMenu()
	{
		if (audioMenu)
		{
			AudioSource.PlayClipAtPoint (audioMenu, transform.position);
		}
	}
}
