/*
 * Keeps the player's persistent economy in DataManager keys: lives with their refill deadline and
 * unlimited-lives end time, gold and the separate cnGb balance, prop stock, timed props, daily
 * usage and earning counters, level stars and scores, and ad and chest cooldowns. Most methods
 * read a key, change it and save it back, so callers see the new value through DataManager at
 * once. Timed props are kept per type number as a comma-separated list of absolute expiry times;
 * AddSkill appends to it, the getSkill methods count it, addUsePropCount consumes from it and
 * ClearBackSkill prunes it. Timed props and cnGb only take effect when InitGame.isChina is true.
 * Purchases go through buySkill or buyPower, which spend currency first, then grant the item, then
 * report to GameController.
 */
using System;
using UnityEngine;

/// <summary>
/// 玩家管理器.
/// 玩家管理器是一个单例对象,进入不同的场景都存在.管理以下数据:
/// 1. 玩家体力数值及无限体力时间
/// 2. 玩家金币及国内货币
/// 3. 道具数量及限时道具
/// 4. 关卡星星和分数
/// 5. 广告和宝箱的冷却时间
/// </summary>
public class UserManager : Singleton<UserManager>
{

	public static int NowOverLevel = 0;
	//是否开启了新的关卡
	public bool OpenNewLevel = false;
	public static int NowOverLevelOpenUI = 0;

	/// <summary>
	/// Highest level ID passed so far in this session; SetLevelStarAndScore advances it only when a
	/// larger ID comes in, and saves it under DB_iNowPassLevelID.
	/// </summary>
	public int iNowPassLevelID = 0;


	public bool bFirstDay = true;
	
	/// <summary>
	/// Number of lives that RewordPower grants when unlimited lives are not active.
	/// </summary>
	public int iCutLove = 5;
	public void candy2()
	{
	}

	/// <summary>
	/// Adds lives. Values below 1 are ignored. While the stored count is under iLoveMaxAll, the
	/// full-refill deadline moves earlier by ResTime per life added, since fewer lives now need to
	/// regenerate. For example, with ResTime 1800 and iCount 2, DB_FullLoveTime drops by 3600. The
	/// count itself is not capped, so it can go above iLoveMaxAll.
	/// </summary>
	public void addPower(int iCount,bool isMoney = true)
	{
		if(iCount<1){
			return;
		}
		int iLove = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount",0);
		if(iLove<Singleton<DataManager>.Instance.iLoveMaxAll)
		{
			int iFTime = Singleton<DataManager>.Instance.GetDBKey("DB_FullLoveTime",0);
			// The deadline is shifted before the count changes, because the under-max check must
			// use the old count.
			iFTime = iFTime-Singleton<LevelManager>.Instance.ResTime*iCount;
			Singleton<DataManager>.Instance.SaveDBKey("DB_FullLoveTime",iFTime);
		}
		
		iLove = iLove+iCount;
		
		Singleton<DataManager>.Instance.SaveDBKey("DB_LoveCount",iLove);

		if(LevelSceneUI.action != null)
		{
			LevelSceneUI.action.RefreshUI();
		}
	}
	
	/// <summary>
	/// Grants iCutLove lives and logs it, but only when no unlimited-lives period is stored. A
	/// stored end time counts even if it has already expired.
	/// </summary>
	public void RewordPower()
	{
		int iWX = Singleton<DataManager>.Instance.GetDBKey("DB_LoveInfinite",0);
		if(iWX <= 0)
		{
			addPower(iCutLove);
			GameController.Instance.upLifeDataForFirebase("RewordPower",iCutLove.ToString());
		}
	}
	/// <summary>
	/// DB_LoveInfinite holds the absolute end time of unlimited lives. Returns the seconds still
	/// left, or 0. The key is reset to 0 whenever it is not positive or the time has passed, so
	/// later checks of the raw key see it as off.
	/// </summary>
	public int getLoveInfinite()
	{

		int iWX = Singleton<DataManager>.Instance.GetDBKey("DB_LoveInfinite",0);
		if(iWX <= 0)
		{
			Singleton<DataManager>.Instance.SaveDBKey("DB_LoveInfinite",0);
			return 0;
		}

		int iNowW = Util.GetNowTime();

		iWX= iWX - iNowW;
		
		if(iWX>0)
		{				
			return iWX;
		}else{
			Singleton<DataManager>.Instance.SaveDBKey("DB_LoveInfinite",0);
			return 0;
		}
	}

