/*
 * Holds the mutable state of one GuanDan deal. GameInfo keeps the game phase, seat indices for the
 * winner and the first to fourth finishers, the mark card's id and owner, and a kanggong flag.
 * PlayerInfo keeps each player's finish position and the number of bombs they have played.
 * JinGongInfo records one tribute move between two seats. Seat indices use -1 for unset.
 */
using Vulture.PokerLib;
using Vulture.PokerLib.Obsolete;
using PokerTypes.Common;

namespace GuanDanLogic
{
	public enum EGamePhase
	{
		Idle = 0,
		ChangeCards = 1,
		Playing = 2,
		GameOver = 3,
	}

	public class GameInfo
	{
		private EGamePhase _eGamePhase = EGamePhase.Idle;
		public EGamePhase EGamePhase
		{
			get { return _eGamePhase; }
			set { _eGamePhase = value; }
		}

		private int _winnerIndex = -1;
		public int WinnerIndex
		{
			get { return _winnerIndex; }
			set { _winnerIndex = value; }
		}

		private int _firstIndex = -1;
		public int FirstIndex
		{
			get { return _firstIndex; }
			set { _firstIndex = value; }
		}

		private int _secondIndex = -1;
		public int SecondIndex
		{
			get { return _secondIndex; }
			set { _secondIndex = value; }
		}

		private int _thirdIndex = -1;
		public int ThirdIndex
		{
			get { return _thirdIndex; }
			set { _thirdIndex = value; }
		}

		private int _fourthIndex = -1;
		public int FourthIndex
		{
			get { return _fourthIndex; }
			set { _fourthIndex = value; }
		}

		private int _markCardOwnerIndex = -1; //标记牌的拥有者
		public int MarkCardOwnerIndex
		{
			get { return _markCardOwnerIndex; }
			set { _markCardOwnerIndex = value; }
		}

		/// <summary>
		/// Stays 0 until Reset sets it to 54, the same value JinGongInfo uses as its default
		/// cardID.
		/// </summary>
		private byte _markCardID;
		public byte MarkCardID
		{
			get { return _markCardID; }
			set { _markCardID = value; }
		}

		private bool _isKanggong = false;
		public bool IsKanggong
		{
			get{ return _isKanggong; }
			set{ _isKanggong = value; }
		}

		/// <summary>
		/// Returns to the Idle phase and clears the mark card and the kanggong flag. WinnerIndex
		/// and the four finish indices are not touched, so they keep their last values.
		/// </summary>
		public void Reset()
		{
			_eGamePhase = EGamePhase.Idle;
			_markCardID = 54;
			_markCardOwnerIndex = -1;
			_isKanggong = false;
		}
	}

	public class PlayerInfo
	{
		private int _finishIndex = -1;
		public int FinishIndex
		{
			get { return _finishIndex; }
			set { _finishIndex = value; }
		}
		private int _bombHandOutCount = 0;
		public int BombHandOutCount
		{
			get { return _bombHandOutCount; }
			set { _bombHandOutCount = value; }
		}

		public void Reset()
		{
			_finishIndex = -1;
			_bombHandOutCount = 0;
		}
	}
    //进贡数据类
    public class JinGongInfo
    {
        public int fromIndex = -1;
        public int toIndex = -1;
        public byte cardID = 54;
        public bool hasTuiGong = false;
    }
}
