// ReSharper disable CheckNamespace
namespace GameDouDiZhu3.Client
{
	public enum GameOverType
	{
		Undefined = -127,
		
		Normal = 0,
		/// <summary>
		/// Barren is 1 here but 2 in GameDouDiZhu4.Client.GameOverType, so their values don't line
		/// up for casting.
		/// </summary>
		Barren = 1,
	}
	
	public enum BaseCardType
	{
		Undefined = -127,
		
		Normal = 0,
		OneJocker = 1,
		Rocket = 2,
		SameColoer = 3,
		Straight = 4,
		Triple = 5,
		SameColoerStraight = 6,
		SmallJoker = 7,
		BigJoker = 8,
		Pair = 9,
	}
}
