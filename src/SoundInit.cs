/*
 * On wake, adds a looping AudioSource at volume 0.8 that plays the assigned clip, but only while
 * the shared music flag is on; otherwise nothing plays.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {

private bool AudioBegin = false;
public AudioClip SoundClip;
										
private AudioSource SoundSource;

	// Use this for initialization
	void Awake () {
		
			
		if(!AudioBegin)
    	{	
		if(AppController.isMusic)
		{
			SoundSource = gameObject.AddComponent<AudioSource>();

			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 0.8f;
			SoundSource.Play();
			
			AudioBegin = true;
		}
	   	}
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
