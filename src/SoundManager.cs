/*
 * Keeps one click-sound player alive across scenes. Awake destroys duplicate copies, and OnDestroy
 * clears the static slot so a later copy can take over.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	static SoundManager instance = null;


	public AudioClip soundToPlay;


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



	}

	void OnDestroy()
	{
		if(instance == this)
		{
			instance = null;
		}
	}


	public void playSound(){
		// Assigning the clip before Play restarts it from the beginning on every call.
		GetComponent<AudioSource> ().clip = soundToPlay;
		GetComponent<AudioSource> ().Play ();
	}
}
