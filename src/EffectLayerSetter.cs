/*
 * Puts every Renderer on this object and its descendants onto one sorting layer, once, during
 * Awake.
 */
using UnityEngine;

public class EffectLayerSetter : MonoBehaviour {
	private string EFFECT_SORTING_LAYER_NAME = "Effect";
	void Awake() {
		SetSortingLayer(transform);
	}

	void SetSortingLayer(Transform parent) {
		if(parent.gameObject.GetComponent<Renderer>()){
			parent.gameObject.GetComponent<Renderer>().sortingLayerName = EFFECT_SORTING_LAYER_NAME;
		}
		// Recurses into each child, so objects without a Renderer still pass the layer down to
		// their children.
		foreach(Transform child in parent.transform){
			SetSortingLayer(child);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
