/*
 * The panda skill icon: it fills up (UpdateFillAmout) and, once skillReady, a tap on pandaSkilliCon
 * (GamePanelUI) turns on panda mode, in which the next swap needs no match (GameLogic).
 */
using UnityEngine;
using UnityEngine.UI;

public class pandaSkill : MonoBehaviour
{
    public static pandaSkill action;

    public bool skillReady;
    public GameObject pandaSkilliCon;
    public Image fillImage;

    void Awake()
    {
        action = this;
    }

    public void UpdateFillAmout(int iFill)
    {
        fillImage.fillAmount = iFill;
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
