/*
 * Starts the level and takes the player's swaps. Start loads the level (LevelManager), builds the
 * floor, the top layer and the candies. Update reads the pointer: a press on a candy and a drag onto
 * a neighbour hand both to CandySpawner.RuleChecker while the board rests; a valid swap spends a
 * move (none in panda mode, whose one free swap then ends it).
 */
using System.Collections;
using UnityEngine;

public class GameLogic : MonoBehaviour
{
    public static GameLogic action;

    public GameObject mainCameraS;

    // A press on a candy is held and may still become a swap.
    public bool isTouch;

    private GameObject touchObj;

    void Awake()
    {
        action = this;
    }

    IEnumerator Start()
    {
        if (!DataManager.isLocalDataLeve)
        {
            Singleton<LevelManager>.Instance.LoadLevelData();
        }
        while (!LevelManager.isNetLoadOver)
        {
            yield return null;
        }
        GribSpawner.spawn.GribInit();
        TopSpawner.spawn.TopInit();
        // CandyInit answers true when the deal failed or left no move; it is dealt again, up to 1000 times.
        int tries = 0;
        while (CandySpawner.spawn.CandyInit())
        {
            tries++;
            if (tries > 1000)
            {
                Debug.LogError("deal Candy Error 1000+");
                yield break;
            }
        }
        PassLevel.isLevelStart = true;
    }

    void Update()
    {
        if (UI.Instance.GetUICount() > 0 || SkillLevel.action.bskill_spoon || !PassLevel.isLevelStart)
        {
            isTouch = false;
            return;
        }
        GameObject obj = Input.GetMouseButton(0) ? CandySpawner.spawn.CandyTouchChecker(Input.mousePosition) : null;
        if (Input.GetMouseButtonDown(0))
        {
            touchObj = obj;
            isTouch = obj && CanMove(obj.GetComponent<CandyObj>());
        }
        else if (isTouch && obj && obj != touchObj && CanMove(obj.GetComponent<CandyObj>()) && CandySpawner.spawn.DistanceChecker(touchObj, obj))
        {
            isTouch = false;
            Swap(touchObj, obj);
        }
        if (!Input.GetMouseButton(0))
        {
            isTouch = false;
        }
    }

    // A collider that holds no dealt candy (the panda icon) is never moved.
    bool CanMove(CandyObj candy)
    {
        return candy && candy.candy.Key != null && candy.candy.isCanTouchMove && candy.candy.State == CandyState.NONE && DataManager.Instance.dDataGameObj[candy.candy.Key]["move"] == "Y"
            && !RemoveControlle.Controlle.isLockMove((int)candy.candy.Position.x, (int)candy.candy.Position.y);
    }

    bool GuideMarked(GameObject obj)
    {
        Vector2 pos = obj.GetComponent<CandyObj>().candy.Position;
        return Guide.action.GuideObj != null && Guide.action.GuideObj[(int)pos.x, (int)pos.y] == "2";
    }

    void Swap(GameObject obj1, GameObject obj2)
    {
        if (LevelManager.iNowMove <= 0 || PassLevel.isWinFlag || !PassLevel.isLevelSwitch || PassLevel.action.isRestChange || !PassLevel.action.isCanUseSkill(true)
            || Singleton<DataManager>.Instance.bplayGameSkill || DataManager.bSkillIng || DropController.Controlle.nowUserTransfer)
        {
            return;
        }
        // While the guide runs, only its guided swap (the two cells marked 2) is taken, and it leads to the next step.
        if (Guide.action.isOpenGuide && (Guide.action.isguideCandyContr != 1 || !GuideMarked(obj1) || !GuideMarked(obj2)))
        {
            return;
        }
        if (Guide.action.isOpenGuide)
        {
            Guide.action.ActionNext();
        }
        CalcScore._iCombo = 1;
        SoundController.iSonudLv = 1;
        SoundController.iCombonTime = 1;
        PassLevel.action.ResetNowbCheckTipTime();
        SkillLevel.action.HideAllSkillBg();
        if (DataManager.isPanda)
        {
            DataManager.iPandaCount++;
        }
        bool moved = CandySpawner.spawn.RuleChecker(obj1, obj2);
        if (DataManager.isPanda && DataManager.iPandaCount == 1)
        {
            GamePanelUI.action.OpenpandaSkill();
            pandaSkill.action.skillReady = false;
            pandaSkill.action.UpdateFillAmout(0);
        }
        if (!moved)
        {
            return;
        }
        LevelManager.iNowMove--;
        PassLevel.iMoveCount++;
        GamePanelUI.action.SetMovesView(LevelManager.iNowMove);
        DropController.Controlle.StartCoroutine(DropController.Controlle.IETransfer());
        if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
        {
            CandyObj candy = obj1.GetComponent<CandyObj>();
            PassLevel.isLevelSwitch = false;
            StartCoroutine(PassLevel.action.IEWolfSkill((int)candy.candy.Position.x, (int)candy.candy.Position.y, candy.candy.Key));
        }
        StartCoroutine(Praise());
    }

    // The praise for the cascade, once the board rests again.
    IEnumerator Praise()
    {
        yield return new WaitForSeconds(0.5f);
        while (!PassLevel.action.isCanUseSkill(true))
        {
            yield return new WaitForSeconds(0.1f);
        }
        SoundController.Sound.PlayDoubleSonudLv();
    }

    // Takes an object off the board (ice, barrier) and credits it to the goals.
    public void removeObj(ObjType objType, GameObject obj, int iScore, string key)
    {
        if (objType == ObjType.ICE)
        {
            key = obj.GetComponent<IceCreamObj>().ice.Key;
        }
        PassLevel.action.RemoveTarget(obj.transform.localPosition, 0, 0, key);
        Destroy(obj);
    }
}
