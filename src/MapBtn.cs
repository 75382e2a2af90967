/*
 * Drives one level button on the map by reading its level number from the GameObject name. It
 * refuses to open levels beyond the player's next playable one, then opens the Play panel.
 * SetLevel and SetStarLv draw the button from saved progress, and StarAni animates stars in after
 * a win. The six starLv images work as two groups: indices 0–2 show the earned count, while 3–5
 * are the ones whose scale animates. While DataManager's XingHuoDong flag is set, each animated
 * star is counted into the "DB_huoDongStar_" saved total.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MapBtn : MonoBehaviour
{
    public UnityEngine.UI.Text levelText;
    public UnityEngine.UI.Image[] starLv;
    public GameObject huodong;
    void Start()
    {
    }
    public void candy2()
    {
    }
    private float distanceToTarget;

    /// <summary>
    /// The sound plays before the checks, so clicks ignored while either DataManager moving flag is
    /// set still make a sound.
    /// </summary>
    public void SelectLevel()
    {
        SoundController.Sound.playNow("button");
        if (DataManager.Instance.bLevelMoveing)
        {
            return;
        }
        if (DataManager.Instance.bLevelMoveing2)
        {
            return;
        }
        // The name is set to the level number by MapCell.UpBtn, and int.Parse throws if it isn't
        // numeric. With 12 levels passed, level 13 opens and level 14 returns here.
        int a = int.Parse(transform.name);
        if (a > UserManager.Instance.iNowPassLevelID + 1)
        {
            return;
        }

        // The level is stored both statically and on LevelManager, and the net-load flag is
        // cleared before the Play panel opens.
        DataManager.iSelectNowLv = a;
        LevelManager.isNetLoadOver = false;
        


        Singleton<LevelManager>.Instance.iLevelIndex = a;
        UI.Instance.OpenPanel(UIPanelType.Play, null);

    }

    /// <summary>
    /// 0 hides all six images. For 1 to 3, images 3–5 are shown plus the first `level` of images
    /// 0–2, so 2 shows 0 and 1 but not 2. Any other nonzero value shows 3–5 and leaves 0–2 as they
    /// were.
    /// </summary>
    public void SetStarLv(int level)
    {
        if (level == 0)
        {
            starLv[0].enabled = false;
            starLv[1].enabled = false;
            starLv[2].enabled = false;

            starLv[3].enabled = false;
            starLv[4].enabled = false;
            starLv[5].enabled = false;
        }
        else
        {
            starLv[3].enabled = true;
            starLv[4].enabled = true;
            starLv[5].enabled = true;
            if (level == 1)
            {
                starLv[0].enabled = true;
                starLv[1].enabled = false;
                starLv[2].enabled = false;
            }
            else if (level == 2)
            {
                starLv[0].enabled = true;
                starLv[1].enabled = true;
                starLv[2].enabled = false;
            }
            else if (level == 3)
            {
                starLv[0].enabled = true;
                starLv[1].enabled = true;
                starLv[2].enabled = true;
            }
        }
    }
    /// <summary>
    /// The text hides for levels past the next playable one: with 12 passed, 13 shows and 14 hides.
    /// </summary>
    public void SetLevel(int level)
    {
        levelText.text = level.ToString();
        if (level > UserManager.Instance.iNowPassLevelID + 1)
        {
            this.levelText.gameObject.SetActive(false);
        }else {
            this.levelText.gameObject.SetActive(true);
        }
    }

    public void StarAni(int Lv)
    {
        StartCoroutine(IEStarAni(Lv));
    }

    /// <summary>
    /// Starts from a shown label, images 0–2 off and 3–5 on, then reveals stars in order. Each star
    /// scales its partner image from 0 up to 1.8, down to 0.8, then to 1 over 0.7 s, and moves
    /// itself to the local origin before spawning an effect. Waits of 0.2 s and 0.3 s stagger stars
    /// one and two.
    /// </summary>
    IEnumerator IEStarAni(int Lv)
    {
        levelText.gameObject.SetActive(true);
        starLv[0].enabled = false;
        starLv[1].enabled = false;
        starLv[2].enabled = false;
        starLv[3].enabled = true;
        starLv[4].enabled = true;
        starLv[5].enabled = true;
        int shuliang = 0;
        yield return new WaitForSeconds(0.1f);
        if (Lv >= 1)
        {
            starLv[0].enabled = true;
            starLv[3].transform.localScale = new Vector2(0, 0);
            Vector3 pos = new Vector3(0, 0, 0);
            Sequence ts = DOTween.Sequence()
            .Append(starLv[3].transform.DOScale(new Vector2(1.8f, 1.8f), 0.35f))
            .Append(starLv[3].transform.DOScale(new Vector2(0.8f, 0.8f), 0.2f))
            .Append(starLv[3].transform.DOScale(new Vector2(1f, 1f), 0.15f));
            starLv[0].transform.DOLocalMove(pos, 0.3f).OnComplete(() =>
            {
            OpenFx_StarAni(starLv[0].gameObject);
            });
            yield return new WaitForSeconds(0.2f);
            if (Singleton<DataManager>.Instance.XingHuoDong)
            {
                // shuliang stays 0 when the flag is off, so the save below then writes back the
                // unchanged total.
                shuliang++;
                StartCoroutine(Stari(1, new Vector2(0, 0)));
            }
        }

        if (Lv >= 2)
        {
            starLv[1].enabled = true;
            starLv[4].transform.localScale = new Vector2(0, 0);
            Vector3 pos = new Vector3(0, 0, 0);
            Sequence ts = DOTween.Sequence()
            .Append(starLv[4].transform.DOScale(new Vector2(1.8f, 1.8f), 0.35f))
             .Append(starLv[4].transform.DOScale(new Vector2(0.8f, 0.8f), 0.2f))
             .Append(starLv[4].transform.DOScale(new Vector2(1f, 1f), 0.15f));
            starLv[1].transform.DOLocalMove(pos, 0.55f).OnComplete(() =>
            {
            OpenFx_StarAni(starLv[1].gameObject);
            });
            yield return new WaitForSeconds(0.3f);
            if (Singleton<DataManager>.Instance.XingHuoDong)
            {
                shuliang++;
                StartCoroutine(Stari(1, new Vector2(0, 0)));
            }
        }



        if (Lv >= 3)
        {
            starLv[2].enabled = true;
            starLv[5].transform.localScale = new Vector2(0, 0);
            Vector3 pos = new Vector3(0, 0, 0);
            Sequence ts = DOTween.Sequence()
            .Append(starLv[5].transform.DOScale(new Vector2(1.8f, 1.8f), 0.35f))
            .Append(starLv[5].transform.DOScale(new Vector2(0.8f, 0.8f), 0.2f))
            .Append(starLv[5].transform.DOScale(new Vector2(1f, 1f), 0.15f));
            starLv[2].transform.DOLocalMove(pos, 0.55f).OnComplete(() =>
            {
            OpenFx_StarAni(starLv[2].gameObject);
            });
            if (Singleton<DataManager>.Instance.XingHuoDong)
            {
                shuliang++;
                StartCoroutine(Stari(1, new Vector2(0, 0)));
            }
        }


        // The gate is at least 50 passed levels. For example, 3 stars counted with 4 already saved
        // stores 7.
        int LevelLv = Singleton<UserManager>.Instance.iNowPassLevelID;
        if (LevelLv >= 50)
        {
            int StarLv_Db = Singleton<DataManager>.Instance.GetDBKey("DB_huoDongStar_", 0);

            int AddStar = shuliang + StarLv_Db;

            Singleton<DataManager>.Instance.SaveDBKey("DB_huoDongStar_", AddStar);
        }
    }

    /// <summary>
    /// Re-checks the 50-level gate after 0.1 s. It then runs CreateStary on the CoroutineController
    /// instance, so disabling this button does not stop it.
    /// </summary>
    private IEnumerator Stari(int lv, Vector2 weizhi)
    {
        yield return new WaitForSeconds(0.1f);
        int LevelLv = Singleton<UserManager>.Instance.iNowPassLevelID;
        if (LevelLv >= 50)
        {
            DDOLSingleton<CoroutineController>.Instance.StartCoroutine(LevelSceneUI.action.CreateStary(lv, weizhi));
        }
    }

    /// <summary>
    /// The effect is parented under the star with its local position copied from the star's own
    /// local position, and it is removed after 2 seconds.
    /// </summary>
    private void OpenFx_StarAni(GameObject starObj)
    {
        GameObject obj = Instantiate(MapController.controller.LeveStarAniObj) as GameObject;
        obj.transform.SetParent(starObj.transform, false);
        obj.transform.localPosition = starObj.transform.localPosition;
        Destroy(obj, 2f);
    }




}
