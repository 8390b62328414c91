/*
 * Decodes incoming game packages into typed message objects and routes each one to a matching
 * callback. A received IPackage goes into DispatchPackage, which switches on its MessageID and
 * hands the package to that message class's static Call. Call builds a fresh message, runs Unpack
 * on the body and, only if that succeeds, invokes the handler overload for that type, with or
 * without a caller-supplied state value. Each message class reads its fields in a fixed order from
 * an OutputStream and writes them in the same order to an InputStream in Pack, deriving every
 * Int32, string and length-prefix flag from the package type. ExtractMsgName and IsKnownMsg check
 * the same set of IDs, so a package can be named or an ID tested without decoding anything. No
 * state is kept between calls; every decode works on its own new message object.
 */
using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Interfaces;
using Mirage.Client.Net.Connections;
using PokerTypes.Common;

namespace GameDouDiZhu3.Client
{
/// <summary>
/// Holds only static helpers. The message classes and both handler interfaces are declared inside
/// it, so code outside this class refers to them through Response.
/// </summary>
public class Response
{
  /// <summary>
  /// Looks up the package's MessageID against each class's MID constant and forwards the package to
  /// that class's Call. The result is true whenever the ID is listed, even when Unpack then fails
  /// and the handler is never invoked. An unlisted ID returns false without touching handler,
  /// leaving the caller to decide what to do with it. For example, a package whose MessageID equals
  /// MSG_OnPlayerPass.MID reaches MSG_OnPlayerPass.Call, which invokes handler.Invoke(conn,
  /// MSG_OnPlayerPass).
  /// </summary>
  public static bool DispatchPackage(IConnection conn,IPackage pkg,IHandler handler)
  {
    // The case labels are const values, so two classes sharing a MID would stop compilation rather
    // than misroute at run time. This switch, the generic overload's switch, ExtractMsgName and
    // IsKnownMsg list the same IDs in the same order. A new message needs an entry in all four and
    // an overload in both handler interfaces.
    switch ( pkg.MessageID ) {
    case MSG_OnGreeting.MID:
      MSG_OnGreeting.Call( conn, pkg, handler );
      return true;
    case MSG_SetLandHolder.MID:
      MSG_SetLandHolder.Call( conn, pkg, handler );
      return true;
    case MSG_OnDealCard.MID:
      MSG_OnDealCard.Call( conn, pkg, handler );
      return true;
    case MSG_OnDealCardBanned.MID:
      MSG_OnDealCardBanned.Call( conn, pkg, handler );
      return true;
    case MSG_OnSetMarkCard.MID:
      MSG_OnSetMarkCard.Call( conn, pkg, handler );
      return true;
    case MSG_UpdateCurrentRate.MID:
      MSG_UpdateCurrentRate.Call( conn, pkg, handler );
      return true;
    case MSG_UpdateAutoStepCount.MID:
      MSG_UpdateAutoStepCount.Call( conn, pkg, handler );
      return true;
    case MSG_StartShowCards.MID:
      MSG_StartShowCards.Call( conn, pkg, handler );
      return true;
    case MSG_OnShowCards.MID:
      MSG_OnShowCards.Call( conn, pkg, handler );
      return true;
    case MSG_StartDoublePlay.MID:
      MSG_StartDoublePlay.Call( conn, pkg, handler );
      return true;
    case MSG_OnDoublePlay.MID:
      MSG_OnDoublePlay.Call( conn, pkg, handler );
      return true;
    case MSG_OnStartCallMultiple.MID:
      MSG_OnStartCallMultiple.Call( conn, pkg, handler );
      return true;
    case MSG_OnCallMultipleTurn.MID:
      MSG_OnCallMultipleTurn.Call( conn, pkg, handler );
      return true;
    case MSG_OnMultipleCalled.MID:
      MSG_OnMultipleCalled.Call( conn, pkg, handler );
      return true;
    case MSG_OnRobMasterTurn.MID:
      MSG_OnRobMasterTurn.Call( conn, pkg, handler );
      return true;
    case MSG_OnRobMasterResult.MID:
      MSG_OnRobMasterResult.Call( conn, pkg, handler );
      return true;
    case MSG_OnShowBaseCard.MID:
      MSG_OnShowBaseCard.Call( conn, pkg, handler );
      return true;
    case MSG_OnDealBaseCard.MID:
      MSG_OnDealBaseCard.Call( conn, pkg, handler );
      return true;
    case MSG_ShowBaseCardType.MID:
      MSG_ShowBaseCardType.Call( conn, pkg, handler );
      return true;
    case MSG_ShowFinalMultiple.MID:
      MSG_ShowFinalMultiple.Call( conn, pkg, handler );
      return true;
    case MSG_OnDealBaseCardBanned.MID:
      MSG_OnDealBaseCardBanned.Call( conn, pkg, handler );
      return true;
    case MSG_OnGameStart.MID:
      MSG_OnGameStart.Call( conn, pkg, handler );
      return true;
    case MSG_OnStartGamePlay.MID:
      MSG_OnStartGamePlay.Call( conn, pkg, handler );
      return true;
    case MSG_OnPlayerTurn.MID:
      MSG_OnPlayerTurn.Call( conn, pkg, handler );
      return true;
    case MSG_OnPlayerHandOut.MID:
      MSG_OnPlayerHandOut.Call( conn, pkg, handler );
      return true;
    case MSG_OnPlayerHandOutBanned.MID:
      MSG_OnPlayerHandOutBanned.Call( conn, pkg, handler );
      return true;
    case MSG_OnPlayerPass.MID:
      MSG_OnPlayerPass.Call( conn, pkg, handler );
      return true;
    case MSG_OnGameOver.MID:
      MSG_OnGameOver.Call( conn, pkg, handler );
      return true;
    case MSG_OnGameStatus.MID:
      MSG_OnGameStatus.Call( conn, pkg, handler );
      return true;
    case MSG_StartMiniGame.MID:
      MSG_StartMiniGame.Call( conn, pkg, handler );
      return true;
    case MSG_MiniGameSuccess.MID:
      MSG_MiniGameSuccess.Call( conn, pkg, handler );
      return true;
    case MSG_MiniGameResult.MID:
      MSG_MiniGameResult.Call( conn, pkg, handler );
      return true;
    case MSG_OnUseCardCounterResult.MID:
      MSG_OnUseCardCounterResult.Call( conn, pkg, handler );
      return true;
    case MSG_OnUpdateRemainCardCount.MID:
      MSG_OnUpdateRemainCardCount.Call( conn, pkg, handler );
      return true;
    default:
      break;
    }
    // Reached only when no case matched, which means the package was not passed to any Call.
    return false;
  }


