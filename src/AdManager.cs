/*
 * Forwards ad requests to native code through MetaUnity.invokeMeta, sending a numeric code and a
 * small JSON page payload, but only on the iOS player; elsewhere every call does nothing. ShowAd,
 * both interstitial calls and ShowIconAd stop early when the hasAD key is non-zero. A rewarded
 * video runs in steps: OpenPlatformShowVideo stores AdType and arms bOpenVideoAward, HasInterAd
 * sends a query, a true type-6 answer starts the video, and a true type-7 answer pays through
 * VideoAward.
 */
using System;
using UnityEngine;
using LitJson;
using UnityEngine.UI;

public class AdManager : MetaUnity {

    public static AdManager action = null;

    /// <summary>
    /// SDK初始化是否完成
    /// </summary>
    public bool InitOver = false;
    /// <summary>
    /// 检查显示icon
    /// </summary>
    private bool bCheckShowIcon = false;
    private bool bOpenVideo = false;
    public int AdType = 0;//0体力视频 1技能视频

    private bool hasVedio = true;
    private bool hasIcon = true;

    private int iSkillMaxAdCount = 2;
    private int iLoveMaxAdCount = 5;

    public static bool bIsVideoAd = false;

    public bool bOpenVideoAward = false;
    public void candy2()
    {

    }
    public static void InitSDK()
    {

    }

    private void ShowAd(String msg)
    {
        if (Singleton<DataManager>.Instance.GetDBKey("hasAD", 0) != 0)
        {
            return;
        }


        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(2, "{\"page\":\"main\", \"entry\":\"\"}");
        }

    }

    public void PlatformShowInterstitial()
    {
        if (Singleton<DataManager>.Instance.GetDBKey("hasAD", 0) != 0)
        {
            return;
        }


        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(4, "{\"page\":\"main\", \"entry\":\" \"}");
        }

    }
    public void PlatformShowInterstitialSPECIAL()
    {
        if (Singleton<DataManager>.Instance.GetDBKey("hasAD", 0) != 0)
        {
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(4, "{\"page\":\"home\", \"entry\":\" \"}");
        }

    }
    /// <summary>
    /// Does not check hasAD; it is reached from the type-6 callback.
    /// </summary>
    public void PlatformShowVideo()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(7, "{\"page\":\"home\", \"entry\":\" \"}");
        }

    }

    /// <summary>
    /// These flags decide what the type-6 answer does. Each call overwrites them, so only the
    /// latest request counts.
    /// </summary>
    public void HasInterAd(bool _bOpenVideo = false, bool _bCheckShowIcon = false)
    {
        bOpenVideo = _bOpenVideo;
        bCheckShowIcon = _bCheckShowIcon;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(6, "{\"page\":\"home\", \"entry\":\" \"}");
        }

    }


    /// <summary>
    /// Coordinates go into the JSON as quoted strings, e.g. x 10 gives "x":"10".
    /// </summary>
    public void PlatformShowNativeAd(float x, float y, float w, float h)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(10, "{\"page\":\"home\", \"entry\":\" \",\"x\":\"" + x + "\", \"y\":\"" + y + "\",\"width\":\"" + w + "\", \"height\":\"" + h + "\"}");
        }

    }

    public void ShowIconAd()
    {
        if (Singleton<DataManager>.Instance.GetDBKey("hasAD", 0) != 0)
        {
            return;
        }


        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(14, "{\"page\":\"home\", \"entry\":\" \"}");
        }

    }

    public void PlatformSetIcon(float x, float y, float w, float h)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(12, "{\"page\":\"home\", \"entry\":\" \",\"x\":\"" + x + "\", \"y\":\"" + y + "\",\"width\":\"" + w + "\", \"height\":\"" + h + "\"}");
        }
    }



    /// <summary>
    /// Returns hasIcon at once, without waiting for any reply to the query it sends.
    /// </summary>
    public bool hasIconAd()
    {

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(13, "{\"page\":\"home\", \"entry\":\" \"}");
        }

        return hasIcon;
    }

    public void HideIconAd()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(15, "");
        }
    }

    public void HideNativeAd()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(11, "");
        }
    }

    public void HideAd()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MetaUnity.invokeMeta(3, "");
        }
    }

    /// <summary>
    /// Pays at most once per arming, because the flag is cleared before paying. AdType 0 calls
    /// LoveAward and 1 calls SkillAward; any other value pays nothing but still calls
    /// AdManagerShowButton.
    /// </summary>
    private void VideoAward(String s)
    {
        if (bOpenVideoAward)
        {
            bOpenVideoAward = false;
            if (AdType == 0)
            {
                LoveAward();
            }
            else if (AdType == 1)
            {
                SkillAward();
            }
            AdManagerShowButton();
        }
    }

    public void LoveAward()
    {
    }

    public void SkillAward()
    {
    }

    /// <summary>
    /// SDK初始化
    /// </summary>
    public void Start()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            InitSDK();
        }

        // Set on every platform; InitSDK runs first only on iOS.
        InitOver = true;
    }
    void Awake()
    {
        if (action == null)
        {
            DontDestroyOnLoad(gameObject);
            action = this;
        }
        else if (action != this)
        {
            Destroy(gameObject);
        }
    }

    public void OpenPlatformShowVideo(int iAdType)
    {
        AdType = iAdType;
        bOpenVideoAward = true;

        HasInterAd(true);
    }
    /// <summary>
    /// Sets bOpenVideo but neither arms bOpenVideoAward nor sets AdType. A video started this way
    /// pays only if an earlier OpenPlatformShowVideo left the flag armed.
    /// </summary>
    public void OpenShowVideoManager(int itype)
    {
        HasInterAd(true); return;

    }

    public void AdManagerShowButton()
    {
    }
    public void ReadyShowLoveAd()
    {

    }
    #region 回调
    /// <summary>
    /// Splits "type,value" at the first comma and strips commas and spaces from the rest, e.g. "7,
    /// true" gives type 7 and "true". The message needs a comma, and for types 6 and 7 the value
    /// must parse as a Boolean, or this throws.
    /// </summary>
    public void invokeMetaCallback(String msg)
    {
        int type;
        String str;
        int position = msg.IndexOf(',');
        type = int.Parse(msg.Substring(0, position));
        str = msg.Substring(position, msg.Length - position);
        str = str.Replace(",", "");
        str = str.Replace(" ", "");
        invokeMetaCallback(type, str);
    }


    private void invokeMetaCallback(int type, string msg)
    {
        if (type == 7)
        {
            if ((Boolean.Parse(msg)))
            {
                VideoAward("");
            }
            else
            {
            }
        }
        else if (type == 6)
        {
            // bOpenVideo starts the video and bCheckShowIcon only sets bIsVideoAd; neither flag is
            // cleared here.
            if ((Boolean.Parse(msg)))
            {
                if (bOpenVideo)
                {
                    bIsVideoAd = true;
                    PlatformShowVideo();
                }
                if (bCheckShowIcon)
                {
                    bIsVideoAd = true;
                }
            }
            else
            {
            }
        }
        else if (type == 1)
        {

        }
        else if (type == 4)
        {
        }
    }
    #endregion

}
