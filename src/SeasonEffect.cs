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
			// ParticleSystem emission is switched on here and off again in effectoff.
			GetComponent<ParticleSystem> ().enableEmission = true;
		}
	}
	
	[PunRPC]
	public void effectoff ()
	{
		if (GetComponent<ParticleEmitter> () != null) {
			GetComponent<ParticleEmitter> ().emit = false;
		}
		if (GetComponent<ParticleSystem> () != null) {
			GetComponent<ParticleSystem> ().enableEmission = false;
		}

	}
	// Update is called once per frame
	void Update ()
	{
	}

}