  /// <summary>
  /// Routes packages the same way as the non-generic overload, but carries a caller-chosen state
  /// value through to IHandler&lt;TState&gt;.Invoke, so the handler gets per-call context without
  /// storing it in fields. The state is only forwarded and never inspected here, so a null state
  /// for a reference TState arrives at the handler as null.
  /// </summary>
  public static bool DispatchPackage<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    // Every case below must stay in step with the non-generic switch above. A message listed in
    // only one of the two is silently dropped by the other overload, which returns false.
    switch ( pkg.MessageID ) {
    case MSG_OnGreeting.MID:
      MSG_OnGreeting.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_SetLandHolder.MID:
      MSG_SetLandHolder.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnDealCard.MID:
      MSG_OnDealCard.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnDealCardBanned.MID:
      MSG_OnDealCardBanned.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnSetMarkCard.MID:
      MSG_OnSetMarkCard.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_UpdateCurrentRate.MID:
      MSG_UpdateCurrentRate.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_UpdateAutoStepCount.MID:
      MSG_UpdateAutoStepCount.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_StartShowCards.MID:
      MSG_StartShowCards.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnShowCards.MID:
      MSG_OnShowCards.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_StartDoublePlay.MID:
      MSG_StartDoublePlay.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnDoublePlay.MID:
      MSG_OnDoublePlay.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnStartCallMultiple.MID:
      MSG_OnStartCallMultiple.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnCallMultipleTurn.MID:
      MSG_OnCallMultipleTurn.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnMultipleCalled.MID:
      MSG_OnMultipleCalled.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnRobMasterTurn.MID:
      MSG_OnRobMasterTurn.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnRobMasterResult.MID:
      MSG_OnRobMasterResult.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnShowBaseCard.MID:
      MSG_OnShowBaseCard.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnDealBaseCard.MID:
      MSG_OnDealBaseCard.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_ShowBaseCardType.MID:
      MSG_ShowBaseCardType.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_ShowFinalMultiple.MID:
      MSG_ShowFinalMultiple.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnDealBaseCardBanned.MID:
      MSG_OnDealBaseCardBanned.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnGameStart.MID:
      MSG_OnGameStart.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnStartGamePlay.MID:
      MSG_OnStartGamePlay.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnPlayerTurn.MID:
      MSG_OnPlayerTurn.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnPlayerHandOut.MID:
      MSG_OnPlayerHandOut.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnPlayerHandOutBanned.MID:
      MSG_OnPlayerHandOutBanned.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnPlayerPass.MID:
      MSG_OnPlayerPass.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnGameOver.MID:
      MSG_OnGameOver.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnGameStatus.MID:
      MSG_OnGameStatus.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_StartMiniGame.MID:
      MSG_StartMiniGame.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_MiniGameSuccess.MID:
      MSG_MiniGameSuccess.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_MiniGameResult.MID:
      MSG_MiniGameResult.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnUseCardCounterResult.MID:
      MSG_OnUseCardCounterResult.Call<TState>( conn, pkg, handler, state );
      return true;
    case MSG_OnUpdateRemainCardCount.MID:
      MSG_OnUpdateRemainCardCount.Call<TState>( conn, pkg, handler, state );
      return true;
    default:
      break;
    }
    // Same contract as the other overload: false only when the ID matched no case.
    return false;
  }

    /// <summary>
    /// Gives the message name for a package from its MessageID alone, without reading the body.
    /// This lets a name be produced for logging even when the body would fail to decode. An
    /// unlisted ID yields string.Empty rather than null, so the result can be concatenated or
    /// compared without a null check.
    /// </summary>
    public static string ExtractMsgName( IPackage pkg )
    {
      switch( pkg.MessageID ){
      case MSG_OnGreeting.MID:
        return MSG_OnGreeting.MsgName;
      case MSG_SetLandHolder.MID:
        return MSG_SetLandHolder.MsgName;
      case MSG_OnDealCard.MID:
        return MSG_OnDealCard.MsgName;
      case MSG_OnDealCardBanned.MID:
        return MSG_OnDealCardBanned.MsgName;
      case MSG_OnSetMarkCard.MID:
        return MSG_OnSetMarkCard.MsgName;
      case MSG_UpdateCurrentRate.MID:
        return MSG_UpdateCurrentRate.MsgName;
      case MSG_UpdateAutoStepCount.MID:
        return MSG_UpdateAutoStepCount.MsgName;
      case MSG_StartShowCards.MID:
        return MSG_StartShowCards.MsgName;
      case MSG_OnShowCards.MID:
        return MSG_OnShowCards.MsgName;
      case MSG_StartDoublePlay.MID:
        return MSG_StartDoublePlay.MsgName;
      case MSG_OnDoublePlay.MID:
        return MSG_OnDoublePlay.MsgName;
      case MSG_OnStartCallMultiple.MID:
        return MSG_OnStartCallMultiple.MsgName;
      case MSG_OnCallMultipleTurn.MID:
        return MSG_OnCallMultipleTurn.MsgName;
      case MSG_OnMultipleCalled.MID:
        return MSG_OnMultipleCalled.MsgName;
      case MSG_OnRobMasterTurn.MID:
        return MSG_OnRobMasterTurn.MsgName;
      case MSG_OnRobMasterResult.MID:
        return MSG_OnRobMasterResult.MsgName;
      case MSG_OnShowBaseCard.MID:
        return MSG_OnShowBaseCard.MsgName;
      case MSG_OnDealBaseCard.MID:
        return MSG_OnDealBaseCard.MsgName;
      case MSG_ShowBaseCardType.MID:
        return MSG_ShowBaseCardType.MsgName;
      case MSG_ShowFinalMultiple.MID:
        return MSG_ShowFinalMultiple.MsgName;
      case MSG_OnDealBaseCardBanned.MID:
        return MSG_OnDealBaseCardBanned.MsgName;
      case MSG_OnGameStart.MID:
        return MSG_OnGameStart.MsgName;
      case MSG_OnStartGamePlay.MID:
        return MSG_OnStartGamePlay.MsgName;
      case MSG_OnPlayerTurn.MID:
        return MSG_OnPlayerTurn.MsgName;
      case MSG_OnPlayerHandOut.MID:
        return MSG_OnPlayerHandOut.MsgName;
      case MSG_OnPlayerHandOutBanned.MID:
        return MSG_OnPlayerHandOutBanned.MsgName;
      case MSG_OnPlayerPass.MID:
        return MSG_OnPlayerPass.MsgName;
      case MSG_OnGameOver.MID:
        return MSG_OnGameOver.MsgName;
      case MSG_OnGameStatus.MID:
        return MSG_OnGameStatus.MsgName;
      case MSG_StartMiniGame.MID:
        return MSG_StartMiniGame.MsgName;
      case MSG_MiniGameSuccess.MID:
        return MSG_MiniGameSuccess.MsgName;
      case MSG_MiniGameResult.MID:
        return MSG_MiniGameResult.MsgName;
      case MSG_OnUseCardCounterResult.MID:
        return MSG_OnUseCardCounterResult.MsgName;
      case MSG_OnUpdateRemainCardCount.MID:
        return MSG_OnUpdateRemainCardCount.MsgName;
      default:
        break;
      }
      return string.Empty;
    }


