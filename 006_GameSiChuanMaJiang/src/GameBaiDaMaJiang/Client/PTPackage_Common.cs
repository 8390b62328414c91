
// ReSharper disable CheckNamespace
namespace GameBaiDaMaJiang.Client
{
	public enum WinType
	{
		Undefined = -127,
		
		FourKing = 0,
		RunKing = 1,
		NoKing = 2,
		BigCrane = 3,
		QuadrupletWin = 4,
		Self = 5,
		Normal = 6,
		/// <summary>
		/// None is the last value, 7, not zero, so a default WinType reads as FourKing.
		/// </summary>
		None = 7,
	}
	
	public enum FlowerMode
	{
		Undefined = -127,
		
		EightMode = 0,
		TwentyMode = 1,
	}
}
