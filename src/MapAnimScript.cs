/*
 * Tracks whether this object's renderer is visible to a camera, and stores the time each time a
 * camera is about to render it.
 */
using UnityEngine;

public class MapAnimScript : MonoBehaviour {

	public float lastTime;
	public float curtTime;
	public bool isRendering=true;

	void Start () {
	
	}

	public void candy2()
	{

	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnWillRenderObject(){
		curtTime = Time.time;
	}

	void OnBecameVisible(){
		isRendering = true;
	}

	void OnBecameInvisible(){
		isRendering = false;
	}
}