  /// <summary>
  /// Answers the same question as DispatchPackage's return value, but from a bare uint and before
  /// any package or handler exists. Its case list is separate from the other switches, so it has to
  /// be edited together with them.
  /// </summary>
  public static bool IsKnownMsg( uint msg )
  {
    switch ( msg ) {
    case MSG_OnGreeting.MID:
    case MSG_SetLandHolder.MID:
    case MSG_OnDealCard.MID:
    case MSG_OnDealCardBanned.MID:
    case MSG_OnSetMarkCard.MID:
    case MSG_UpdateCurrentRate.MID:
    case MSG_UpdateAutoStepCount.MID:
    case MSG_StartShowCards.MID:
    case MSG_OnShowCards.MID:
    case MSG_StartDoublePlay.MID:
    case MSG_OnDoublePlay.MID:
    case MSG_OnStartCallMultiple.MID:
    case MSG_OnCallMultipleTurn.MID:
    case MSG_OnMultipleCalled.MID:
    case MSG_OnRobMasterTurn.MID:
    case MSG_OnRobMasterResult.MID:
    case MSG_OnShowBaseCard.MID:
    case MSG_OnDealBaseCard.MID:
    case MSG_ShowBaseCardType.MID:
    case MSG_ShowFinalMultiple.MID:
    case MSG_OnDealBaseCardBanned.MID:
    case MSG_OnGameStart.MID:
    case MSG_OnStartGamePlay.MID:
    case MSG_OnPlayerTurn.MID:
    case MSG_OnPlayerHandOut.MID:
    case MSG_OnPlayerHandOutBanned.MID:
    case MSG_OnPlayerPass.MID:
    case MSG_OnGameOver.MID:
    case MSG_OnGameStatus.MID:
    case MSG_StartMiniGame.MID:
    case MSG_MiniGameSuccess.MID:
    case MSG_MiniGameResult.MID:
    case MSG_OnUseCardCounterResult.MID:
    case MSG_OnUpdateRemainCardCount.MID:
      return true;
    default:
      break;
    }
    return false;
  }
//===============================================================
// MessageDefine
//===============================================================
// MSG_OnGreeting
public class MSG_OnGreeting : IMessage
{
  /// <summary>
  /// A package is recognized as this message only when its MessageID equals this value. Being const
  /// lets it serve as a case label in the dispatch switches and as the value Unpack checks through
  /// ID.
  /// </summary>
  public const uint MID = 4217464604;
  public uint ID{ get{ return MID; } }
  /// <summary>
  /// string.Intern on a literal returns the pooled instance the literal already refers to, so every
  /// call yields the same reference. Name exposes that same value through the instance for code
  /// that holds an IMessage.
  /// </summary>
  public static string MsgName{ get{ return string.Intern( "MSG_OnGreeting" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Stays false when the body is empty, because Unpack only assigns it while EOB is false.
  /// </summary>
  public bool               robMasterMode = false ;

  /// <summary>
  /// Builds a new message for each package, so a handler may keep the object without a later
  /// package overwriting it. The handler runs only when Unpack returns true, and a package carrying
  /// a different ID is ignored without any error.
  /// </summary>
  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnGreeting msg = new MSG_OnGreeting() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  /// <summary>
  /// Same as the other Call, with state forwarded unchanged to the IHandler&lt;TState&gt; overload
  /// for this message.
  /// </summary>
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnGreeting msg = new MSG_OnGreeting() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// The single bool is written without any package-type flag, so pkgType has no effect on this
  /// body.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteBool   ( robMasterMode );

    return _os_.CloneBuffer() ;
  }

  /// <summary>
  /// Returns true whenever the ID matches, even for an empty body, in which case robMasterMode
  /// keeps false. A mismatched ID returns false before the body is opened.
  /// </summary>
  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) robMasterMode = _is_.ReadBool   (  ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_SetLandHolder
public class MSG_SetLandHolder : IMessage
{
  /// <summary>
  /// Part of the same ID set as every other MID in these switches. A package with this ID always
  /// goes to MSG_SetLandHolder.Call.
  /// </summary>
  public const uint MID = 3397340754;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_SetLandHolder" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// An empty body and an explicit 0 both decode to 0, so after Unpack the two cannot be told
  /// apart.
  /// </summary>
  public int                seatID = 0 ;

  /// <summary>
  /// Handler runs only when Unpack accepts the package. Each call gets its own instance.
  /// </summary>
  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_SetLandHolder msg = new MSG_SetLandHolder() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_SetLandHolder msg = new MSG_SetLandHolder() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// Int32 fields take a flag telling the stream whether to write them in text form. Pack and
  /// Unpack both derive it from PackageType.WebSocket, so each side must use the same package type.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  /// <summary>
  /// Reads seatID with the WebSocket test taken from pkg.Type, the counterpart of Pack's pkgType
  /// test. Both sides agree only when pkg.Type is the type the body was packed for.
  /// </summary>
  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnDealCard
public class MSG_OnDealCard : IMessage
{
  /// <summary>
  /// Identifies the card-list-plus-seat body decoded below.
  /// </summary>
  public const uint MID = 1569161119;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnDealCard" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Unpack replaces this list with the packer's result rather than filling it. The initial empty
  /// list remains only when the body is already at EOB.
  /// </summary>
  public CardIdList         cardIDs = new CardIdList() ;
  public int                seatID = 0 ;

  /// <summary>
  /// Same Call pattern as every message here: decode first, and invoke the handler only on success.
  /// </summary>
  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnDealCard msg = new MSG_OnDealCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnDealCard msg = new MSG_OnDealCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// Writes the card list and then seatID, the order Unpack reads them in. Both WriteStream flags
  /// are false, so no length prefix precedes the list. The reader depends on CARDIDLIST_PACKER
  /// consuming exactly the list's bytes before seatID is read.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, cardIDs  ), false, false );
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // The packer reads straight from the shared stream and leaves it after the list, where
        // seatID's ReadInt32 begins. If the body ends right after the list, EOB is set and seatID
        // keeps 0.
        if ( !_is_.EOB ) cardIDs  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);
        // Uses the same WebSocket test as Pack, so the Int32 encoding matches the package type.
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnDealCardBanned
public class MSG_OnDealCardBanned : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body layout is two Int32 values.
  /// </summary>
  public const uint MID = 532539497;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnDealCardBanned" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Both fields are Int32 and use the same encoding. If one side swapped the order, the two values
  /// would trade places with no error raised.
  /// </summary>
  public int                cardCount = 0 ;
  public int                seatID = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnDealCardBanned msg = new MSG_OnDealCardBanned() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnDealCardBanned msg = new MSG_OnDealCardBanned() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// Writes cardCount and then seatID, both with the WebSocket flag taken from pkgType.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( cardCount, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // If the body holds only one Int32, cardCount receives it and seatID stays 0.
        if ( !_is_.EOB ) cardCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnSetMarkCard
public class MSG_OnSetMarkCard : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is a byte followed by an Int32.
  /// </summary>
  public const uint MID = 361088080;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnSetMarkCard" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// A byte written by WriteByte with no package-type flag, so only markCardOwner's encoding
  /// depends on pkgType.
  /// </summary>
  public byte               markCardID = 0 ;
  public int                markCardOwner = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnSetMarkCard msg = new MSG_OnSetMarkCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnSetMarkCard msg = new MSG_OnSetMarkCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// The byte goes first and the Int32 second. Unpack relies on that order.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteByte   ( markCardID );
      _os_.WriteInt32  ( markCardOwner, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // ReadByte must come first to mirror Pack. Reading markCardOwner first would take bytes
        // that belong to the card ID.
        if ( !_is_.EOB ) markCardID = _is_.ReadByte  (  ) ;
        // If the body ends after the byte, markCardOwner keeps 0.
        if ( !_is_.EOB ) markCardOwner = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_UpdateCurrentRate
public class MSG_UpdateCurrentRate : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is two Int32 values.
  /// </summary>
  public const uint MID = 790679756;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_UpdateCurrentRate" ); } }
  public string Name{ get{ return MsgName; } }

  public int                seatID = 0 ;
  /// <summary>
  /// Read second. A body holding only seatID leaves this at 0.
  /// </summary>
  public int                currentRate = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_UpdateCurrentRate msg = new MSG_UpdateCurrentRate() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_UpdateCurrentRate msg = new MSG_UpdateCurrentRate() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// For seatID 2 and currentRate 48, writes 2 and then 48, each with the same WebSocket flag.
  /// Unpack assigns them back in that order.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( currentRate, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // The order here must match Pack's. Both fields are Int32, so a mismatch would exchange
        // the values rather than fail.
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) currentRate = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_UpdateAutoStepCount
public class MSG_UpdateAutoStepCount : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32.
  /// </summary>
  public const uint MID = 1296587107;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_UpdateAutoStepCount" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// The only field. An empty body leaves it at 0, and Unpack still returns true.
  /// </summary>
  public int                autoStepCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_UpdateAutoStepCount msg = new MSG_UpdateAutoStepCount() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_UpdateAutoStepCount msg = new MSG_UpdateAutoStepCount() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( autoStepCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  /// <summary>
  /// A matching ID is enough for success. The single Int32 is read only if the body has data.
  /// </summary>
  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) autoStepCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_StartShowCards
public class MSG_StartShowCards : IMessage
{
  /// <summary>
  /// Recognized only by this ID. It shares its one-Int32 layout with other timeCount-only messages,
  /// and only the ID tells them apart.
  /// </summary>
  public const uint MID = 3303060083;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_StartShowCards" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// The code attaches no unit to this value. It is carried exactly as the sender packed it.
  /// </summary>
  public int                timeCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_StartShowCards msg = new MSG_StartShowCards() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_StartShowCards msg = new MSG_StartShowCards() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  /// <summary>
  /// A matching ID with an empty body still succeeds, with timeCount at 0.
  /// </summary>
  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnShowCards
public class MSG_OnShowCards : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32 seat value.
  /// </summary>
  public const uint MID = 292124109;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnShowCards" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Set only when the body has data. Otherwise it stays 0.
  /// </summary>
  public int                seatID = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnShowCards msg = new MSG_OnShowCards() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnShowCards msg = new MSG_OnShowCards() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_StartDoublePlay
public class MSG_StartDoublePlay : IMessage
{
  /// <summary>
  /// Same body layout as MSG_StartShowCards and MSG_OnGameStart. The ID alone decides which handler
  /// overload runs.
  /// </summary>
  public const uint MID = 876337166;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_StartDoublePlay" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Defaults to 0 when the body is empty.
  /// </summary>
  public int                timeCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_StartDoublePlay msg = new MSG_StartDoublePlay() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_StartDoublePlay msg = new MSG_StartDoublePlay() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnDoublePlay
public class MSG_OnDoublePlay : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is an Int32 followed by a bool.
  /// </summary>
  public const uint MID = 406310722;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnDoublePlay" ); } }
  public string Name{ get{ return MsgName; } }

  public int                seatID = 0 ;
  /// <summary>
  /// Written after seatID and without a package-type flag, so only seatID's encoding varies with
  /// pkgType.
  /// </summary>
  public bool               isDoublePlay = false ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnDoublePlay msg = new MSG_OnDoublePlay() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnDoublePlay msg = new MSG_OnDoublePlay() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      // The bool follows the Int32. Unpack reads it only if the stream is not at EOB after seatID.
      _os_.WriteBool   ( isDoublePlay );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        // A body ending after seatID leaves isDoublePlay false.
        if ( !_is_.EOB ) isDoublePlay = _is_.ReadBool   (  ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnStartCallMultiple
public class MSG_OnStartCallMultiple : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is two Int32 values, seatID then timeCount.
  /// </summary>
  public const uint MID = 539363416;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnStartCallMultiple" ); } }
  public string Name{ get{ return MsgName; } }

  public int                seatID = 0 ;
  public int                timeCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnStartCallMultiple msg = new MSG_OnStartCallMultiple() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnStartCallMultiple msg = new MSG_OnStartCallMultiple() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      // Writes seatID first and timeCount second, both using the WebSocket flag.
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // Order mirrors Pack. A mismatch would swap seat and time without any error.
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnCallMultipleTurn
public class MSG_OnCallMultipleTurn : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is three Int32 values and a bool.
  /// </summary>
  public const uint MID = 1143780638;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnCallMultipleTurn" ); } }
  public string Name{ get{ return MsgName; } }

  public int                seatID = 0 ;
  public int                timeCount = 0 ;
  public int                multipleValue = 0 ;
  /// <summary>
  /// The only field in these messages whose default is true. When the body ends after
  /// multipleValue, Unpack leaves canPass true, so a short body decodes as permission to pass.
  /// </summary>
  public bool               canPass = true ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnCallMultipleTurn msg = new MSG_OnCallMultipleTurn() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnCallMultipleTurn msg = new MSG_OnCallMultipleTurn() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// Writes three Int32 values with the WebSocket flag, then the bool without one. Unpack must keep
  /// the same four-step order.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( multipleValue, pkgType == PackageType.WebSocket );
      _os_.WriteBool   ( canPass );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) multipleValue = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        // Trace: with a body holding seatID 1, timeCount 15 and multipleValue 2 but no bool, EOB
        // is set here, so canPass stays true.
        if ( !_is_.EOB ) canPass = _is_.ReadBool   (  ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnMultipleCalled
public class MSG_OnMultipleCalled : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body places a bool between two Int32 values.
  /// </summary>
  public const uint MID = 3240474453;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnMultipleCalled" ); } }
  public string Name{ get{ return MsgName; } }

  public int                seatID = 0 ;
  /// <summary>
  /// Sits between the two Int32 fields, so both Pack and Unpack must handle it second.
  /// </summary>
  public bool               isMultipleCalled = false ;
  public int                multipleValue = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnMultipleCalled msg = new MSG_OnMultipleCalled() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnMultipleCalled msg = new MSG_OnMultipleCalled() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      // The bool uses no package-type flag, unlike the Int32 on either side of it.
      _os_.WriteBool   ( isMultipleCalled );
      _os_.WriteInt32  ( multipleValue, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) isMultipleCalled = _is_.ReadBool   (  ) ;
        // If the body ends after the bool, multipleValue keeps 0.
        if ( !_is_.EOB ) multipleValue = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnRobMasterTurn
public class MSG_OnRobMasterTurn : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is seatID then timeCount, the same layout as
  /// MSG_OnStartCallMultiple.
  /// </summary>
  public const uint MID = 2461985445;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnRobMasterTurn" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Read first. An empty body leaves both fields at 0.
  /// </summary>
  public int                seatID = 0 ;
  public int                timeCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnRobMasterTurn msg = new MSG_OnRobMasterTurn() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnRobMasterTurn msg = new MSG_OnRobMasterTurn() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// Writes the two Int32 values in declaration order with the WebSocket flag.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnRobMasterResult
public class MSG_OnRobMasterResult : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is an Int32 followed by a bool.
  /// </summary>
  public const uint MID = 1377832302;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnRobMasterResult" ); } }
  public string Name{ get{ return MsgName; } }

  public int                seatID = 0 ;
  /// <summary>
  /// Read after seatID. A body without it leaves false.
  /// </summary>
  public bool               isRobMaster = false ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnRobMasterResult msg = new MSG_OnRobMasterResult() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnRobMasterResult msg = new MSG_OnRobMasterResult() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteBool   ( isRobMaster );

    return _os_.CloneBuffer() ;
  }

  /// <summary>
  /// The order is the same as in MSG_OnDoublePlay, but a different ID routes this body to its own
  /// handler overload.
  /// </summary>
  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) isRobMaster = _is_.ReadBool   (  ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnShowBaseCard
public class MSG_OnShowBaseCard : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is a single card list.
  /// </summary>
  public const uint MID = 3564016983;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnShowBaseCard" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Replaced wholesale when Unpack reads the list.
  /// </summary>
  public CardIdList         cardIDs = new CardIdList() ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnShowBaseCard msg = new MSG_OnShowBaseCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnShowBaseCard msg = new MSG_OnShowBaseCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      // pkgType goes to CARDIDLIST_PACKER, so the list's own encoding can differ by package type
      // even though no prefix is written around it.
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, cardIDs  ), false, false );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // The packer reads from the stream directly. Nothing follows the list, so it may run to
        // the end of the body.
        if ( !_is_.EOB ) cardIDs  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);

      return true ;
    }
    return false ;
  }
}

// MSG_OnDealBaseCard
public class MSG_OnDealBaseCard : IMessage
{
  /// <summary>
  /// Same one-card-list body as MSG_OnShowBaseCard. Only this ID separates the two.
  /// </summary>
  public const uint MID = 1462120508;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnDealBaseCard" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// An empty body leaves this as the new empty list created at construction.
  /// </summary>
  public CardIdList         cardIDs = new CardIdList() ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnDealBaseCard msg = new MSG_OnDealBaseCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnDealBaseCard msg = new MSG_OnDealBaseCard() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, cardIDs  ), false, false );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // Decoded exactly as in MSG_OnShowBaseCard, using pkg.Type for the packer.
        if ( !_is_.EOB ) cardIDs  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);

      return true ;
    }
    return false ;
  }
}

