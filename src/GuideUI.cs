/*
 * Tutorial overlay with the instruction box, next and skip buttons, a background mask and a
 * pointing hand. Start publishes the instance through action, renders the canvas with the game
 * camera and registers both buttons with BaseUIAnimation. moveCandyLoop reads the marks in Guide's
 * grid, hides candy tips and loops the hand between two marked cells. Next and skip both play the
 * press animation and wait btnAnimationTime; next then advances Guide, while skip restores
 * sprites, hides everything and closes the guide. bClickBtn is set whenever the next button is
 * shown and cleared by Inithide.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class GuideUI : MonoBehaviour
{

    public GameObject BtnObj;

    public GameObject skipBtnObj;
    public GameObject skipBtnPos;

    public GameObject BtnObjF;
    public GameObject GuideObj;
    public Text GuideText;
    public static GuideUI action;
    public Sprite[] lguide_img;
    public Text clicktext;
    public GameObject guide_icon_hand;
    private GameObject _guide_icon_hand;
    public GameObject bgMask;
    public bool bClickBtn;
    public void candy2() {



    }
    void Start () {
        action = this;
        Canvas objCanvas = transform.GetComponent<Canvas>();
        objCanvas.renderMode = RenderMode.ScreenSpaceCamera;
        // Screen-space-camera mode needs a world camera, taken from GameLogic.action, which must
        // already be set when this starts.
        objCanvas.worldCamera = GameLogic.action.mainCameraS.GetComponent<Camera>();



        BaseUIAnimation.action.CreateButton(BtnObj.gameObject);
        BaseUIAnimation.action.CreateButton(skipBtnObj.gameObject);
    }

    public void HideBgMask()
    {
       
        if(bgMask)
        {
            bgMask.gameObject.SetActive(false);
        }
    }

    public void ShowBgMask()
    {
        if (bgMask)
        {
            bgMask.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Rows run from height-1 down to 0 and columns left to right, so the first cell marked 2 is
    /// where the hand starts and the second where it moves to. The hand appears only when exactly
    /// two marked cells are found.
    /// </summary>
    public void moveCandyLoop()
    {
        List<Vector3> tempv = new List<Vector3>();
        for (int i = Singleton<LevelManager>.Instance.GribVisibleSize.height - 1; i >= 0; i--)
        {
            for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
            {
                if (int.Parse(Guide.action.GuideObj[i, j]) == 2)
                {
                    tempv.Add(CandySpawner.spawn.CandyObjArray[i, j].transform.localPosition);
                    CandySpawner.spawn.CandyObjArray[i, j].HideTips();
                }else if (!(CandySpawner.spawn.CandyObjArray[i, j] == null)) {
                    CandySpawner.spawn.CandyObjArray[i, j].HideTips();
                }
            }
        }

        if (tempv.Count == 2)
        {
            Vector3 Vector3Old = tempv[0];
            _guide_icon_hand = GameObject.Instantiate(guide_icon_hand);
            // Set before and after reparenting because SetParent with worldPositionStays true
            // rescales to keep the world scale; the second assignment restores 0.01 as the local
            // scale under GuideParent.
            _guide_icon_hand.transform.localScale = new Vector3(0.01f, 0.01f, 0.07f);
            _guide_icon_hand.transform.SetParent(CandySpawner.spawn.GuideParent.transform, true);
            _guide_icon_hand.transform.localScale = new Vector3(0.01f, 0.01f, 0.07f);

            _guide_icon_hand.transform.localPosition = Vector3Old;

            // SetLoops(-1) repeats forever with the default restart loop, so the hand jumps back
            // to the first cell at each cycle.
            _guide_icon_hand.transform.
                DOLocalMove(tempv[1], 1.5f, false).SetEase(Ease.OutSine).SetLoops(-1);

        }
        

    }

    /// <summary>
    /// changePos puts the skip button on the next button's spot; BackPos returns it to the
    /// skipBtnPos marker.
    /// </summary>
    public void changePos() {
        skipBtnObj.transform.localPosition = BtnObj.transform.localPosition;
    }

    public void BackPos() {
        skipBtnObj.transform.localPosition = skipBtnPos.transform.localPosition;
    }
    /// <summary>
    /// Resets every guide element and clears bClickBtn; the skip path runs it before Guide closes.
    /// </summary>
    public void Inithide() {
        BtnObj.SetActive(false);
        
        bClickBtn = false;
        BtnObjF.SetActive(false);
        Destroy(_guide_icon_hand);
        GuideObj.SetActive(false);
        HideBgMask();
    }
    public void ShowBtn() {
    }
    public void SetGuideTextLocalPost(Vector3 pos){
        GuideObj.transform.localPosition = pos;
    } 

    public void SkipGuid() {
        // DataManager.bClick gates both buttons, so taps while it is false are dropped.
        if (!DataManager.bClick)
        {
            return;
        }

        BaseUIAnimation.action.ClickButton(skipBtnObj.gameObject);
        StartCoroutine(Call_ClickSkip(DataManager.btnAnimationTime));
    }

    /// <summary>
    /// bBtn true uses lguide_img[0], false lguide_img[1]; the text is set through DataManager with
    /// LanguageColor[8] for both colour arguments.
    /// </summary>
    public void ShowGuideObjText(string str, bool isIE = false,bool bBtn = true) {
        GuideObj.SetActive(true);
        
        Singleton<DataManager>.Instance.SetLanguageFont(GuideText, Singleton<DataManager>.Instance.LanguageColor[8], Singleton<DataManager>.Instance.LanguageColor[8],0,str, "Public");


        if (bBtn)
        {
            GuideObj.GetComponent<Image>().sprite = lguide_img[0];
        }
        else
        {
            GuideObj.GetComponent<Image>().sprite = lguide_img[1];
        }
    }
    /// <summary>
    /// Deactivating BtnObj before reactivating it re-runs its enable callbacks even when it was
    /// already shown.
    /// </summary>
    public void ShowGuideBtnText(string str, bool isIE = false) {
        BtnObj.SetActive(false);
        BtnObjF.SetActive(false);
        bClickBtn = true;
        BtnObj.SetActive(true);
        BtnObjF.SetActive(false);

    }

    /// <summary>
    /// Ends like ShowGuideBtnText but half a second later; must be started as a coroutine.
    /// </summary>
    public IEnumerator IEShowBtn() {
        yield return new WaitForSeconds(0.5f);
        BtnObj.SetActive(true);
        BtnObjF.SetActive(false);

        bClickBtn = true;
    }

    void Update ()
    {
	    
	}

    public void ClickNext()
    {
        if (!DataManager.bClick)
        {
            return;
        }

        BaseUIAnimation.action.ClickButton(BtnObj.gameObject);
        StartCoroutine(Call_ClickNext(DataManager.btnAnimationTime));
    }


    /// <summary>
    /// The wait lets the press animation finish before Guide's next-step coroutine starts.
    /// </summary>
    IEnumerator Call_ClickNext(float time)
    {
        yield return new WaitForSeconds(time);

        StartCoroutine(Guide.action.NextGuide());
    }

    /// <summary>
    /// The step id is the current iSetp plus "_10", so step 3 sends "3_10"; it is sent before the
    /// wait, at the moment of the tap.
    /// </summary>
    IEnumerator Call_ClickSkip(float time)
    {
        //埋点UpGuideStep
        GameController.Instance.upGuidStepForFirebase(Guide.action.iSetp+"_10");

        yield return new WaitForSeconds(time);

        // Sprites are restored and the overlay hidden before Guide closes.
        CandySpawner.spawn.GuideRestoreSprite();
        Inithide();

        Guide.action.CloseGuide();
    }
}
