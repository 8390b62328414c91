// ReSharper disable CheckNamespace
namespace FreeGameProtocol.Client
{
	public enum CabinState
	{
		Undefined = -127,
		
		/// <summary>
		/// Creating is 0, so a default CabinState reads as Creating.
		/// </summary>
		Creating = 0,
		Waiting = 1,
		Playing = 2,
		Recycled = 3,
	}
	
	public enum FreeGameCode
	{
		Undefined = -127,
		
		/// <summary>
		/// Success is 0, as in FixedTableCode.
		/// </summary>
		Success = 0,
		SystemError = 1,
		DoubleCreate = 2,
		CabinNotExists = 3,
		CabinDescExists = 4,
		CabinSecretTooLong = 5,
		BetTooLow = 6,
		BetTooHigh = 7,
		WrongSecret = 8,
		SeatInUse = 9,
		CurrencyLack = 10,
	}
}