	/// <summary>
	/// Spends lives, doing nothing while unlimited lives are active. The amount is clamped to the
	/// stored count, so spending 3 with 2 in stock spends 2, and spending stops if nothing is left.
	/// </summary>
	public void delPower(int _iLove=1)
	{
		if(getLoveInfinite()>0)
		{
			return;
		}
		int iLove = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount",0);
		if(_iLove>iLove)
		{
			_iLove = iLove;
		}
		if(_iLove<1)
		{
			return;
		}
		int iFTime = Singleton<DataManager>.Instance.GetDBKey("DB_FullLoveTime",0);
		// If the player was at or above the cap, or the old deadline has already passed,
		// regeneration starts from now instead of from the old deadline. Otherwise each spent life
		// adds ResTime to the existing deadline.
		if(iLove>=Singleton<DataManager>.Instance.iLoveMaxAll || iFTime<Util.GetNowTime())
		{
			iFTime = Util.GetNowTime();
		}
		iFTime = iFTime+Singleton<LevelManager>.Instance.ResTime*_iLove;
		Singleton<DataManager>.Instance.SaveDBKey("DB_FullLoveTime",iFTime);

		iLove = iLove-_iLove;

		Singleton<DataManager>.Instance.SaveDBKey("DB_LoveCount",iLove);

		if(LevelSceneUI.action != null)
		{
			LevelSceneUI.action.RefreshUI();
		}
	}
	
	/// <summary>
	/// Extends unlimited lives. Any value under 1 hour grants a flat 30 minutes; otherwise hours
	/// are turned into seconds, so 1.5 gives 5400. Remaining unlimited time is added on top rather
	/// than replaced. Lives are also refilled to iLoveMaxAll and the refill deadline is cleared.
	/// </summary>
	public void AddLoveInfinite(float iH)
	{
		//无限爱心时间
		int iWXAll = 0;

		//增加的时间
		int iAddTime = 0;

		if(iH<1f)
		{
			iAddTime = 30*60; //30分钟
		}else{
			iAddTime = (int)(iH*60*60);
		}
		
		if(getLoveInfinite()>0){
			// getLoveInfinite is called again here rather than reused, and each call can reset the
			// key once the time runs out.
			iWXAll = Util.GetNowTime()+getLoveInfinite()+iAddTime;
		}else{
			iWXAll = Util.GetNowTime()+iAddTime;
		}


		Singleton<DataManager>.Instance.SaveDBKey("DB_LoveInfinite",iWXAll);


		int iLove = Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount",0);

		if(iLove<Singleton<DataManager>.Instance.iLoveMaxAll)
		{
			Singleton<DataManager>.Instance.SaveDBKey("DB_LoveCount",Singleton<DataManager>.Instance.iLoveMaxAll);
			Singleton<DataManager>.Instance.SaveDBKey("DB_FullLoveTime",0);
		}

		if(LevelSceneUI.action != null)
		{
			LevelSceneUI.action.RefreshUI();
		}
	}
	
