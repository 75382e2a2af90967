/*
 * Plays one-shot sound effects through a single AudioSource on one instance that is kept alive
 * across scene loads. Clips are looked up by key in DataManager's audio table, loaded from
 * Resources on first use and cached in dClips. play and playNow drop a repeat of a key that comes
 * too soon, using millisecond tick stamps stored in dPlayeTime. Muting follows DataManager's sound
 * switch, which is loaded at startup and saved whenever it changes. Static combo counters let
 * PlayDoubleSonudLv pick a praise voice once a chain of removals ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;

public class SoundController : MonoBehaviour
{
    public static SoundController Sound;
	
	private Dictionary<string,AudioClip> SoundClips;

	/// <summary>
	/// Combo level raised by playRemove and capped at 12 before each increment, so it never exceeds
	/// 13.
	/// </summary>
	static public int iSonudLv = 0;
	static public int iCombonTime = 0;

	public AudioSource audiosource;
	public Dictionary <string ,AudioClip> dClips;

	/// <summary>
	/// Last accepted play time per key, in Environment.TickCount milliseconds; a rejected play
	/// leaves the stamp unchanged.
	/// </summary>
	public Dictionary <string ,int> dPlayeTime;

	public int bdoubleHit;

    void Awake()
    {
        //初始化设定
        if (Sound == null)
        {
            //这个物品不会在读关时被清除
            DontDestroyOnLoad(gameObject);
            //设定SoundControll物件为Sound
            Sound = this;
        }
        else if (Sound != this)
        { //如果有物件Sound被赋值，且此时赋值的SoundController的不是被赋值的那个SoundController
          //将当前的SoundController它歼灭掉
            Destroy(gameObject);
            return;
        }
		// Must exist before any play call, since every throttle check reads and writes it.
		dPlayeTime = new Dictionary<string, int> ();
        LoadAudio();
		dClips = new Dictionary<string, AudioClip> ();




        Init_Sound();//初始化音效

	}

    public void SoundON()
    {
        audiosource.mute = false;
        // Both switches are saved together, so the music setting is written back unchanged.
        Singleton<DataManager>.Instance.SoundSwitch = true;
        Singleton<DataManager>.Instance.SaveSoundSetting( Singleton<DataManager>.Instance.MusicSwitch,  Singleton<DataManager>.Instance.SoundSwitch);
    }
    public void SoundOFF()
    {
        Singleton<DataManager>.Instance.SoundSwitch = false;
        audiosource.mute = true;     
        Singleton<DataManager>.Instance.SaveSoundSetting(Singleton<DataManager>.Instance.MusicSwitch, Singleton<DataManager>.Instance.SoundSwitch);
    }

    public void LoadingOFF()
    {
        audiosource.mute = true;
    }

    public void Init_Sound()
    {
        // Applying the loaded value goes through SoundON or SoundOFF, which also saves it again.
        Singleton<DataManager>.Instance.loadSoundSetting();
        if (Singleton<DataManager>.Instance.SoundSwitch)
        {
        
            SoundON();
        }
        else
        {

            SoundOFF();
        }
    }

	public void playRemove(bool isRemove)
	{
        if (isRemove)
		{
			// Example: at level 12, bdoubleHit becomes 12 and the level 13; the next call caps it
			// back to 12 first, so it stays at 13 while iCombonTime keeps counting.
			if (iSonudLv> 12)
			{
				iSonudLv = 12;
			}
			play ("combo_sound1",300);

			bdoubleHit = iSonudLv;
			iSonudLv++;
			iCombonTime++;
			// The score combo gets the value after the increment, one above bdoubleHit.
			CalcScore._iCombo = iSonudLv;

        }
	}


	public void PlayDoubleSonudLv()
	{
		// Thresholds are checked from highest down, so only one voice plays; levels below 3 play
		// nothing.
		PayManager.pay.Updatechengjiucombo(iCombonTime);
		
		if (iSonudLv>=7)
		{
			StartCoroutine (DelayedPlay ("wonderful", 0.3f));
		}
		else if (iSonudLv>=5)
		{
			StartCoroutine (DelayedPlay ("perfect", 0.3f));
		}
		else if (iSonudLv >= 4)
		{
			StartCoroutine (DelayedPlay ("great", 0.3f));
		}
		else if (iSonudLv >= 3)
		{
			StartCoroutine (DelayedPlay ("good", 0.3f));
		}
	}

	public void Delayed_Play(string key,float DelayedTime = 0.3f)
	{
		StartCoroutine (_DelayedPlay (key, DelayedTime));
	}

	public IEnumerator DelayedPlay(string key,float DelayedTime = 0.3f)
	{
		
		yield return new WaitForSeconds (DelayedTime);
        // Goes through playNow, so the voice is not held back by the general per-key interval and
        // the matching effect text is shown.
        playNow(key);
		GameUI.action.ShowEffectText (key);

    }
	IEnumerator _DelayedPlay(string key,float DelayedTime = 0.3f)
	{
		
		yield return new WaitForSeconds (DelayedTime);
        play(key,300);
	}

    public void play(string key, int idPlayeTime = 300)
	{
       
        // A clip that cannot be loaded ends the call before any time stamp is written.
        if (!dClips.ContainsKey(key)){
			AudioClip _clip = LoadAudio (key);
			if (_clip == null) {
				return;
			}
			dClips [key] = _clip;
		}

		// Every key containing this text shares one 400 ms slot. Example: accepted at tick 1000, a
		// request at 1300 is dropped, one at 1401 plays and moves the stamp.
		if (key.LastIndexOf ("candy_fall4") >= 0) {
			if(!dPlayeTime.ContainsKey("candy_fall4"))
			{
				dPlayeTime["candy_fall4"] =   GetAudioNowTime();
			}
			else 
			{if(GetAudioNowTime () - dPlayeTime["candy_fall4"] >400){
					dPlayeTime["candy_fall4"] =   GetAudioNowTime();
				}
				else {
					return;
				}
			}
			
		} 
		else if(!PassLevel.isWinFlag){
			if(!dPlayeTime.ContainsKey(key))
			{
				dPlayeTime[key] =   GetAudioNowTime();
			}
			else
			{
				if (GetAudioNowTime () - dPlayeTime[key] > idPlayeTime) {
					dPlayeTime[key] =   GetAudioNowTime();
				}
				else {
					return;
				}
			}
		}
			try{

			if (PassLevel.isWinFlag) {

                // In the win state only these keys are held to a fixed 300 ms gap; every other key
                // plays each time it is asked for.
                if (key == "combo_sound1" || key == "wrapped_explosion" || key == "striped_cross_1"|| key == "flea_jump_to_break"
                    || key == "Candy_launcher_1" || key == "Candy_launcher_2") {
					//三连 间隔时间
					if(!dPlayeTime.ContainsKey(key))
					{
						dPlayeTime[key] =   GetAudioNowTime();
					}
					else
					{
						if (GetAudioNowTime () - dPlayeTime[key] > 300) {
							dPlayeTime[key] =   GetAudioNowTime();
						}
						else {
							return;
						}
					}

				}



				audiosource.PlayOneShot (dClips [key]);
				
		
			} else {
            audiosource.PlayOneShot (dClips [key]);
            
            }
		}catch(Exception Ex){
			
            Debug.LogError("play mp3 Error （key:"+key +"） = " + Ex);
        }
    }



	public void candy2()
	{
	}

	public void playNow(string key)
	{
        if (!dClips.ContainsKey(key))
        {
            AudioClip _clip = LoadAudio (key);
			if (_clip == null) {
				return;
			}
			dClips [key] = _clip;
		}

		try{

			// playNow has no general interval; only these keys get 300 ms and wcc gets 1000 ms.
			if (key == "striped_cross_1" || key == "wrapped_explosion" || key == "line_blast") {
				//三连 间隔时间
				if(!dPlayeTime.ContainsKey(key))
				{
					dPlayeTime[key] =   GetAudioNowTime();
				}
				else
				{
					if (GetAudioNowTime () - dPlayeTime[key] > 300) {
						dPlayeTime[key] =   GetAudioNowTime();
					}
					else {
						return;
					}
				}

			}


			if (key == "wcc") {
				//三连 间隔时间
				if(!dPlayeTime.ContainsKey(key))
				{
					dPlayeTime[key] =   GetAudioNowTime();
				}
				else
				{
					if (GetAudioNowTime () - dPlayeTime[key] > 1000) {
						dPlayeTime[key] =   GetAudioNowTime();
					}
					else {
						return;
					}
				}

			}


			audiosource.PlayOneShot (dClips [key]);
		}catch(Exception Ex){
            Debug.LogError("play mp3 Error （key:"+key +"） = " + Ex);
        }
	}

	/// <summary>
	/// Counters raised by LoadAudioByMp3: aaa on each attempt, bbb when a clip is found and ccc
	/// when it is not.
	/// </summary>
	public static int aaa = 1;
	public static int bbb = 1;
	public static int ccc = 1;

    public IEnumerator LoadAudioByMp3(string key, string mp3Name)
    {
        if (DataManager.isrNetData)
        {
            string url = Application.dataPath + "/Data/Audio2/" + mp3Name.Replace(".mp3", string.Empty) + ".wav";
        }
        else
        {
            string _mp3Name = mp3Name.Replace(".mp3", string.Empty);
            aaa++;
            // The name from the table has ".mp3" stripped and is loaded from the Resources folder
            // "Audio".
            AudioClip clip = Resources.Load<AudioClip>("Audio/" + _mp3Name);
            yield return new WaitForEndOfFrame();
            if (clip != null)
            {
                dClips[key] = clip;
                Instantiate(clip);
                bbb++;
            }
            else
            {
                ccc++;
            }
        }
    }


	//加载场景音频  通常用在 入场和 结算
	public void LoadAudio()
	{

        // Returns at once unless isrNetData is set; otherwise the cache is replaced and one
        // coroutine is started per table key.
        if (!DataManager.isrNetData)
        {
            return;
        }
       

        dClips = new Dictionary<string, AudioClip>();
        for (int i=0;i< Singleton<DataManager>.Instance.dDataAudio.Keys.Count; i++) {
			string _key = Singleton<DataManager>.Instance.dDataAudio.Keys.ToArray () [i];
			// Keys of length zero or one are skipped.
			if (_key.Length <=1) {
				continue;
			}
			string _mp3Name = Singleton<DataManager>.Instance.dDataAudio [_key] ["name"];
			StartCoroutine (LoadAudioByMp3 (_key, _mp3Name));
		}

    }

    /// <summary>
    /// 加载音频
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public AudioClip LoadAudio(string  key)
    {
        // Any exception, such as a lookup with an unknown key, is logged and null is returned, so
        // callers just skip the sound.
        try { 
            var  _mp3Name = Singleton<DataManager>.Instance.dDataAudio[key]["name"];
            AudioClip clip;
            string _mp3Name1 = _mp3Name.Replace(".mp3", string.Empty);
            clip = Resources.Load<AudioClip>("Audio/" + _mp3Name1);

            if (clip != null)
            {
                Instantiate(clip);
                return clip;
            }
            else
            {
                Debug.Log("加载音频失败:" + _mp3Name);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("UI error :" + e + "|key = " + key);
        }
        
        return null;
    }


	static public int GetAudioNowTime()
	{
		// Milliseconds since system start, the unit every interval check in play and playNow
		// compares against.
		int _time = System.Environment.TickCount;
		return _time;
	}

}