// MSG_ShowBaseCardType
public class MSG_ShowBaseCardType : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is an enum value from BASECARDTYPE_PACKER followed by an
  /// Int32.
  /// </summary>
  public const uint MID = 2867435897;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_ShowBaseCardType" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Starts as BaseCardType.Undefined, which is what remains when the body is empty.
  /// </summary>
  public BaseCardType       baseCardType = BaseCardType.Undefined ;
  public int                baseCardRate = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_ShowBaseCardType msg = new MSG_ShowBaseCardType() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_ShowBaseCardType msg = new MSG_ShowBaseCardType() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      // The enum's bytes come from BASECARDTYPE_PACKER and are written with no prefix. Unpack then
      // hands the shared stream to the same packer and expects it to stop exactly before
      // baseCardRate.
      _os_.WriteStream ( BASECARDTYPE_PACKER.Pack(pkgType, baseCardType  ), false, false );
      _os_.WriteInt32  ( baseCardRate, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // Reads the enum from the shared stream. baseCardRate is read from wherever the packer
        // leaves the position.
        if ( !_is_.EOB ) baseCardType  = BASECARDTYPE_PACKER.Unpack(pkg.Type, _is_);
        // A body that ends after the enum leaves baseCardRate at 0.
        if ( !_is_.EOB ) baseCardRate = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_ShowFinalMultiple
public class MSG_ShowFinalMultiple : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32.
  /// </summary>
  public const uint MID = 4142541535;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_ShowFinalMultiple" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Defaults to 0 when the body is empty.
  /// </summary>
  public int                finalMultiple = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_ShowFinalMultiple msg = new MSG_ShowFinalMultiple() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_ShowFinalMultiple msg = new MSG_ShowFinalMultiple() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( finalMultiple, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) finalMultiple = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnDealBaseCardBanned
public class MSG_OnDealBaseCardBanned : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32 count.
  /// </summary>
  public const uint MID = 2731982599;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnDealBaseCardBanned" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Carries only a count, unlike MSG_OnDealBaseCard, which carries the card list itself.
  /// </summary>
  public int                cardCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnDealBaseCardBanned msg = new MSG_OnDealBaseCardBanned() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnDealBaseCardBanned msg = new MSG_OnDealBaseCardBanned() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( cardCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) cardCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnGameStart
public class MSG_OnGameStart : IMessage
{
  /// <summary>
  /// Same one-Int32 body as the other timeCount messages. Only the ID routes it here.
  /// </summary>
  public const uint MID = 3174089296;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnGameStart" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// An empty body decodes as 0.
  /// </summary>
  public int                timeCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnGameStart msg = new MSG_OnGameStart() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnGameStart msg = new MSG_OnGameStart() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnStartGamePlay
public class MSG_OnStartGamePlay : IMessage
{
  /// <summary>
  /// Recognized only by this ID. The message has no fields.
  /// </summary>
  public const uint MID = 2696162996;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnStartGamePlay" ); } }
  public string Name{ get{ return MsgName; } }


  /// <summary>
  /// Because Unpack has nothing to read, the handler runs for every package with this ID.
  /// </summary>
  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnStartGamePlay msg = new MSG_OnStartGamePlay() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnStartGamePlay msg = new MSG_OnStartGamePlay() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    // No fields means an empty body for every package type.
    return new byte[ 0 ] ;
  }

  public bool Unpack( IPackage pkg )
  {
    // Success depends only on the ID. Any bytes in the body are ignored.
    return ( pkg.MessageID == ID ) ;
  }
}

// MSG_OnPlayerTurn
public class MSG_OnPlayerTurn : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is a bool followed by two Int32 values.
  /// </summary>
  public const uint MID = 2325023013;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnPlayerTurn" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Written and read first, before the two Int32 fields, with no package-type flag.
  /// </summary>
  public bool               isRoundStart = false ;
  public int                seatID = 0 ;
  public int                timeCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnPlayerTurn msg = new MSG_OnPlayerTurn() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnPlayerTurn msg = new MSG_OnPlayerTurn() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// The order is bool, seatID, timeCount. Moving the bool would shift every following read.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteBool   ( isRoundStart );
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // A body ending after this bool leaves seatID and timeCount at 0.
        if ( !_is_.EOB ) isRoundStart = _is_.ReadBool   (  ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnPlayerHandOut
public class MSG_OnPlayerHandOut : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body holds six fields mixing card lists, a bool and Int32
  /// values.
  /// </summary>
  public const uint MID = 3598096422;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnPlayerHandOut" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// The first of three card lists. None of them is length-prefixed, so each packer call must
  /// consume exactly its own list for the next field to line up.
  /// </summary>
  public CardIdList         handOutCardIDs = new CardIdList() ;
  public CardIdList         remainedCardIDs = new CardIdList() ;
  public bool               isBomb = false ;
  public int                seatID = 0 ;
  public int                handoutBombCount = 0 ;
  /// <summary>
  /// The last field, so a body that ends early leaves it as the empty list created at construction.
  /// </summary>
  public CardIdList         handoutBombCard = new CardIdList() ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnPlayerHandOut msg = new MSG_OnPlayerHandOut() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnPlayerHandOut msg = new MSG_OnPlayerHandOut() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      // The order is handOut list, remained list, isBomb, seatID, handoutBombCount,
      // handoutBombBoard, and Unpack reads in that order. Inserting a field anywhere except the
      // end shifts every later read on a side that was not updated.
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, handOutCardIDs  ), false, false );
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, remainedCardIDs  ), false, false );
      _os_.WriteBool   ( isBomb );
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( handoutBombCount, pkgType == PackageType.WebSocket );
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, handoutBombCard  ), false, false );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // Each packer call continues from where the previous read stopped. If a body ends after
        // isBomb, seatID and handoutBombCount stay 0 and handoutBombCard stays empty.
        if ( !_is_.EOB ) handOutCardIDs  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);
        if ( !_is_.EOB ) remainedCardIDs  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);
        if ( !_is_.EOB ) isBomb = _is_.ReadBool   (  ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) handoutBombCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) handoutBombCard  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);

      return true ;
    }
    return false ;
  }
}

