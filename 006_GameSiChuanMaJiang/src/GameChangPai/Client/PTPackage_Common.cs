// ReSharper disable CheckNamespace
namespace GameChangPai.Client
{
	public enum WinType
	{
		Undefined = -127,
		
		/// <summary>
		/// None is last at 20, so a default WinType reads as SkyWin.
		/// </summary>
		SkyWin = 0,
		GroundListen = 1,
		ClearWin = 2,
		FlyWin = 3,
		NormalWin = 4,
		Disband = 5,
		WenQian = 6,
		MenQing = 7,
		MenHu = 8,
		HaiDiLaoYue = 9,
		PoorHu = 10,
		SingleHu = 11,
		InLineHu = 12,
		OutLineHu = 13,
		SelfHu = 14,
		Joy1 = 15,
		Joy2 = 16,
		Joy3 = 17,
		Joy4 = 18,
		Joy5 = 19,
		None = 20,
	}
	
	public enum BuyBankType
	{
		Undefined = -127,
		
		/// <summary>
		/// Each BuyLevelN has the value N, so NoBuy through BuyLevel6 map directly to 0 through 6.
		/// </summary>
		NoBuy = 0,
		BuyLevel1 = 1,
		BuyLevel2 = 2,
		BuyLevel3 = 3,
		BuyLevel4 = 4,
		BuyLevel5 = 5,
		BuyLevel6 = 6,
	}
	
	public enum ChangPaiType
	{
		Undefined = -127,
		
		/// <summary>
		/// Chi is 0, so a default ChangPaiType reads as Chi.
		/// </summary>
		Chi = 0,
		Peng = 1,
		LiaoLong = 2,
		AnGang = 3,
		MingGang = 4,
		Hu = 5,
		GroundListen = 6,
		SkyWin = 7,
		WenQian = 8,
		Ke = 9,
		ShunZi = 10,
	}
}
