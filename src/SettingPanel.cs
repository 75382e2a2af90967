/*
 * Drives the settings screen. On open it registers itself in the static panel field and localizes
 * its labels. It then mirrors the stored sound and music switches onto the controllers, scrollbars
 * and button sprites, and shows the stored user ID and push choice. It also starts a coroutine
 * that keeps the social connect label in step with the login state. Button handlers toggle audio,
 * log in or out through the Facebook SDK, save the push choice and pass it to the Android
 * activity, compose a support mail, or open other panels through UI.Instance, some after first
 * setting a shared DataManager value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SettingPanel : SettingPanelBase {
	/// <summary>
	/// Static handle to the most recently initialized instance, assigned in InitUI; it stays null
	/// until a panel has run InitUI.
	/// </summary>
	public static SettingPanel panel;
	public GameObject Sound;
	public GameObject Music;
	public GameObject Setting_Connect_Btn;//facebook连接按钮
	public Scrollbar MusicScrollbar;
	public Scrollbar SoundScrollbar;
	public Sprite settings_btn_Sound_off;
	public Sprite settings_btn_Sound_on;
	public Sprite settings_btn_Audio_off;
	public Sprite settings_btn_Audio_on;
	public Text Setting_Connect;
	/// <summary>
	/// Becomes true at the end of intdata, after the stored audio switches have been applied to
	/// controllers and widgets.
	/// </summary>
	private bool initFlag=false;
	public Text Setting_Music;
	public Text Setting_Sound;
	
	public Text Setting_Set;
	public Text Setting_On1;
	public Text Setting_Off1;
	public Text Setting_On2;
	public Text Setting_Off2;
	public Text SaveText;
	public Text LoadText;
	public Text PlayText;
	public Text SupportText;
	public Text LanguageText;
	public Text PrpText;
	public Text TosText;
	public Text pushText;
	public Toggle PushToggle;
	public Text UserIdText;

	public void candy2(){
	}

    public override void InitUI()
    {
    	panel = this;
        // Localizes every label first; SwitchFacebookConnBtn then overwrites the connect label, so
        // a logged-in user sees the log-out text instead of the default connect text.
        InitLanguageFont();

        SwitchFacebookConnBtn();
        // The direct call sets the label now. The coroutine re-checks once a second after a
        // one-second delay, because login and logout finish later through SDK callbacks.
        StartCoroutine(IESwitchFacebookConnBtn());
        intdata();

        // Reads the stored Google ID with an empty default, so a player who never signed in gets
        // an empty label instead of a bare "USER ID:" prefix.
        string g_key = Singleton<DataManager>.Instance.GetDBKey("DB_GoogleID",string.Empty);



        if(g_key != string.Empty)
        {
            UserIdText.text = "USER ID:" + g_key;
        }
        else
        {
             UserIdText.text = string.Empty;
        }

         // OnPushToggle stores 3 for on and 2 for off. Only 2 turns the toggle off here, so the
         // default 0 and any other value leave the toggle in its scene state.
         if(Singleton<DataManager>.Instance.GetDBKey("DB_PushSetting",0)==2)
            PushToggle.isOn = false;

         // Hiding the whole button is not undone by the polling coroutine, which only changes the
         // label text.
         if (InitGame.isChina)//如果是国内不显示Facebook链接按钮
         {
             Setting_Connect_Btn.SetActive(false);
         }
    }
    /// <summary>
    /// 切换Facebook连接按钮显示
    /// </summary>
    public void SwitchFacebookConnBtn()
    {
        // Picks the localization key from FB.IsLoggedIn: "Setting_ConnectOut" while logged in,
        // "Setting_Connect" otherwise. It uses the same colors as InitLanguageFont.
        if (Facebook.Unity.FB.IsLoggedIn)
        {
            Singleton<DataManager>.Instance.SetLanguageFont(Setting_Connect, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_ConnectOut", "Public");
        }
        else
        {
            Singleton<DataManager>.Instance.SetLanguageFont(Setting_Connect, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_Connect", "Public");
        }
    }

    /// <summary>
    /// 每隔1秒钟切换1次连接按钮文本显示
    /// </summary>
    /// <returns></returns>
    IEnumerator IESwitchFacebookConnBtn()
    {
        yield return new WaitForSeconds(1f);//等待1秒后开始每隔1秒切换1次连接按钮

        // Runs as long as the component's GameObject stays active. Unity stops the coroutine when
        // the object is disabled or destroyed, and InitUI starts a new one each time it runs.
        while (true)
        {
            yield return new WaitForSeconds(1f);
            SwitchFacebookConnBtn();
        }
    }

    /// <summary>
    /// Sets the controllers and widgets to match DataManager's stored switches rather than flipping
    /// them. A scrollbar value of 0 means on and 1 means off, the same pairing the button handlers
    /// below use.
    /// </summary>
    public void intdata(){
        if(Singleton<DataManager>.Instance.SoundSwitch){
            SoundController.Sound.SoundON();
            SoundScrollbar.value = 0;
			detail.S_Sound_Button_Image_ft_Image.sprite = settings_btn_Sound_on;
        }else{
         	SoundController.Sound.SoundOFF();
         	SoundScrollbar.value = 1;
			detail.S_Sound_Button_Image_ft_Image.sprite = settings_btn_Sound_off;
        }
		
        
         
        if(Singleton<DataManager>.Instance.MusicSwitch){
            MusicController.Music.MusicON();
            MusicScrollbar.value = 0;
			detail.S_Muisc_Button_Image_ft_Image.sprite = settings_btn_Audio_on;
        }else{
       		MusicController.Music.MusicOFF();
       		MusicScrollbar.value = 1;
			detail.S_Muisc_Button_Image_ft_Image.sprite = settings_btn_Audio_off;
        }
        initFlag=true;
    }

    /// <summary>
    /// Branches on the current stored switch, so each press flips music. The click sound plays only
    /// when music is being turned on.
    /// </summary>
    public override void OnS_Muisc_Button2() {
        if (Singleton<DataManager>.Instance.MusicSwitch) {
            MusicController.Music.MusicOFF();
       		MusicScrollbar.value = 1;
			detail.S_Muisc_Button_Image_ft_Image.sprite = settings_btn_Audio_off;
        } else {
            SoundController.Sound.playNow("button");
            MusicController.Music.MusicON();
            MusicScrollbar.value = 0;
			detail.S_Muisc_Button_Image_ft_Image.sprite = settings_btn_Audio_on;
        }
    }
    /// <summary>
    /// Same flip pattern for sound effects; the click sound is requested before SoundON, only when
    /// going from off to on.
    /// </summary>
    public override void OnS_Sound_Button2() {
         if (Singleton<DataManager>.Instance.SoundSwitch) {
         	SoundController.Sound.SoundOFF();
         	SoundScrollbar.value = 1;
			detail.S_Sound_Button_Image_ft_Image.sprite = settings_btn_Sound_off;
        } else {
            SoundController.Sound.playNow("button");
            SoundController.Sound.SoundON();
            SoundScrollbar.value = 0;
			detail.S_Sound_Button_Image_ft_Image.sprite = settings_btn_Sound_on;
        }
    }

    public override void OnS_Connect_Button() {
        // Delays the login action by DataManager.btnAnimationTime so the button's press animation
        // can finish first.
        StartCoroutine(Call_FacebookLogin(DataManager.btnAnimationTime));
    }

    IEnumerator Call_FacebookLogin(float time) {

        yield return new WaitForSeconds(time);

        // One button serves both directions: if logged in, it logs out; otherwise it asks for
        // profile, email and friends read permissions, with LoginCallback handling the result.
        if (Facebook.Unity.FB.IsLoggedIn) {
            Facebook.Unity.FB.LogOut();
        } else {
            var perms = new System.Collections.Generic.List<string>() { "public_profile", "email","user_friends"};
            Facebook.Unity.FB.LogInWithReadPermissions(perms, LoginCallback);
        }

    }

    private void LoginCallback(Facebook.Unity.ILoginResult result) {
        // Only a result with no error and an active session clears bFacebookSend; cancelled or
        // failed logins leave it as it was.
        if (result.Error == null && Facebook.Unity.FB.IsLoggedIn) {
            Singleton<DataManager>.Instance.bFacebookSend = false;
        }
    }
    public void InitLanguageFont()
    {
        // The connect, music and sound labels are localized only when Setting_Connect is assigned.
        // Unity's object-to-bool conversion makes a missing or destroyed reference false. The
        // remaining labels are always set.
        if(Setting_Connect){
            Singleton<DataManager>.Instance.SetLanguageFont(Setting_Set, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_Set", "Public");
            Singleton<DataManager>.Instance.SetLanguageFont(Setting_Connect, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_Connect", "Public");
            Singleton<DataManager>.Instance.SetLanguageFont(Setting_Music, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Setting_Music", "Public");
            Singleton<DataManager>.Instance.SetLanguageFont(Setting_Sound, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "Setting_Sound", "Public");
        }
        Singleton<DataManager>.Instance.SetLanguageFont(SaveText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_SaveText", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(LoadText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_LoadText", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(PlayText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_PlayText", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(SupportText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_SupportText", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(LanguageText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_LanguageText", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(PrpText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_PrpText", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(TosText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_TosText", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(pushText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0f, "Setting_pushText", "Public");

    }
    public override void OnS_PlayButton()
    {
        UI.Instance.OpenPanel(UIPanelType.Help, null);
    }
    public override void OnS_LanguageButton()
    {
        UI.Instance.OpenPanel(UIPanelType.SelectLanguage, null);
    }
    public override void OnS_PrpButton()
    {
        UI.Instance.OpenPanel(UIPanelType.PrivacyPolicy, null);
    }
    public override void OnS_TosButton()
    {
        UI.Instance.OpenPanel(UIPanelType.TermsOfService, null);
    }
    //推送开关
    public void OnPushToggle(bool value)
    {
        Debug.Log("YC--"+value);
        // Saves the choice first, so the next InitUI shows it on every platform. The activity
        // method SettingPush gets "1" or "0" only on Android builds with b_isGoolge set.
        if(value)
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_PushSetting",3);
            if(Application.platform == RuntimePlatform.Android&&Singleton<DataManager>.Instance.b_isGoolge)
            {
                AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer");

                jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer");

                // Gets the running Unity activity from UnityPlayer.currentActivity and calls its
                // Java method by name.
                AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity");

                jo.Call("SettingPush","1");
            }
        }
        else
        {
            Singleton<DataManager>.Instance.SaveDBKey("DB_PushSetting",2);
            if(Application.platform == RuntimePlatform.Android&&Singleton<DataManager>.Instance.b_isGoolge)
            {
                AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                
                jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                
                AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity");
                
                jo.Call("SettingPush","0");
            }
        }
    }
	public override void OnS_SupportButton()
    {
        
		SendEmail();
    }
    /// <summary>
    /// 发送邮件
    /// </summary>
    public void SendEmail() {
        // Builds a mailto link with a percent-encoded subject and body; Application.OpenURL hands
        // it to the device's mail client.
        string email = "support@studio.example";
        string subject = MyEscapeURL("★Candy Holic★ Support Mail");
        
        string body = "--------------------------------\r\n";
        string body1 = MyEscapeURL(body);

        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body1);
    }

    private string MyEscapeURL(string url) {
        string retValue = WWW.EscapeURL(url).Replace("+", "%20");
        return retValue;
    }


    public override void OnS_LoadButton()
    {
        // NoticePattern tells the Notice panel which flow to run: 2 here for load, 1 in
        // OnS_SaveButton for save. It is written before OpenPanel so it is already set when the
        // Notice panel opens.
        Singleton<DataManager>.Instance.NoticePattern = 2;
        UI.Instance.OpenPanel(UIPanelType.Notice, null);


    }
    public override void OnS_SaveButton()
    {
        Singleton<DataManager>.Instance.NoticePattern = 1;
        UI.Instance.OpenPanel(UIPanelType.Notice, null);
    }

    public override void OnFacebtn()
    {
        string url = "https://social.example/studiopage";
        // Opens the external page through the system browser; no SDK call is involved.
        Application.OpenURL(url);
    }

     public override void OntwitterBtn()
    {
        string url = "https://microblog.example/studiopage";
        Application.OpenURL(url);
    }

    public override void Onlogin()
    {
        UI.Instance.OpenPanel(UIPanelType.Login, null);
    }

}
