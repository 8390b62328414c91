/*
 * Shared enumerations for devices, games, quests, rewards, platforms, zones and related
 * categories. Every enum starts with Undefined = -127, which is below all of its other members.
 * Every member has an explicit number, so values don't shift when members are added or reordered.
 * The System import supplies the Obsolete attribute used on a few members.
 */
using System;

// ReSharper disable CheckNamespace
namespace CommonTypes.Common
{
	public enum AuthMethod
	{
		Undefined = -127,
		
		Native = 0,
		NativeWeb = 1,
	}
	
	public enum BulletinType
	{
		Undefined = -127,
		
		GM = 0,
		SystemEvent = 1,
		GameEvent = 2,
		CombatEvent = 3,
		User = 4,
		Lobby = 5,
		LobbyAD = 6,
		GlobalQuestExpired = 7,
	}
	
	public enum ChargeUnits
	{
		Undefined = -127,
		
		Currency = 0,
		Ticket = 1,
		Diamond = 2,
		Property = 3,
	}
	
	public enum DeviceType
	{
		Undefined = -127,
		
		/// <summary>
		/// None (-1) and All (0) are separate from the sentinel Undefined (-127).
		/// </summary>
		None = -1,
		All = 0,
		MSWin = 1,
		iPad = 2,
		Flash = 3,
		AndroidPhone = 4,
		/// <summary>
		/// Marked Obsolete, so referencing iPhone or iOS gives a compile-time warning, while their
		/// values 5 and 7 stay in the enum.
		/// </summary>
		[Obsolete("已弃置不用")] iPhone = 5,
		HTML5 = 6,
		[Obsolete("已弃置不用")] iOS = 7,
		Appstore = 8,
	}
	
	public enum GameID
	{
		Undefined = -127,
		
		/// <summary>
		/// Unknown = -1 is distinct from Undefined = -127, and both lie outside the 0 to 22 range
		/// of real games.
		/// </summary>
		Unknown = -1,
		FakeGame = 0,
		DouDiZhu3 = 1,
		DouDiZhu4 = 2,
		ErRenMaJiang = 3,
		TexasHoldem = 4,
		LongJiang = 5,
		HEBMaJiang = 6,
		TianDaKeng = 7,
		ShangHaiMaJiang = 8,
		BaiDaMaJiang = 9,
		CallMaJiang = 10,
		ShaGuan = 11,
		ErBaGang = 12,
		GuanDan = 13,
		HEBMaJiang2 = 14,
		NanTongCallMaJiang = 15,
		ChangPai = 16,
		NiuNiu = 17,
		SiChuanMaJiang = 18,
		GanDengYan = 19,
		RockPaperScissor = 20,
		BloodErRenMaJiang = 21,
		SuShiMaJiang = 22,
		/// <summary>
		/// Max is one more than SuShiMaJiang (22), so a range from FakeGame up to but not including
		/// Max covers every game ID.
		/// </summary>
		Max = 23,
	}
	
	public enum GameOverDesc
	{
		Undefined = -127,
		
		None = -1,
		Normal = 0,
		Tie = 1,
		Discard = 2,
		Escape = 3,
	}
	
	public enum GameSessionMode
	{
		Undefined = -127,
		
		FixedGame = 0,
		FixedTime = 1,
		FixedGoal = 2,
		WinStreak = 3,
		FreeStyle = 4,
		FixedTable = 5,
	}
	
	public enum GlobalQuestType
	{
		Undefined = -127,
		
		None = 0,
		GameRound = 1,
		GameLogic = 2,
		UserExpense = 3,
		UserCharge = 4,
		UserTime = 5,
	}
	
	public enum JoinTableMode
	{
		Undefined = -127,
		
		None = 0,
		Manual = 1,
		Auto = 2,
		Mixed = 3,
	}
	
	public enum ManufactID
	{
		Undefined = -127,
		
