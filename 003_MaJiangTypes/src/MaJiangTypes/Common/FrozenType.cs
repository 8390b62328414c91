namespace MaJiangTypes.Common { using MaJiangTypes.Common;


public enum FrozenType {
    /// <summary>
    /// Must stay within the signed byte range because FROZENTYPE_PACKER writes it as one sbyte.
    /// </summary>
    Undefined = -127,
    Sequence = 0, //吃牌
    Triplet = 1, //碰牌
    UpQuadruplet = 2, //上明杠
    LightQuadruplet = 3, //大明杠
    DarkQuadruplet = 4, //暗杠
    RaidWin = 5, //抢杠
    Win = 6, //自摸
    None = 7, //过
    ERWin = 8 //二人麻将专用，胡
	}
} // end namespace MaJiangTypes.Common
