/*
 * Declares the result codes for space operations, one member per outcome, numbered from 0 with
 * Undefined at -127.
 */
namespace SpaceProtocol.Client
{
  public enum SpaceCode
  {
    Undefined = -127,
    SystemError = 0,
    /// <summary>
    /// Success is 1, not 0, so a default or unset SpaceCode reads as SystemError rather than
    /// success, and callers must compare against Success explicitly.
    /// </summary>
    Success = 1,
    AuthFailed = 2,
    UserNotFound = 3,
    Offline = 4,
    SpaceIsFull = 5,
    SpaceIsClosing = 6,
    LoseTooMuch = 7,
    WinTooMuch = 8,
    IdleTooLong = 9,
    SeatOccupied = 10,
    UserExit = 11,
    UserExists = 12,
    NotEnoughCombater = 13,
    CurrencyLack = 14,
    TooMuchCurrency = 15,
    ConnectionLost = 16,
    CurrencyNotFitBet = 17,
    ResumeGameNotFound = 18,
    ResumeFailed = 19,
    NotAllowedWhilePlaying = 20,
    MustInGame = 21,
    ServiceTimeUp = 22,
    AccountBlocked = 23,
    QuestNotFound = 24,
    QuestNotComplete = 25,
    QuestAlreadyRewarded = 26,
    PropertyLack = 27,
    RCSessionNotFound = 28,
    ServiceFinished = 29,
    AlreadyInRCSession = 30,
    RCSessionIsFull = 31,
    MiniItemDisabled = 32,
    AlreadyInChallenge = 33,
    InvalidOperation = 34,
    DiamondLack = 35,
    CombatIsFull = 36,
    ChatTooOften = 37,
    BannedBySameIP = 38,
    NotInSpaceTime = 39,
    /// <summary>
    /// Values 0 to 40 are consecutive, and adding members after this one keeps every existing
    /// number stable.
    /// </summary>
    IneligibleAccess = 40,
  }
}