	/// <summary>
	/// Records one use of a prop. It first consumes it through addUsePropCount (a timed copy if one
	/// is available, otherwise stock), then bumps a per-day counter keyed by prop name plus the
	/// yyyyMMdd date.
	/// </summary>
	public void DelSkillConut(Put_SkillType sktype)
	{
		string strNatTime= System.DateTime.Now.ToString("yyyyMMdd");
		if(sktype == Put_SkillType.skill_spoon)
		{
			addUsePropCount("skill_spoon");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("skill_spoon"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("skill_spoon"+strNatTime,iDel);
		}else if(sktype == Put_SkillType.skill_dropper)
		{
			addUsePropCount("skill_dropper");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("skill_dropper"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("skill_dropper"+strNatTime,iDel);
		}else if(sktype == Put_SkillType.skill_brush)
		{
			addUsePropCount("skill_brush");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("skill_brush"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("skill_brush"+strNatTime,iDel);
		}else if(sktype == Put_SkillType.skill_xipai)
		{
			addUsePropCount("skill_xipai");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("skill_xipai"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("skill_xipai"+strNatTime,iDel);
		}else if(sktype == Put_SkillType.skill_cream)
		{
			addUsePropCount("skill_cream");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("skill_cream"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("skill_cream"+strNatTime,iDel);
		}else if(sktype == Put_SkillType.play1)
		{
			// The play props consume from the skill_playN stock key, but their daily counter key
			// has no skill_ prefix.
			addUsePropCount("skill_play1");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("play1"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("play1"+strNatTime,iDel);
		}else if(sktype == Put_SkillType.play2)
		{
			addUsePropCount("skill_play2");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("play2"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("play2"+strNatTime,iDel);
		}else if(sktype == Put_SkillType.play3)
		{
			addUsePropCount("skill_play3");
			int iDel = Singleton<DataManager>.Instance.GetDBKey("play3"+strNatTime,0);
			iDel = iDel+1;
			Singleton<DataManager>.Instance.SaveDBKey("play3"+strNatTime,iDel);
		}
		
	}

	/// <summary>
	/// Current stored lives, with no regeneration applied here.
	/// </summary>
	public int getPower()
	{
		return Singleton<DataManager>.Instance.GetDBKey("DB_LoveCount",0);
	}

	/// <summary>
	/// Prop counts add the still-valid timed copies to the bought stock when bSelect is true. In
	/// the shown code the timed list numbers are: spoon 1, xipai 2, brush 3, dropper 4, cream 5,
	/// play1 to play3 9 to 11.
	/// </summary>
	public int getSkill_spoon(bool bSelect = true)
	{
		int iC = Singleton<DataManager>.Instance.GetDBKey("skill_spoon",0);
		
		if(InitGame.isChina && bSelect)
		{
			iC= iC+GetSkillTimeCount(1);
		}
		
		return iC;

	}
	
	/// <summary>
	/// Only the timed part of the spoon count; always 0 outside China.
	/// </summary>
	public int getSkill_spoonTime()
	{
		if(InitGame.isChina)
		{
			return GetSkillTimeCount(1);
		}
		return 0;
	}

	/// <summary>
	/// Love1 and Love5 are plain stored counters, separate from DB_LoveCount.
	/// </summary>
	public int getLove1()
	{
		return Singleton<DataManager>.Instance.GetDBKey("Love1",0);
	}

	public int getLove5()
	{
		return Singleton<DataManager>.Instance.GetDBKey("Love5",0);
	}

	public int getSkill_dropper(bool bSelect = true)
	{
		int iC = Singleton<DataManager>.Instance.GetDBKey("skill_dropper",0);
		
		if(InitGame.isChina && bSelect)
		{
			iC= iC+GetSkillTimeCount(4);
		}
		
		return iC;
	}
	
	public int getSkill_dropperTime()
	{
		if(InitGame.isChina)
		{
			return GetSkillTimeCount(4);
		}
		return 0;
	}

	public int getSkill_brush(bool bSelect = true)
	{
		int iC = Singleton<DataManager>.Instance.GetDBKey("skill_brush",0);
		
		if(InitGame.isChina && bSelect)
		{
			iC= iC+GetSkillTimeCount(3);
		}
		
		return iC;

	}
	
	public int getSkill_brushTime()
	{
		if(InitGame.isChina)
		{
			return GetSkillTimeCount(3);
		}
		return 0;
	}

	public int getSkill_xipai(bool bSelect = true)
	{
		int iC = Singleton<DataManager>.Instance.GetDBKey("skill_xipai",0);
		
		if(InitGame.isChina && bSelect)
		{
			iC= iC+GetSkillTimeCount(2);
		}
		
		return iC;
	}
	
	public int getSkill_xipaiTime()
	{
		if(InitGame.isChina)
		{
			return GetSkillTimeCount(2);
		}
		return 0;
	}

	public int getSkill_cream(bool bSelect = true)
	{
		int iC = Singleton<DataManager>.Instance.GetDBKey("skill_cream",0);
		
		if(InitGame.isChina && bSelect)
		{
			iC= iC+GetSkillTimeCount(5);
		}
		
		return iC;
	}
	
	public int getSkill_creamTime()
	{
		if(InitGame.isChina)
		{
			return GetSkillTimeCount(5);
		}
		return 0;
	}

	/// <summary>
	/// Maps play index 2 to timed list 10 and 3 to list 11. Every other index, including 1, uses
	/// list 9, while the stock key is still skill_play plus the index.
	/// </summary>
	public int getSkill_play(int index, bool bSelect = true)
	{
		int iState= 9;
		if(index == 2)
		{
			iState = 10;
		}else if(index==3)
		{
			iState = 11;
		}
		int iC = Singleton<DataManager>.Instance.GetDBKey("skill_play"+index,0);
		
		if(InitGame.isChina && bSelect)
		{
			iC= iC+GetSkillTimeCount(iState);
		}
		
		return iC;

	}
	
	public int getSkill_playTime(int index)
	{
		if(InitGame.isChina)
		{
			int iState= 9;
			if(index == 2)
			{
				iState = 10;
			}else if(index==3)
			{
				iState = 11;
			}
			return GetSkillTimeCount(iState);
		}
		return 0;
	}

	/// <summary>
	/// 刷新减钱，同时保存结果。
	/// </summary>
	/// <param name="gold">金额数值.</param>
	public void delGold(int gold)
	{
		// addUseGoldCount does the actual subtraction from db_gold; this method then adds to the
		// day's spending total and refreshes the currency display.
		addUseGoldCount(gold);
		string strNatTime= System.DateTime.Now.ToString("yyyyMMdd");
		
		int iOD = Singleton<DataManager>.Instance.GetDBKey("FB_costcoin"+strNatTime,0);
		iOD = iOD+gold;
		Singleton<DataManager>.Instance.SaveDBKey("FB_costcoin"+strNatTime,iOD);

		//需要刷新金币就刷新下
		if(Singleton<DataManager>.Instance.ChangeSceneType!= EnumSceneType.GameScene && LevelSceneUI.action)
		{
			LevelSceneUI.action.ResEn();
		}
	}
	/// <summary>
	/// 加钱并保存
	/// </summary>
	/// <param name="gold">金额数值</param>
	public void addGold(int gold)
	{


		// Adds to the stored balance and to the day's FB_getcoin total. A negative value lowers
		// both.
		int iE = Singleton<DataManager>.Instance.GetDBKey("db_gold",0);


		iE = iE+gold;


		Singleton<DataManager>.Instance.SaveDBKey("db_gold",iE);

		string strNatTime= System.DateTime.Now.ToString("yyyyMMdd");
		
		int iOD = Singleton<DataManager>.Instance.GetDBKey("FB_getcoin"+strNatTime,0);
		iOD = iOD+gold;
		Singleton<DataManager>.Instance.SaveDBKey("FB_getcoin"+strNatTime,iOD);
	
	}
	//收入金币
	public void addGoldLog(int gold)
	{
		
		int iE = Singleton<DataManager>.Instance.GetDBKey("db_goldLog",0);
		iE = iE+gold;
		Singleton<DataManager>.Instance.SaveDBKey("db_goldLog",iE);
	}
	
	/// <summary>
	/// Stored as a float, unlike the integer gold keys, so fractional amounts add up.
	/// </summary>
	public void addMoneyLog(float fgold)
	{
		float iE = Singleton<DataManager>.Instance.GetDBKey("db_MoneyLog",0f);
		iE = iE+fgold;
		Singleton<DataManager>.Instance.SaveDBKey("db_MoneyLog",iE);
	}
	
	//获得玩家金钱
	public int getGold()
	{
		return Singleton<DataManager>.Instance.GetDBKey("db_gold",0);
	}
	public override void Init()
	{
	}
	
	/// <summary>
	/// 购买移动步数
	/// </summary>
	/// <param name="Gold">Gold.</param>
	public void buyMove(int Gold)
	{

		delGold(Gold);
		//刷新firebase数据  金币流动
		GameController.Instance.upGoldDataForFirebase2("buyMove",false,Gold);
	}
	/// <summary>
	/// 花钱买体力
	/// </summary>
	/// <param name="Gold">Gold.</param>
	public void buyPower(int Gold,int Power)
	{
		delGold(Gold);
		//刷新firebase数据  金币流动
		GameController.Instance.upGoldDataForFirebase2("buyPower",false,Gold);
		addPower(Power);
		GameController.Instance.upLifeDataForFirebase("buyPower",Power.ToString());
	}

	public void buyResChallenge( int Gold)
	{
		delGold(Gold);
	}

	/// <summary>
	/// 增加道具,数量为负数时增加限时道具
	/// </summary>
	/// <param name="iSkillCount">道具数量.</param>
	public void AddSkill(int iSkillCount,Put_SkillType sktype)
	{
		if(iSkillCount < 0)
		{
			// A type not listed below leaves this at 0, so its timed copy goes into list number 0.
			int iEnumType = 0;
			if(sktype == Put_SkillType.skill_spoon)
			{
				iEnumType = 1;
			}else if(sktype == Put_SkillType.skill_dropper)
			{
				iEnumType = 4;
			}else if(sktype == Put_SkillType.skill_brush)
			{
				iEnumType = 3;
			}else if(sktype == Put_SkillType.skill_xipai)
			{
				iEnumType = 2;
			}else if(sktype == Put_SkillType.skill_cream)
			{
				iEnumType = 5;
			}else if(sktype == Put_SkillType.play1)
			{
				iEnumType = 9;
			}else if(sktype == Put_SkillType.play2)
			{
				iEnumType = 10;
			}else if(sktype == Put_SkillType.play3)
			{
				iEnumType = 11;
			}

			// The list holds absolute expiry times joined by commas, such as "T1,T2". An empty key
			// starts the list; otherwise the new time is appended.
			string KEYIT = Singleton<DataManager>.Instance.GetDBKey("DB_Skill_Count_Time_"+iEnumType,string.Empty);
			
			int iNowTime = Util.GetNowTime();
			iNowTime = iNowTime+24*3600;
			if(iSkillCount == -2)
			{
				iNowTime = Util.GetNowTime()+3600*2;
			}
			if(KEYIT == string.Empty)
			{
				Singleton<DataManager>.Instance.SaveDBKey("DB_Skill_Count_Time_"+iEnumType,iNowTime.ToString());
			}else{
				KEYIT = KEYIT+","+iNowTime.ToString();
				Singleton<DataManager>.Instance.SaveDBKey("DB_Skill_Count_Time_"+iEnumType,KEYIT);
			}
			
			


					
		}else{
			if(sktype == Put_SkillType.skill_spoon)
			{
				BuySkill("skill_spoon",iSkillCount);
			}else if(sktype == Put_SkillType.skill_dropper)
			{
				BuySkill("skill_dropper",iSkillCount);
			}else if(sktype == Put_SkillType.skill_brush)
			{
				BuySkill("skill_brush",iSkillCount);
			}else if(sktype == Put_SkillType.skill_xipai)
			{
				BuySkill("skill_xipai",iSkillCount);
			}else if(sktype == Put_SkillType.skill_cream)
			{
				BuySkill("skill_cream",iSkillCount);
			}else if(sktype == Put_SkillType.play1)
			{
				BuySkill("skill_play1",iSkillCount);
			}else if(sktype == Put_SkillType.play2)
			{
				BuySkill("skill_play2",iSkillCount);
			}else if(sktype == Put_SkillType.play3)
			{
				BuySkill("skill_play3",iSkillCount);
			}

		}

	}
	
	/// <summary>
	/// Counts the timed copies in list iType that still have more than 60 seconds left. Entries of
	/// 3 characters or fewer, such as empty pieces between doubled commas, are skipped. Returns 0
	/// outside China or when the list is empty.
	/// </summary>
	public int GetSkillTimeCount(int iType)
	{

		if(InitGame.isChina == false)
		{
			return 0;
		}

		int Count = 0;

		string KEYIT = Singleton<DataManager>.Instance.GetDBKey("DB_Skill_Count_Time_"+iType,string.Empty);

		if(KEYIT !=string.Empty)
		{

			for(int i = 0;i<KEYIT.Split(',').Length;i++)
			{
				string TimeSK = KEYIT.Split(',')[i];
				if(TimeSK.Length>3)
				{
					int iTime = int.Parse(TimeSK);
					iTime =iTime -Util.GetNowTime();
					// The 60-second margin matches the one in addUsePropCount, so a copy that is
					// counted here can also be consumed there.
					if(iTime > 60)
					{
						Count++;
					}
				}
			}
		}

		return Count;


	}

	/// <summary>
	/// Buys a prop: plays the shop sound, takes payment, grants the items through AddSkill, then
	/// logs the gold flow and a numeric prop code. In China the play props are paid in cnGb;
	/// everything else is always paid in gold.
	/// </summary>
	public void buySkill(int Gold,int iSkillCount,Put_SkillType skType)
	{
		SoundController.Sound.playNow("ui_shop_buy");

		if(skType ==Put_SkillType.play1||skType ==Put_SkillType.play2||skType ==Put_SkillType.play3)
		{
			if(InitGame.isChina){
				UsecnGb(Gold);
			}else{
				delGold(Gold);
			}
		}else{
			delGold(Gold);
		}
		AddSkill(iSkillCount,skType);	

		string itemTemplateKey = string.Empty;

		if(skType == Put_SkillType.skill_brush)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("skill_brush",false,Gold);
			itemTemplateKey = "skill_brush";
			// The props codes sent to analytics differ from the timed list numbers: brush is "1"
			// here but list 3.
			GameController.Instance.upPropsDataForFirebase("1","buy",iSkillCount.ToString());
			
		}else if(skType == Put_SkillType.skill_dropper)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("skill_dropper",false,Gold);
			itemTemplateKey = "skill_dropper";
			GameController.Instance.upPropsDataForFirebase("2","buy",iSkillCount.ToString());
		}else if(skType == Put_SkillType.skill_spoon)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("skill_spoon",false,Gold);
			itemTemplateKey = "skill_spoon";
			GameController.Instance.upPropsDataForFirebase("3","buy",iSkillCount.ToString());
		}else if(skType == Put_SkillType.skill_xipai)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("skill_xipai",false,Gold);
			itemTemplateKey = "skill_xipai";
			GameController.Instance.upPropsDataForFirebase("4","buy",iSkillCount.ToString());
		}else if(skType == Put_SkillType.skill_cream)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("skill_cream",false,Gold);
			itemTemplateKey = "skill_cream";
			GameController.Instance.upPropsDataForFirebase("5","buy",iSkillCount.ToString());
		}else if(skType == Put_SkillType.play1)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("play1",false,Gold);
			itemTemplateKey = "skill_play1";
			GameController.Instance.upPropsDataForFirebase("6","buy",iSkillCount.ToString());
		}else if(skType == Put_SkillType.play2)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("play2",false,Gold);
			itemTemplateKey = "skill_play2";
			GameController.Instance.upPropsDataForFirebase("7","buy",iSkillCount.ToString());
		}else if(skType == Put_SkillType.play3)
		{
			//刷新firebase数据  金币流动
			GameController.Instance.upGoldDataForFirebase2("play3",false,Gold);
			itemTemplateKey = "skill_play3";
			GameController.Instance.upPropsDataForFirebase("8","buy",iSkillCount.ToString());
		}
	}

