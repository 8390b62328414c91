/*
 * Decodes server-to-client packages into typed message objects and hands each one to a handler
 * overload chosen by the package's numeric message ID. DispatchPackage switches on MessageID. The
 * matching nested class's static Call builds a new instance, runs Unpack over the package body,
 * and calls the handler's Invoke overload for that type, optionally with a caller-supplied state
 * value. ExtractMsgName and IsKnownMsg use the same ID list to name or recognise a message. Each
 * message class also has a Pack method that writes its fields in the order Unpack reads them.
 * Field encoding depends on the PackageType: WebSocket packages pass a text flag to the stream
 * calls and use a two-part form for Int64 values, and non-Default packages put a length before
 * some nested structures.
 */
using System;

namespace HomeProtocol.Client
{
	/// <summary>
	/// Response has no instance members. Dispatch, naming and ID lookup are static methods, and
	/// every message type, handler interface and ID constant is nested here, so the rest of the
	/// client reaches them as Response.X.
	/// </summary>
	public class Response
	{
		/// <summary>
		/// 派发协议包的统一入口
		/// </summary>
		/// <returns>如果成功派发给了恰当的处理方法，则返回true；否则返回false。</returns>
		public static bool DispatchPackage(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
		{
			// The case labels are the nested classes' MID constants, and C# rejects two identical
			// case labels at build time, which keeps the IDs distinct across every class listed
			// here. A message class left out of this switch is never dispatched, even though it
			// can still Pack and Unpack.
			switch (pkg.MessageID)
			{
				// Worked path: a package whose MessageID equals MSG_ServeDone.MID matches here.
				// Call creates a new MSG_ServeDone, Unpack reads the code and then msg from the
				// body, and handler.Invoke(conn, msg) binds to the ServeDone overload because msg
				// has that static type.
				case Response.MSG_ServeDone.MID: // 3492332318u
					Response.MSG_ServeDone.Call(conn, pkg, handler);
					// true only means the ID was recognised and Call ran. Unpack returns true
					// whenever the ID matches, so the handler is reached for every recognised ID
					// unless decoding throws. The return value says nothing about what the handler
					// did.
					return true;

				case Response.MSG_RequestError.MID: // 26571671u
					Response.MSG_RequestError.Call(conn, pkg, handler);
					return true;

				case Response.MSG_Greeting.MID: // 2622732266u
					Response.MSG_Greeting.Call(conn, pkg, handler);
					return true;

				case Response.MSG_KickingOutExistAccount.MID: // 4281399994u
					Response.MSG_KickingOutExistAccount.Call(conn, pkg, handler);
					return true;

				case Response.MSG_AuthSuccess.MID: // 2734404476u
					Response.MSG_AuthSuccess.Call(conn, pkg, handler);
					return true;

				case Response.MSG_LogonSuccess.MID: // 1660676286u
					Response.MSG_LogonSuccess.Call(conn, pkg, handler);
					return true;

				case Response.MSG_LogonFinished.MID: // 2952010784u
					Response.MSG_LogonFinished.Call(conn, pkg, handler);
					return true;

				case Response.MSG_RefreshAccountInfo.MID: // 2142803922u
					Response.MSG_RefreshAccountInfo.Call(conn, pkg, handler);
					return true;

				case Response.MSG_SeasonLotteryDone.MID: // 164776485u
					Response.MSG_SeasonLotteryDone.Call(conn, pkg, handler);
					return true;

				case Response.MSG_ResumeEntranceInfo.MID: // 354121562u
					Response.MSG_ResumeEntranceInfo.Call(conn, pkg, handler);
					return true;

				case Response.MSG_UpdateLotteryPool.MID: // 18366239u
					Response.MSG_UpdateLotteryPool.Call(conn, pkg, handler);
					return true;

				case Response.MSG_UpdateAccountData.MID: // 3505934377u
					Response.MSG_UpdateAccountData.Call(conn, pkg, handler);
					return true;

				case Response.MSG_Bulletin.MID: // 4056783363u
					Response.MSG_Bulletin.Call(conn, pkg, handler);
					return true;

				case Response.MSG_AccountMessage.MID: // 3643796212u
					Response.MSG_AccountMessage.Call(conn, pkg, handler);
					return true;

				case Response.MSG_RefreshGameRecord.MID: // 3689701666u
					Response.MSG_RefreshGameRecord.Call(conn, pkg, handler);
					return true;

				case Response.MSG_AccountHeadChanged.MID: // 2096757910u
					Response.MSG_AccountHeadChanged.Call(conn, pkg, handler);
					return true;

				case Response.MSG_AccountHeadReset.MID: // 3457343836u
					Response.MSG_AccountHeadReset.Call(conn, pkg, handler);
					return true;

				case Response.MSG_SecureInfoComplete.MID: // 3979968917u
					Response.MSG_SecureInfoComplete.Call(conn, pkg, handler);
					return true;

				case Response.MSG_SystemMail.MID: // 471553405u
					Response.MSG_SystemMail.Call(conn, pkg, handler);
					return true;

				// This message class is marked Obsolete but keeps its case, so a package with this
				// ID still reaches the handler's Obsolete overload and does not fall to the
				// default branch.
				case Response.MSG_RechargeBonusRate.MID: // 2996938527u
					Response.MSG_RechargeBonusRate.Call(conn, pkg, handler);
					return true;

				// The UTC variant has its own ID and a wider layout. Both kinds of package can
				// arrive, and each goes to its own overload.
				case Response.MSG_RechargeBonusRateUTC.MID: // 4091142300u
					Response.MSG_RechargeBonusRateUTC.Call(conn, pkg, handler);
					return true;

				case Response.MSG_ZoneDataResult.MID: // 574545785u
					Response.MSG_ZoneDataResult.Call(conn, pkg, handler);
					return true;

				case Response.MSG_UpdateUserInventory.MID: // 63140344u
					Response.MSG_UpdateUserInventory.Call(conn, pkg, handler);
					return true;

				case Response.MSG_PropertyExpired.MID: // 1873150777u
					Response.MSG_PropertyExpired.Call(conn, pkg, handler);
					return true;

				case Response.MSG_UpdateGlobalQuestList.MID: // 2770339696u
					Response.MSG_UpdateGlobalQuestList.Call(conn, pkg, handler);
					return true;

				case Response.MSG_UpdateGlobalQuestInfo.MID: // 711052863u
					Response.MSG_UpdateGlobalQuestInfo.Call(conn, pkg, handler);
					return true;

				case Response.MSG_GlobalQuestComplete.MID: // 1970376907u
					Response.MSG_GlobalQuestComplete.Call(conn, pkg, handler);
					return true;

				case Response.MSG_GlobalQuestReward.MID: // 1412236836u
					Response.MSG_GlobalQuestReward.Call(conn, pkg, handler);
					return true;

				case Response.MSG_SpaceEntranceInfo.MID: // 1210006476u
					Response.MSG_SpaceEntranceInfo.Call(conn, pkg, handler);
					return true;

				// This class is also marked Obsolete and also keeps its case, so this ID is still
				// reported as handled.
				case Response.MSG_BuyHornResult.MID: // 1604592890u
					Response.MSG_BuyHornResult.Call(conn, pkg, handler);
					return true;

				case Response.MSG_UpdateRCSessionConfigs.MID: // 1728993901u
					Response.MSG_UpdateRCSessionConfigs.Call(conn, pkg, handler);
					return true;

				case Response.MSG_ResumeToRCSession.MID: // 2199456939u
					Response.MSG_ResumeToRCSession.Call(conn, pkg, handler);
					return true;

				case Response.MSG_RCSessionResult.MID: // 2202564857u
					Response.MSG_RCSessionResult.Call(conn, pkg, handler);
					return true;

				case Response.MSG_SeasonProfileData.MID: // 2481721333u
					Response.MSG_SeasonProfileData.Call(conn, pkg, handler);
					return true;

				case Response.MSG_GetPropertyFromOther.MID: // 3767404316u
					Response.MSG_GetPropertyFromOther.Call(conn, pkg, handler);
					return true;

				case Response.MSG_ResetSeasonScoreSuccess.MID: // 2693048932u
					Response.MSG_ResetSeasonScoreSuccess.Call(conn, pkg, handler);
					return true;

				case Response.MSG_GrantSubsidy.MID: // 2123352u
					Response.MSG_GrantSubsidy.Call(conn, pkg, handler);
					return true;

				case Response.MSG_RefreshCustomPhraseList.MID: // 1342904u
					Response.MSG_RefreshCustomPhraseList.Call(conn, pkg, handler);
					return true;

				case Response.MSG_ApproveCustomPhrase.MID: // 258716767u
					Response.MSG_ApproveCustomPhrase.Call(conn, pkg, handler);
					return true;

				case Response.MSG_RemoveCustomPhrase.MID: // 3110478276u
					Response.MSG_RemoveCustomPhrase.Call(conn, pkg, handler);
					return true;

				// HeartBeatOK, Ping and Pong go through the same path as every other message.
				// Nothing here replies to a Ping; any reply is left to the handler.
				case Response.MSG_HeartBeatOK.MID: // 2232230854u
					Response.MSG_HeartBeatOK.Call(conn, pkg, handler);
					return true;

				case Response.MSG_Ping.MID: // 1776323762u
					Response.MSG_Ping.Call(conn, pkg, handler);
					return true;

				case Response.MSG_Pong.MID: // 1835921408u
					Response.MSG_Pong.Call(conn, pkg, handler);
					return true;

				// An unrecognised ID returns false without reading the body or touching the
				// handler. On this path conn and handler are not even checked for null.
				default:
					return false;
			}
		}

		/// <summary>
		/// 派发协议包的统一入口
		/// </summary>
		/// <returns>如果成功派发给了恰当的处理方法，则返回true；否则返回false。</returns>
		public static bool DispatchPackage<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
		{
			// Uses the same ID table as the non-generic overload and forwards state unchanged to
			// Call<TState> and then to the handler. A message added to one switch also needs a
			// case in this one, in ExtractMsgName and in IsKnownMsg, or the four will disagree
			// about which IDs exist.
			switch (pkg.MessageID)
			{
				case Response.MSG_ServeDone.MID: // 3492332318u
					// state is passed by value. When TState is a struct the handler gets a copy,
					// and changes it makes are not visible to the caller after DispatchPackage
					// returns.
					Response.MSG_ServeDone.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RequestError.MID: // 26571671u
					Response.MSG_RequestError.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_Greeting.MID: // 2622732266u
					Response.MSG_Greeting.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_KickingOutExistAccount.MID: // 4281399994u
					Response.MSG_KickingOutExistAccount.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_AuthSuccess.MID: // 2734404476u
					Response.MSG_AuthSuccess.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_LogonSuccess.MID: // 1660676286u
					Response.MSG_LogonSuccess.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_LogonFinished.MID: // 2952010784u
					Response.MSG_LogonFinished.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RefreshAccountInfo.MID: // 2142803922u
					Response.MSG_RefreshAccountInfo.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_SeasonLotteryDone.MID: // 164776485u
					Response.MSG_SeasonLotteryDone.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_ResumeEntranceInfo.MID: // 354121562u
					Response.MSG_ResumeEntranceInfo.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_UpdateLotteryPool.MID: // 18366239u
					Response.MSG_UpdateLotteryPool.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_UpdateAccountData.MID: // 3505934377u
					Response.MSG_UpdateAccountData.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_Bulletin.MID: // 4056783363u
					Response.MSG_Bulletin.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_AccountMessage.MID: // 3643796212u
					Response.MSG_AccountMessage.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RefreshGameRecord.MID: // 3689701666u
					Response.MSG_RefreshGameRecord.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_AccountHeadChanged.MID: // 2096757910u
					Response.MSG_AccountHeadChanged.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_AccountHeadReset.MID: // 3457343836u
					Response.MSG_AccountHeadReset.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_SecureInfoComplete.MID: // 3979968917u
					Response.MSG_SecureInfoComplete.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_SystemMail.MID: // 471553405u
					Response.MSG_SystemMail.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RechargeBonusRate.MID: // 2996938527u
					Response.MSG_RechargeBonusRate.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RechargeBonusRateUTC.MID: // 4091142300u
					Response.MSG_RechargeBonusRateUTC.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_ZoneDataResult.MID: // 574545785u
					Response.MSG_ZoneDataResult.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_UpdateUserInventory.MID: // 63140344u
					Response.MSG_UpdateUserInventory.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_PropertyExpired.MID: // 1873150777u
					Response.MSG_PropertyExpired.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_UpdateGlobalQuestList.MID: // 2770339696u
					Response.MSG_UpdateGlobalQuestList.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_UpdateGlobalQuestInfo.MID: // 711052863u
					Response.MSG_UpdateGlobalQuestInfo.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_GlobalQuestComplete.MID: // 1970376907u
					Response.MSG_GlobalQuestComplete.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_GlobalQuestReward.MID: // 1412236836u
					Response.MSG_GlobalQuestReward.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_SpaceEntranceInfo.MID: // 1210006476u
					Response.MSG_SpaceEntranceInfo.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_BuyHornResult.MID: // 1604592890u
					Response.MSG_BuyHornResult.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_UpdateRCSessionConfigs.MID: // 1728993901u
					Response.MSG_UpdateRCSessionConfigs.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_ResumeToRCSession.MID: // 2199456939u
					Response.MSG_ResumeToRCSession.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RCSessionResult.MID: // 2202564857u
					Response.MSG_RCSessionResult.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_SeasonProfileData.MID: // 2481721333u
					Response.MSG_SeasonProfileData.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_GetPropertyFromOther.MID: // 3767404316u
					Response.MSG_GetPropertyFromOther.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_ResetSeasonScoreSuccess.MID: // 2693048932u
					Response.MSG_ResetSeasonScoreSuccess.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_GrantSubsidy.MID: // 2123352u
					Response.MSG_GrantSubsidy.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RefreshCustomPhraseList.MID: // 1342904u
					Response.MSG_RefreshCustomPhraseList.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_ApproveCustomPhrase.MID: // 258716767u
					Response.MSG_ApproveCustomPhrase.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_RemoveCustomPhrase.MID: // 3110478276u
					Response.MSG_RemoveCustomPhrase.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_HeartBeatOK.MID: // 2232230854u
					Response.MSG_HeartBeatOK.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_Ping.MID: // 1776323762u
					Response.MSG_Ping.Call<TState>(conn, pkg, handler, state);
					return true;

				case Response.MSG_Pong.MID: // 1835921408u
					Response.MSG_Pong.Call<TState>(conn, pkg, handler, state);
					return true;

				// For unknown IDs state is ignored, just as the handler is.
				default:
					return false;
			}
		}

		/// <summary>
		/// 从协议包中获取协议的消息名
		/// </summary>
		/// <returns>协议的消息名，对已知协议返回一个非空字符串，对未知协议返回一个空字符串。</returns>
		public static string ExtractMsgName(Mirage.Common.Packages.IPackage pkg)
		{
			// Reads only MessageID and never the body, so a name is available even for a package
			// whose body would fail to decode.
			switch (pkg.MessageID)
			{
				case Response.MSG_ServeDone.MID: // 3492332318u
					// MsgName returns the class's own name as a literal string, so a known ID
					// always yields the nested class name, for example "MSG_ServeDone".
					return Response.MSG_ServeDone.MsgName;

				case Response.MSG_RequestError.MID: // 26571671u
					return Response.MSG_RequestError.MsgName;

				case Response.MSG_Greeting.MID: // 2622732266u
					return Response.MSG_Greeting.MsgName;

				case Response.MSG_KickingOutExistAccount.MID: // 4281399994u
					return Response.MSG_KickingOutExistAccount.MsgName;

				case Response.MSG_AuthSuccess.MID: // 2734404476u
					return Response.MSG_AuthSuccess.MsgName;

				case Response.MSG_LogonSuccess.MID: // 1660676286u
					return Response.MSG_LogonSuccess.MsgName;

				case Response.MSG_LogonFinished.MID: // 2952010784u
					return Response.MSG_LogonFinished.MsgName;

				case Response.MSG_RefreshAccountInfo.MID: // 2142803922u
					return Response.MSG_RefreshAccountInfo.MsgName;

				case Response.MSG_SeasonLotteryDone.MID: // 164776485u
					return Response.MSG_SeasonLotteryDone.MsgName;

				case Response.MSG_ResumeEntranceInfo.MID: // 354121562u
					return Response.MSG_ResumeEntranceInfo.MsgName;

				case Response.MSG_UpdateLotteryPool.MID: // 18366239u
					return Response.MSG_UpdateLotteryPool.MsgName;

				case Response.MSG_UpdateAccountData.MID: // 3505934377u
					return Response.MSG_UpdateAccountData.MsgName;

				case Response.MSG_Bulletin.MID: // 4056783363u
					return Response.MSG_Bulletin.MsgName;

				case Response.MSG_AccountMessage.MID: // 3643796212u
					return Response.MSG_AccountMessage.MsgName;

				case Response.MSG_RefreshGameRecord.MID: // 3689701666u
					return Response.MSG_RefreshGameRecord.MsgName;

				case Response.MSG_AccountHeadChanged.MID: // 2096757910u
					return Response.MSG_AccountHeadChanged.MsgName;

				case Response.MSG_AccountHeadReset.MID: // 3457343836u
					return Response.MSG_AccountHeadReset.MsgName;

				case Response.MSG_SecureInfoComplete.MID: // 3979968917u
					return Response.MSG_SecureInfoComplete.MsgName;

				case Response.MSG_SystemMail.MID: // 471553405u
					return Response.MSG_SystemMail.MsgName;

				case Response.MSG_RechargeBonusRate.MID: // 2996938527u
					return Response.MSG_RechargeBonusRate.MsgName;

				case Response.MSG_RechargeBonusRateUTC.MID: // 4091142300u
					return Response.MSG_RechargeBonusRateUTC.MsgName;

				case Response.MSG_ZoneDataResult.MID: // 574545785u
					return Response.MSG_ZoneDataResult.MsgName;

				case Response.MSG_UpdateUserInventory.MID: // 63140344u
					return Response.MSG_UpdateUserInventory.MsgName;

				case Response.MSG_PropertyExpired.MID: // 1873150777u
					return Response.MSG_PropertyExpired.MsgName;

				case Response.MSG_UpdateGlobalQuestList.MID: // 2770339696u
					return Response.MSG_UpdateGlobalQuestList.MsgName;

				case Response.MSG_UpdateGlobalQuestInfo.MID: // 711052863u
					return Response.MSG_UpdateGlobalQuestInfo.MsgName;

				case Response.MSG_GlobalQuestComplete.MID: // 1970376907u
					return Response.MSG_GlobalQuestComplete.MsgName;

				case Response.MSG_GlobalQuestReward.MID: // 1412236836u
					return Response.MSG_GlobalQuestReward.MsgName;

				case Response.MSG_SpaceEntranceInfo.MID: // 1210006476u
					return Response.MSG_SpaceEntranceInfo.MsgName;

				case Response.MSG_BuyHornResult.MID: // 1604592890u
					return Response.MSG_BuyHornResult.MsgName;

				case Response.MSG_UpdateRCSessionConfigs.MID: // 1728993901u
					return Response.MSG_UpdateRCSessionConfigs.MsgName;

				case Response.MSG_ResumeToRCSession.MID: // 2199456939u
					return Response.MSG_ResumeToRCSession.MsgName;

				case Response.MSG_RCSessionResult.MID: // 2202564857u
					return Response.MSG_RCSessionResult.MsgName;

				case Response.MSG_SeasonProfileData.MID: // 2481721333u
					return Response.MSG_SeasonProfileData.MsgName;

				case Response.MSG_GetPropertyFromOther.MID: // 3767404316u
					return Response.MSG_GetPropertyFromOther.MsgName;

				case Response.MSG_ResetSeasonScoreSuccess.MID: // 2693048932u
					return Response.MSG_ResetSeasonScoreSuccess.MsgName;

				case Response.MSG_GrantSubsidy.MID: // 2123352u
					return Response.MSG_GrantSubsidy.MsgName;

				case Response.MSG_RefreshCustomPhraseList.MID: // 1342904u
					return Response.MSG_RefreshCustomPhraseList.MsgName;

				case Response.MSG_ApproveCustomPhrase.MID: // 258716767u
					return Response.MSG_ApproveCustomPhrase.MsgName;

				case Response.MSG_RemoveCustomPhrase.MID: // 3110478276u
					return Response.MSG_RemoveCustomPhrase.MsgName;

				case Response.MSG_HeartBeatOK.MID: // 2232230854u
					return Response.MSG_HeartBeatOK.MsgName;

				case Response.MSG_Ping.MID: // 1776323762u
					return Response.MSG_Ping.MsgName;

				case Response.MSG_Pong.MID: // 1835921408u
					return Response.MSG_Pong.MsgName;

				default:
					// Unknown IDs give string.Empty rather than null, so the result can be
					// concatenated or logged without a null check.
					return string.Empty;
			}
		}

		/// <summary>
		/// 判断协议是否属于已知协议
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			// Takes a raw uint instead of a package, so an ID can be tested before any package
			// object exists. The case list has to stay equal to DispatchPackage's; otherwise an ID
			// could be reported as known here while DispatchPackage still returns false for it.
			switch (msg)
			{
				case Response.MSG_ServeDone.MID: // 3492332318u
					return true;

				case Response.MSG_RequestError.MID: // 26571671u
					return true;

				case Response.MSG_Greeting.MID: // 2622732266u
					return true;

				case Response.MSG_KickingOutExistAccount.MID: // 4281399994u
					return true;

				case Response.MSG_AuthSuccess.MID: // 2734404476u
					return true;

				case Response.MSG_LogonSuccess.MID: // 1660676286u
					return true;

				case Response.MSG_LogonFinished.MID: // 2952010784u
					return true;

				case Response.MSG_RefreshAccountInfo.MID: // 2142803922u
					return true;

				case Response.MSG_SeasonLotteryDone.MID: // 164776485u
					return true;

				case Response.MSG_ResumeEntranceInfo.MID: // 354121562u
					return true;

				case Response.MSG_UpdateLotteryPool.MID: // 18366239u
					return true;

				case Response.MSG_UpdateAccountData.MID: // 3505934377u
					return true;

				case Response.MSG_Bulletin.MID: // 4056783363u
					return true;

				case Response.MSG_AccountMessage.MID: // 3643796212u
					return true;

				case Response.MSG_RefreshGameRecord.MID: // 3689701666u
					return true;

				case Response.MSG_AccountHeadChanged.MID: // 2096757910u
					return true;

				case Response.MSG_AccountHeadReset.MID: // 3457343836u
					return true;

				case Response.MSG_SecureInfoComplete.MID: // 3979968917u
					return true;

				case Response.MSG_SystemMail.MID: // 471553405u
					return true;

				case Response.MSG_RechargeBonusRate.MID: // 2996938527u
					return true;

				case Response.MSG_RechargeBonusRateUTC.MID: // 4091142300u
					return true;

				case Response.MSG_ZoneDataResult.MID: // 574545785u
					return true;

				case Response.MSG_UpdateUserInventory.MID: // 63140344u
					return true;

				case Response.MSG_PropertyExpired.MID: // 1873150777u
					return true;

				case Response.MSG_UpdateGlobalQuestList.MID: // 2770339696u
					return true;

				case Response.MSG_UpdateGlobalQuestInfo.MID: // 711052863u
					return true;

				case Response.MSG_GlobalQuestComplete.MID: // 1970376907u
					return true;

				case Response.MSG_GlobalQuestReward.MID: // 1412236836u
					return true;

				case Response.MSG_SpaceEntranceInfo.MID: // 1210006476u
					return true;

				case Response.MSG_BuyHornResult.MID: // 1604592890u
					return true;

				case Response.MSG_UpdateRCSessionConfigs.MID: // 1728993901u
					return true;

				case Response.MSG_ResumeToRCSession.MID: // 2199456939u
					return true;

				case Response.MSG_RCSessionResult.MID: // 2202564857u
					return true;

				case Response.MSG_SeasonProfileData.MID: // 2481721333u
					return true;

				case Response.MSG_GetPropertyFromOther.MID: // 3767404316u
					return true;

				case Response.MSG_ResetSeasonScoreSuccess.MID: // 2693048932u
					return true;

				case Response.MSG_GrantSubsidy.MID: // 2123352u
					return true;

				case Response.MSG_RefreshCustomPhraseList.MID: // 1342904u
					return true;

				case Response.MSG_ApproveCustomPhrase.MID: // 258716767u
					return true;

				case Response.MSG_RemoveCustomPhrase.MID: // 3110478276u
					return true;

				case Response.MSG_HeartBeatOK.MID: // 2232230854u
					return true;

				case Response.MSG_Ping.MID: // 1776323762u
					return true;

				case Response.MSG_Pong.MID: // 1835921408u
					return true;

				default:
					// Any other value is unknown. That includes 0, since no MID constant in this
					// class is 0.
					return false;
			}
		}

