/*
 * On each left mouse press, OkNumber pops in with an overshooting scale, then a Parsign copy
 * appears under Panel_btn1 for one second. Half a second after that, the child "right1" is hidden
 * and "right2" bounces in. Start hides both children first, and Panel_btn1 must have children with
 * those names.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class SignAnim : MonoBehaviour {

	public GameObject Parsign;

    public GameObject Panel_btn1;

    public GameObject OkNumber;

	private GameObject _right1;
	private GameObject _right2;
	public void candy2()
	{

	}


	void Start () {

		GameObject right1 = Panel_btn1.transform.Find ("right1").gameObject;
		GameObject right2 = Panel_btn1.transform.Find ("right2").gameObject;
		right1.SetActive (false);
		right2.SetActive (false);

      
	}

    void signAnim()
    {
        // Starting x and y at zero makes the 1.2, 0.9, 1 steps read as a pop from nothing.
        OkNumber.transform.localScale = new Vector3(0, 0, 1);
        OkNumber.SetActive(true);
        Sequence seq = DOTween.Sequence();

        // The tweens run one after another, 0.4 s in total, and only then is parshow called.
        seq.Append(OkNumber.transform.DOScale(1.2f, 0.2f))
        .Append(OkNumber.transform.DOScale(0.9f, 0.1f))
        .Append(OkNumber.transform.DOScale(1, 0.1f)).OnComplete(parshow);

    }

    void parshow()
   {

        var motion = Instantiate(Parsign);
        // Passing false keeps the copy's local position relative to the panel.
        motion.transform.SetParent(Panel_btn1.transform, false);
        Destroy(motion, 1.0f);
        StartCoroutine(finesShow());
    }

    IEnumerator finesShow()
    {
        yield return new WaitForSeconds(0.5f);

        GameObject right1 = Panel_btn1.transform.Find("right1").gameObject;
        GameObject right2 = Panel_btn1.transform.Find("right2").gameObject;
        right1.SetActive(false);
        right2.SetActive(true);
        // Starting at 1.5 lets it shrink to 0.8, rebound to 1.1 and settle at 1.
        right2.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        Sequence ts = DOTween.Sequence();
        ts.Append(right2.transform.DOScale(0.8f, 0.2f))
      .Append(right2.transform.DOScale(1.1f, 0.1f))
      .Append(right2.transform.DOScale(1, 0.1f)) ;
        // The fade runs alongside the scale sequence, not after it.
        right2.transform.GetComponent<Image>().DOFade(1f, 0.5f);


    }



    void Update () {

         // This is true only on the frame of the press, so each click restarts the whole chain.
         if (Input.GetMouseButtonDown(0))
        {
            signAnim();
        }
    }
}
