/*
 * Keeps one background-music object alive across scene loads through a static AudioSource, and
 * removes it once the BGM setting is 1 or the "game" scene is loaded.
 */
using UnityEngine;

public class MainSoundScript : MonoBehaviour {
	public bool dontDestroyEnabled = true;
	
	private static AudioSource instance = null;
	public static AudioSource Instance{
		get { return instance; }
	}
	void Awake(){
		// A second copy that arrives with a newly loaded scene gives way to the stored one.
		if(instance != null && instance != GetComponent<AudioSource>()){
			//すでに音楽が再生されていたら、ここでの音楽再生は終了させます。
			Destroy(this.gameObject);
			return;	
		}
		
		instance = GetComponent<AudioSource>();
		DontDestroyOnLoad(this.gameObject);
	}
    void Update() 
    {
		if (this.gameObject != null) {
			if (PlayerPrefs.GetInt("BGM") == 1) {
				Destroy (this.gameObject);
			} 
			if (Application.loadedLevelName == "game") {
				Destroy (this.gameObject);
			}
		}
    }

}
