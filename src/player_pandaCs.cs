using UnityEngine;
using Spine.Unity;
using Spine;

public class player_pandaCs : MonoBehaviour {

	public void candy2(){
	}

	// Use this for initialization
	void Start () {
		var skelet = GetComponent<SkeletonAnimation>();
		skelet.Initialize(true);
		skelet.state.SetAnimation(0,"add",false);
		skelet.state.End += delegate 
		{
			skelet.Initialize(true);
			skelet.state.SetAnimation(0,"static",true);
		};
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
