/*
 * Plays a two-part shuffle effect under ImgShuffle. ShowImgShuffle creates both effect objects,
 * starts their "open" animations and listens for the first one to finish. That single completion
 * starts a chain of coroutines: after 0.8 s both play "shake", after another 1.1 s both play
 * "close", and one second later both objects are destroyed. candy_in makes sure the chain starts
 * once per show. candy_out is set when the first object's shake track ends, so other code can poll
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using Spine;

public class CandyShuffleParent : MonoBehaviour 
{
	public GameObject ImgShuffle;

	public GameObject xipai1;
	public GameObject xipai2;

	/// <summary>
	/// Static handle to the most recently started instance, assigned in Start.
	/// </summary>
	public static CandyShuffleParent action;

    private GameObject xipai1Obj;
	private GameObject xipai2Obj;

    public bool candy_in = false;
    public bool candy_out = false;

	void Start ()
	{
		action = this;
	}
	
    void candy2(){

    }

	public void UpdateImgPos(Vector3 pos)
	{
		ImgShuffle.transform.localPosition = new Vector3(0,-1,0);
	}
	
	public void ShowImgShuffle()
    {
        // Both flags are reset so a new show can start the chain again and report its own end.
        candy_in = false;
        candy_out = false;

        xipai1Obj = (GameObject)GameObject.Instantiate(xipai1);
        // The false argument keeps the prefab's local transform under ImgShuffle rather than its
        // world placement.
        xipai1Obj.transform.SetParent(ImgShuffle.transform,false);
        xipai1Obj.transform.localPosition = new Vector3(0, 0, 0);

        xipai2Obj = (GameObject)GameObject.Instantiate(xipai2);
        xipai2Obj.transform.SetParent(ImgShuffle.transform, false);
        xipai2Obj.transform.localPosition = new Vector3(0, 0, 0);

		SkeletonAnimation skelet1 = xipai1Obj.GetComponent<SkeletonAnimation>();
        skelet1.state.SetAnimation(0, "open", false);

        SkeletonAnimation skelet2 = xipai2Obj.GetComponent<SkeletonAnimation>();
        skelet2.state.SetAnimation(0, "open", false);

        StartCoroutine(Singleton<DataManager>.Instance.WaitTime(xipai1Obj, 0f));
		StartCoroutine(Singleton<DataManager>.Instance.WaitTime(xipai2Obj, 0f));

        // Complete also fires when "shake" and "close" finish on this state, so state_Complete
        // must ignore later completions.
        skelet1.state.Complete += state_Complete;
    }

    void state_Complete(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // Only the first completion after ShowImgShuffle passes this guard; the rest return here.
        if (candy_in)
        {
            return;
        }

        candy_in = true;
        StartCoroutine(PlayShake());
    }

    public IEnumerator PlayShake()
    {
        yield return new WaitForSeconds(0.8f);

        // If the effect was destroyed during the wait, the chain stops here.
        if(xipai1Obj == null)
        {
            yield break;
        }

        SkeletonAnimation skelet1 = xipai1Obj.GetComponent<SkeletonAnimation>();
        skelet1.state.SetAnimation(0, "shake", false);

        SkeletonAnimation skelet2 = xipai2Obj.GetComponent<SkeletonAnimation>();
        skelet2.state.SetAnimation(0, "shake", false);

        skelet1.state.End += delegate {
            
            candy_out = true;
        };

        StartCoroutine(PlayClose());
    }

    public IEnumerator PlayClose()
    {
        yield return new WaitForSeconds(1.1f);

        if (xipai1Obj == null)
        {
            yield break;
        }

        SkeletonAnimation skelet1 = xipai1Obj.GetComponent<SkeletonAnimation>();
        skelet1.state.SetAnimation(0, "close", false);

        SkeletonAnimation skelet2 = xipai2Obj.GetComponent<SkeletonAnimation>();
        skelet2.state.SetAnimation(0, "close", false);

        StartCoroutine(HideImgShuffle());
    }

	public IEnumerator HideImgShuffle()
	{
		yield return new WaitForSeconds(1f);
		
        // This ends the chain. Roughly 2.9 s after "open" completes (0.8 + 1.1 + 1), both objects
        // are removed.
        Destroy(xipai1Obj);
        Destroy(xipai2Obj);
	}

	void Update ()
	{
		
	}
}