	/// <summary>
	/// 充值弹出对话框匹配勺子使用
	/// </summary>
	/// <param name="Gold">Gold.</param>
	public void SendRewardSkill(int Gold,int iSkillCount,Put_SkillType skType)
	{
		buySkill(Gold,iSkillCount,skType);
	}

	public void InitUserBasicInfo()
	{

	}

	/// <summary>
	/// 持久化数据信息保存.
	/// </summary>
	private void updateDB()
	{

	}
	
	private void PayLog(int iType, float iNumber)
	{

	}

	/// <summary>
	///  //每次使用道具 回传
	/// </summary>
	/// <param name="skillName">Skill name.</param>
	public void addUsePropCount(string skillName)
	{

		int iCount = Singleton<DataManager>.Instance.GetDBKey("UsePropCount",0);
		iCount = iCount+1;
		Singleton<DataManager>.Instance.SaveDBKey("UsePropCount",iCount);
		
		GameActivity.activity.FirstActivate();
		
		if(InitGame.isChina)
		{
			//更新时间 算个数
			int iState = 0;
			if(skillName == "skill_spoon")
			{
				iState = 1;
			}else if(skillName == "skill_dropper")
			{
				iState = 4;
			}else if(skillName == "skill_brush")
			{
				iState = 3;
			}else if(skillName == "skill_xipai")
			{
				iState = 2;
			}else if(skillName == "skill_cream")
			{
				iState = 5;
			}else if(skillName == "skill_play1")
			{
				iState = 9;
			}else if(skillName == "skill_play2")
			{
				iState = 10;
			}else if(skillName == "skill_play3")
			{
				iState = 11;
			}
			if(iState>0)
			{
				int ICount = 0;
				string iTTTT = string.Empty;
				string sk = Singleton<DataManager>.Instance.GetDBKey("DB_Skill_Count_Time_"+iState,string.Empty);
				if(sk !=string.Empty)
				
				{
					
					// Split is recomputed on each pass, but the string does not change inside the
					// loop.
					for(int i = 0;i<sk.Split(',').Length;i++)
					{
						string TimeSK = sk.Split(',')[i];
						if(TimeSK.Length>3)
						{
							int iTime = int.Parse(TimeSK);
							iTime =iTime -Util.GetNowTime();
							if(iTime > 60)
							{
								ICount++;
								iTTTT = TimeSK;
								break;
							}
						}
					}

				}
				if(ICount > 0)
				{
					// Only the first match of that timestamp text is removed; the comma next to it
					// stays, leaving empty pieces that the counting loops skip by length.
					sk = sk.Remove(sk.IndexOf(iTTTT),iTTTT.Length);
					Singleton<DataManager>.Instance.SaveDBKey("DB_Skill_Count_Time_"+iState,sk);
					return;
				}
			}
		}
		int iTemp = Singleton<DataManager>.Instance.GetDBKey(skillName,0);
		iTemp = iTemp -1;
		Singleton<DataManager>.Instance.SaveDBKey(skillName,iTemp);
	}
	
