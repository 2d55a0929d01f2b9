/*
 * Applies sortingID and sortingLayer to this object's Renderer as its sorting layer name and
 * order, both on Start and whenever the values change in the inspector, so edits show without
 * entering play mode.
 */
using UnityEngine;

public class textLayers : MonoBehaviour {
    public int sortingLayer;
    public string sortingID = "Default";
	// Use this for initialization
	void Start () {
        GetComponent<Renderer>().sortingLayerName = sortingID;
        GetComponent<Renderer>().sortingOrder = sortingLayer;
    }

    void OnValidate() {
        GetComponent<Renderer>().sortingLayerName = sortingID;
        GetComponent<Renderer>().sortingOrder = sortingLayer;
    }
}
