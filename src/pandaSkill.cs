/*
 * The panda skill icon: it fills with the level's score against LevelManager.iPandaScore and, once
 * full, is skillReady and shows; a tap on pandaSkilliCon (GamePanelUI) turns on panda mode, in which
 * the next swap needs no match (GameLogic). Emptied (UpdateFillAmout(0)), it fills again from the
 * score it had then.
 */
using UnityEngine;
using UnityEngine.UI;

public class pandaSkill : MonoBehaviour
{
    public static pandaSkill action;

    public bool skillReady;
    public GameObject pandaSkilliCon;
    public Image fillImage;

    // The level's score when the icon was last emptied.
    private int iEmptyScore;

    void Awake()
    {
        action = this;
    }

    void Update()
    {
        if (skillReady || !PassLevel.isLevelStart)
        {
            return;
        }
        float fill = (float)(Singleton<LevelManager>.Instance.GetScore() - iEmptyScore) / Singleton<LevelManager>.Instance.iPandaScore;
        if (fill < 1f)
        {
            fillImage.fillAmount = fill;
            return;
        }
        fillImage.fillAmount = 1f;
        skillReady = true;
        ShowPanda();
    }

    public void UpdateFillAmout(int iFill)
    {
        fillImage.fillAmount = iFill;
        if (iFill == 0)
        {
            iEmptyScore = Singleton<LevelManager>.Instance.GetScore();
        }
    }

    public void ShowPanda()
    {
        pandaSkilliCon.SetActive(true);
        pandaSkilliCon.GetComponent<BoxCollider2D>().enabled = skillReady;
    }

    public void ClickPanda(bool bClick)
    {
        pandaSkilliCon.transform.localScale = bClick ? new Vector3(1.2f, 1.2f, 1f) : Vector3.one;
    }

    public void Thehighest()
    {
        pandaSkilliCon.GetComponent<SpriteRenderer>().sortingOrder = 1001;
    }

    public void Restore()
    {
        pandaSkilliCon.GetComponent<SpriteRenderer>().sortingOrder = 2;
    }
}
