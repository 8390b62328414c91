/*
 * Defines small data holders for a played hand and for a straight check, an attribute carrying a
 * minimum unit count and length, and a helper that counts the cards in a grouped list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CardLib
{
  public class OneHandTypeAttribute : Attribute
  {
    private int _minUnitCount;
    private int _minlength;
    public OneHandTypeAttribute(int minUnitCount, int minLength)
    {
      MinUnitCount = minUnitCount;
      Minlength = minLength;
    }

    public int MinUnitCount
    {
      get { return _minUnitCount; }
      set { _minUnitCount = value; }
    }

    public int Minlength
    {
      get { return _minlength; }
      set { _minlength = value; }
    }
  }

  public class OneHandCardInfo
  {
    public OneHandType Type;
    public int CompareKey;
    public int CardsCount;
  }

  public class StraightJudgeResult
  {
    public bool IsStraight;
    public int KeyValue;
  }

  public class CardUtil
  {
    public static int GetCardsCount(List<KeyValuePair<int, int>> sortedDic)
    {
      // Adds up the Value of every pair, so [(5,2),(9,3)] gives 5. An empty list gives 0.
      return sortedDic.Sum(pair => pair.Value);
    }
  }
}
