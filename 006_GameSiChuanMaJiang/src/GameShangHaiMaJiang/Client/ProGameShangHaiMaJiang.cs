/*
 * Declares the win categories for three mahjong rule sets, each as its own WinType in its own
 * namespace, plus a player end type and a game mode. Every enum puts Undefined at -127 and numbers
 * the other members upward from 0. So a default value of any of them is the member at 0, not
 * Undefined; for example, the default ShangHai WinType is SkyWin.
 */
namespace GameShangHaiMaJiang.Client
{
    public enum WinType
    {
        Undefined = -127,
        SkyWin = 0,
        EarthWin = 1,
        EightFlower = 2,
        DragonWind = 3,
        CrazyWind = 4,
        SameTriplet = 5,
        Same = 6,
        MixTriplet = 7,
        BigCrane = 8,
        QuadrupletWin = 9,
        Mix = 10,
        Triplet = 11,
        Self = 12,
        Raid = 13,
        Normal = 14,
        None = 15,
    }
}

namespace GameSiChuanMaJiang.Client
{
    /// <summary>
    /// Member names repeat across the three WinType enums with different numbers, for example Same
    /// is 6, 3 and 1. Converting between them must go by name, not by casting the integer.
    /// </summary>
    public enum WinType
    {
        Undefined = -127,
        SkyWin = 0,
        EarthWin = 1,
        SameTriplet = 2,
        Same = 3,
        Triplet = 4,
        Seven = 5,
        DragonSeven = 6,
        SameSeven = 7,
        SameDragonSeven = 8,
        BigCrane = 9,
        SameBigCrane = 10,
        Normal = 11,
        None = 12,
    }
}

namespace GameSuShiMaJiang.Client
{
    public enum WinType
    {
        Undefined = -127,
        DragonWind = 0,
        Same = 1,
        Mix = 2,
        Triplet = 3,
        GeneralTile258 = 4,
        GeneralTile19 = 5,
        LinkSuit7 = 6,
        Suit7 = 7,
        BigFour = 8,
        SmallFour = 9,
        BigThree = 10,
        SmallThree = 11,
        Dragon = 12,
        NineGates = 13,
        ColourGreen = 14,
        AllOne = 15,
        OneColourDoubleDragon = 16,
        OneColourThreeStep = 17,
        OneColourFourStep = 18,
        OneColourThreePart = 19,
        OneColourFourPart = 20,
        OneColourTwoSequence = 21,
        OneColourThreeSequence = 22,
        OneColourFourSequence = 23,
        BrokenOneNine = 24,
        FlatWin = 25,
        NoWord = 26,
        FourReturnOne = 27,
        LinkSix = 28,
        YoungOld = 29,
        ThreeWindTriplet = 30,
        DoubleDragonTriplet = 31,
        DragonTriplet = 32,
        OneNineTriplet = 33,
        None = 34,
    }
}

namespace GameSiChuanMaJiang.Client
{
    /// <summary>
    /// This namespace block reopens GameSiChuanMaJiang.Client, and C# merges it with the earlier
    /// block, so PlayerEndType sits beside that WinType.
    /// </summary>
    public enum PlayerEndType
    {
        Undefined = -127,
        HuaZhu = 0,
        UnListen = 1,
        Normal = 2,
    }
}

namespace GameSuShiMaJiang.Client
{
    public enum GameMode
    {
        Undefined = -127,
        StepMode = 0,
        FreeMode = 1,
    }
}
