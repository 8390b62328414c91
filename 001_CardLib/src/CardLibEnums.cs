/*
 * Defines two enums, one naming Diamond, Clue, Heart, Spade, two jokers and an empty card, the
 * other naming the kinds of hand, each member tagged with an attribute holding a string or two
 * integers.
 */
namespace CardLib
{
    /// <summary>
    /// Members run from 0 to 6 in declaration order, and each attribute string matches its member
    /// name except NONE, which is tagged EmptyCard.
    /// </summary>
    public enum CardDesc
    {
        [CardDescAttribute("EmptyCard")]
        NONE = 0, 
        [CardDescAttribute("Diamond")]
        Diamond = 1,
        [CardDescAttribute("Clue")]
        Clue = 2,
        [CardDescAttribute("Heart")]
        Heart = 3,
        [CardDescAttribute("Spade")]
        Spade = 4,
        [CardDescAttribute("SmallJoker")]
        SmallJoker = 5,
        [CardDescAttribute("BigJoker")]
        BigJoker = 6,
    }

    public enum OneHandType
    {
        [OneHandTypeAttribute(0, 0)]
        HT_NONE = 0, 
        [OneHandTypeAttribute(1, 1)]
        HT_SINGLE = 1, 
        [OneHandTypeAttribute(2, 1)]
        HT_DOUBLE = 2,
        [OneHandTypeAttribute(3, 1)]
        HT_TRIPLE = 3,
        [OneHandTypeAttribute(4, 1)]
        HT_TRIPLE_WITH_SINGLE = 4,
        [OneHandTypeAttribute(5, 1)]
        HT_TRIPLE_WITH_DOUBLE = 5,
        [OneHandTypeAttribute(1, 5)]
        HT_STRAIGHT = 6,
        [OneHandTypeAttribute(2, 3)]
        HT_DOUBLE_STRAIGHT = 7,
        [OneHandTypeAttribute(3, 2)]
        HT_TRIPLE_STRAIGHT = 8,
        [OneHandTypeAttribute(4, 2)]
        HT_PLANE_WINGS_SINGLE = 9,
        [OneHandTypeAttribute(5, 2)]
        HT_PLANE_WINGS_DOUBLE = 10,
        [OneHandTypeAttribute(6, 1)]
        HT_QUARTIC_SINGLE_SINGLE = 11,
        [OneHandTypeAttribute(8, 1)]
        HT_QUARTIC_TWOPAIRS = 12,
        /// <summary>
        /// HT_BOMB carries the same attribute arguments, 4 and 1, as HT_TRIPLE_WITH_SINGLE, so
        /// those two numbers alone cannot tell these hand types apart.
        /// </summary>
        [OneHandTypeAttribute(4, 1)]
        HT_BOMB = 13
    }
}
