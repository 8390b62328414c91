
// ReSharper disable CheckNamespace
namespace GameCallMaJiang.Client
{
	public enum WinType
	{
		Undefined = -127,
		
		SameTriplet = 0,
		Same = 1,
		Mix = 2,
		Triplet = 3,
		MixTriplet = 4,
		Normal = 5,
		/// <summary>
		/// None is 6 here, while the WinType in GameBaiDaMaJiang.Client uses 7.
		/// </summary>
		None = 6,
	}
	
	public enum FlowerMode
	{
		Undefined = -127,
		
		EightMode = 0,
		TwentyMode = 1,
	}
}
