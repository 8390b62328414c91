// ReSharper disable CheckNamespace
namespace FixedTableProtocol.Client
{
	public enum FixedTableCode
	{
		Undefined = -127,
		
		/// <summary>
		/// Success is 0 here, unlike CoreTypes.Common.ResponseCode, where 0 is SystemError.
		/// </summary>
		Success = 0,
		SystemError = 1,
		TableNotExists = 2,
		BetSettingTooLow = 3,
		BetSettingTooHigh = 4,
		WrongSecret = 5,
		SeatInUse = 6,
		CurrencyLack = 7,
		TableIsSetting = 8,
		GameSetupTimeOut = 9,
		IdleOnSeatTimeOut = 10,
		KickedByUser = 11,
		KickedByGM = 12,
		AcquireTableFailed = 13,
		GameIsPlaying = 14,
		NoAvaliableTable = 15,
		TableIsFull = 16,
		RCSessionOver = 17,
		RCSessionDismissed = 18,
		RoomCardLack = 19,
		CurrencyTooMuch = 20,
		WasKickedBy = 21,
		IllegalOperation = 22,
		CheaterOnSeat = 23,
	}
	
	public enum TableMode
	{
		Undefined = -127,
		
		Default = 0,
		RoomCard = 1,
	}
	
	public enum TableState
	{
		Undefined = -127,
		
		/// <summary>
		/// Empty is 0, so an unset TableState reads as Empty.
		/// </summary>
		Empty = 0,
		Setting = 1,
		Waiting = 2,
		Playing = 3,
	}
}
