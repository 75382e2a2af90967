using UnityEngine;


#if !UNITY_WP8 && !UNITY_IPHONE
#endif


public class MusicController : MonoBehaviour {
    public void candy2()
    {
        

    }

    public static MusicController Music = null;
    // Use this for initialization
    void Awake()
    {
        if (Music == null)
        {

            DontDestroyOnLoad(gameObject);
            Music = this;
        }
        else if (Music != this)
        {
            Destroy(gameObject);
            return;
        }
        Init_Music();
        Debug.Log("MusicController Awake");
        BGLogin();
    }

    public AudioClip[] MusicClips;
    public AudioSource audiosource;

    public static int LevelNowMusicIndex = 0;

    //按钮开启背景音乐
    public void MusicON()
    {
        Singleton<DataManager>.Instance.MusicSwitch = true;
        audiosource.mute = false;
        Singleton<DataManager>.Instance.SaveSoundSetting(Singleton<DataManager>.Instance.MusicSwitch, Singleton<DataManager>.Instance.SoundSwitch);

    }
    //按钮关闭背景音乐
    public void MusicOFF()
    {
        Singleton<DataManager>.Instance.MusicSwitch = false;
        audiosource.mute = true;
        Singleton<DataManager>.Instance.SaveSoundSetting(Singleton<DataManager>.Instance.MusicSwitch, Singleton<DataManager>.Instance.SoundSwitch);

    }

    public void LoadingOFF()
    {
        audiosource.mute = true;
    }
    //初始化游戏音乐设置
    public void Init_Music()
    {

        Singleton<DataManager>.Instance.loadSoundSetting();

        if (!Singleton<DataManager>.Instance.MusicSwitch)
        {
            MusicOFF();
        }
        else
        {
            MusicON();
        }

    }

    public void BG_menu()
    {
        if (MusicClips == null) return;
        audiosource.clip = MusicClips[1];
        audiosource.Play();
        audiosource.loop = true;
    }

    public void BGLogin()
    {
        if (MusicClips == null) return;
        audiosource.clip = MusicClips[7];
        audiosource.Play();
        audiosource.loop = true;
    }

    public void ReturnLevelMusic()
    {
        Debug.Log("MusicController ReturnLevelMusic");
        {
            if (MusicClips != null || MusicClips[3] == null)
            {

                if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
                {
                    audiosource.clip = MusicClips[3];
                }

                else
                {
                    audiosource.clip = MusicClips[LevelNowMusicIndex];
                }
                audiosource.Play();
                audiosource.loop = true;
            }
        }
    }

    public void BG_play()
    {
        if (MusicClips == null) return;
        if (MusicClips != null)
        {
            int NowMusicIndex = Random.Range(0, 100);
            if (Singleton<LevelManager>.Instance.levelTpye == LevelsType.WOLF)
            {
                audiosource.clip = MusicClips[3];
            }

            else
            {
                if (NowMusicIndex <= 50)
                {
                    LevelNowMusicIndex = 0;
                    audiosource.clip = MusicClips[LevelNowMusicIndex];
                }
                else
                {
                    LevelNowMusicIndex = 5;
                    audiosource.clip = MusicClips[LevelNowMusicIndex];
                }
            }
            audiosource.Play();
            audiosource.loop = true;
        }
    }
    public void BG_Win_play()
    {
        if (MusicClips == null || MusicClips[2] == null) return;
        audiosource.clip = MusicClips[2];
        audiosource.Play();
        audiosource.loop = true;
        DataManager.bChange_BG_Music = true;
    }

    public void BG_Boss_for_wolf()
    {
        if (MusicClips == null || MusicClips[3] == null) return;
        audiosource.clip = MusicClips[3];
        audiosource.Play();
        audiosource.loop = true;
        DataManager.bChange_BG_Music = true;
    }

    public void BG_Lose()
    {
        if (MusicClips == null || MusicClips[4] == null) return;
        audiosource.clip = MusicClips[4];
        audiosource.Play();
        audiosource.loop = false;
        DataManager.bChange_BG_Music = true;
    }

    public void BG_Stop()
    {
        if (MusicClips == null) return;
        if (MusicClips != null)
        {
            audiosource.Stop();
            audiosource.loop = false;
            DataManager.bChange_BG_Music = true;
        }
    }
}
