/*
 * Animates the login logo with Spine. In scene 0 the child named logo is scaled to zero, and after
 * 0.3 seconds logo2 plays logo_generate once and then logo_static. In any other scene logo2 shows
 * logo_static looping at once. Start also shows the first sprite of LSpriteImg, which must not be
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Spine.Unity;

public class LoginAni : MonoBehaviour {

    public Image LoginImg;
    public GameObject logo2;
    public int scene = 0;
    public Sprite[] LSpriteImg;

    void Start()
    {

        GameObject logoObj = transform.Find("logo").gameObject;
        if (scene == 0)
        {
            logoObj.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        }
        else
        {
            logo2.SetActive(true);
            SkeletonGraphic ske = logo2.GetComponent<SkeletonGraphic>();
            ske.Initialize(true);
            ske.AnimationState.SetAnimation(0, "logo_static", true);
        }

        StartCoroutine(IEStart());

        LoginImg.sprite = LSpriteImg[0];
    }
    public void candy2()
    {


    }
    IEnumerator IEStart()
    {
        yield return new WaitForSeconds(0.3f);
        if (scene == 0)
        {
            // 动效类型 Spine->logo2生成动作
            logo2.SetActive(true);
            SkeletonGraphic skeleton = logo2.GetComponent<SkeletonGraphic>();
            skeleton.Initialize(true);
            skeleton.AnimationState.SetAnimation(0, "logo_generate", false);
            // The handler stays subscribed, so each completion of the non-looping logo_static sets
            // it again and keeps it playing.
            skeleton.AnimationState.Complete += delegate
            {
                skeleton.AnimationState.SetAnimation(0, "logo_static", false);
            };
        }
        if (MainScene.action)
        {



        }
    }

    void Update()
    {

    }
}
