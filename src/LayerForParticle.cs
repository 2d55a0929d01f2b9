/*
 * On Start, copies layer and red_broj onto this object's Renderer as its sorting layer name and
 * sorting order.
 */
using UnityEngine;

public class LayerForParticle : MonoBehaviour {
    public string layer;
    public int red_broj;
	void Start () {
        GetComponent<Renderer>().sortingLayerName = layer;
        GetComponent<Renderer>().sortingOrder = red_broj;
	}
	
}
