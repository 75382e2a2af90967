/*
 * Drives a step-by-step tutorial for the current level. Step data comes from a JSON resource named
 * after the level index. StartGuide creates the guide UI and starts NextGuide. NextGuide undoes
 * the previous step's highlights, reads step iSetp, advances the counter and waits until the board
 * settles. It then shows the step's mask, text, button and highlighted candies or UI. ActionNext
 * moves to the following step. When the step number passes the file's guideListCount, iSetp
 * becomes 100 or more and the guide closes. Other code can check isOpenGuide and GET_PANDASKILL
 * while the guide runs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class Guide : MonoBehaviour {

	public static Guide action;
	public GameObject GuideUIObj;
	private GameObject _GuideUI;
    public GameObject GuideParent;

	public int isguideCandyContr = 0;
	private string BtnText;
	private string sText;
	private int sTextX;
	private int sTextY;
    private string SpecialUI;
    public bool ClickPanda = false;

    public GuideUI GuideUIScript;

    public bool isOpenGuide = false;

    void Start ()
	{
        isOpenGuide = false;
		action = this;
	}

	void candy2(){

	}

	/// <summary>
	/// Per-cell guide markers laid out [row, column] over the visible grid. It stays null when the
	/// step has no guideCandy entries.
	/// </summary>
	public string[,] GuideObj;

	/// <summary>
	/// The current step number, starting at 1. A value of 100 or more marks the guide as finished.
	/// </summary>
	public int iSetp = 1;

    private bool _PANDASKILL = false;

    public bool GET_PANDASKILL()
    {
        return _PANDASKILL;
    }

    public void SET_PANDASKILL()
    {
        _PANDASKILL = true;
    }

	public void InitData()
	{
		string sJsonText_Data = string.Empty;
        string fileName = "lv" + Singleton<LevelManager>.Instance.iLevelIndex;
        TextAsset load_text = Resources.Load("Data/guide/" + fileName, typeof(TextAsset)) as TextAsset;

        sJsonText_Data = load_text.ToString();
        JsonData jd = JsonMapper.ToObject(sJsonText_Data);

		string str = string.Empty;

        // guideListCount is the number of steps. For example, with 4 steps, asking for step 5 sets
        // iSetp to 100 and returns without changing the step fields.
        int iCount = int.Parse(jd["guideListCount"].ToString());

        if (iSetp > iCount)
        {
            iSetp = 100;
            return;
        }

        str = "Setp" + iSetp;

        // Reports the step as "n_1", for example "2_1" for step 2.
        GameController.Instance.upGuidStepForFirebase(iSetp.ToString()+"_1");

        BtnText = jd["guideList"][str]["BtnText"].ToString();
        sText = jd["guideList"][str]["sText"].ToString();
        sTextX = int.Parse(jd["guideList"][str]["sTextPosX"].ToString());
        sTextY = int.Parse(jd["guideList"][str]["sTextPosY"].ToString());
        SpecialUI = jd["guideList"][str]["SpecialUI"].ToString();
        isguideCandyContr = int.Parse(jd["guideList"][str]["isguideCandyContr"].ToString());

        // Cleared first so a step without guideCandy does not keep the previous step's grid.
        GuideObj = null;

        if (jd["guideList"][str]["guideCandy"] != null)
        {
            if (jd["guideList"][str]["guideCandy"].Count >= 1)
            {
                GuideObj = new string[Singleton<LevelManager>.Instance.GribVisibleSize.height, Singleton<LevelManager>.Instance.GribVisibleSize.width];

                for (int i = 0; i < Singleton<LevelManager>.Instance.GribVisibleSize.height; i++)
                {
                    for (int j = 0; j < Singleton<LevelManager>.Instance.GribVisibleSize.width; j++)
                    {

                        // Rows are flipped vertically. With a visible height of 9, JSON row 0 is
                        // stored at row 8 and JSON row 8 at row 0.
                        GuideObj[Singleton<LevelManager>.Instance.GribVisibleSize.height - i - 1, j] = jd["guideList"][str]["guideCandy"][i][j].ToString();
                    }
                }
            }
        }
	}

    public void StartGuide2()
    {
        StartCoroutine(NextGuide2());
    }

    IEnumerator NextGuide2()
    {
        yield return new WaitForSeconds(0.1f);
        UI.Instance.OpenPanel(UIPanelType.Hint, null);
    }

    public void StartGuide()
    {
        isOpenGuide = true;
		Singleton<DataManager>.Instance.bRemindSwitch = false;
        _GuideUI = (GameObject)GameObject.Instantiate(GuideUIObj);
        _GuideUI.transform.SetParent(this.transform, false);
        StartCoroutine(NextGuide());
        // The coroutine stops at its first wait before it reaches InitData, so this reset still
        // happens before any step is read.
        iSetp = 1;
    }

	public void ActionNext()
	{
		StartCoroutine(NextGuide());
	}

	public IEnumerator NextGuide()
	{
		yield return new WaitForSeconds(0.000001f);
        GuideUI.action.bClickBtn = true;

		GuideParent.SetActive(false);
		CandySpawner.spawn.GuideRestoreSprite();

		bool b = true;

		int ibCount = 0;

		// Waits for the guide UI object to exist, giving up after 11 tries.
		while(b)
		{
			yield return new WaitForSeconds(0.000001f);

			if(_GuideUI)
			{
				GuideUIScript = _GuideUI.GetComponent<GuideUI>();
				GuideUIScript.Inithide();
				b = false;
			}

			ibCount++;

			if(ibCount > 10)
			{
				b =false;
			}
		}

		// SpecialUI still holds the previous step's value here, because InitData runs further
		// down. This branch undoes that step's highlight.
		if(SpecialUI != string.Empty)
		{
            if (SpecialUI == "TASK")
            {
                try
                {
                    PassLevel.action.lSprite_cow[0].BubbleScript.GuideRestoreSprite();
                }
                catch (System.Exception)
                {
                    
                }
                
            }
			else if(SpecialUI == "TASKCOUNT")
			{
				GamePanelUI.action.GuideRestoreSprite();
			}
            else if (SpecialUI == "PANDASKILL")
            {
                GamePanelUI.action.GuideRestoreSpritePanda();
            }
			else if(SpecialUI == "WOLFUI")
			{
				WolfUI.action.GuideRestoreSprite();
			}
		}

        InitData();

        // Logged before the increment, so level 3, step 2 gives "Tutorial:Tutorial_3:Setp_2".
        Singleton<DataManager>.Instance.GAEvent("Tutorial:" + "Tutorial_" + DataManager.iSelectNowLv + ":" + "Setp_" + iSetp);
        iSetp = iSetp + 1;

        // After a past-the-end read, InitData sets 100 and the increment makes it 101, so the
        // guide closes.
        if(iSetp >= 100)
        {
            CloseGuide();
        }
        else
        {
            bool bWhileBreak = true;
            int ibWhileBreakCount = 0;
            // Keeps dropping and clearing candies every 0.5 s until PassLevel reports that skills
            // can be used, which means the board has settled. The only way out is the break.
            while(bWhileBreak)
            {
                DropController.Controlle._DropAndSpawn();
                RemoveControlle.Controlle._CheckRemove();

                bool isuseskill = PassLevel.action.isCanUseSkill(true);

                if (isuseskill)
                {
                    yield return new WaitForSeconds(0.1f);
                    break;
                }

                yield return new WaitForSeconds(0.5f);

                ibWhileBreakCount++;
            }

            // If the board took more than five passes to settle, an extra half second is added.
            if (ibWhileBreakCount > 5)
            {
                yield return new WaitForSeconds(0.5f);
            }

			GuideUIScript.ShowBgMask();

			bool bBtn = false;

            if (SpecialUI == "END")
            {
                GuideUIScript.clicktext.text = "DONE";
            }

			if(BtnText != string.Empty)
			{
				bBtn = true;
				GuideUIScript.BackPos();
			}

			if(sText != string.Empty)
			{
				GuideUIScript.ShowGuideObjText(sText,isIE:false,bBtn:bBtn);
				GuideUIScript.SetGuideTextLocalPost(new Vector3(sTextX,sTextY,0));
			}

			if(isguideCandyContr == 1)
			{
				GuideParent.SetActive(true);
				GuideUIScript.moveCandyLoop();
				GuideUIScript.changePos();
			}

			if(BtnText != string.Empty)
			{
				GuideUIScript.ShowGuideBtnText(BtnText,isIE:false);
			}

			// Candy highlights are shown right away when the player controls candies; otherwise
			// they are shown after the 0.5 s wait below.
			if(GuideObj != null)
			{
				if(isguideCandyContr == 1)
				{
					CandySpawner.spawn.GuideEnhanceSprite();
				}
			}

			yield return new WaitForSeconds(0.5f);
			
			if(GuideObj != null)
			{
				if(isguideCandyContr != 1)
				{
					CandySpawner.spawn.GuideEnhanceSprite();
				}
			}

			if(SpecialUI != string.Empty)
			{
				if(SpecialUI == "TASK")
				{
                    if (PassLevel.action.lSprite_cow.Count > 0)
                    {
                        if (PassLevel.action.lSprite_cow != null)
                        {
                            // Highlights the first cow bubble. When that list has no entries, the
                            // boss bubble is used instead.
                            PassLevel.action.lSprite_cow[0].BubbleScript.GuideEnhanceSprite();
                        }
                    }
                    else if (PassLevel.action.Sprite_boss != null)
                    {
                        PassLevel.action.Sprite_boss.BubbleScript.GuideEnhanceSprite();
                    }
				}
				else if(SpecialUI == "TASKCOUNT")
				{
					GamePanelUI.action.GuideEnhanceSprite();
				}
                else if (SpecialUI == "PANDASKILL")
                {
                    // Sets the panda skill to full and ready, so the guided step can use it.
                    // _PANDASKILL records this until CloseGuide clears it.
                    ClickPanda = true;
                    pandaSkill.action.skillReady = true;
                    pandaSkill.action.UpdateFillAmout(1);
                    pandaSkill.action.ShowPanda();
                    pandaSkill.action.skillReady = true;
                    _PANDASKILL = true;
                    GamePanelUI.action.GuideEnhanceSpritePanda();
                }
				else if(SpecialUI == "WOLFUI")
				{
					WolfUI.action.GuideEnhanceSprite();
				}
			}

		}
	}

	public void CloseGuide()
	{
        isOpenGuide = false;
		// Turns hints back on, which StartGuide turned off, and removes the guide UI.
		Singleton<DataManager>.Instance.bRemindSwitch = true;
        GameObject.Destroy(_GuideUI);

        if (_PANDASKILL)
        {
            _PANDASKILL = false;
        }
	}

    void Update()
    {
        // Closes the guide once the step counter reaches 100, as long as a GuideUI instance
        // exists.
        if (iSetp >= 100)
        {
            if(GuideUI.action)
            {
                CloseGuide();
            }
        }
    }
}
