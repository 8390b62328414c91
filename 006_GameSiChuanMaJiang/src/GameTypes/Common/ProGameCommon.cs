/*
 * Declares shared game, player, user type and dismissal reason codes, plus card suit and hand type
 * values for a poker client. Each enum keeps Undefined at -127 and counts its other members up
 * from 0.
 */
namespace GameTypes.Common
{
  public enum UserType
  {
    Undefined = -127,
    Normal = 0,
    /// <summary>
    /// The obsolete members still hold 1 and 2, which keeps SuspectAccount and SuspectDevice at 3
    /// and 4.
    /// </summary>
    ObsoleteSuspectAccount = 1,
    ObsoleteSuspectDevice = 2,
    SuspectAccount = 3,
    SuspectDevice = 4,
  }
}


namespace GameTypes.Common {
    public enum GameState {
        Undefined = -127,
        Empty = 0,
        Waiting = 1,
        Playing = 2,
        Suspending = 3,
        Recycled = 4,
        /// <summary>
        /// Started and Holding take 5 and 6 after Recycled, leaving the numbers of the earlier
        /// states unchanged.
        /// </summary>
        Started = 5,
        Holding = 6,
    }
}

namespace GameTypes.Common {
    public enum PlayerState {
        Undefined = -127,
        Idle = 0,
        Waiting = 1,
        Ready = 2,
        Playing = 3,
        Disconnecting = 4,
    }
}

// 对局解散的原因代码
namespace GameTypes.Common
{
  public enum DismissReason
  {
    Undefined = -127,
    GameStartFailed = 0,
    UserLeaveGame = 1,
    NotEnoughPlayer = 2,
    GameCountOver = 3,
    RecycledByServer = 4,
    DismissedByGM = 5,
    OwnerLeave = 6,
    CombatComplete = 7,
    SystemError = 8,
    RCSessionOver = 9,
    RCSessionDismissed = 10,
    ChallengeLevelFailed = 11,
    ChallengeLevelPass = 12,
    ChallengeLevelDiscarded = 13,
    ChallengePass = 14,
    ChallengeRewarded = 15,
  }
}

namespace GameTypes.Common
{
  public enum ChallengeLevelState
  {
    Undefined = -127,
    None = 0,
    Opened = 1,
    Passed = 2,
    Failed = 3,
  }
}

namespace GameTexasHoldem.Client
{
  public enum CardDesc
  {
    Undefined = -127,
    Diamond = 0,
    Clue = 1,
    Heart = 2,
    Spade = 3,
    None = 4,
  }
}

namespace GameTexasHoldem.Client
{
  public enum CardType
  {
    Undefined = -127,
    /// <summary>
    /// Members run from RoyalSF at 0 to Regular at 9, with NoneType after them at 10.
    /// </summary>
    RoyalSF = 0,
    SF = 1,
    Four = 2,
    ThreeTwo = 3,
    SameColor = 4,
    Straight = 5,
    Three = 6,
    TwoPairs = 7,
    OnePair = 8,
    Regular = 9,
    NoneType = 10,
  }
}
