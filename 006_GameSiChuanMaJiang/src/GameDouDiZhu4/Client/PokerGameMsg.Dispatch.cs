/*
 * Routes an incoming package to the matching nested message class of Response by its numeric
 * MessageID. DispatchPackage and its stateful overload share one switch shape. For a recognised ID
 * they call that message's static Call, which builds a fresh message, unpacks the package and, on
 * success, passes it to the handler's overload for that type. ExtractMsgName and IsKnownMsg use
 * the same 28 IDs to return a name or a yes/no without reading the body. The four switches must
 * stay in step with each other, with the MID constants of the message classes and with the Invoke
 * overloads of IHandler and IHandler<TState>.
 */
using Mirage.Common.Base;
using Mirage.Common.Packages;
using Mirage.Client.Net.Connections;

namespace GameDouDiZhu4.Client
{
    public partial class Response
    {
        #region Dispatch
        /// <summary>
        /// Returns true when pkg.MessageID is one of the known IDs, after the matching Call has
        /// run. False means the package was not touched, and the caller must handle or drop it.
        /// True alone does not prove the handler ran: Call invokes it only when Unpack succeeds,
        /// and Unpack succeeds only if the class's MID equals the case value that selected it.
        /// </summary>
        public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
        {
            // Each case value equals the MID of the class it calls. For example, 305810905 selects
            // MSG_OnDealCard, whose MID is 305810905, so that class's Unpack passes its ID check.
            switch (pkg.MessageID)
            {
            case 3034338650:
                // Each case returns right after its Call, so exactly one message class handles any
                // package.
                Response.MSG_OnGreeting.Call(conn, pkg, handler);
                return true;
            case 305810905:
                Response.MSG_OnDealCard.Call(conn, pkg, handler);
                return true;
            case 2307110468:
                Response.MSG_OnDealCardBanned.Call(conn, pkg, handler);
                return true;
            case 959622701:
                Response.MSG_OnSetMarkCard.Call(conn, pkg, handler);
                return true;
            case 4125798412:
                Response.MSG_OnStartCallMultiple.Call(conn, pkg, handler);
                return true;
            case 3906274620:
                Response.MSG_OnCallMultipleTurn.Call(conn, pkg, handler);
                return true;
            case 1461447032:
                Response.MSG_OnMultipleCalled.Call(conn, pkg, handler);
                return true;
            case 1458765042:
                Response.MSG_OnUpdateGameRate.Call(conn, pkg, handler);
                return true;
            case 1691755088:
                Response.MSG_ConfirmLandholder.Call(conn, pkg, handler);
                return true;
            case 506627184:
                Response.MSG_OnShowBaseCard.Call(conn, pkg, handler);
                return true;
            case 2042530519:
                Response.MSG_OnDealBaseCard.Call(conn, pkg, handler);
                return true;
            case 3456493138:
                Response.MSG_OnDealBaseCardBanned.Call(conn, pkg, handler);
                return true;
            case 4230352952:
                Response.MSG_OnCanReport.Call(conn, pkg, handler);
                return true;
            case 2157609502:
                Response.MSG_OnLandholderReport.Call(conn, pkg, handler);
                return true;
            case 651937511:
                Response.MSG_OnQueryContinueGame.Call(conn, pkg, handler);
                return true;
            case 1597094285:
                Response.MSG_OnQueryShowCard.Call(conn, pkg, handler);
                return true;
            case 583048135:
                Response.MSG_OnGameStart.Call(conn, pkg, handler);
                return true;
            case 2632909455:
                Response.MSG_OnLandholderShowCard.Call(conn, pkg, handler);
                return true;
            case 2537721342:
                Response.MSG_OnStartGamePlay.Call(conn, pkg, handler);
                return true;
            case 2001011433:
                Response.MSG_OnPlayerTurn.Call(conn, pkg, handler);
                return true;
            case 3783277420:
                Response.MSG_OnPlayerHandOut.Call(conn, pkg, handler);
                return true;
            case 1885029018:
                Response.MSG_OnPlayerHandOutBanned.Call(conn, pkg, handler);
                return true;
            case 2568340362:
                Response.MSG_OnPlayerPass.Call(conn, pkg, handler);
                return true;
            case 2965436329:
                Response.MSG_OnGameOver.Call(conn, pkg, handler);
                return true;
            case 3330325045:
                Response.MSG_OnDisplayGameResult.Call(conn, pkg, handler);
                return true;
            case 62526832:
                Response.MSG_OnGameStatus.Call(conn, pkg, handler);
                return true;
            case 3600458617:
                Response.MSG_OnUseCardCounterResult.Call(conn, pkg, handler);
                return true;
            case 3824340750:
                Response.MSG_OnUpdateRemainCardCount.Call(conn, pkg, handler);
                return true;
            }
            // Unknown IDs, including 0, fall through here without reaching the handler.
            return false;
        }
        /// <summary>
        /// Same routing and return value as the non-generic overload, but forwards a
        /// caller-supplied state of any type to Call&lt;TState&gt;. Call&lt;TState&gt; passes that
        /// state unchanged to the handler's three-argument Invoke, so one handler instance can
        /// serve several contexts and receive the context with each call.
        /// </summary>
        public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
        {
            switch (pkg.MessageID)
            {
            case 3034338650:
                // The type argument is written out but matches what the compiler would infer from
                // handler and state; the state is neither read nor changed on the way.
                Response.MSG_OnGreeting.Call<TState>(conn, pkg, handler, state);
                return true;
            case 305810905:
                Response.MSG_OnDealCard.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2307110468:
                Response.MSG_OnDealCardBanned.Call<TState>(conn, pkg, handler, state);
                return true;
            case 959622701:
                Response.MSG_OnSetMarkCard.Call<TState>(conn, pkg, handler, state);
                return true;
            case 4125798412:
                Response.MSG_OnStartCallMultiple.Call<TState>(conn, pkg, handler, state);
                return true;
            case 3906274620:
                Response.MSG_OnCallMultipleTurn.Call<TState>(conn, pkg, handler, state);
                return true;
            case 1461447032:
                Response.MSG_OnMultipleCalled.Call<TState>(conn, pkg, handler, state);
                return true;
            case 1458765042:
                Response.MSG_OnUpdateGameRate.Call<TState>(conn, pkg, handler, state);
                return true;
            case 1691755088:
                Response.MSG_ConfirmLandholder.Call<TState>(conn, pkg, handler, state);
                return true;
            case 506627184:
                Response.MSG_OnShowBaseCard.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2042530519:
                Response.MSG_OnDealBaseCard.Call<TState>(conn, pkg, handler, state);
                return true;
            case 3456493138:
                Response.MSG_OnDealBaseCardBanned.Call<TState>(conn, pkg, handler, state);
                return true;
            case 4230352952:
                Response.MSG_OnCanReport.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2157609502:
                Response.MSG_OnLandholderReport.Call<TState>(conn, pkg, handler, state);
                return true;
            case 651937511:
                Response.MSG_OnQueryContinueGame.Call<TState>(conn, pkg, handler, state);
                return true;
            case 1597094285:
                Response.MSG_OnQueryShowCard.Call<TState>(conn, pkg, handler, state);
                return true;
            case 583048135:
                Response.MSG_OnGameStart.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2632909455:
                Response.MSG_OnLandholderShowCard.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2537721342:
                Response.MSG_OnStartGamePlay.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2001011433:
                Response.MSG_OnPlayerTurn.Call<TState>(conn, pkg, handler, state);
                return true;
            case 3783277420:
                Response.MSG_OnPlayerHandOut.Call<TState>(conn, pkg, handler, state);
                return true;
            case 1885029018:
                Response.MSG_OnPlayerHandOutBanned.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2568340362:
                Response.MSG_OnPlayerPass.Call<TState>(conn, pkg, handler, state);
                return true;
            case 2965436329:
                Response.MSG_OnGameOver.Call<TState>(conn, pkg, handler, state);
                return true;
            case 3330325045:
                Response.MSG_OnDisplayGameResult.Call<TState>(conn, pkg, handler, state);
                return true;
            case 62526832:
                Response.MSG_OnGameStatus.Call<TState>(conn, pkg, handler, state);
                return true;
            case 3600458617:
                Response.MSG_OnUseCardCounterResult.Call<TState>(conn, pkg, handler, state);
                return true;
            case 3824340750:
                Response.MSG_OnUpdateRemainCardCount.Call<TState>(conn, pkg, handler, state);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Maps a package's MessageID to the interned name exposed by that class's static MsgName.
        /// No message is built and the body is never read, so this works for logging before
        /// dispatch or in place of it.
        /// </summary>
        public static string ExtractMsgName(IPackage pkg)
        {
            switch (pkg.MessageID)
            {
            case 3034338650:
                return Response.MSG_OnGreeting.MsgName;
            case 305810905:
                return Response.MSG_OnDealCard.MsgName;
            case 2307110468:
                return Response.MSG_OnDealCardBanned.MsgName;
            case 959622701:
                return Response.MSG_OnSetMarkCard.MsgName;
            case 4125798412:
                return Response.MSG_OnStartCallMultiple.MsgName;
            case 3906274620:
                return Response.MSG_OnCallMultipleTurn.MsgName;
            case 1461447032:
                return Response.MSG_OnMultipleCalled.MsgName;
            case 1458765042:
                return Response.MSG_OnUpdateGameRate.MsgName;
            case 1691755088:
                return Response.MSG_ConfirmLandholder.MsgName;
            case 506627184:
                return Response.MSG_OnShowBaseCard.MsgName;
            case 2042530519:
                return Response.MSG_OnDealBaseCard.MsgName;
            case 3456493138:
                return Response.MSG_OnDealBaseCardBanned.MsgName;
            case 4230352952:
                return Response.MSG_OnCanReport.MsgName;
            case 2157609502:
                return Response.MSG_OnLandholderReport.MsgName;
            case 651937511:
                return Response.MSG_OnQueryContinueGame.MsgName;
            case 1597094285:
                return Response.MSG_OnQueryShowCard.MsgName;
            case 583048135:
                return Response.MSG_OnGameStart.MsgName;
            case 2632909455:
                return Response.MSG_OnLandholderShowCard.MsgName;
            case 2537721342:
                return Response.MSG_OnStartGamePlay.MsgName;
            case 2001011433:
                return Response.MSG_OnPlayerTurn.MsgName;
            case 3783277420:
                return Response.MSG_OnPlayerHandOut.MsgName;
            case 1885029018:
                return Response.MSG_OnPlayerHandOutBanned.MsgName;
            case 2568340362:
                return Response.MSG_OnPlayerPass.MsgName;
            case 2965436329:
                return Response.MSG_OnGameOver.MsgName;
            case 3330325045:
                return Response.MSG_OnDisplayGameResult.MsgName;
            case 62526832:
                return Response.MSG_OnGameStatus.MsgName;
            case 3600458617:
                return Response.MSG_OnUseCardCounterResult.MsgName;
            case 3824340750:
                return Response.MSG_OnUpdateRemainCardCount.MsgName;
            }
            // An unknown ID yields string.Empty rather than null, so callers can test the result
            // with string.IsNullOrEmpty.
            return string.Empty;
        }
        /// <summary>
        /// Takes the raw uint ID rather than a package, so an ID can be checked before any package
        /// object exists. Its true cases must match the cases of DispatchPackage; otherwise an ID
        /// reported as known would be refused by dispatch, or the reverse.
        /// </summary>
        public static bool IsKnownMsg(uint msg)
        {
            switch (msg)
            {
            case 3034338650:
                return true;
            case 305810905:
                return true;
            case 2307110468:
                return true;
            case 959622701:
                return true;
            case 4125798412:
                return true;
            case 3906274620:
                return true;
            case 1461447032:
                return true;
            case 1458765042:
                return true;
            case 1691755088:
                return true;
            case 506627184:
                return true;
            case 2042530519:
                return true;
            case 3456493138:
                return true;
            case 4230352952:
                return true;
            case 2157609502:
                return true;
            case 651937511:
                return true;
            case 1597094285:
                return true;
            case 583048135:
                return true;
            case 2632909455:
                return true;
            case 2537721342:
                return true;
            case 2001011433:
                return true;
            case 3783277420:
                return true;
            case 1885029018:
                return true;
            case 2568340362:
                return true;
            case 2965436329:
                return true;
            case 3330325045:
                return true;
            case 62526832:
                return true;
            case 3600458617:
                return true;
            case 3824340750:
                return true;
            }
            // Any ID not listed above is reported as unknown.
            return false;
        }
        #endregion
    }
}
