/*
 * Fills a nine-slot award catalogue from the DataManager table dDataAwardCatalogue, showing each
 * entry's count and icon, then turns on one highlight object picked by a stored progress key.
 * InitUI stores the instance in the static panel field before loading the awards and applying
 * localized fonts to the title and intro texts.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class AwardCataloguePanel : AwardCataloguePanelBase
{
	public static AwardCataloguePanel panel;

	public Text[] numberTexts;

	public Image[] awardImages;

	public GameObject[] reverseImages;

	public Text Title;

	public Text Introduce;

	public override void InitUI()
	{
		panel = this;
		InitAward();
		InitLanguageFont();
	}

	public void InitLanguageFont()
	{
		Singleton<DataManager>.Instance.SetLanguageFont(Title, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0f, "AwardCatalogue_Title", "Public");
		Singleton<DataManager>.Instance.SetLanguageFont(Introduce, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[2], 0f, "AwardCatalogue_Introduce", "Public");

	}


	public void InitAward()
	{
		// Table keys run from "1" to "9" while array slots run from 0 to 8, so entry i lands in
		// slot i - 1; all three arrays need at least nine elements.
		for (int i = 1; i < 10; i++)
		{
			numberTexts[i - 1].text = Singleton<DataManager>.Instance.dDataAwardCatalogue[i.ToString()]["inumber1"];
			awardImages[i - 1].sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + Singleton<DataManager>.Instance.dDataAwardCatalogue[i.ToString()]["icon"], 284, 200);
		}
		int dBKey = Singleton<DataManager>.Instance.GetDBKey("db_AwardCatalogueNumber", 0);
		// Stored values of 9 or more fall back to slot 0, so a key of 9 highlights the first
		// award.
		if (dBKey >= 9)
		{
			dBKey = 0;
		}
        reverseImages[dBKey].SetActive(true);
	}

	public void candy2()
	{
	}
}
