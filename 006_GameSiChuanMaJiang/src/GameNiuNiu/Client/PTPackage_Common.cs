// ReSharper disable CheckNamespace
namespace GameNiuNiu.Client
{
	public enum TenTileType
	{
		Undefined = -127,
		
		/// <summary>
		/// None is 0 here, so an unset TenTileType reads as None.
		/// </summary>
		None = 0,
		TongHuaShun = 1,
		Boom = 2,
		FiveFlower = 3,
		FiveLittle = 4,
		HuLu = 5,
		Tonghua = 6,
		ShunZi = 7,
		TenTen = 8,
		TenNine = 9,
		TenEight = 10,
		TenSeven = 11,
		TenSix = 12,
		TenFive = 13,
		TenFour = 14,
		TenThree = 15,
		TenTwo = 16,
		TenOne = 17,
		TenOneNone = 18,
	}
	
	public enum BetType
	{
		Undefined = -127,
		
		/// <summary>
		/// Values sit one below the names: One is 0, Two is 1, Three is 2.
		/// </summary>
		One = 0,
		Two = 1,
		Three = 2,
	}
}
