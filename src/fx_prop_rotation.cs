/*
 * Spins its object 5 degrees around local Z each physics step.
 */
using UnityEngine;

public class fx_prop_rotation : MonoBehaviour {
	private void FixedUpdate () {
		transform.Rotate(new Vector3(0, 0, 5));		
	}

	public void candy2()
	{
	}
}
