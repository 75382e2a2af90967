/*
 * A goal box that shows one collection target and changes its frame as the remaining count falls.
 * SetBoxStyle must run first: it reads the target's type from the DataManager table for its
 * ObjType, sets the empty-box sprite and remembers type and kind. CheckBoxStyle is then given the
 * remaining and total counts; it spawns a particle effect and picks an in-progress or nearly-done
 * sprite from the arrays of the remembered kind by percent collected, or the finished sprite at
 * zero. TIGER levels use the dish arrays and their own thresholds.
 */
using UnityEngine;
using DG.Tweening;

public class Box : MonoBehaviour {
    
	public GameObject PBox;

    public Sprite LNullDishBox;
    public Sprite[] LUnderwaDishBox;
    public Sprite[] LOverDishBox;
    public Sprite[] LOverBoxForDish;
    //目标道具
    public Sprite[] LNullBox;
    public Sprite[] LUnderwayBox;
    public Sprite[] LOverBox;
    //障碍物
    public Sprite[] LBarrNullBox;
    public Sprite[] LBarrUnderwayBox;
    public Sprite[] LBarrOverBox;
    //是否是置顶道具
    public Sprite[] LTOPNullBox;
    public Sprite[] LTOPUnderwayBox;
    public Sprite[] LTOPOverBox;
    //是否是冰块
    public Sprite[] LICENullBox;
    public Sprite[] LICEUnderwayBox;
    public Sprite[] LICEOverBox;

    public ObjType objTypeRemember;
	public Sprite OverBox;
	int iCandyTypeRemember;

    public GameObject ParUI_Box;
    public GameObject parUI_box_end;
    /// <summary>
    /// Re-armed by SetNumberSum and cleared the first time a TIGER level reaches 50 percent
    /// collected.
    /// </summary>
    private bool  role_boss_tiger_get = true;