// MSG_OnPlayerHandOutBanned
public class MSG_OnPlayerHandOutBanned : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its layout matches MSG_OnPlayerHandOut except for the second
  /// field.
  /// </summary>
  public const uint MID = 1798714552;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnPlayerHandOutBanned" ); } }
  public string Name{ get{ return MsgName; } }

  public CardIdList         handOutCardIDs = new CardIdList() ;
  /// <summary>
  /// An Int32 count where MSG_OnPlayerHandOut has a card list. The two bodies cannot be swapped
  /// even though the remaining fields match by name.
  /// </summary>
  public int                remainedCardCount = 0 ;
  public bool               isBomb = false ;
  public int                seatID = 0 ;
  public int                handoutBombCount = 0 ;
  public CardIdList         handoutBombCard = new CardIdList() ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnPlayerHandOutBanned msg = new MSG_OnPlayerHandOutBanned() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnPlayerHandOutBanned msg = new MSG_OnPlayerHandOutBanned() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// The order is the card list, the count, the bool, two Int32 values, then the last card list.
  /// Unpack mirrors it exactly.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, handOutCardIDs  ), false, false );
      _os_.WriteInt32  ( remainedCardCount, pkgType == PackageType.WebSocket );
      _os_.WriteBool   ( isBomb );
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );
      _os_.WriteInt32  ( handoutBombCount, pkgType == PackageType.WebSocket );
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, handoutBombCard  ), false, false );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) handOutCardIDs  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);
        // Read with the WebSocket test like the other Int32 values. The stream position depends on
        // the first packer having consumed only its own list.
        if ( !_is_.EOB ) remainedCardCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) isBomb = _is_.ReadBool   (  ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) handoutBombCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;
        if ( !_is_.EOB ) handoutBombCard  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);

      return true ;
    }
    return false ;
  }
}

