/*
 * Shows the boss health bar and four candy icons, and animates the bar down toward a target value.
 * SetBlood stores the target fraction and its percent text, UpdateBlood raises a flag, and the
 * _UpdateBlood coroutine started in Start moves the fill down by 0.01 every 0.03 s until it
 * reaches the target. When the fill reaches zero, the coroutine tells PassLevel the boss is
 * finished and destroys the bar and this object. The Guide methods raise and restore the sorting
 * orders of the panel and icons.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;

public class WolfUI : MonoBehaviour {
    public GameObject[] lWolf;
    public GameObject _wolfF;
    public WolfUI lWolfUI;
    public static WolfUI action;
    public Image wolfBlood;
    public Text txtwolfBlood;
    public GameObject bloodImage;


    public float foldBlood = 0;
    public bool isUpdateSwtich;
    /// <summary>
    /// Written by SetBlood; the coroutine copies it to the label only while the bar is moving.
    /// </summary>
    public static string static_fBlood = string.Empty;
    public float f_Now_blood;
    /// <summary>
    /// The displayed fill, starting full at 1; it only ever moves down.
    /// </summary>
    public float f_aspirine = 1;

    #region
    public void candy2()
    {
    }
    // Use this for initialization
    void Start () {
        isUpdateSwtich = false;
        lWolfUI = this;
        action = this;
        wolfBlood.fillAmount = 1;
        txtwolfBlood.text = "100%";
        StartCoroutine(_UpdateBlood());
	}
	
	// Update is called once per frame
	void Update () {
    }
    #endregion
    /// <summary>
    /// Layers the order C.
    /// </summary>
    public void GuideRestoreSprite()
    {
        if (_wolfF)
        {
            _wolfF.GetComponent<Canvas>().sortingOrder = 2;
        }
        // Assumes lWolf holds at least four entries; the icons stay one order above the panel's
        // canvas both here and in GuideEnhanceSprite.
        for (int i = 0; i < 4; i++)
        {
            lWolf[i].GetComponent<SpriteRenderer>().sortingOrder =3;
        }
    }
    /// <summary>
    /// Enhances the sprite.
    /// </summary>
    public void GuideEnhanceSprite()
    {
        if (_wolfF)
        {
            _wolfF.GetComponent<Canvas>().sortingOrder = 1001;
        }
        for (int i = 0; i < 4; i++)
        {
            lWolf[i].GetComponent<SpriteRenderer>().sortingOrder = 1002;
        }
    }
    /// <summary>
    /// 更新血量
    /// </summary>
    /// <returns></returns>
    public IEnumerator _UpdateBlood()
    {
        yield return new WaitForSeconds(0.001f);
        while (true)
        {
            yield return new WaitForSeconds(0.03f);

            if (isUpdateSwtich)
            {    
                // For example, going from a fill of 1.0 to a target of 0.95 takes about five
                // steps, about 0.15 s.
                if (f_aspirine> f_Now_blood)
                {
                    f_aspirine -= 0.01f;
                    wolfBlood.fillAmount = f_aspirine;
                    txtwolfBlood.text = static_fBlood;
                }
                else
                {
                    isUpdateSwtich = false;
                }
            }
            // This is checked on every tick, even while the flag is off. The bloodImage check and
            // the break make the finish run once.
            if (f_aspirine <=0&& bloodImage)
            {
                wolfBlood.fillAmount =0;
                txtwolfBlood.text = "0%";
                PassLevel.action.Sprite_boss_finishSpriteNumberLang();
                Destroy(bloodImage);
                Destroy(this.gameObject);
                break;
            }
        }
    }

    /// <summary>
    /// 把图片添加到宝宝身上
    /// </summary>
    /// <param name="iList">I list.</param>
    public void SetWolfCandy(List<int> iList)
    {
        for (int i = 0; i < 4; i++)
        {
            // iList values are 1-based into CandySprite, so 1 picks CandySprite[0]; the list needs
            // at least four entries.
            lWolf[i].gameObject.GetComponent<SpriteRenderer>().sprite = GameController.Instance.CandySprite[iList[i] - 1];
        }
    }

    /// <summary>
    /// 开始更新血量
    /// </summary>
    public void UpdateBlood()
    {
        isUpdateSwtich = true;
    }
    /// <summary>
    /// Sets the blood.
    /// </summary>
    /// <param name="power">Power.</param>
    /// <param name="fBlood">F blood.</param>
    public void SetBlood(int power, float fBlood)
    {
        // A power of zero or less forces the target to an empty bar.
        if (power <= 0)
        {
            fBlood = 0;
        }
        f_Now_blood = fBlood;
        // The percentage is truncated, so 0.456 shows "45%". Any value that truncates to 0 shows
        // "1%", and "0%" appears only when the coroutine finishes the bar.
        int textBlood = (int)(fBlood * 100);

        if (textBlood == 0)
        {
            textBlood = 1;
        }
        static_fBlood = textBlood + "%";
    }
}