		Other = 0,
		EnterpriseSign = 1,
		SuperSign = 2,
		HuaWei = 3,
		XiaoMi = 4,
		/// <summary>
		/// Values jump from 4 to 101, so these IDs are not contiguous.
		/// </summary>
		TuiGuang01 = 101,
		TuiGuang02 = 102,
		TuiGuang03 = 103,
		TuiGuang04 = 104,
		TuiGuang05 = 105,
	}
	
	public enum PlatformType
	{
		Undefined = -127,
		
		All = -1,
		Guest = 0,
		Native = 1,
		WeiXin = 2,
		TianYi = 3,
		/// <summary>
		/// Robot sits at 99, after a gap following TianYi.
		/// </summary>
		Robot = 99,
	}
	
	public enum PropType
	{
		Undefined = -127,
		
		None = 0,
		DailyLuckyDraw = 1,
		FreeRoomCard = 2,
		RoomCard = 3,
		FreeChallengeTicket = 4,
		ChallengeTicket = 5,
		Horn = 6,
		KickBoot = 7,
		CardCounter = 8,
		HolidayDrop = 9,
		RenameCard = 10,
		CustomPhrase = 11,
		MatchTicket = 12,
		/// <summary>
		/// Max is 13, one above MatchTicket, in the same way as GameID.Max.
		/// </summary>
		Max = 13,
	}
	
	public enum QuestState
	{
		Undefined = -127,
		
		Available = 0,
		Accepted = 1,
		Complete = 2,
		Discarded = 3,
		Rewarded = 4,
	}
	
	public enum QuestType
	{
		Undefined = -127,
		
		TotalGame = 0,
		TotalWin = 1,
		WinStreak = 2,
		GameQuest = 3,
		SeasonRank = 4,
		SeasonLevel = 5,
		DiamondExpense = 6,
		CouponExpense = 7,
		PropertyExpense = 8,
		TotalCharge = 9,
		SingleCharge = 10,
		GameTime = 11,
	}
	
	public enum RankingClasses
	{
		Undefined = -127,
		
		None = 0,
		Golden = 1,
		Silver = 2,
		Bronze = 3,
	}
	
	public enum RewardType
	{
		Undefined = -127,
		
		None = 0,
		Currency = 1,
		Coupon = 2,
		Diamond = 3,
		Property = 4,
		SeasonScore = 5,
		Entity = 6,
	}
	
	public enum SeasonStage
	{
		Undefined = -127,
		
		Match = 0,
		Idle = 1,
		Lottery = 2,
		Stop = 3,
	}
	
	public enum SecureInfoType
	{
		Undefined = -127,
		
		RICNumber = 0,
		MobileNumber = 1,
	}
	
	public enum ShangHaiDistrict
	{
		Undefined = -127,
		
		None = 0,
		HuangPu = 1,
		XuHui = 2,
		ChangNing = 3,
		JingAn = 4,
		PuTuo = 5,
		HongKou = 6,
		YangPu = 7,
		MingHang = 8,
		BaoShan = 9,
		JiaDing = 10,
		PuDong = 11,
		JinShan = 12,
		SongJiang = 13,
		QingPu = 14,
		FengXian = 15,
		ChongMing = 16,
		Other = 17,
	}
	
	public enum SystemMailCategory
	{
		Undefined = -127,
		
		Note = 0,
		Award = 1,
	}
	public enum SystemMailTemplate
	{
		Undefined = -127,
		
		Default = 0,
	}
	
	public enum WinLose
	{
		Undefined = -127,
		
		/// <summary>
		/// None at -1 leaves 0 for Win, so a default-initialised WinLose reads as Win, not None.
		/// </summary>
		None = -1,
		Win = 0,
		Lose = 1,
		Draw = 2,
		Discard = 3,
	}
	
	public enum ZoneType
	{
		Undefined = -127,
		
		None = 0,
		FreeGame = 1,
		Combat = 2,
		AntiCheat = 3,
		FixedTable = 4,
		Challenge = 5,
	}
}