    //封装方法和属性。
    public bool IsShaking
    {
        get;
        set;
    }
	public void candy2() {



    }
    void Start () {
        // The box starts inactive and is handed straight to
        // BaseUIAnimation.action.BoxCreateAnimation.
        gameObject.SetActive(false);

        BaseUIAnimation.action.BoxCreateAnimation(gameObject);
    }
    /// <summary>
    /// Boss Tiger 设置数量
    /// </summary>
    /// <param name="iNumber"></param>
    public void SetNumberSum(int iNumber)
    {
        role_boss_tiger_get = true;
    }
    /// <summary>
    /// iNumber is the remaining count and iNumberSum the total; progress is (iNumberSum - iNumber)
    /// / iNumberSum * 100 in float, so 10 total with 3 left gives 70 percent.
    /// </summary>
    public void CheckBoxStyle(int iNumber, int iNumberSum) {

        // Zero remaining plays parUI_box_end and shows the finished sprite: LOverBoxForDish by
        // remembered type on TIGER levels, OverBox on all others.
        if (iNumber == 0) {
            GameObject temp_parUI_box_end = GameObject.Instantiate(parUI_box_end);

            temp_parUI_box_end.transform.SetParent(transform, false);
            temp_parUI_box_end.transform.localPosition = new Vector3(0, 0, 0);
            BaseUIAnimation.action.effectsBox(temp_parUI_box_end);

            if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
            {
                // SetBoxStyle caps TIGER candy types at 7, so this index stays at or below 6.
                PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LOverBoxForDish[iCandyTypeRemember - 1];
            }
            else
            {
                PBox.gameObject.GetComponent<SpriteRenderer>().sprite = OverBox;
            }
            
		}
        else
        {
            // Any nonzero count plays the ordinary ParUI_Box effect before the sprite is chosen.
            GameObject tt = GameObject.Instantiate(ParUI_Box);
            tt.transform.SetParent(transform, false);
            tt.transform.localPosition = new Vector3(0, 0, 0);

            BaseUIAnimation.action.effectsBox(tt);

            if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
            {

                if (((float)(iNumberSum - iNumber)/(float)iNumberSum)*100f >= 50&& role_boss_tiger_get == true) {
                    
                    role_boss_tiger_get = false;
                }

                // TIGER levels: 31 percent or more picks LOverDishBox, 10 to under 31 picks
                // LUnderwaDishBox and runs BoxChangeAnimation, below 10 changes nothing. For
                // example 20 total with 13 left is 35 percent, so the over sprite. Only CANDY
                // boxes change sprite in this branch.
                if (((float)(iNumberSum - iNumber) / (float)iNumberSum) * 100f >= 31) {

                    if (objTypeRemember == ObjType.CANDY) {
                        // Types 42 and 44 take fixed slots 23 and 24; any other type n takes slot
                        // n - 1.
                        if (iCandyTypeRemember == 42) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LOverDishBox[23];
                        }
                        else if (iCandyTypeRemember == 44) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LOverDishBox[24];
                        }
                        else {
                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LOverDishBox[iCandyTypeRemember - 1];
                        }
                        
                    }
                    

                }
                else if (((float)(iNumberSum - iNumber) / (float)iNumberSum) * 100f >= 10) {
                    
                    BoxChangeAnimation();
                    if (objTypeRemember == ObjType.CANDY) {
                        if (iCandyTypeRemember == 42) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LUnderwaDishBox[23];
                        }
                        else if (iCandyTypeRemember == 44) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LUnderwaDishBox[24];
                        }
                        else {
                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LUnderwaDishBox[iCandyTypeRemember - 1];
                        }

                    }
                }

            }
            else {


                // Other levels: 90 percent or more picks the Over array of the remembered kind;
                // anything lower picks the Underway array and runs BoxChangeAnimation. With 10
                // total, 1 left is exactly 90 and gets Over, while 2 left is 80 and gets Underway.
                if (((float)(iNumberSum - iNumber) / (float)iNumberSum) * 100f >= 90) {
                    if (objTypeRemember == ObjType.CANDY) {
                        if (iCandyTypeRemember == 42) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LOverBox[23];
                        }
                        else if (iCandyTypeRemember == 44) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LOverBox[24];
                        }
                        else {
                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LOverBox[iCandyTypeRemember - 1];
                        }
                    }
                    else if (objTypeRemember == ObjType.BARRIER) {
                        PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LBarrOverBox[iCandyTypeRemember - 1];
                    }
                    else if (objTypeRemember == ObjType.TOP) {
                        PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LTOPOverBox[iCandyTypeRemember - 1];
                    }
                    else if (objTypeRemember == ObjType.ICE) {
                        PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LICEOverBox[iCandyTypeRemember - 1];
                    }
                }
                else {
                    BoxChangeAnimation();
                    if (objTypeRemember == ObjType.CANDY) {
                        if (iCandyTypeRemember == 42) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LUnderwayBox[23];
                        }
                        else if (iCandyTypeRemember == 44) {

                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LUnderwayBox[24];
                        }
                        else {
                            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LUnderwayBox[iCandyTypeRemember - 1];
                        }
                    }
                    else if (objTypeRemember == ObjType.BARRIER) {
                        PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LBarrUnderwayBox[iCandyTypeRemember - 1];
                    }
                    else if (objTypeRemember == ObjType.TOP) {
                        PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LTOPUnderwayBox[iCandyTypeRemember - 1];
                    }
                    else if (objTypeRemember == ObjType.ICE) {
                        PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LICEUnderwayBox[iCandyTypeRemember - 1];
                    }
                }
            }


        }

    }
    // Update is called once per frame
    void Update () {
	}



	/// <summary>
	/// iBoxType keys the DataManager table for objType: dDataGameObj for CANDY, dDataGameBarrier
	/// for BARRIER, dDataGameTop for TOP, and dDataIce for ICE, the last read from resType instead
	/// of type. int.Parse throws if the entry is not an integer. Any other objType stores 0 and
	/// leaves the sprite as it was.
	/// </summary>
	public  void SetBoxStyle(string iBoxType,ObjType objType) {
		int iBoxStyle = 0;
    	if (objType==ObjType.CANDY) {
    		iBoxStyle = int.Parse(Singleton<DataManager>.Instance.dDataGameObj[iBoxType]["type"]);

            if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.TIGER)
            {
                // TIGER candy types above 6 collapse to 7, and the box starts with the single
                // LNullDishBox sprite whatever the type.
                if (iBoxStyle > 6)
                {
                    iBoxStyle = 7;
                }

                PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LNullDishBox;
            }
            else {
                // Types 35 to 40 are shifted down by 34, so 35 uses slot 0 and 40 slot 5, and the
                // shifted value is what gets remembered; 42 and 44 use slots 23 and 24; any other
                // type n uses slot n - 1.
                if (iBoxStyle >= 35 && iBoxStyle <= 40)
                {
                    iBoxStyle = iBoxStyle - 34;
                    PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LNullBox[iBoxStyle - 1];
                }
                else if (iBoxStyle == 42)
                {
                    PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LNullBox[23];
                }
                else if (iBoxStyle == 44)
                {

                    PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LNullBox[24];
                }
                else
                {
                    PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LNullBox[iBoxStyle - 1];
                }
            }

        }
        else if (objType == ObjType.BARRIER)
        {
            iBoxStyle = int.Parse(Singleton<DataManager>.Instance.dDataGameBarrier[iBoxType]["type"]);

            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LBarrNullBox[iBoxStyle - 1];
        }
        else if (objType == ObjType.TOP)
        {
            iBoxStyle = int.Parse(Singleton<DataManager>.Instance.dDataGameTop[iBoxType]["type"]);

            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LTOPNullBox[iBoxStyle - 1];
        }
        else if (objType == ObjType.ICE)
        {
            iBoxStyle = int.Parse(Singleton<DataManager>.Instance.dDataIce[iBoxType]["resType"]);

            PBox.gameObject.GetComponent<SpriteRenderer>().sprite = LICENullBox[iBoxStyle - 1];
        }
		// Stored after the TIGER cap or the 35–40 shift, so CheckBoxStyle indexes with the
		// adjusted value.
		iCandyTypeRemember = iBoxStyle;
		objTypeRemember = objType;
	}
	public  void BoxChangeAnimation() {
    }


	public  void BoxShakeAnimation() {

	}
	
	public  void BoxPackageAnimation() {
	}


}
