/*
 * Models a playing card from an ID of 1 to 54. The constructor derives a description and a rank
 * value from the ID, and ToString builds a text tag from the CardDescAttribute on the
 * description's enum field. IDs 53 and 54 are jokers, with values 14 and 15.
 */
using System;

namespace CardLib
{
  public class CardDescAttribute : Attribute
  {
    private string _descString;

    public CardDescAttribute(string descString)
    {
      DescString = descString;
    }

    public string DescString
    {
      get { return _descString; }
      set { _descString = value; }
    }
  }

  public class Card
  {
    /// <summary>
    /// EmptyCard hands out this single shared instance. Its getter resets the fields on every
    /// access, so a change made by one caller is undone for the next.
    /// </summary>
    private static readonly Card _emptyCard = new Card();

    public CardDesc Desc { get; set; }
    public int CardID { get; set; }
    public int CardValue { get; set; }     
    
    public bool IsJoker()
    {
      if(CardID == 53 || CardID == 54)
      {
        return true;
      }
      return false;
    }

    public static Card EmptyCard
    {
      get 
      {
        _emptyCard.CardID = 0;
        _emptyCard.CardValue = 0;
        _emptyCard.Desc = CardDesc.NONE;
        return _emptyCard;
      }
    }

    private static int ConvertID2Value(int cardID)
    {
      if(cardID > 0 && cardID <= 54)
      {
        // For IDs 1..54 this reduces to (cardID - 1) % 13 + 1, so the ranks 1..13 repeat every 13
        // IDs. For example, ID 22 gives 21 % 13 + 1 = 9.
        return ((cardID - 1) % 54 + 1 - 1)%13 + 1;
      }
      else
      {
        return 0;
      }
    }

    public Card()
    {
        CardID = 0;
        CardValue = 0;
        Desc = CardDesc.NONE;
    }

    public Card(int cardID)
    {
        CardID = cardID;
        CardValue = 0;
        Desc = CardDesc.NONE;
        if (CardID > 0 && CardID <= 54)
        {
          // IDs 1..13 map to description 1, IDs 14..26 to 2, and so on. ID 53 gives 5 and ID 54
          // gives 1, but both are overwritten just below.
          Desc = (CardDesc)((CardID % 54 - 1)/13 + 1);
          CardValue = ConvertID2Value(CardID);
          if (CardID == 53)
          {
            Desc = CardDesc.SmallJoker;
            CardValue = 14;
          }
          else if (CardID == 54)
          {
            Desc = CardDesc.BigJoker;
            CardValue = 15;
          }
        }
    }

    #region override method

    public override string ToString()
    {
      string tag = string.Empty;
      CardDescAttribute attrClr = Attribute.GetCustomAttribute(Desc.GetType().GetField(Desc.ToString()), typeof(CardDescAttribute)) as CardDescAttribute;
      if (attrClr != null)
      {
        tag = attrClr.DescString;
      }
      if (Desc == CardDesc.NONE)
      {
        return tag;
      }
      // Values are shifted by two when shown, so value 1 prints as 3 and value 8 as 10. ID 22
      // (value 9) ends in "_J", and jokers get no suffix.
      switch (CardValue)
      {
        case 9:
          tag += "_J";
          break;
        case 10:
          tag += "_Q";
          break;
        case 11:
          tag += "_K";
          break;
        case 12:
          tag += "_A";
          break;
        case 13:
          tag += "_2";
          break;
        case 14:
          break;
        case 15:
          break;
        default:
          tag += "_" + (CardValue + 2);
          break;
      }
      return tag;
    }

    #endregion
  }
}
