/*
 * Plays Spine animations on the attached skeleton. It loops "static" at start, and plays one-shot
 * happy or sad animations that switch to a looping animation when complete. Instance keeps the
 * first SpriteGirl to start.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;
using System;
using Spine.Unity;
using Spine;

public class SpriteGirl : MonoBehaviour {

	public static SpriteGirl Instance;
	void Start() 
	{
		if (Instance == null) {
			Instance = this;
		}

		SkeletonAnimation skelet = GetComponent<SkeletonAnimation> ();

		skelet.state.SetAnimation (0, "static", true);
	}

	public void PlayAnimationForHappy_Wolf()
	{

		SkeletonAnimation skelet = GetComponent<SkeletonAnimation> ();
		skelet.Initialize (true);
		skelet.state.SetAnimation (0, "happy_generate", false);
		// When the one-shot track completes, it is replaced with the looping "happy_loop".
		skelet.state.Complete += (state, trackIndex, loopCount) => { 
			skelet.state.SetAnimation (0, "happy_loop", true);
		};
	}


	public void PlayLoseAn(bool bcontinue = false)
	{
		Debug.Log (" sprite PlayLoseAn   " + bcontinue + "    " + DateTime.Now);
		SkeletonAnimation skelet = GetComponent<SkeletonAnimation> ();
		skelet.Initialize (true);
		skelet.state.SetAnimation (0, "sad", false);
		// After "sad" completes, the skeleton returns to the looping idle.
		skelet.state.Complete += (state, trackIndex, loopCount) => { 
			skelet.state.SetAnimation (0, "static", true);
		};
	}
}
