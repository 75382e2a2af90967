/*
 * Shows the count for one of five boosters, chosen by type. Init reads that booster's count and
 * time value from UserManager: the count goes to SetSkillNumber, which swaps between an add icon
 * and a number, and a time above zero shows xianshi. Start runs Init once, so Init must be called
 * again for the display to follow later changes.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class SkilliNumber : MonoBehaviour {

    public Sprite GreenImg;
    public Sprite RedImg;
    public Sprite addsp;
    public Text Count;
    /// <summary>
    /// 1 reads spoon, 2 dropper, 3 brush, 4 xipai, 5 cream; any other value leaves the whole
    /// display as it is.
    /// </summary>
    public int type;

    /// <summary>
    /// Active only while the selected booster's time value is above zero.
    /// </summary>
    public GameObject xianshi;
	public void candy2() {



    }

    /// <summary>
    /// For example, type 2 with 3 droppers and a time of 0 shows RedImg with "3" and hides xianshi;
    /// the same with 0 droppers shows GreenImg with the add icon instead.
    /// </summary>
    public void Init()
    {

        

        if (type == 1)
        {
            SetSkillNumber(Singleton<UserManager>.Instance.getSkill_spoon());
            if (Singleton<UserManager>.Instance.getSkill_spoonTime() > 0)
            {
                // The active checks only skip redundant SetActive calls; the end state matches
                // setting it directly.
                if(xianshi.active == false)
                {
                    xianshi.SetActive(true);
                }
            }
            else
            {
                if (xianshi.active == true)
                {
                    xianshi.SetActive(false);
                }
            }
        }
        else if (type == 2)
        {
            SetSkillNumber(Singleton<UserManager>.Instance.getSkill_dropper());
            if (Singleton<UserManager>.Instance.getSkill_dropperTime() > 0)
            {
                if (xianshi.active == false)
                {
                    xianshi.SetActive(true);
                }
            }
            else
            {
                if (xianshi.active == true)
                {
                    xianshi.SetActive(false);
                }
            }
        }
        else if (type == 3)
        {
            SetSkillNumber(Singleton<UserManager>.Instance.getSkill_brush());
            if (Singleton<UserManager>.Instance.getSkill_brushTime() > 0)
            {
                if (xianshi.active == false)
                {
                    xianshi.SetActive(true);
                }
            }
            else
            {
                if (xianshi.active == true)
                {
                    xianshi.SetActive(false);
                }
            }
        }
        else if (type == 4)
        {
            SetSkillNumber(Singleton<UserManager>.Instance.getSkill_xipai());
            if (Singleton<UserManager>.Instance.getSkill_xipaiTime() > 0)
            {
                if (xianshi.active == false)
                {
                    xianshi.SetActive(true);
                }
            }
            else
            {
                if (xianshi.active == true)
                {
                    xianshi.SetActive(false);
                }
            }
        }
        else if (type == 5)
        {
            SetSkillNumber(Singleton<UserManager>.Instance.getSkill_cream());
            if (Singleton<UserManager>.Instance.getSkill_creamTime() > 0)
            {
                if (xianshi.active == false)
                {
                    xianshi.SetActive(true);
                }
            }
            else
            {
                if (xianshi.active == true)
                {
                    xianshi.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// Zero shows GreenImg with addsp on the iImage child and hides Count; any other value,
    /// negatives included, shows RedImg, hides iImage and writes the number into Count. A missing
    /// iImage child makes the lookup throw.
    /// </summary>
    public void SetSkillNumber(int iNumber) {
        if (iNumber == 0) {
            
            transform.GetComponent<Image>().sprite = GreenImg;
            transform.Find("iImage").GetComponent<Image>().sprite = addsp;
            transform.Find("iImage").gameObject.SetActive(true);
            Count.gameObject.SetActive(false);
        }
        else {
            transform.GetComponent<Image>().sprite = RedImg;
            transform.Find("iImage").gameObject.SetActive(false);
            Count.gameObject.SetActive(true);
            Count.text = iNumber.ToString();

        }

    }
	void Start () {
        Init();
    }

    // Update is called once per frame
    void Update () {
	
	}
}
