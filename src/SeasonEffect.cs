using UnityEngine;

public class SeasonEffect : Photon.MonoBehaviour
{

	// Use this for initialization
		void Awake ()
	{

		// Emission starts off; an RPC must switch it on.
		if (GetComponent<ParticleEmitter> () != null) {
			GetComponent<ParticleEmitter> ().emit = false;
		}
		if (GetComponent<ParticleSystem> () != null) {
			GetComponent<ParticleSystem> ().enableEmission = false;
		}

	}

		void Start ()
		{

		}
	
	[PunRPC]
	public void effecton ()
	{
		if (GetComponent<ParticleEmitter> () != null) {
			GetComponent<ParticleEmitter> ().emit = true;
		}
		if (GetComponent<ParticleSystem> () != null) {
			// ParticleSystem gets a single particle per call, and effectoff leaves it untouched.
			GetComponent<ParticleSystem> ().Emit (1);
		}
	}
	
	[PunRPC]
	public void effectoff ()
	{
		if (GetComponent<ParticleEmitter> () != null) {
			GetComponent<ParticleEmitter> ().emit = false;
		}

	}
	// Update is called once per frame
	void Update ()
	{
	}

}