	/// <summary>
	/// Adds iCount to the stock key named skillName and to that prop's per-day received counter,
	/// named "Get" plus the stock key plus the date. Names not listed update only the stock key.
	/// </summary>
	public void BuySkill(string skillName,int iCount)
	{
		int iTemp = Singleton<DataManager>.Instance.GetDBKey(skillName,0);
		iTemp = iTemp +iCount;
		Singleton<DataManager>.Instance.SaveDBKey(skillName,iTemp);


		string strNatTime= System.DateTime.Now.ToString("yyyyMMdd");
		if(skillName == "skill_play1")
		{

			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_play1"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_play1"+strNatTime,iOD);

		}else if(skillName == "skill_play2")
		{	
			
			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_play2"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_play2"+strNatTime,iOD);

		}else if(skillName == "skill_play3")
		{		

			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_play3"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_play3"+strNatTime,iOD);

		}else if(skillName == "skill_spoon")
		{
			
			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_spoon"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_spoon"+strNatTime,iOD);
		
		}else if(skillName == "skill_dropper")
		{
			
			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_dropper"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_dropper"+strNatTime,iOD);
			
		}else if(skillName == "skill_brush")
		{
			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_brush"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_brush"+strNatTime,iOD);
			
		}else if(skillName == "skill_xipai")
		{
			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_xipai"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_xipai"+strNatTime,iOD);
			
		}else if(skillName == "skill_cream")
		{
			int iOD = Singleton<DataManager>.Instance.GetDBKey("Getskill_cream"+strNatTime,0);
			iOD = iOD+iCount;
			Singleton<DataManager>.Instance.SaveDBKey("Getskill_cream"+strNatTime,iOD);
		}
	}

	/// <summary>
	/// Plays the purchase sound on every call, even when the count is zero or negative.
	/// </summary>
	public void AddLove1(int iCount)
	{
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("Love1",0);
		//购买音效
		SoundController.Sound.playNow("ui_shop_buy");
		iTemp = iTemp +iCount;
		Singleton<DataManager>.Instance.SaveDBKey("Love1",iTemp);
	}
	public void AddLove5(int iCount)
	{
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("Love5",0);
		//购买音效
		SoundController.Sound.playNow("ui_shop_buy");
		iTemp = iTemp +iCount;
		Singleton<DataManager>.Instance.SaveDBKey("Love5",iTemp);
	}
	/// <summary>
	/// Decrements by one with no lower bound.
	/// </summary>
	public void DelLove5()
	{
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("Love5",0);
		iTemp = iTemp -1;
		Singleton<DataManager>.Instance.SaveDBKey("Love5",iTemp);
	}
	public void DelLove1()
	{
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("Love1",0);
		iTemp = iTemp -1;
		Singleton<DataManager>.Instance.SaveDBKey("Love1",iTemp);
	}
	
	/// <summary>
	/// Called by delGold on every spend. It marks the "usegb" challenge, counts one spending event
	/// no matter the amount, and subtracts the amount from db_gold.
	/// </summary>
	public void addUseGoldCount(int _iGold)
	{
		//判断字段
		Singleton<DataManager>.Instance.SetChallenge("usegb",1);
		
		int iCount = Singleton<DataManager>.Instance.GetDBKey("db_UseGoldCount",0);
		iCount = iCount+1;
		Singleton<DataManager>.Instance.SaveDBKey("db_UseGoldCount",iCount);
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("db_gold",0);
		iTemp = iTemp -_iGold;
		Singleton<DataManager>.Instance.SaveDBKey("db_gold",iTemp);
		GameActivity.activity.FirstActivate();
	}
	
	
	/// <summary>
	/// Adds to the cnGb balance and refreshes its display; outside China nothing is stored.
	/// </summary>
	public void AddcnGb(int gb)
	{
		if(InitGame.isChina)
		{
			
			int iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_CNGBCount",0);
			iTemp = iTemp +gb;
			Singleton<DataManager>.Instance.SaveDBKey("DB_CNGBCount",iTemp);
			
			if(LevelSceneUI.action)
			{
				LevelSceneUI.action.LoadCnGb();
			}
		}
	}
	
	/// <summary>
	/// Subtracts without a balance check, so the stored value can go negative; outside China this
	/// does nothing, which is why buySkill only routes here in China.
	/// </summary>
	public void UsecnGb(int gb)
	{
		if(InitGame.isChina)
		{
			
			int iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_CNGBCount",0);
			iTemp = iTemp -gb;
			Singleton<DataManager>.Instance.SaveDBKey("DB_CNGBCount",iTemp);
			
			if(LevelSceneUI.action)
			{
				LevelSceneUI.action.LoadCnGb();
			}
		}
	}
	
	/// <summary>
	/// Returns 0 outside China whatever is stored.
	/// </summary>
	public int GetcnGb()
	{
		if(InitGame.isChina)
		{
			
			int iTemp = Singleton<DataManager>.Instance.GetDBKey("DB_CNGBCount",0);
			return iTemp;
		}
		return 0;
	}
	//广告时间冷却
	public void SetAdCoolingTime()
	{
		
		// A catalogue number of 0 means none has been set yet, so it is saved as 1 and used as 1.
		int iTemp = Singleton<DataManager>.Instance.GetDBKey("db_AwardCatalogueNumber",0);
		if(iTemp ==0)
		{
			UnityEngine.Debug.Log("YC游戏奖励初始化!");
			Singleton<DataManager>.Instance.SaveDBKey("db_AwardCatalogueNumber",1);
			iTemp = 1;
		}
		
		
		// The wait in seconds is the spaceTime field of the current catalogue entry; the ad
		// becomes available at now plus that wait.
		int iwaitTime = 	int.Parse(Singleton<DataManager>.Instance.dDataAwardCatalogue[iTemp.ToString()]["spaceTime"]);
		
		int iTime = Util.GetNowTime()+iwaitTime;
		
		Singleton<DataManager>.Instance.SaveDBKey("db_AdPointTime",iTime);
	}
	/// <summary>
	/// 获取广告剩余CD时间.
	/// </summary>
	public int GetAdNeedTime()
	{
		
		int iwaitTime = Singleton<DataManager>.Instance.GetDBKey("db_AdPointTime",0);
		
		
		// Positive while the ad is cooling down; 0 or negative once it is ready. It is also
		// negative, by about the current time, when no cooldown was ever set.
		int difTime = iwaitTime-Util.GetNowTime();
		
		return difTime;
	}
	
	public void SetBoxCoolingTime()
	{
		// UnityEngine.Random.Range with int arguments excludes the upper bound, so the chest wait
		// is 600 to 1199 seconds.
		int iwaitTime = UnityEngine.Random.Range(600,1200);
		int iTime = Util.GetNowTime()+iwaitTime;
		
		Singleton<DataManager>.Instance.SaveDBKey("db_BoxPointTime",iTime);
	}
	/// <summary>
	/// 获取宝箱剩余CD时间.
	/// </summary>
	public int GetBoxNeedTime()
	{
		
		int iwaitTime = Singleton<DataManager>.Instance.GetDBKey("db_BoxPointTime",0);
		
		
		// Same sign convention as GetAdNeedTime: 0 or less means the chest is ready.
		int difTime = iwaitTime-Util.GetNowTime();
		
		return difTime;
	}
	
	public void addTopUpCount()
	{
		// Counts top-up events and calls FirstActivate, as the gold and prop counters do.
		int iCount = Singleton<DataManager>.Instance.GetDBKey("db_TopUpCount",0);
		iCount = iCount+1;
		Singleton<DataManager>.Instance.SaveDBKey("db_TopUpCount",iCount);
		GameActivity.activity.FirstActivate();
	}
	
	/// <summary>
	/// 设置关卡星星和分数
	/// </summary>
	public void SetLevelStarAndScore(int iPassLevelID,int iStar,int iScore)
	{
		//保存玩家当前最好成绩

		int iLevelbh = Singleton<DataManager>.Instance.GetDBKey("DB_BestScore_",0);
		// DB_BestScore_ has no level suffix, so it holds the best single-level score across all
		// levels.
		if(iScore > iLevelbh)
		{
			Singleton<DataManager>.Instance.SaveDBKey("DB_BestScore_",iScore);
		}
		
		//保存分数

		int iScoreDB =	Singleton<DataManager>.Instance.GetDBKey("DB_LevelScore_"+iPassLevelID,0);
		

		// Every completion adds to this running total, even one that does not beat the level's
		// best.
		int iNowScore =	Singleton<DataManager>.Instance.GetDBKey("DB_NowPssscore",0);

		iNowScore = iNowScore+iScore;

		Singleton<DataManager>.Instance.SaveDBKey("DB_NowPssscore",iNowScore);

		// A stored score of 0 for this level is taken as the first clear, which raises
		// OpenNewLevel.
		if(iScoreDB == 0)
		{
			Singleton<UserManager>.Instance.OpenNewLevel = true;
		}
		
		// Stars and score are only rewritten when the score improves. Only a star increase feeds
		// the challenge and DB_AllLevelStar: going from 1 to 3 stars adds 2 to both, while a
		// better score with fewer stars overwrites the level's stars without lowering the total.
		if(iScore>iScoreDB)
		{
			int iStarDB = Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_"+iPassLevelID,0);
			
			//计算差值判断成就
			
			
			if(iStar>iStarDB)
			{
				Singleton<DataManager>.Instance.SetChallenge("start",iStar-iStarDB);
				
				Singleton<DataManager>.Instance.SaveDBKey("DB_AllLevelStar",(Singleton<DataManager>.Instance.GetDBKey("DB_AllLevelStar",0)+(iStar-iStarDB)));
			}
			
			Singleton<DataManager>.Instance.SaveDBKey("DB_LevelStar_"+iPassLevelID, iStar);



			Singleton<DataManager>.Instance.SaveDBKey("DB_LevelScore_"+iPassLevelID, iScore);
			
			//获得3星及以上成就
			if(iStar>=3)
			{
				Singleton<DataManager>.Instance.SetChallenge("pass3",1);
			}
		}
		
		
		// Advancing past the highest passed ID counts one more stage and sets LevelManager's
		// new-level flag, unless this level is DataManager.iLevelMax.
		if(iPassLevelID>iNowPassLevelID)
		{

			int iDBTemp = Singleton<DataManager>.Instance.GetDBKey("DB_NowPssStage",0);

			iDBTemp = iDBTemp+1;	

			Singleton<DataManager>.Instance.SaveDBKey("DB_NowPssStage",iDBTemp);
			
			
			if(iPassLevelID != DataManager.iLevelMax)
			{
				Singleton<LevelManager>.Instance.bOpenNewLevel = true;
			}
			
			iNowPassLevelID = iPassLevelID;
			
			Singleton<DataManager>.Instance.SetChallenge("pass",1);
			Singleton<DataManager>.Instance.SaveDBKey("DB_iNowPassLevelID",iNowPassLevelID);
		}
		
		// Achievement and leaderboard updates run after every call, whether or not anything
		// improved.
		PayManager.pay.Updatachengjiu();
		PayManager.pay.UpdataPaiHangeBange();
	}
	
	/// <summary>
	/// Reports a level's stored result to FireBase only when the score is above 100 and at least
	/// one star is stored. Returns true in that case even if no FireBase instance exists to receive
	/// it.
	/// </summary>
	public bool UpdateScore(int iPassLevelID)
	{
		int iStarDB = Singleton<DataManager>.Instance.GetDBKey("DB_LevelStar_"+iPassLevelID,0);
		int iScoreDB =	Singleton<DataManager>.Instance.GetDBKey("DB_LevelScore_"+iPassLevelID,0);
		
		if(iScoreDB>100 && iStarDB>0)
		{
			if(FireBase.Action)
			{
				FireBase.Action.UnityUpdateScore(iPassLevelID,iStarDB,iScoreDB);
			}
			return true;
		}
		return false;
	}
	
	//清除过期技能
	public void ClearBackSkill()
	{	
		// Scans timed lists 1 to 12 and removes at most one expired entry from each list per call,
		// so older expired entries remain until later calls.
		for(int ish = 1;ish<12+1;ish++)
		{
			//清除过期
			int ICount = 0;
			string iTTTT = string.Empty;
			string sk = Singleton<DataManager>.Instance.GetDBKey("DB_Skill_Count_Time_"+ish,string.Empty);
			if(sk !=string.Empty)	
			{				
				for(int i = 0;i<sk.Split(',').Length;i++)
				{
					string TimeSK = sk.Split(',')[i];
					if(TimeSK.Length>3)
					{
						int iTime = int.Parse(TimeSK);
						iTime =iTime -Util.GetNowTime();
						if(iTime <= 0)
						{
							iTTTT = TimeSK;
							ICount++;
							break;
						}
					}
				}
			}
			if(ICount > 0)
			{
				// Replace removes every occurrence of the expired text, and collapsing ",," then
				// joins the neighbours again. A leading or trailing comma can remain, which the
				// length check in the counting loops ignores.
				sk = sk.Replace(iTTTT,string.Empty);
				sk = sk.Replace(",,",",");
				Singleton<DataManager>.Instance.SaveDBKey("DB_Skill_Count_Time_"+ish,sk);
			}
		}
	}

	/// <summary>
	/// 当前关卡.
	/// </summary>
	public static int NowLevel = -1;

	/// <summary>
	/// Numeric codes for kinds of resource change.
	/// </summary>
	const int ADDPOWER=1;//增加体力
	const int DELPOWER=2;//减少体力
	const int ADDGOLD=3;//增加金币
	const int DELGOLD=4;//减少金币
	const int REWORDPOWER=5;//奖励体力
	const int DELGOLDMOVE=6;//花钱买步
	const int DELGOLDSKILL=7;//花钱买技能
	const int ADDSKILL=8;//加技能



}
