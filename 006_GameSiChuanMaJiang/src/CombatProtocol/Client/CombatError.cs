// ReSharper disable CheckNamespace
namespace CombatProtocol.Client
{
	public enum CombatError
	{
		Undefined = -127,
		
		/// <summary>
		/// SystemError is 0, so a default CombatError reads as SystemError.
		/// </summary>
		SystemError = 0,
		NotEnoughCombater = 1,
		LackCurrency = 2,
		SpaceIsClosing = 3,
		Interrupted = 4,
	}
}