// MSG_OnPlayerPass
public class MSG_OnPlayerPass : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32 seat value.
  /// </summary>
  public const uint MID = 4158731572;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnPlayerPass" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// An empty body leaves 0.
  /// </summary>
  public int                seatID = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnPlayerPass msg = new MSG_OnPlayerPass() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnPlayerPass msg = new MSG_OnPlayerPass() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( seatID, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) seatID = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnGameOver
public class MSG_OnGameOver : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is a GameResult, length-prefixed for non-Default package
  /// types, followed by a card list.
  /// </summary>
  public const uint MID = 4286432751;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnGameOver" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Replaced by the packer's result when the body has data. Otherwise the instance created here
  /// remains.
  /// </summary>
  public GameResult         gameResult = new GameResult() ;
  public CardIdList         handoutBombCard = new CardIdList() ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnGameOver msg = new MSG_OnGameOver() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnGameOver msg = new MSG_OnGameOver() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      // The two flags mirror Unpack. Any non-binary type gets a length prefix written before the
      // GameResult bytes, and that prefix is written as text only for WebSocket packages. The card list
      // after it is written without a prefix, so it must stay last or gain a prefix on both sides.
      _os_.WriteStream ( GAMERESULT_PACKER.Pack(pkgType, gameResult  ), (pkgType != PackageType.Default), pkgType == PackageType.WebSocket );
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, handoutBombCard  ), false, false );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // For PackageType.Default no prefix exists, so GAMERESULT_PACKER reads from the shared
        // stream and must stop exactly at the end of its data for handoutBombCard to be found.
        if ( !_is_.EOB ) {
          if ( pkg.Type != PackageType.Default ) {
            // In a text package the length prefix is itself read as text, matching the pkgType ==
            // WebSocket flag passed to WriteStream in Pack. For example, a prefix of 40 means the next
            // 40 bytes belong to gameResult only.
            int _bytes_=_is_.ReadInt32(pkg.Type == PackageType.WebSocket);
            gameResult = GAMERESULT_PACKER.Unpack( pkg.Type, _is_.ReadStream(_bytes_)) ;
          }
          else { 
            // Default packages skip the prefix read, matching Pack, which passes false as
            // WriteStream's second flag for that type.
            gameResult = GAMERESULT_PACKER.Unpack(pkg.Type, _is_) ;
          }
        }
        // Read from the main stream after the GameResult part. With a prefix, that position is
        // fixed by _bytes_ regardless of how much the packer actually consumed.
        if ( !_is_.EOB ) handoutBombCard  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);

      return true ;
    }
    return false ;
  }
}

