/*
 * Keeps one music player alive across scene loads and plays a list of clips on the attached
 * AudioSource. Awake keeps the first instance and destroys later copies. Update restarts playback
 * whenever the source is idle. changeMusic steps to the next clip.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

	static MusicManager instance = null;
	
	
	public AudioClip[] songs;
	public int currentSong = 0;
	
	
	void Awake()
	{	
		if(instance)
		{
			DestroyImmediate(this.gameObject);
		}
		else
		{
			DontDestroyOnLoad(this.gameObject);
			instance = this;
		}
	}
	// Use this for initialization
	void Start () {
		
		DontDestroyOnLoad(this.gameObject);
		
		}
	
	// Update is called once per frame
	void Update () {
		
		
		if(!GetComponent<AudioSource>().isPlaying)
			
		{
			// The modulo keeps the index inside songs: with three songs, an index of 3 becomes 0.
			currentSong = currentSong % songs.Length ;
			GetComponent<AudioSource>().clip = songs[currentSong];
			GetComponent<AudioSource>().Play ();
		}
	}

	void OnDestroy()
	{
		if(instance == this)
		{
			instance = null;
		}
	}

	public void pauseMusic(){
		gameObject.GetComponent<AudioSource> ().enabled = false;
	}

	public void resumeMusic(){
		gameObject.GetComponent<AudioSource> ().enabled = true;
	}

	public void changeMusic(){
		GetComponent<AudioSource>().Stop ();
		// Wraps to the first clip after the last one: with three songs, index 2 goes back to 0.
		if (currentSong < songs.Length - 1) {
						currentSong = currentSong + 1;
				} else {
			currentSong = 0;		
				}
				GetComponent<AudioSource>().clip = songs[currentSong];
		GetComponent<AudioSource>().Play ();
	}
}
