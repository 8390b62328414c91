/*
 * Core enumerations for account fields, lottery settings, request kinds and server response codes.
 * Each starts with Undefined = -127, below its explicitly numbered members.
 */
using System;
using Mirage.Common.Base;
using Mirage.Common.Packages;

// ReSharper disable CheckNamespace
namespace CoreTypes.Common
{
	public enum AccountDataField
	{
		Undefined = -127,
		
		Nick = 0,
		/// <summary>
		/// Head is obsolete but keeps value 1, so Currency and the later fields keep their numbers.
		/// </summary>
		[Obsolete("已弃置不用")] Head = 1,
		Currency = 2,
		Diamond = 3,
		Coupon = 4,
		PlaceHolder = 5,
		OnlineTime = 6,
		GameTime = 7,
		Token = 8,
		Deposit = 9,
	}
	
	public enum LotteryCalcMethod
	{
		Undefined = -127,
		
		BetMultiple = 0,
		FixedValue = 1,
	}
	
	public enum LotteryIncomeType
	{
		Undefined = -127,
		
		GameTax = 0,
	}
	
	public enum RequestDesc
	{
		Undefined = -127,
		
		Authentication = 0,
		EnterService = 1,
	}
	
	public enum ResponseCode
	{
		Undefined = -127,
		
		/// <summary>
		/// SystemError is 0 and Success is 1, so a default ResponseCode reads as SystemError.
		/// ChallengeCode and FixedTableCode put Success at 0 instead.
		/// </summary>
		SystemError = 0,
		Success = 1,
		SystemNotReady = 2,
		NotAuthenticated = 3,
		AccountNotExists = 4,
		AccountNotFound = 5,
		AccountBlocked = 6,
		AccountLogoff = 7,
		ZoneNotFound = 8,
		NoAvaliableEntrance = 9,
		EntranceNotFound = 10,
		EntranceProhibit = 11,
		SecretWrong = 12,
		SecretExpired = 13,
		LogonByOther = 14,
		ClientIPBanned = 15,
		ConnectionLost = 16,
		VersionNotSupported = 17,
		IdleTooLong = 18,
		HornLack = 19,
		CurrencyLack = 20,
		InvalidOperation = 21,
		ThirdPartyExpired = 22,
		ResumeInfoExpired = 23,
		GuestRegistered = 24,
		KickOutByGM = 25,
		UserChangePwd = 26,
		ServiceIsClosing = 27,
		WrongDevice = 28,
		ServiceTimeUp = 29,
		QuestNotAccepted = 30,
		QuestNotComplete = 31,
		QuestNotFound = 32,
		QuestAlreadyAccepted = 33,
		QuestAlreadyComplete = 34,
		QuestAlreadyRewarded = 35,
		QuestAlreadyDiscarded = 36,
		MustInLobby = 37,
		RoomCardLack = 38,
		RCSessionNotFound = 39,
		RCConfigNotFound = 40,
		AlreadyInRCSession = 41,
		RCSessionIsFull = 42,
		RCSessionAANotAllowed = 43,
		GMAccountIsBanned = 44,
		IllegalGMIP = 45,
		DiamondLack = 46,
		/// <summary>
		/// Codes run without gaps from 0 to 47.
		/// </summary>
		NotInSeason = 47,
	}
}
