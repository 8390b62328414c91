// ReSharper disable CheckNamespace
namespace GameDouDiZhu4.Client
{
	public enum GameOverType
	{
		Undefined = -127,
		
		Normal = 0,
		ReportNotPlay = 1,
		/// <summary>
		/// Value 2 here, while GameDouDiZhu3's Barren uses 1.
		/// </summary>
		Barren = 2,
		Discard = 3,
	}
}
