
// ReSharper disable CheckNamespace
namespace GameNanTongCallMaJiang.Client
{
	public enum CaiJinType
	{
		Undefined = -127,
		
		SixFlowers = 0,
		SevenFlowers = 1,
		EightFlowers = 2,
		FourZhong = 3,
		FourFa = 4,
		FourBai = 5,
		None = 6,
	}
	
	public enum WinType
	{
		Undefined = -127,
		
		/// <summary>
		/// SkyWin and SkyListen take 0 and 1. This puts the shared names two above
		/// GameCallMaJiang.WinType, where SameTriplet is 0.
		/// </summary>
		SkyWin = 0,
		SkyListen = 1,
		SameTriplet = 2,
		Same = 3,
		Mix = 4,
		Triplet = 5,
		MixTriplet = 6,
		Normal = 7,
		None = 8,
	}
}