// MSG_OnGameStatus
public class MSG_OnGameStatus : IMessage
{
  /// <summary>
  /// Recognized only by this ID. It uses the same prefix scheme as MSG_OnGameOver: a length before
  /// the GameStatus for non-Default types, and none before the sequence that follows.
  /// </summary>
  public const uint MID = 1833886670;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnGameStatus" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Replaced by GAMESTATUS_PACKER's result when the body has data.
  /// </summary>
  public GameStatus         gameStatus = new GameStatus() ;
  public PlayerStatusSequence playerStatuses = new PlayerStatusSequence() ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnGameStatus msg = new MSG_OnGameStatus() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnGameStatus msg = new MSG_OnGameStatus() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      // The second flag adds the length prefix for every type except Default, and the third writes
      // that prefix with the WebSocket encoding. Unpack checks the same two conditions on
      // pkg.Type.
      _os_.WriteStream ( GAMESTATUS_PACKER.Pack(pkgType, gameStatus  ), (pkgType != PackageType.Default), pkgType == PackageType.WebSocket );
      // Written last without a prefix, so the reader can take everything left in the stream.
      // Adding a field after it would need a boundary on both sides.
      _os_.WriteStream ( PLAYERSTATUSSEQUENCE_PACKER.Pack(pkgType, playerStatuses  ), false, false );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) {
          if ( pkg.Type != PackageType.Default ) {
            // Reads the prefix with the same WebSocket test Pack used for it, then limits
            // GAMESTATUS_PACKER to that many bytes through ReadStream.
            int _bytes_=_is_.ReadInt32(pkg.Type == PackageType.WebSocket);
            gameStatus = GAMESTATUS_PACKER.Unpack( pkg.Type, _is_.ReadStream(_bytes_)) ;
          }
          else { 
            // Without a prefix the packer reads from the shared stream. The position it leaves is
            // where playerStatuses begins.
            gameStatus = GAMESTATUS_PACKER.Unpack(pkg.Type, _is_) ;
          }
        }
        // If the body ends after the GameStatus part, playerStatuses stays as the empty sequence
        // created at construction.
        if ( !_is_.EOB ) playerStatuses  = PLAYERSTATUSSEQUENCE_PACKER.Unpack(pkg.Type, _is_);

      return true ;
    }
    return false ;
  }
}

// MSG_StartMiniGame
public class MSG_StartMiniGame : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32.
  /// </summary>
  public const uint MID = 1617412120;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_StartMiniGame" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Defaults to 0 when the body is empty.
  /// </summary>
  public int                timeCount = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_StartMiniGame msg = new MSG_StartMiniGame() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_StartMiniGame msg = new MSG_StartMiniGame() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( timeCount, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) timeCount = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_MiniGameSuccess
public class MSG_MiniGameSuccess : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32.
  /// </summary>
  public const uint MID = 2362085112;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_MiniGameSuccess" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Carried as sent. An empty body decodes as 0.
  /// </summary>
  public int                betScore = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_MiniGameSuccess msg = new MSG_MiniGameSuccess() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_MiniGameSuccess msg = new MSG_MiniGameSuccess() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( betScore, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) betScore = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_MiniGameResult
public class MSG_MiniGameResult : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one Int32.
  /// </summary>
  public const uint MID = 3123747227;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_MiniGameResult" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Defaults to 0 when the body is empty, the same value as an explicit zero.
  /// </summary>
  public int                resultScore = 0 ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_MiniGameResult msg = new MSG_MiniGameResult() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_MiniGameResult msg = new MSG_MiniGameResult() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteInt32  ( resultScore, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) resultScore = _is_.ReadInt32  ( pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnUseCardCounterResult
public class MSG_OnUseCardCounterResult : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is a bool followed by a string.
  /// </summary>
  public const uint MID = 65114091;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnUseCardCounterResult" ); } }
  public string Name{ get{ return MsgName; } }

  public bool               useCardCounterResult = false ;
  /// <summary>
  /// Keeps its initial value when the body ends after the bool.
  /// </summary>
  public string             errmsg = string.Empty ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnUseCardCounterResult msg = new MSG_OnUseCardCounterResult() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnUseCardCounterResult msg = new MSG_OnUseCardCounterResult() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  /// <summary>
  /// The bool is written first and the string second. The string is written in text form only for
  /// WebSocket packages.
  /// </summary>
  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteBool   ( useCardCounterResult );
      _os_.WriteString ( errmsg, pkgType == PackageType.WebSocket );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        if ( !_is_.EOB ) useCardCounterResult = _is_.ReadBool   (  ) ;
        // Reads the string with the same WebSocket test Pack used for WriteString. The bool before
        // it must be read first or the string's bytes would start at the wrong position.
        if ( !_is_.EOB ) errmsg = _is_.ReadString (  pkg.Type == PackageType.WebSocket ) ;

      return true ;
    }
    return false ;
  }
}

// MSG_OnUpdateRemainCardCount
public class MSG_OnUpdateRemainCardCount : IMessage
{
  /// <summary>
  /// Recognized only by this ID. Its body is one card-list value.
  /// </summary>
  public const uint MID = 4247144010;
  public uint ID{ get{ return MID; } }
  public static string MsgName{ get{ return string.Intern( "MSG_OnUpdateRemainCardCount" ); } }
  public string Name{ get{ return MsgName; } }