		/// <summary>
		/// Each Invoke overload takes one concrete message class, and the Call methods bind to them
		/// by the static type of msg, so no runtime type test is involved. An implementing class
		/// must provide every overload, including the two marked Obsolete. A new message class
		/// needs a matching overload here and in IHandler&lt;TState&gt;.
		/// </summary>
		public interface IHandler
		{
			/// <summary>
			/// conn is the object DispatchPackage received. Nothing in this file reads or changes
			/// it before the handler gets it.
			/// </summary>
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ServeDone msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RequestError msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Greeting msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_KickingOutExistAccount msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AuthSuccess msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_LogonSuccess msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_LogonFinished msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RefreshAccountInfo msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SeasonLotteryDone msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ResumeEntranceInfo msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateLotteryPool msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateAccountData msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Bulletin msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AccountMessage msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RefreshGameRecord msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AccountHeadChanged msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AccountHeadReset msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SecureInfoComplete msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SystemMail msg);
			/// <summary>
			/// The Obsolete attribute is on the interface member, but DispatchPackage still routes
			/// this message ID here, so an implementation still has to handle it.
			/// </summary>
			[Obsolete("用UTC版本替代")]
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RechargeBonusRate msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RechargeBonusRateUTC msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ZoneDataResult msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateUserInventory msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_PropertyExpired msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateGlobalQuestList msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateGlobalQuestInfo msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GlobalQuestComplete msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GlobalQuestReward msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SpaceEntranceInfo msg);
			/// <summary>
			/// Same situation as the RechargeBonusRate overload: it is marked Obsolete and is still
			/// called by DispatchPackage for this ID.
			/// </summary>
			[Obsolete("喇叭已改为道具，此协议保持兼容的情况下保留一段时间")]
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_BuyHornResult msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateRCSessionConfigs msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ResumeToRCSession msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RCSessionResult msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SeasonProfileData msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GetPropertyFromOther msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ResetSeasonScoreSuccess msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GrantSubsidy msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RefreshCustomPhraseList msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ApproveCustomPhrase msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RemoveCustomPhrase msg);
			/// <summary>
			/// HeartBeatOK, Ping and Pong arrive through the same overload mechanism as the data
			/// messages. Timing or replying is up to the implementation.
			/// </summary>
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_HeartBeatOK msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Ping msg);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Pong msg);
		}

		/// <summary>
		/// Parallel to IHandler, with a trailing state argument on every overload. The two
		/// interfaces are unrelated types, so a handler for the generic DispatchPackage must
		/// implement this one and cannot be passed where IHandler is expected.
		/// </summary>
		public interface IHandler<TState>
		{
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ServeDone msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RequestError msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Greeting msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_KickingOutExistAccount msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AuthSuccess msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_LogonSuccess msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_LogonFinished msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RefreshAccountInfo msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SeasonLotteryDone msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ResumeEntranceInfo msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateLotteryPool msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateAccountData msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Bulletin msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AccountMessage msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RefreshGameRecord msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AccountHeadChanged msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_AccountHeadReset msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SecureInfoComplete msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SystemMail msg, TState state);
			/// <summary>
			/// Marked Obsolete here as in IHandler, and still reached through the generic Call for
			/// this ID.
			/// </summary>
			[Obsolete("用UTC版本替代")]
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RechargeBonusRate msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RechargeBonusRateUTC msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ZoneDataResult msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateUserInventory msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_PropertyExpired msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateGlobalQuestList msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateGlobalQuestInfo msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GlobalQuestComplete msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GlobalQuestReward msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SpaceEntranceInfo msg, TState state);
			/// <summary>
			/// Marked Obsolete, and still invoked by the generic dispatch when this ID arrives.
			/// </summary>
			[Obsolete("喇叭已改为道具，此协议保持兼容的情况下保留一段时间")]
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_BuyHornResult msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_UpdateRCSessionConfigs msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ResumeToRCSession msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RCSessionResult msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_SeasonProfileData msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GetPropertyFromOther msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ResetSeasonScoreSuccess msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_GrantSubsidy msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RefreshCustomPhraseList msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_ApproveCustomPhrase msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_RemoveCustomPhrase msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_HeartBeatOK msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Ping msg, TState state);
			void Invoke(Mirage.Client.Net.Connections.IConnection conn, global::HomeProtocol.Client.Response.MSG_Pong msg, TState state);
		}

		/// <summary>
		/// Server reply that ends a service exchange, carrying a ResponseCode and a text message.
		/// The body is the code through its enum packer, followed by the string. A field missing
		/// from a short body keeps its initial value: code Undefined, msg empty.
		/// </summary>
		public class MSG_ServeDone : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 服务结束通知
			/// </summary>
			public uint ID => MID;
			/// <summary>
			/// The switches in the static methods refer to this constant by name, so a change here
			/// moves all four together. The numeric comments beside those cases are plain text and
			/// would not follow.
			/// </summary>
			public const uint MID = 3492332318u;

			/// <summary>
			/// 服务结束通知
			/// </summary>
			public static string MsgName => "MSG_ServeDone";

			/// <summary>
			/// 服务结束通知
			/// </summary>
			public string Name => Response.MSG_ServeDone.MsgName;

			/// <summary>
			/// 应答结果
			/// </summary>
			public CoreTypes.Common.ResponseCode code = CoreTypes.Common.ResponseCode.Undefined;
			/// <summary>
			/// 提示信息
			/// </summary>
			public string msg = string.Empty;

			/// <summary>
			/// A new MSG_ServeDone is built for each package, so the object the handler receives is
			/// shared with no other dispatch, and the handler may keep it.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ServeDone msg = new Response.MSG_ServeDone();
				if (msg.Unpack(pkg))
				{
					// A null handler throws NullReferenceException here, after the body has
					// already been decoded.
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Same as Call above, except the handler is the stateful interface and state is passed
			/// as the last argument.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ServeDone msg = new Response.MSG_ServeDone();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// Produces only the body bytes; MID is not written here. Whatever frames the package
			/// has to carry the ID separately, because Unpack reads the ID from pkg.MessageID and
			/// not from the body.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Fields are appended in declaration order, which is the order Unpack reads them.
				// Reordering either side shifts every field after the change.
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Enum values go through their packer with no length prefix, even in WebSocket
				// packages. The packer's output alone must tell the reader where the enum ends.
				buf.WriteStream(CoreTypes.Common.RESPONSECODE_PACKER.Pack(pkgType, this.code), false, false);
				// The bool passed to WriteString is true only for WebSocket packages, and Unpack
				// computes the same test from pkg.Type. Default and other package types therefore
				// use the non-text string form on both sides.
				buf.WriteString(this.msg, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Returns false and leaves every field untouched when the package carries another
			/// message's ID. A matching package returns true even when its body is empty, and bytes
			/// after msg are ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// The explicit cast assumes the package also implements IBasePackage. A
					// package that does not throws InvalidCastException here instead of making
					// Unpack return false.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					// Each field is guarded by EOB. Example: if the body holds only the response
					// code, the stream is at its end after the first read, the second check fails,
					// and msg stays string.Empty.
					if (!buf.EOB)
					{
						this.code = CoreTypes.Common.RESPONSECODE_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						this.msg = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// Explicit parameterless constructor with an empty body. The field initialisers above
			/// still run before it.
			/// </summary>
			public MSG_ServeDone()
			{
			}
		}

		/// <summary>
		/// Reply to a rejected request. Its wire layout matches MSG_ServeDone's, a ResponseCode
		/// followed by a string, and only the MID tells the two apart. Unpack on the wrong class
		/// stops at the ID check.
		/// </summary>
		public class MSG_RequestError : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 请求错误回应
			/// </summary>
			public uint ID => MID;
			/// <summary>
			/// Referenced by name from the four switches, like every MID in this file.
			/// </summary>
			public const uint MID = 26571671u;

			/// <summary>
			/// 请求错误回应
			/// </summary>
			public static string MsgName => "MSG_RequestError";

			/// <summary>
			/// 请求错误回应
			/// </summary>
			public string Name => Response.MSG_RequestError.MsgName;

			/// <summary>
			/// 应答结果
			/// </summary>
			public CoreTypes.Common.ResponseCode code = CoreTypes.Common.ResponseCode.Undefined;
			/// <summary>
			/// 提示信息
			/// </summary>
			public string msg = string.Empty;

			/// <summary>
			/// Creates and decodes a new instance, then calls the RequestError overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RequestError msg = new Response.MSG_RequestError();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Generic twin of Call. The decoded object and state both go to the stateful overload.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RequestError msg = new Response.MSG_RequestError();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// Produces only body bytes, in the same layout as MSG_ServeDone.Pack.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The enum bytes come first with no prefix (false, false), so the string starts at
				// the first byte after whatever the response-code packer wrote.
				buf.WriteStream(CoreTypes.Common.RESPONSECODE_PACKER.Pack(pkgType, this.code), false, false);
				buf.WriteString(this.msg, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Same shape as MSG_ServeDone.Unpack. The only difference is the ID it accepts.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					// Reads in the same guarded order as Pack writes: code, then msg. A
					// zero-length body leaves code Undefined.
					if (!buf.EOB)
					{
						this.code = CoreTypes.Common.RESPONSECODE_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						this.msg = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// Present as in MSG_ServeDone. It behaves the same as the implicit constructor that
			/// the other classes here rely on.
			/// </summary>
			public MSG_RequestError()
			{
			}
		}

		/// <summary>
		/// Greeting that carries a flag for RCSession support and the server's rank-match list. The
		/// class has no explicit constructor, so the implicit one runs the two field initialisers.
		/// </summary>
		public class MSG_Greeting : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 欢迎消息(协议版本握手)
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2622732266u;

			/// <summary>
			/// 欢迎消息(协议版本握手)
			/// </summary>
			public static string MsgName => "MSG_Greeting";

			/// <summary>
			/// 欢迎消息(协议版本握手)
			/// </summary>
			public string Name => Response.MSG_Greeting.MsgName;

			/// <summary>
			/// 是否提供 RCSession 对战功能
			/// </summary>
			public bool withRCS;
			/// <summary>
			/// 服务器数据应用的排位赛配置
			/// </summary>
			public CommonTypes.Common.RankMatchInfoList rankMatches = new CommonTypes.Common.RankMatchInfoList();

			/// <summary>
			/// Decodes a new MSG_Greeting and passes it to the Greeting overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_Greeting msg = new Response.MSG_Greeting();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// state is passed only as an argument; the message object never stores it.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_Greeting msg = new Response.MSG_Greeting();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// Body bytes only. withRCS always comes before the list.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// WriteBool takes no text flag, so withRCS is written the same way for every
				// package type, unlike the Int32 and string writers elsewhere in this file.
				buf.WriteBool(this.withRCS);
				// The rank-match list is written with no length prefix whatever the package type,
				// so on reading, the list packer alone decides where the list ends.
				buf.WriteStream(CommonTypes.Common.RANKMATCHINFOLIST_PACKER.Pack(pkgType, this.rankMatches), false, false);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Accepts only Greeting's ID. It returns true with default values when the body is
			/// empty.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// ReadBool also has no text flag. An empty body leaves withRCS false and
						// rankMatches as the empty list from the initialiser.
						this.withRCS = buf.ReadBool();
					}
					if (!buf.EOB)
					{
						// The list packer reads directly from the shared stream. No size is read
						// first, because Pack wrote none.
						this.rankMatches = CommonTypes.Common.RANKMATCHINFOLIST_PACKER.Unpack(pkg.Type, buf);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Body-less notice that the account was signed in elsewhere. The ID alone carries the
		/// meaning.
		/// </summary>
		public class MSG_KickingOutExistAccount : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 账户已在他处登入通知
			/// </summary>
			public uint ID => MID;
			public const uint MID = 4281399994u;

			/// <summary>
			/// 账户已在他处登入通知
			/// </summary>
			public static string MsgName => "MSG_KickingOutExistAccount";

			/// <summary>
			/// 账户已在他处登入通知
			/// </summary>
			public string Name => Response.MSG_KickingOutExistAccount.MsgName;



			/// <summary>
			/// Unpack is only an ID comparison here, so once DispatchPackage matches the ID the
			/// handler is always invoked.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_KickingOutExistAccount msg = new Response.MSG_KickingOutExistAccount();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Generic form. The empty message still reaches the stateful overload.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_KickingOutExistAccount msg = new Response.MSG_KickingOutExistAccount();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Every package type gets the same empty body.
				return new byte[0];
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				// The body is never opened, so bytes sent with this ID are ignored rather than
				// rejected, and no cast to IBasePackage takes place.
				return pkg.MessageID == this.ID;
			}
		}

		/// <summary>
		/// Body-less notice that account verification succeeded. The ID is the whole message.
		/// </summary>
		public class MSG_AuthSuccess : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 帐户验证成功通知
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2734404476u;

			/// <summary>
			/// 帐户验证成功通知
			/// </summary>
			public static string MsgName => "MSG_AuthSuccess";

			/// <summary>
			/// 帐户验证成功通知
			/// </summary>
			public string Name => Response.MSG_AuthSuccess.MsgName;



			/// <summary>
			/// Always reaches the AuthSuccess overload once dispatched, because decoding cannot
			/// fail on content.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_AuthSuccess msg = new Response.MSG_AuthSuccess();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Same for the stateful handler: no fields, so only the ID matters.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_AuthSuccess msg = new Response.MSG_AuthSuccess();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Empty body for every package type.
				return new byte[0];
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				// Only the ID is compared; any body is left unread.
				return pkg.MessageID == this.ID;
			}
		}

		/// <summary>
		/// Sign-in success carrying one nested PlatformData value, with a length prefix in every
		/// package type except Default.
		/// </summary>
		public class MSG_LogonSuccess : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 认证服登录成功
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1660676286u;

			/// <summary>
			/// 认证服登录成功
			/// </summary>
			public static string MsgName => "MSG_LogonSuccess";

			/// <summary>
			/// 认证服登录成功
			/// </summary>
			public string Name => Response.MSG_LogonSuccess.MsgName;

			/// <summary>
			/// 登入后的平台经营活动信息
			/// </summary>
			public CoreTypes.Common.PlatformData data = new CoreTypes.Common.PlatformData();

			/// <summary>
			/// Builds and decodes a new instance, then calls the LogonSuccess overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_LogonSuccess msg = new Response.MSG_LogonSuccess();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form; decoding is identical to Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_LogonSuccess msg = new Response.MSG_LogonSuccess();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// The body is just the nested PlatformData, with or without its prefix.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Prefix flags by case: a Default package passes (false, false) and gets no
				// prefix. A WebSocket package passes (true, true), giving a prefix in text form.
				// Any other type passes (true, false), giving a prefix in binary form.
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The nested account-platform data is length-prefixed in every non-Default package.
				// In Default packages it is written back to back with no prefix.
				buf.WriteStream(CoreTypes.Common.PLATFORMDATA_PACKER.Pack(pkgType, this.data), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// The branch is chosen from pkg.Type, so reading follows the form the package itself
			/// declares.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// If the body is already at its end, the whole block is skipped and data stays
					// as the new PlatformData from the initialiser.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// This is the branch that keeps Pack and Unpack in step. Pack puts a
						// length before the nested value whenever the package is not Default, so
						// Unpack must read that length here. Reading the value directly would
						// treat the length as data.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							// The length is read in the same text or binary form that Pack used
							// for it. In a WebSocket package it is read as text.
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							this.data = CoreTypes.Common.PLATFORMDATA_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// With no prefix, the platform packer reads from the shared stream.
							// data is the only field, so anything the packer leaves unread is
							// simply not used.
							this.data = CoreTypes.Common.PLATFORMDATA_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Marks the end of sign-in for an account that has data. One flag says whether the client
		/// is asked to enter resume mode.
		/// </summary>
		public class MSG_LogonFinished : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 登入结束：有账户数据登入结束
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2952010784u;

			/// <summary>
			/// 登入结束：有账户数据登入结束
			/// </summary>
			public static string MsgName => "MSG_LogonFinished";

			/// <summary>
			/// 登入结束：有账户数据登入结束
			/// </summary>
			public string Name => Response.MSG_LogonFinished.MsgName;

			/// <summary>
			/// 是否要求 resume 进入恢复模式
			/// </summary>
			public bool isResume;

			/// <summary>
			/// Decodes a new instance and calls the LogonFinished overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_LogonFinished msg = new Response.MSG_LogonFinished();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_LogonFinished msg = new Response.MSG_LogonFinished();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// A single bool with no text flag, so the body has the same form in every package
				// type.
				buf.WriteBool(this.isResume);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most one bool; any further bytes are ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves isResume false, which the handler cannot tell apart
						// from an explicit false.
						this.isResume = buf.ReadBool();
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Full account-info refresh. It carries one nested AccountInfo, laid out like the platform
		/// data in MSG_LogonSuccess.
		/// </summary>
		public class MSG_RefreshAccountInfo : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 刷新账户数据
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2142803922u;

			/// <summary>
			/// 刷新账户数据
			/// </summary>
			public static string MsgName => "MSG_RefreshAccountInfo";

			/// <summary>
			/// 刷新账户数据
			/// </summary>
			public string Name => Response.MSG_RefreshAccountInfo.MsgName;

			/// <summary>
			/// 账户数据
			/// </summary>
			public CoreTypes.Common.AccountInfo info = new CoreTypes.Common.AccountInfo();

			/// <summary>
			/// Decodes a new instance and calls the RefreshAccountInfo overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RefreshAccountInfo msg = new Response.MSG_RefreshAccountInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RefreshAccountInfo msg = new Response.MSG_RefreshAccountInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Prefix flags by package type, as traced in MSG_LogonSuccess.Pack: none for
				// Default, text for WebSocket, binary for the rest.
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Account info is length-prefixed in non-Default packages, the same as the platform
				// data in MSG_LogonSuccess.
				buf.WriteStream(CoreTypes.Common.ACCOUNTINFO_PACKER.Pack(pkgType, this.info), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Chooses the prefixed or unprefixed read from pkg.Type, mirroring the flag Pack
			/// computed from pkgType.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// With an empty body, info stays as the newly constructed AccountInfo, not
					// null.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// Non-Default packages must consume the length prefix before the nested
						// account info.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							// The size read just before this limits the account-info packer to
							// that many bytes of the body.
							this.info = CoreTypes.Common.ACCOUNTINFO_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// In Default packages the packer reads from the shared stream and must
							// find its own end.
							this.info = CoreTypes.Common.ACCOUNTINFO_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice that the lottery pool was reset for one game channel, sent as a single GameID.
		/// </summary>
		public class MSG_SeasonLotteryDone : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 奖池已重置
			/// </summary>
			public uint ID => MID;
			public const uint MID = 164776485u;

			/// <summary>
			/// 奖池已重置
			/// </summary>
			public static string MsgName => "MSG_SeasonLotteryDone";

			/// <summary>
			/// 奖池已重置
			/// </summary>
			public string Name => Response.MSG_SeasonLotteryDone.MsgName;

			/// <summary>
			/// 游戏通道
			/// </summary>
			public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;

			/// <summary>
			/// Decodes a new instance and calls the SeasonLotteryDone overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_SeasonLotteryDone msg = new Response.MSG_SeasonLotteryDone();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form; the GameID is decoded the same way.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_SeasonLotteryDone msg = new Response.MSG_SeasonLotteryDone();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Enum values never get a length prefix here, so the GameID packer's bytes make up
				// the entire body.
				buf.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, this.game), false, false);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads only the GameID; bytes after it are ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves game as GameID.Undefined.
						this.game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, buf);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Resume-mode instruction to enter a room, carrying one SpaceEntrance. The same nested
		/// type, with the same prefix rule, appears in MSG_SpaceEntranceInfo and
		/// MSG_RCSessionResult.
		/// </summary>
		public class MSG_ResumeEntranceInfo : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 恢复模式：客户端被要求进入房间
			/// </summary>
			public uint ID => MID;
			public const uint MID = 354121562u;

			/// <summary>
			/// 恢复模式：客户端被要求进入房间
			/// </summary>
			public static string MsgName => "MSG_ResumeEntranceInfo";

			/// <summary>
			/// 恢复模式：客户端被要求进入房间
			/// </summary>
			public string Name => Response.MSG_ResumeEntranceInfo.MsgName;

			/// <summary>
			/// 空间入口信息
			/// </summary>
			public CommonTypes.Common.SpaceEntrance entrance = new CommonTypes.Common.SpaceEntrance();

			/// <summary>
			/// Decodes a new instance and calls the ResumeEntranceInfo overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ResumeEntranceInfo msg = new Response.MSG_ResumeEntranceInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ResumeEntranceInfo msg = new Response.MSG_ResumeEntranceInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// The body is the nested entrance alone.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The entrance is length-prefixed in non-Default packages.
				buf.WriteStream(CommonTypes.Common.SPACEENTRANCE_PACKER.Pack(pkgType, this.entrance), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// Because of the guard before the size read, an empty body leaves entrance as
					// the new SpaceEntrance from the initialiser.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The entrance's length is read first for non-Default packages, so the
						// entrance decoder only sees its own bytes.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							this.entrance = CommonTypes.Common.SPACEENTRANCE_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// Default packages hand the shared stream to the entrance packer with
							// no size limit.
							this.entrance = CommonTypes.Common.SPACEENTRANCE_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Lottery pool update carrying one long amount. It is the first of several messages here
		/// that use the WebSocket two-part Int64 form.
		/// </summary>
		public class MSG_UpdateLotteryPool : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 更新奖池数据
			/// </summary>
			public uint ID => MID;
			public const uint MID = 18366239u;

			/// <summary>
			/// 更新奖池数据
			/// </summary>
			public static string MsgName => "MSG_UpdateLotteryPool";

			/// <summary>
			/// 更新奖池数据
			/// </summary>
			public string Name => Response.MSG_UpdateLotteryPool.MsgName;

			/// <summary>
			/// 奖池数据
			/// </summary>
			public long pool;

			/// <summary>
			/// Decodes a new instance and calls the UpdateLotteryPool overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateLotteryPool msg = new Response.MSG_UpdateLotteryPool();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateLotteryPool msg = new Response.MSG_UpdateLotteryPool();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// The body is a single Int64 whose form depends on the package type.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// pool is a long, so WebSocket packages use the two-part form.
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Int64 values go through WriteTwoPartsInt64 with divisor 100000000 in WebSocket
				// packages. In all other packages they are written as a plain Int64. The read side
				// must use the same divisor and the same branch, or the value is rebuilt wrongly.
				if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
				{
					// The divisor is a literal repeated in every two-part read and write in this
					// file. Changing it in only one place would break decoding of that field for
					// WebSocket packages.
					buf.WriteTwoPartsInt64(this.pool, true, 100000000u);
				}
				else
				{
					// Passing false directly matches what pkgType == WebSocket evaluates to in
					// this branch, so it is the same flag the other writers compute.
					buf.WriteInt64(this.pool, false);
				}
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most the one Int64; trailing bytes are ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// An empty body leaves pool at 0.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// This branch mirrors Pack: two-part form with divisor 100000000 for WebSocket,
						// and a plain Int64 for everything else.
						if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
						{
							this.pool = buf.ReadTwoPartsInt64(true, 100000000u);
						}
						else
						{
							// Default and every other non-WebSocket type take this branch,
							// mirroring the else branch in Pack.
							this.pool = buf.ReadInt64(false);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Updates one account field. All three values are always sent: the field selector, an int
		/// and a string. This code does not decide which of intVal or otherVal applies.
		/// </summary>
		public class MSG_UpdateAccountData : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 刷新账户个别字段
			/// </summary>
			public uint ID => MID;
			public const uint MID = 3505934377u;

			/// <summary>
			/// 刷新账户个别字段
			/// </summary>
			public static string MsgName => "MSG_UpdateAccountData";

			/// <summary>
			/// 刷新账户个别字段
			/// </summary>
			public string Name => Response.MSG_UpdateAccountData.MsgName;

			/// <summary>
			/// 字段类型
			/// </summary>
			public CoreTypes.Common.AccountDataField field = CoreTypes.Common.AccountDataField.Undefined;
			/// <summary>
			/// 整数字段的值
			/// </summary>
			public int intVal;
			/// <summary>
			/// 其它类型字段的值
			/// </summary>
			public string otherVal = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the UpdateAccountData overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateAccountData msg = new Response.MSG_UpdateAccountData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateAccountData msg = new Response.MSG_UpdateAccountData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Written in the order field, intVal, otherVal. The enum has no prefix, so intVal
				// starts right after the enum packer's bytes.
				buf.WriteStream(CoreTypes.Common.ACCOUNTDATAFIELD_PACKER.Pack(pkgType, this.field), false, false);
				// The int uses text form only in WebSocket packages, the same test Unpack makes.
				buf.WriteInt32(this.intVal, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteString(this.otherVal, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Accepts only this ID and reads up to three values.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// A body shorter than the full layout stops filling fields at that point.
						// Example: a body with only the selector leaves intVal 0 and otherVal
						// empty.
						this.field = CoreTypes.Common.ACCOUNTDATAFIELD_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						this.intVal = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.otherVal = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Bulletin notice with a type, three strings and an integer priority, written and read in
		/// that order.
		/// </summary>
		public class MSG_Bulletin : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 公告通知
			/// </summary>
			public uint ID => MID;
			public const uint MID = 4056783363u;

			/// <summary>
			/// 公告通知
			/// </summary>
			public static string MsgName => "MSG_Bulletin";

			/// <summary>
			/// 公告通知
			/// </summary>
			public string Name => Response.MSG_Bulletin.MsgName;

			/// <summary>
			/// 类型
			/// </summary>
			public CommonTypes.Common.BulletinType type = CommonTypes.Common.BulletinType.Undefined;
			/// <summary>
			/// 标题
			/// </summary>
			public string title = string.Empty;
			/// <summary>
			/// 正文
			/// </summary>
			public string content = string.Empty;
			/// <summary>
			/// 来源
			/// </summary>
			public string source = string.Empty;
			/// <summary>
			/// 优先级
			/// </summary>
			public int priority;

			/// <summary>
			/// Decodes a new instance and calls the Bulletin overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_Bulletin msg = new Response.MSG_Bulletin();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_Bulletin msg = new Response.MSG_Bulletin();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Field order on the wire is type, title, content, source, priority, and Unpack
				// reads the same order. Adding a field anywhere but the end changes where every
				// later field is read.
				buf.WriteStream(CommonTypes.Common.BULLETINTYPE_PACKER.Pack(pkgType, this.type), false, false);
				buf.WriteString(this.title, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteString(this.content, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteString(this.source, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				// priority is last, so it is the first value lost when a body is cut short.
				buf.WriteInt32(this.priority, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads up to five values; anything after priority is ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					// Example: a body that ends after content leaves source as string.Empty and
					// priority as 0, and Unpack still returns true.
					if (!buf.EOB)
					{
						this.type = CommonTypes.Common.BULLETINTYPE_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						this.title = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.content = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.source = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.priority = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Plain text message for the account, sent as a single string.
		/// </summary>
		public class MSG_AccountMessage : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 账户文字消息
			/// </summary>
			public uint ID => MID;
			public const uint MID = 3643796212u;

			/// <summary>
			/// 账户文字消息
			/// </summary>
			public static string MsgName => "MSG_AccountMessage";

			/// <summary>
			/// 账户文字消息
			/// </summary>
			public string Name => Response.MSG_AccountMessage.MsgName;

			/// <summary>
			/// 账户文字消息
			/// </summary>
			public string message = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the AccountMessage overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_AccountMessage msg = new Response.MSG_AccountMessage();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_AccountMessage msg = new Response.MSG_AccountMessage();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// The body is the one string.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The string is encoded as text only for WebSocket packages. Unpack uses the same flag.
				buf.WriteString(this.message, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most the one string; later bytes are ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// An empty body leaves message as string.Empty rather than null.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						this.message = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Game-record refresh carrying one nested GameRecord, with a length prefix outside Default
		/// packages.
		/// </summary>
		public class MSG_RefreshGameRecord : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 刷新账户牌局记录
			/// </summary>
			public uint ID => MID;
			public const uint MID = 3689701666u;

			/// <summary>
			/// 刷新账户牌局记录
			/// </summary>
			public static string MsgName => "MSG_RefreshGameRecord";

			/// <summary>
			/// 刷新账户牌局记录
			/// </summary>
			public string Name => Response.MSG_RefreshGameRecord.MsgName;

			/// <summary>
			/// 牌局记录
			/// </summary>
			public CommonTypes.Common.GameRecord record = new CommonTypes.Common.GameRecord();

			/// <summary>
			/// Decodes a new instance and calls the RefreshGameRecord overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RefreshGameRecord msg = new Response.MSG_RefreshGameRecord();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RefreshGameRecord msg = new Response.MSG_RefreshGameRecord();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Flags follow the cases traced in MSG_LogonSuccess.Pack: (false, false) for
				// Default, (true, true) for WebSocket, (true, false) otherwise.
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The game record is length-prefixed in non-Default packages.
				buf.WriteStream(CommonTypes.Common.GAMERECORD_PACKER.Pack(pkgType, this.record), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// The prefix branch is chosen from pkg.Type to match the flags Pack used.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The length prefix of the game record is read only for non-Default
						// packages.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							// The record packer sees only the size bytes that follow the prefix.
							this.record = CommonTypes.Common.GAMERECORD_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// Default packages decode the record straight from the shared stream.
							this.record = CommonTypes.Common.GAMERECORD_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice that an account's avatar changed, carrying that account's ID as a long.
		/// </summary>
		public class MSG_AccountHeadChanged : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 账户头像已改变
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2096757910u;

			/// <summary>
			/// 账户头像已改变
			/// </summary>
			public static string MsgName => "MSG_AccountHeadChanged";

			/// <summary>
			/// 账户头像已改变
			/// </summary>
			public string Name => Response.MSG_AccountHeadChanged.MsgName;

			/// <summary>
			/// 改变头像的账户ID
			/// </summary>
			public long user;

			/// <summary>
			/// Decodes a new instance and calls the AccountHeadChanged overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_AccountHeadChanged msg = new Response.MSG_AccountHeadChanged();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_AccountHeadChanged msg = new Response.MSG_AccountHeadChanged();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// user is the only field, so the whole body is this one Int64 in whichever form
				// the package type selects.
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The account ID is a long, so WebSocket packages split it with the same 100000000
				// divisor that Unpack uses.
				if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
				{
					buf.WriteTwoPartsInt64(this.user, true, 100000000u);
				}
				else
				{
					buf.WriteInt64(this.user, false);
				}
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most the one Int64; trailing bytes are ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// An empty body leaves user at 0.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The branch must match Pack: two-part form for WebSocket, plain Int64 for
						// Default and other types.
						if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
						{
							this.user = buf.ReadTwoPartsInt64(true, 100000000u);
						}
						else
						{
							// Non-WebSocket packages read a plain Int64 with the text flag false,
							// matching Pack.
							this.user = buf.ReadInt64(false);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice that an account's avatar was reset. The body layout is the same as
		/// MSG_AccountHeadChanged's; only the MID differs.
		/// </summary>
		public class MSG_AccountHeadReset : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 账户头像已重置
			/// </summary>
			public uint ID => MID;
			public const uint MID = 3457343836u;

			/// <summary>
			/// 账户头像已重置
			/// </summary>
			public static string MsgName => "MSG_AccountHeadReset";

			/// <summary>
			/// 账户头像已重置
			/// </summary>
			public string Name => Response.MSG_AccountHeadReset.MsgName;

			/// <summary>
			/// 重置头像的账户ID
			/// </summary>
			public long user;

			/// <summary>
			/// Decodes a new instance and calls the AccountHeadReset overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_AccountHeadReset msg = new Response.MSG_AccountHeadReset();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_AccountHeadReset msg = new Response.MSG_AccountHeadReset();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Same encoding as MSG_AccountHeadChanged: the long ID is split in two for WebSocket
				// and written as a plain Int64 otherwise.
				if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
				{
					buf.WriteTwoPartsInt64(this.user, true, 100000000u);
				}
				else
				{
					// Non-WebSocket branch: a plain Int64 with text flag false.
					buf.WriteInt64(this.user, false);
				}
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Accepts only this ID, so a body from MSG_AccountHeadChanged is rejected even though
			/// its bytes would decode the same way.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// An empty body leaves user at 0.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// Mirrors Pack: two-part form only for WebSocket packages.
						if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
						{
							this.user = buf.ReadTwoPartsInt64(true, 100000000u);
						}
						else
						{
							this.user = buf.ReadInt64(false);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice that security information changed, carrying one SecureInfoType.
		/// </summary>
		public class MSG_SecureInfoComplete : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 安全功能相关信息已更新
			/// </summary>
			public uint ID => MID;
			public const uint MID = 3979968917u;

			/// <summary>
			/// 安全功能相关信息已更新
			/// </summary>
			public static string MsgName => "MSG_SecureInfoComplete";

			/// <summary>
			/// 安全功能相关信息已更新
			/// </summary>
			public string Name => Response.MSG_SecureInfoComplete.MsgName;

			/// <summary>
			/// 安全信息改变的类型
			/// </summary>
			public CommonTypes.Common.SecureInfoType info = CommonTypes.Common.SecureInfoType.Undefined;

			/// <summary>
			/// Decodes a new instance and calls the SecureInfoComplete overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_SecureInfoComplete msg = new Response.MSG_SecureInfoComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_SecureInfoComplete msg = new Response.MSG_SecureInfoComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The enum goes through its packer with no prefix, and these bytes are the whole
				// body.
				buf.WriteStream(CommonTypes.Common.SECUREINFOTYPE_PACKER.Pack(pkgType, this.info), false, false);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads only the enum; trailing bytes are ignored.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves info as SecureInfoType.Undefined.
						this.info = CommonTypes.Common.SECUREINFOTYPE_PACKER.Unpack(pkg.Type, buf);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice of new system mail, carrying one SystemMailCategory.
		/// </summary>
		public class MSG_SystemMail : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 系统邮件新增了
			/// </summary>
			public uint ID => MID;
			public const uint MID = 471553405u;

			/// <summary>
			/// 系统邮件新增了
			/// </summary>
			public static string MsgName => "MSG_SystemMail";

			/// <summary>
			/// 系统邮件新增了
			/// </summary>
			public string Name => Response.MSG_SystemMail.MsgName;

			/// <summary>
			/// 系统邮件类型
			/// </summary>
			public CommonTypes.Common.SystemMailCategory category = CommonTypes.Common.SystemMailCategory.Undefined;

			/// <summary>
			/// Decodes a new instance and calls the SystemMail overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_SystemMail msg = new Response.MSG_SystemMail();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_SystemMail msg = new Response.MSG_SystemMail();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Enum with no prefix; the category packer's bytes form the whole body.
				buf.WriteStream(CommonTypes.Common.SYSTEMMAILCATEGORY_PACKER.Pack(pkgType, this.category), false, false);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads only the category enum.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves category as Undefined.
						this.category = CommonTypes.Common.SYSTEMMAILCATEGORY_PACKER.Unpack(pkg.Type, buf);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// 充值附赠活动
		/// 用UTC版本替代
		/// </summary>
		[Obsolete("用UTC版本替代")]
		public class MSG_RechargeBonusRate : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 充值附赠活动
			/// </summary>
			public uint ID => MID;
			/// <summary>
			/// The class is marked Obsolete, but this constant is still listed in all four
			/// switches, so this ID is still dispatched, named and reported as known.
			/// </summary>
			public const uint MID = 2996938527u;

			/// <summary>
			/// 充值附赠活动
			/// </summary>
			public static string MsgName => "MSG_RechargeBonusRate";

			/// <summary>
			/// 充值附赠活动
			/// </summary>
			public string Name => Response.MSG_RechargeBonusRate.MsgName;

			/// <summary>
			/// 附赠比例
			/// </summary>
			public float rate;
			/// <summary>
			/// 开始日期(北京时间)
			/// </summary>
			public string start = string.Empty;
			/// <summary>
			/// 结束日期(北京时间)
			/// </summary>
			public string end = string.Empty;

			/// <summary>
			/// Still decodes and calls the Obsolete handler overload, so handlers see this message
			/// if it arrives.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RechargeBonusRate msg = new Response.MSG_RechargeBonusRate();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form; it also reaches an Obsolete overload.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RechargeBonusRate msg = new Response.MSG_RechargeBonusRate();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// WriteFloat32 takes no text flag, so rate has one form for every package type,
				// while the two strings after it switch form for WebSocket.
				buf.WriteFloat32(this.rate);
				buf.WriteString(this.start, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteString(this.end, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads rate, start and end in the same order as Pack.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves rate at 0 and both date strings empty. The strings
						// are passed through as written, not parsed into dates.
						this.rate = buf.ReadFloat32();
					}
					if (!buf.EOB)
					{
						this.start = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.end = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// 充值附赠活动UTC版本
		/// </summary>
		public class MSG_RechargeBonusRateUTC : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 充值附赠活动UTC版本
			/// </summary>
			public uint ID => MID;
			/// <summary>
			/// Has a separate ID from MSG_RechargeBonusRate, whose body lacks min and max. The two
			/// layouts cannot be swapped, because min and max sit between rate and start.
			/// </summary>
			public const uint MID = 4091142300u;

			/// <summary>
			/// 充值附赠活动UTC版本
			/// </summary>
			public static string MsgName => "MSG_RechargeBonusRateUTC";

			/// <summary>
			/// 充值附赠活动UTC版本
			/// </summary>
			public string Name => Response.MSG_RechargeBonusRateUTC.MsgName;

			/// <summary>
			/// 附赠比例
			/// </summary>
			public float rate;
			/// <summary>
			/// 附赠比例生效额度下限，0为不限
			/// </summary>
			public int min;
			/// <summary>
			/// 附赠比例生效额度上限，0为不限
			/// </summary>
			public int max;
			/// <summary>
			/// 开始日期(UTC时间)
			/// </summary>
			public string start = string.Empty;
			/// <summary>
			/// 结束日期(UTC时间)
			/// </summary>
			public string end = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the RechargeBonusRateUTC overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RechargeBonusRateUTC msg = new Response.MSG_RechargeBonusRateUTC();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RechargeBonusRateUTC msg = new Response.MSG_RechargeBonusRateUTC();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The order is rate, min, max, start, end. Example: min 0 and max 0 are written as
				// two ordinary int zeros; the no-limit meaning in the field comments is not
				// applied here.
				buf.WriteFloat32(this.rate);
				buf.WriteInt32(this.min, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteInt32(this.max, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteString(this.start, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteString(this.end, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads up to five values in the order Pack writes them.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The float read has no text flag, matching WriteFloat32.
						this.rate = buf.ReadFloat32();
					}
					if (!buf.EOB)
					{
						// A body cut after rate leaves min and max at 0, which the field comments
						// describe as no limit, so such a body reads as an unlimited range.
						this.min = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.max = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.start = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						// end is last and is read only if bytes remain; otherwise it stays empty.
						this.end = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Result of loading the account's zone data: a nested ZoneData followed by a client-state
		/// string.
		/// </summary>
		public class MSG_ZoneDataResult : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 账户空间数据库提取完成
			/// </summary>
			public uint ID => MID;
			public const uint MID = 574545785u;

			/// <summary>
			/// 账户空间数据库提取完成
			/// </summary>
			public static string MsgName => "MSG_ZoneDataResult";

			/// <summary>
			/// 账户空间数据库提取完成
			/// </summary>
			public string Name => Response.MSG_ZoneDataResult.MsgName;

			/// <summary>
			/// 账户游戏空间数据
			/// </summary>
			public ZoneData zone = new ZoneData();
			/// <summary>
			/// 客户端自身的状态数据
			/// </summary>
			public string clientState = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the ZoneDataResult overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ZoneDataResult msg = new Response.MSG_ZoneDataResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ZoneDataResult msg = new Response.MSG_ZoneDataResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// Body bytes only: the zone, then clientState.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Only the nested zone data carries a length prefix in non-Default packages. The
				// clientState string after it is written with WriteString's own encoding.
				buf.WriteStream(ZONEDATA_PACKER.Pack(pkgType, this.zone), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				// clientState follows the zone in every package type and uses text form only for
				// WebSocket.
				buf.WriteString(this.clientState, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads the zone and then clientState, each only if bytes remain.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// As with the other length-prefixed fields, a non-Default package carries
						// the zone's size first, and the zone packer gets only that many bytes.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							this.zone = ZONEDATA_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							this.zone = ZONEDATA_PACKER.Unpack(pkg.Type, buf);
						}
					}
					// clientState is checked separately. In a Default package it starts wherever
					// the zone packer stopped, so the zone packer must consume exactly its own
					// bytes for this string to be read correctly.
					if (!buf.EOB)
					{
						this.clientState = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Inventory update carrying one nested UserInventory, with a length prefix outside Default
		/// packages.
		/// </summary>
		public class MSG_UpdateUserInventory : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 更新用户库存
			/// </summary>
			public uint ID => MID;
			public const uint MID = 63140344u;

			/// <summary>
			/// 更新用户库存
			/// </summary>
			public static string MsgName => "MSG_UpdateUserInventory";

			/// <summary>
			/// 更新用户库存
			/// </summary>
			public string Name => Response.MSG_UpdateUserInventory.MsgName;

			/// <summary>
			/// 用户库存
			/// </summary>
			public CommonTypes.Common.UserInventory inventory = new CommonTypes.Common.UserInventory();

			/// <summary>
			/// Decodes a new instance and calls the UpdateUserInventory overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateUserInventory msg = new Response.MSG_UpdateUserInventory();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateUserInventory msg = new Response.MSG_UpdateUserInventory();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// The body is the inventory alone, with or without its prefix.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The inventory is length-prefixed in non-Default packages.
				buf.WriteStream(CommonTypes.Common.USERINVENTORY_PACKER.Pack(pkgType, this.inventory), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// An empty body leaves inventory as the new UserInventory from the
					// initialiser.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The inventory's length prefix is read only for non-Default packages.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							this.inventory = CommonTypes.Common.USERINVENTORY_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// Default packages give the inventory packer the shared stream
							// directly.
							this.inventory = CommonTypes.Common.USERINVENTORY_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice that an account property expired, carrying the UserProperty concerned.
		/// </summary>
		public class MSG_PropertyExpired : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 账户属性已过期
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1873150777u;

			/// <summary>
			/// 账户属性已过期
			/// </summary>
			public static string MsgName => "MSG_PropertyExpired";

			/// <summary>
			/// 账户属性已过期
			/// </summary>
			public string Name => Response.MSG_PropertyExpired.MsgName;

			/// <summary>
			/// 属性详情
			/// </summary>
			public CommonTypes.Common.UserProperty prop = new CommonTypes.Common.UserProperty();

			/// <summary>
			/// Decodes a new instance and calls the PropertyExpired overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_PropertyExpired msg = new Response.MSG_PropertyExpired();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_PropertyExpired msg = new Response.MSG_PropertyExpired();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// The body is the property alone.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The expired property is length-prefixed in non-Default packages.
				buf.WriteStream(CommonTypes.Common.USERPROPERTY_PACKER.Pack(pkgType, this.prop), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// An empty body leaves prop as a new UserProperty.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The property's length prefix is read only for non-Default packages.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							this.prop = CommonTypes.Common.USERPROPERTY_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// Default packages decode the property from the shared stream.
							this.prop = CommonTypes.Common.USERPROPERTY_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Global quest list update with two lists and a reward-deadline string, in the order
		/// quests, infos, expiry.
		/// </summary>
		public class MSG_UpdateGlobalQuestList : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 更新全域任务列表消息
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2770339696u;

			/// <summary>
			/// 更新全域任务列表消息
			/// </summary>
			public static string MsgName => "MSG_UpdateGlobalQuestList";

			/// <summary>
			/// 更新全域任务列表消息
			/// </summary>
			public string Name => Response.MSG_UpdateGlobalQuestList.MsgName;

			/// <summary>
			/// 全域任务进度
			/// </summary>
			public CommonTypes.Common.QuestEntryList quests = new CommonTypes.Common.QuestEntryList();
			/// <summary>
			/// 全域任务信息
			/// </summary>
			public CommonTypes.Common.QuestInfoList infos = new CommonTypes.Common.QuestInfoList();
			/// <summary>
			/// 领取全域任务奖励截止日期（格式yyyyMMdd）
			/// </summary>
			public string expiry = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the UpdateGlobalQuestList overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateGlobalQuestList msg = new Response.MSG_UpdateGlobalQuestList();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateGlobalQuestList msg = new Response.MSG_UpdateGlobalQuestList();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Both lists are written with no length prefix in every package type, so on
				// reading, each list packer must stop at its own end for the next field to line
				// up.
				buf.WriteStream(CommonTypes.Common.QUESTENTRYLIST_PACKER.Pack(pkgType, this.quests), false, false);
				buf.WriteStream(CommonTypes.Common.QUESTINFOLIST_PACKER.Pack(pkgType, this.infos), false, false);
				// expiry is sent as a plain string. This code does not check the date format given
				// in the field comment.
				buf.WriteString(this.expiry, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads the two lists and then the string, each only if bytes remain.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The quest-entry packer reads from the shared stream, and infos begins
						// where it stops.
						this.quests = CommonTypes.Common.QUESTENTRYLIST_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						// If the body ended after the first list, infos stays the empty list from
						// the initialiser.
						this.infos = CommonTypes.Common.QUESTINFOLIST_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						// expiry is read only when bytes remain after both lists.
						this.expiry = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Update for a single global quest's info, carried as one nested QuestInfo.
		/// </summary>
		public class MSG_UpdateGlobalQuestInfo : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 更新全域任务信息消息
			/// </summary>
			public uint ID => MID;
			public const uint MID = 711052863u;

			/// <summary>
			/// 更新全域任务信息消息
			/// </summary>
			public static string MsgName => "MSG_UpdateGlobalQuestInfo";

			/// <summary>
			/// 更新全域任务信息消息
			/// </summary>
			public string Name => Response.MSG_UpdateGlobalQuestInfo.MsgName;

			/// <summary>
			/// 全域任务信息
			/// </summary>
			public CommonTypes.Common.QuestInfo info = new CommonTypes.Common.QuestInfo();

			/// <summary>
			/// Decodes a new instance and calls the UpdateGlobalQuestInfo overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateGlobalQuestInfo msg = new Response.MSG_UpdateGlobalQuestInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateGlobalQuestInfo msg = new Response.MSG_UpdateGlobalQuestInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The single quest info is length-prefixed in non-Default packages, unlike the
				// lists in MSG_UpdateGlobalQuestList.
				buf.WriteStream(CommonTypes.Common.QUESTINFO_PACKER.Pack(pkgType, this.info), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Chooses the prefixed or unprefixed read from pkg.Type.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// An empty body leaves info as a new QuestInfo.
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// The quest info's length prefix is read only for non-Default packages.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							// The quest-info packer is limited to size bytes.
							this.info = CommonTypes.Common.QUESTINFO_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// Default packages read the quest info from the shared stream.
							this.info = CommonTypes.Common.QUESTINFO_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice that a global quest was completed, carrying the quest number.
		/// </summary>
		public class MSG_GlobalQuestComplete : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 全域任务完成
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1970376907u;

			/// <summary>
			/// 全域任务完成
			/// </summary>
			public static string MsgName => "MSG_GlobalQuestComplete";

			/// <summary>
			/// 全域任务完成
			/// </summary>
			public string Name => Response.MSG_GlobalQuestComplete.MsgName;

			/// <summary>
			/// 任务编号
			/// </summary>
			public int quest;

			/// <summary>
			/// Decodes a new instance and calls the GlobalQuestComplete overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_GlobalQuestComplete msg = new Response.MSG_GlobalQuestComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_GlobalQuestComplete msg = new Response.MSG_GlobalQuestComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The single int is the whole body, in text form for WebSocket.
				buf.WriteInt32(this.quest, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most the one int.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves quest at 0.
						this.quest = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Global quest reward grant, carrying the quest number and its reward list.
		/// </summary>
		public class MSG_GlobalQuestReward : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 获得全域任务奖励
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1412236836u;

			/// <summary>
			/// 获得全域任务奖励
			/// </summary>
			public static string MsgName => "MSG_GlobalQuestReward";

			/// <summary>
			/// 获得全域任务奖励
			/// </summary>
			public string Name => Response.MSG_GlobalQuestReward.MsgName;

			/// <summary>
			/// 任务编号
			/// </summary>
			public int quest;
			/// <summary>
			/// 奖励内容
			/// </summary>
			public CommonTypes.Common.RewardList rewards = new CommonTypes.Common.RewardList();

			/// <summary>
			/// Decodes a new instance and calls the GlobalQuestReward overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_GlobalQuestReward msg = new Response.MSG_GlobalQuestReward();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_GlobalQuestReward msg = new Response.MSG_GlobalQuestReward();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// quest comes first. The reward list follows with no length prefix, like the lists
				// in MSG_UpdateGlobalQuestList.
				buf.WriteInt32(this.quest, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteStream(CommonTypes.Common.REWARDLIST_PACKER.Pack(pkgType, this.rewards), false, false);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads quest and then the reward list.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						this.quest = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						// The reward packer reads from the shared stream after quest. If nothing
						// remains, the initial empty RewardList is kept.
						this.rewards = CommonTypes.Common.REWARDLIST_PACKER.Unpack(pkg.Type, buf);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Instruction to enter a room, carrying a zone number and its SpaceEntrance.
		/// </summary>
		public class MSG_SpaceEntranceInfo : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 客户端被要求进入房间
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1210006476u;

			/// <summary>
			/// 客户端被要求进入房间
			/// </summary>
			public static string MsgName => "MSG_SpaceEntranceInfo";

			/// <summary>
			/// 客户端被要求进入房间
			/// </summary>
			public string Name => Response.MSG_SpaceEntranceInfo.MsgName;

			/// <summary>
			/// 空间编号
			/// </summary>
			public int zone;
			/// <summary>
			/// 空间进入点信息
			/// </summary>
			public CommonTypes.Common.SpaceEntrance entrance = new CommonTypes.Common.SpaceEntrance();

			/// <summary>
			/// Decodes a new instance and calls the SpaceEntranceInfo overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_SpaceEntranceInfo msg = new Response.MSG_SpaceEntranceInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_SpaceEntranceInfo msg = new Response.MSG_SpaceEntranceInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// zone comes before the entrance. Only the entrance gets a length prefix in
				// non-Default packages.
				buf.WriteInt32(this.zone, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteStream(CommonTypes.Common.SPACEENTRANCE_PACKER.Pack(pkgType, this.entrance), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads zone and then the entrance, each behind its own EOB check.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves zone at 0 and skips the entrance entirely.
						this.zone = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						// The entrance is read through its length prefix for non-Default packages,
						// after zone.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							this.entrance = CommonTypes.Common.SPACEENTRANCE_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// Default packages decode the entrance from the shared stream right
							// after zone.
							this.entrance = CommonTypes.Common.SPACEENTRANCE_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// 玩家购买喇叭的操作反馈
		/// 喇叭已改为道具，此协议保持兼容的情况下保留一段时间
		/// </summary>
		[Obsolete("喇叭已改为道具，此协议保持兼容的情况下保留一段时间")]
		public class MSG_BuyHornResult : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 玩家购买喇叭的操作反馈
			/// </summary>
			public uint ID => MID;
			/// <summary>
			/// Like MSG_RechargeBonusRate, this Obsolete class keeps its ID in every switch, so the
			/// message is still dispatched.
			/// </summary>
			public const uint MID = 1604592890u;

			/// <summary>
			/// 玩家购买喇叭的操作反馈
			/// </summary>
			public static string MsgName => "MSG_BuyHornResult";

			/// <summary>
			/// 玩家购买喇叭的操作反馈
			/// </summary>
			public string Name => Response.MSG_BuyHornResult.MsgName;

			/// <summary>
			/// 应答结果
			/// </summary>
			public CoreTypes.Common.ResponseCode code = CoreTypes.Common.ResponseCode.Undefined;
			/// <summary>
			/// 玩家当前剩余喇叭数
			/// </summary>
			public int hornCount;

			/// <summary>
			/// Decodes a new instance and calls the Obsolete BuyHornResult overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_BuyHornResult msg = new Response.MSG_BuyHornResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form; it also reaches an Obsolete overload.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_BuyHornResult msg = new Response.MSG_BuyHornResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The response code comes first, through its packer with no prefix, followed by
				// hornCount as an int.
				buf.WriteStream(CoreTypes.Common.RESPONSECODE_PACKER.Pack(pkgType, this.code), false, false);
				buf.WriteInt32(this.hornCount, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads the code and then the count.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// Same code-first layout as MSG_ServeDone, but an int follows instead of a
						// string.
						this.code = CoreTypes.Common.RESPONSECODE_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						// A body cut after the code leaves hornCount at 0.
						this.hornCount = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Replaces the RCSession configuration list for one game channel: a GameID followed by the
		/// config list.
		/// </summary>
		public class MSG_UpdateRCSessionConfigs : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 更新RCSession配置列表
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1728993901u;

			/// <summary>
			/// 更新RCSession配置列表
			/// </summary>
			public static string MsgName => "MSG_UpdateRCSessionConfigs";

			/// <summary>
			/// 更新RCSession配置列表
			/// </summary>
			public string Name => Response.MSG_UpdateRCSessionConfigs.MsgName;

			/// <summary>
			/// 游戏通道
			/// </summary>
			public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;
			/// <summary>
			/// 配置列表
			/// </summary>
			public RCSessionConfigList configs = new RCSessionConfigList();

			/// <summary>
			/// Decodes a new instance and calls the UpdateRCSessionConfigs overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateRCSessionConfigs msg = new Response.MSG_UpdateRCSessionConfigs();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateRCSessionConfigs msg = new Response.MSG_UpdateRCSessionConfigs();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				buf.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, this.game), false, false);
				// The configuration list has no length prefix in any package type, so it runs to
				// wherever its packer stops. RCSESSIONCONFIGLIST_PACKER and RCSessionConfigList
				// are named without a namespace, unlike the CommonTypes packers.
				buf.WriteStream(RCSESSIONCONFIGLIST_PACKER.Pack(pkgType, this.configs), false, false);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads the GameID and then the list.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves game as Undefined and configs as the initial empty
						// list.
						this.game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						// The list packer continues on the shared stream from where the GameID
						// packer stopped.
						this.configs = RCSESSIONCONFIGLIST_PACKER.Unpack(pkg.Type, buf);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Instruction to enter an RCSession, carrying one access-code string.
		/// </summary>
		public class MSG_ResumeToRCSession : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 进入 RCSession 对战
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2199456939u;

			/// <summary>
			/// 进入 RCSession 对战
			/// </summary>
			public static string MsgName => "MSG_ResumeToRCSession";

			/// <summary>
			/// 进入 RCSession 对战
			/// </summary>
			public string Name => Response.MSG_ResumeToRCSession.MsgName;

			/// <summary>
			/// 配置代号
			/// </summary>
			public string accessCode = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the ResumeToRCSession overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ResumeToRCSession msg = new Response.MSG_ResumeToRCSession();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ResumeToRCSession msg = new Response.MSG_ResumeToRCSession();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The string is the whole body; text form applies only to WebSocket packages.
				buf.WriteString(this.accessCode, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most the one string.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves accessCode as string.Empty.
						this.accessCode = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// RCSession assignment reply carrying a zone number, the session info and the entrance, in
		/// that order.
		/// </summary>
		public class MSG_RCSessionResult : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// RCSession 分配回复
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2202564857u;

			/// <summary>
			/// RCSession 分配回复
			/// </summary>
			public static string MsgName => "MSG_RCSessionResult";

			/// <summary>
			/// RCSession 分配回复
			/// </summary>
			public string Name => Response.MSG_RCSessionResult.MsgName;

			/// <summary>
			/// 空间编号
			/// </summary>
			public int zone;
			/// <summary>
			/// RCSession 基本信息
			/// </summary>
			public CommonTypes.Common.RCSessionInfo info = new CommonTypes.Common.RCSessionInfo();
			/// <summary>
			/// RCSession 场所的入口点信息
			/// </summary>
			public CommonTypes.Common.SpaceEntrance entrance = new CommonTypes.Common.SpaceEntrance();

			/// <summary>
			/// Decodes a new instance and calls the RCSessionResult overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RCSessionResult msg = new Response.MSG_RCSessionResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RCSessionResult msg = new Response.MSG_RCSessionResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// zone is a plain int and never gets a length prefix. Only the two nested values
				// after it get prefixes outside Default packages.
				buf.WriteInt32(this.zone, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				// The second and third arguments to WriteStream control the length prefix. A
				// prefix is added for every non-Default package, and it is written as text only for
				// WebSocket packages. This has to match the ReadInt32 then ReadStream sequence in
				// Unpack.
				buf.WriteStream(CommonTypes.Common.RCSESSIONINFO_PACKER.Pack(pkgType, this.info), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteStream(CommonTypes.Common.SPACEENTRANCE_PACKER.Pack(pkgType, this.entrance), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads zone, info and entrance in that order, each behind its own EOB check.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves zone at 0 and info and entrance as their initial
						// new objects.
						this.zone = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						// In non-Default packages this length prefix is read first, and the nested
						// decoder gets only that many bytes. A decoder that stops early therefore
						// cannot eat into the entrance field that follows. Default packages carry
						// no prefix, so the decoder reads straight from the shared stream.
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							this.info = CommonTypes.Common.RCSESSIONINFO_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							this.info = CommonTypes.Common.RCSESSIONINFO_PACKER.Unpack(pkg.Type, buf);
						}
					}
					// Checked separately, so a body that ends after info leaves entrance as its
					// initial new SpaceEntrance.
					if (!buf.EOB)
					{
						if (pkg.Type != Mirage.Common.Packages.PackageType.Default)
						{
							int size = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
							// Same prefix rule as info: the size first, then a limited read for
							// the entrance packer.
							this.entrance = CommonTypes.Common.SPACEENTRANCE_PACKER.Unpack(pkg.Type, buf.ReadStream(size));
						}
						else
						{
							// In a Default package the entrance starts wherever the info packer
							// stopped on the shared stream.
							this.entrance = CommonTypes.Common.SPACEENTRANCE_PACKER.Unpack(pkg.Type, buf);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Season profile reply for one user and game channel. The profile itself is carried as a
		/// string.
		/// </summary>
		public class MSG_SeasonProfileData : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 赛季数据回复
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2481721333u;

			/// <summary>
			/// 赛季数据回复
			/// </summary>
			public static string MsgName => "MSG_SeasonProfileData";

			/// <summary>
			/// 赛季数据回复
			/// </summary>
			public string Name => Response.MSG_SeasonProfileData.MsgName;

			/// <summary>
			/// 目标用户ID
			/// </summary>
			public long user;
			/// <summary>
			/// 游戏通道
			/// </summary>
			public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;
			/// <summary>
			/// 赛季数据
			/// </summary>
			public string profile = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the SeasonProfileData overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_SeasonProfileData msg = new Response.MSG_SeasonProfileData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_SeasonProfileData msg = new Response.MSG_SeasonProfileData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// user is written in two-part form for WebSocket packages and as a plain Int64
				// otherwise. game and profile follow it, so getting this width wrong shifts both
				// of them.
				if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
				{
					buf.WriteTwoPartsInt64(this.user, true, 100000000u);
				}
				else
				{
					buf.WriteInt64(this.user, false);
				}
				// game follows user with no prefix, and profile is written last.
				buf.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, this.game), false, false);
				buf.WriteString(this.profile, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// Same WebSocket two-part rule as in Pack. If this read fails, game and profile
						// cannot be decoded.
						if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
						{
							this.user = buf.ReadTwoPartsInt64(true, 100000000u);
						}
						else
						{
							this.user = buf.ReadInt64(false);
						}
					}
					if (!buf.EOB)
					{
						// The GameID packer reads right after user. If nothing remains, game stays
						// Undefined.
						this.game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						// profile is read only when bytes remain; otherwise it stays empty.
						this.profile = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Notice that another user sent the player an item. It carries the sender's ID, the
		/// property type and a signed quantity.
		/// </summary>
		public class MSG_GetPropertyFromOther : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 其它用户给玩家赠送道具
			/// </summary>
			public uint ID => MID;
			public const uint MID = 3767404316u;

			/// <summary>
			/// 其它用户给玩家赠送道具
			/// </summary>
			public static string MsgName => "MSG_GetPropertyFromOther";

			/// <summary>
			/// 其它用户给玩家赠送道具
			/// </summary>
			public string Name => Response.MSG_GetPropertyFromOther.MsgName;

			/// <summary>
			/// 赠送者UserID
			/// </summary>
			public long sender;
			/// <summary>
			/// 赠送的属性类型
			/// </summary>
			public CommonTypes.Common.PropType prop = CommonTypes.Common.PropType.Undefined;
			/// <summary>
			/// 赠送数量 + 表示获得 - 表示消耗
			/// </summary>
			public long quantity;

			/// <summary>
			/// Decodes a new instance and calls the GetPropertyFromOther overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_GetPropertyFromOther msg = new Response.MSG_GetPropertyFromOther();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_GetPropertyFromOther msg = new Response.MSG_GetPropertyFromOther();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// sender and quantity each repeat the same WebSocket versus non-WebSocket Int64 split. The
				// prop enum sits between them.
				if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
				{
					buf.WriteTwoPartsInt64(this.sender, true, 100000000u);
				}
				else
				{
					buf.WriteInt64(this.sender, false);
				}
				// The prop enum goes through its packer with no prefix, between the two Int64
				// values.
				buf.WriteStream(CommonTypes.Common.PROPTYPE_PACKER.Pack(pkgType, this.prop), false, false);
				// quantity is signed. A positive value means the item was gained and a negative
				// one means it was spent. The two-part form has to carry the sign through in WebSocket
				// packages.
				if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
				{
					buf.WriteTwoPartsInt64(this.quantity, true, 100000000u);
				}
				else
				{
					buf.WriteInt64(this.quantity, false);
				}
				return buf.CloneBuffer();
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// Same WebSocket two-part rule as in Pack.
						if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
						{
							this.sender = buf.ReadTwoPartsInt64(true, 100000000u);
						}
						else
						{
							this.sender = buf.ReadInt64(false);
						}
					}
					if (!buf.EOB)
					{
						// If nothing remains after sender, prop stays Undefined and quantity stays
						// 0.
						this.prop = CommonTypes.Common.PROPTYPE_PACKER.Unpack(pkg.Type, buf);
					}
					if (!buf.EOB)
					{
						// quantity uses the same WebSocket two-part form as sender. A negative value,
						// meaning something was consumed, is read back as it was written.
						if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
						{
							this.quantity = buf.ReadTwoPartsInt64(true, 100000000u);
						}
						else
						{
							this.quantity = buf.ReadInt64(false);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Body-less confirmation that the season score was reset.
		/// </summary>
		public class MSG_ResetSeasonScoreSuccess : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 玩家重置赛季分数成功回复
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2693048932u;

			/// <summary>
			/// 玩家重置赛季分数成功回复
			/// </summary>
			public static string MsgName => "MSG_ResetSeasonScoreSuccess";

			/// <summary>
			/// 玩家重置赛季分数成功回复
			/// </summary>
			public string Name => Response.MSG_ResetSeasonScoreSuccess.MsgName;



			/// <summary>
			/// Always reaches the ResetSeasonScoreSuccess overload once dispatched, because Unpack
			/// only compares the ID.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ResetSeasonScoreSuccess msg = new Response.MSG_ResetSeasonScoreSuccess();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form; same ID-only decoding.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ResetSeasonScoreSuccess msg = new Response.MSG_ResetSeasonScoreSuccess();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Empty body for every package type.
				return new byte[0];
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				// No body is read; extra bytes sent with this ID are ignored.
				return pkg.MessageID == this.ID;
			}
		}

		/// <summary>
		/// Subsidy grant with three ints, Price, Currency and DiamondPrice, in that order.
		/// </summary>
		public class MSG_GrantSubsidy : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 服务器赠送救济金
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2123352u;

			/// <summary>
			/// 服务器赠送救济金
			/// </summary>
			public static string MsgName => "MSG_GrantSubsidy";

			/// <summary>
			/// 服务器赠送救济金
			/// </summary>
			public string Name => Response.MSG_GrantSubsidy.MsgName;

			/// <summary>
			/// 赠送的游戏币
			/// </summary>
			public int Price;
			/// <summary>
			/// 记入的账户游戏币
			/// </summary>
			public int Currency;
			/// <summary>
			/// 记入的账户钻石数
			/// </summary>
			public int DiamondPrice;

			/// <summary>
			/// Decodes a new instance and calls the GrantSubsidy overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_GrantSubsidy msg = new Response.MSG_GrantSubsidy();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_GrantSubsidy msg = new Response.MSG_GrantSubsidy();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The three ints are written back to back, each in text form only for WebSocket.
				// Their order has to match the three reads in Unpack.
				buf.WriteInt32(this.Price, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteInt32(this.Currency, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteInt32(this.DiamondPrice, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads up to three ints in the order Pack writes them.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// Example: a body holding only Price leaves Currency and DiamondPrice at
						// 0.
						this.Price = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.Currency = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.DiamondPrice = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Full custom-phrase list refresh, carried as one CustomPhraseList.
		/// </summary>
		public class MSG_RefreshCustomPhraseList : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 刷新自定义短语列表
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1342904u;

			/// <summary>
			/// 刷新自定义短语列表
			/// </summary>
			public static string MsgName => "MSG_RefreshCustomPhraseList";

			/// <summary>
			/// 刷新自定义短语列表
			/// </summary>
			public string Name => Response.MSG_RefreshCustomPhraseList.MsgName;

			/// <summary>
			/// 自定义短语列表
			/// </summary>
			public CommonTypes.Common.CustomPhraseList phrases = new CommonTypes.Common.CustomPhraseList();

			/// <summary>
			/// Decodes a new instance and calls the RefreshCustomPhraseList overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RefreshCustomPhraseList msg = new Response.MSG_RefreshCustomPhraseList();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RefreshCustomPhraseList msg = new Response.MSG_RefreshCustomPhraseList();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The list has no length prefix, whatever the package type.
				buf.WriteStream(CommonTypes.Common.CUSTOMPHRASELIST_PACKER.Pack(pkgType, this.phrases), false, false);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads only the list; the list packer decides where it ends.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves phrases as the initial empty list.
						this.phrases = CommonTypes.Common.CUSTOMPHRASELIST_PACKER.Unpack(pkg.Type, buf);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Confirmation of an added custom phrase, carrying an int result code and the phrase.
		/// </summary>
		public class MSG_ApproveCustomPhrase : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 新增自定义短语操作确认
			/// </summary>
			public uint ID => MID;
			public const uint MID = 258716767u;

			/// <summary>
			/// 新增自定义短语操作确认
			/// </summary>
			public static string MsgName => "MSG_ApproveCustomPhrase";

			/// <summary>
			/// 新增自定义短语操作确认
			/// </summary>
			public string Name => Response.MSG_ApproveCustomPhrase.MsgName;

			/// <summary>
			/// 操作结果
			/// </summary>
			public int code;
			/// <summary>
			/// 新增的自定义短语
			/// </summary>
			public string phrase = string.Empty;

			/// <summary>
			/// Decodes a new instance and calls the ApproveCustomPhrase overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ApproveCustomPhrase msg = new Response.MSG_ApproveCustomPhrase();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ApproveCustomPhrase msg = new Response.MSG_ApproveCustomPhrase();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// code here is a plain int written with WriteInt32, not a ResponseCode through its
				// packer as in MSG_ServeDone, so the two kinds of code are encoded differently.
				buf.WriteInt32(this.code, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				buf.WriteString(this.phrase, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads code and then the phrase.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// A body cut after code leaves phrase empty.
						this.code = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					if (!buf.EOB)
					{
						this.phrase = buf.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Confirmation of a removed custom phrase, carrying only an int result code.
		/// </summary>
		public class MSG_RemoveCustomPhrase : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 移除自定义短语操作确认
			/// </summary>
			public uint ID => MID;
			public const uint MID = 3110478276u;

			/// <summary>
			/// 移除自定义短语操作确认
			/// </summary>
			public static string MsgName => "MSG_RemoveCustomPhrase";

			/// <summary>
			/// 移除自定义短语操作确认
			/// </summary>
			public string Name => Response.MSG_RemoveCustomPhrase.MsgName;

			/// <summary>
			/// 操作结果
			/// </summary>
			public int code;

			/// <summary>
			/// Decodes a new instance and calls the RemoveCustomPhrase overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RemoveCustomPhrase msg = new Response.MSG_RemoveCustomPhrase();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RemoveCustomPhrase msg = new Response.MSG_RemoveCustomPhrase();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// The int code is the whole body, in text form only for WebSocket.
				buf.WriteInt32(this.code, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most the one int.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves code at 0.
						this.code = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Body-less confirmation that a heartbeat check passed.
		/// </summary>
		public class MSG_HeartBeatOK : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 心跳包检查通过
			/// </summary>
			public uint ID => MID;
			public const uint MID = 2232230854u;

			/// <summary>
			/// 心跳包检查通过
			/// </summary>
			public static string MsgName => "MSG_HeartBeatOK";

			/// <summary>
			/// 心跳包检查通过
			/// </summary>
			public string Name => Response.MSG_HeartBeatOK.MsgName;



			/// <summary>
			/// Always reaches the HeartBeatOK overload once dispatched.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_HeartBeatOK msg = new Response.MSG_HeartBeatOK();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form; same ID-only decoding.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_HeartBeatOK msg = new Response.MSG_HeartBeatOK();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				// Empty body for every package type.
				return new byte[0];
			}

			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				// ID comparison only; the body is never read.
				return pkg.MessageID == this.ID;
			}
		}

		/// <summary>
		/// Latency probe carrying an int tick.
		/// </summary>
		public class MSG_Ping : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 网络延迟：探测
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1776323762u;

			/// <summary>
			/// 网络延迟：探测
			/// </summary>
			public static string MsgName => "MSG_Ping";

			/// <summary>
			/// 网络延迟：探测
			/// </summary>
			public string Name => Response.MSG_Ping.MsgName;

			/// <summary>
			/// 计时器刻度
			/// </summary>
			public int tick;

			/// <summary>
			/// Decodes a new instance and calls the Ping overload. Any reply is up to the handler.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_Ping msg = new Response.MSG_Ping();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_Ping msg = new Response.MSG_Ping();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// tick is the whole body, in text form only for WebSocket.
				buf.WriteInt32(this.tick, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Reads at most the one int.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves tick at 0.
						this.tick = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Latency reply carrying an int tick. Its layout equals MSG_Ping's, so only the MID
		/// separates the two.
		/// </summary>
		public class MSG_Pong : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// 网络延迟：应答
			/// </summary>
			public uint ID => MID;
			public const uint MID = 1835921408u;

			/// <summary>
			/// 网络延迟：应答
			/// </summary>
			public static string MsgName => "MSG_Pong";

			/// <summary>
			/// 网络延迟：应答
			/// </summary>
			public string Name => Response.MSG_Pong.MsgName;

			/// <summary>
			/// 计时器刻度（应答包与探测包相同）
			/// </summary>
			public int tick;

			/// <summary>
			/// Decodes a new instance and calls the Pong overload.
			/// </summary>
			public static void Call(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_Pong msg = new Response.MSG_Pong();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Stateful form of Call.
			/// </summary>
			public static void Call<TState>(Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_Pong msg = new Response.MSG_Pong();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream buf = new Mirage.Common.Streams.InputStream();
				// Same single-int body as MSG_Ping.Pack.
				buf.WriteInt32(this.tick, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return buf.CloneBuffer();
			}

			/// <summary>
			/// Accepts only Pong's ID, so a Ping body is rejected here even though its bytes are
			/// laid out the same way.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					Mirage.Common.Streams.OutputStream buf = new Mirage.Common.Streams.OutputStream(((Mirage.Common.Base.IBasePackage)pkg).Body);
					if (!buf.EOB)
					{
						// An empty body leaves tick at 0, which a handler cannot tell apart from a
						// real tick of 0.
						this.tick = buf.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
	}
}