  /// <summary>
  /// Typed as CardIdList and decoded by the same packer as the card lists in other messages, so its
  /// contents follow that type's format.
  /// </summary>
  public CardIdList         remainCardCount = new CardIdList() ;

  public static void Call( IConnection conn, IPackage pkg, IHandler handler )
  {
    MSG_OnUpdateRemainCardCount msg = new MSG_OnUpdateRemainCardCount() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg ) ;
  }
  public static void Call<TState>( IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
  {
    MSG_OnUpdateRemainCardCount msg = new MSG_OnUpdateRemainCardCount() ;
    if ( msg.Unpack( pkg ) ) handler.Invoke( conn, msg, state ) ;
  }

  public byte[] Pack( PackageType pkgType )
  {
    InputStream _os_ = new InputStream() ;
      _os_.WriteStream ( PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, remainCardCount  ), false, false );

    return _os_.CloneBuffer() ;
  }

  public bool Unpack( IPackage pkg )
  {
    if ( pkg.MessageID == ID ) {
      OutputStream _is_ = new OutputStream( pkg.Body ) ;
        // The only field, read straight from the stream. An empty body leaves the list created at
        // construction.
        if ( !_is_.EOB ) remainCardCount  = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, _is_);

      return true ;
    }
    return false ;
  }
}



  /// <summary>
  /// IHandler 只接收回应包的callback handler
  /// </summary>
  public interface IHandler
  {
    /// <summary>
    /// Implementers must provide every overload. Each Call picks one at compile time from the
    /// static type of its msg, so a new message class with no matching overload here would leave
    /// its Call unable to compile.
    /// </summary>
    void Invoke( IConnection conn, MSG_OnGreeting msg ) ;
    void Invoke( IConnection conn, MSG_SetLandHolder msg ) ;
    void Invoke( IConnection conn, MSG_OnDealCard msg ) ;
    void Invoke( IConnection conn, MSG_OnDealCardBanned msg ) ;
    void Invoke( IConnection conn, MSG_OnSetMarkCard msg ) ;
    void Invoke( IConnection conn, MSG_UpdateCurrentRate msg ) ;
    void Invoke( IConnection conn, MSG_UpdateAutoStepCount msg ) ;
    void Invoke( IConnection conn, MSG_StartShowCards msg ) ;
    void Invoke( IConnection conn, MSG_OnShowCards msg ) ;
    void Invoke( IConnection conn, MSG_StartDoublePlay msg ) ;
    void Invoke( IConnection conn, MSG_OnDoublePlay msg ) ;
    void Invoke( IConnection conn, MSG_OnStartCallMultiple msg ) ;
    void Invoke( IConnection conn, MSG_OnCallMultipleTurn msg ) ;
    void Invoke( IConnection conn, MSG_OnMultipleCalled msg ) ;
    void Invoke( IConnection conn, MSG_OnRobMasterTurn msg ) ;
    void Invoke( IConnection conn, MSG_OnRobMasterResult msg ) ;
    void Invoke( IConnection conn, MSG_OnShowBaseCard msg ) ;
    void Invoke( IConnection conn, MSG_OnDealBaseCard msg ) ;
    void Invoke( IConnection conn, MSG_ShowBaseCardType msg ) ;
    void Invoke( IConnection conn, MSG_ShowFinalMultiple msg ) ;
    void Invoke( IConnection conn, MSG_OnDealBaseCardBanned msg ) ;
    void Invoke( IConnection conn, MSG_OnGameStart msg ) ;
    void Invoke( IConnection conn, MSG_OnStartGamePlay msg ) ;
    void Invoke( IConnection conn, MSG_OnPlayerTurn msg ) ;
    void Invoke( IConnection conn, MSG_OnPlayerHandOut msg ) ;
    void Invoke( IConnection conn, MSG_OnPlayerHandOutBanned msg ) ;
    void Invoke( IConnection conn, MSG_OnPlayerPass msg ) ;
    void Invoke( IConnection conn, MSG_OnGameOver msg ) ;
    void Invoke( IConnection conn, MSG_OnGameStatus msg ) ;
    void Invoke( IConnection conn, MSG_StartMiniGame msg ) ;
    void Invoke( IConnection conn, MSG_MiniGameSuccess msg ) ;
    void Invoke( IConnection conn, MSG_MiniGameResult msg ) ;
    void Invoke( IConnection conn, MSG_OnUseCardCounterResult msg ) ;
    void Invoke( IConnection conn, MSG_OnUpdateRemainCardCount msg ) ;
  }



  /// <summary>
  /// IHandler 只接收回应包的callback handler w/ user state
  /// </summary>
  public interface IHandler<TState>
  {
    /// <summary>
    /// Mirrors IHandler overload for overload, adding the state that DispatchPackage&lt;TState&gt;
    /// passes through. Each new message needs a matching overload here as well.
    /// </summary>
    void Invoke( IConnection conn, MSG_OnGreeting msg, TState state ) ;
    void Invoke( IConnection conn, MSG_SetLandHolder msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnDealCard msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnDealCardBanned msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnSetMarkCard msg, TState state ) ;
    void Invoke( IConnection conn, MSG_UpdateCurrentRate msg, TState state ) ;
    void Invoke( IConnection conn, MSG_UpdateAutoStepCount msg, TState state ) ;
    void Invoke( IConnection conn, MSG_StartShowCards msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnShowCards msg, TState state ) ;
    void Invoke( IConnection conn, MSG_StartDoublePlay msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnDoublePlay msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnStartCallMultiple msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnCallMultipleTurn msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnMultipleCalled msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnRobMasterTurn msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnRobMasterResult msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnShowBaseCard msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnDealBaseCard msg, TState state ) ;
    void Invoke( IConnection conn, MSG_ShowBaseCardType msg, TState state ) ;
    void Invoke( IConnection conn, MSG_ShowFinalMultiple msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnDealBaseCardBanned msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnGameStart msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnStartGamePlay msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnPlayerTurn msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnPlayerHandOut msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnPlayerHandOutBanned msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnPlayerPass msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnGameOver msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnGameStatus msg, TState state ) ;
    void Invoke( IConnection conn, MSG_StartMiniGame msg, TState state ) ;
    void Invoke( IConnection conn, MSG_MiniGameSuccess msg, TState state ) ;
    void Invoke( IConnection conn, MSG_MiniGameResult msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnUseCardCounterResult msg, TState state ) ;
    void Invoke( IConnection conn, MSG_OnUpdateRemainCardCount msg, TState state ) ;
  }

}}
