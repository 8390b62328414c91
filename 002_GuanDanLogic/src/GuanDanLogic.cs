/*
 * Recognises GuanDan hand shapes and ranks hands of the same shape. Each class's Init takes a list
 * of card ids and checks its size. The sequence shapes then split off the baida cards with the
 * base RemoveBDCards and test whether the rest, plus the spare baida, fit the shape. On success
 * Init sets KeyCard, which CompareTo later reads, so Init must succeed before CompareTo is called.
 * The sequence shapes read the non-baida cards as ordered from high point to low, so their gap
 * checks fail on any other order, and they set Aces aside to try them at the top or the bottom of
 * the run.
 */
using System;
using System.Linq;
using Vulture.PokerLib;
using Vulture.PokerLib.Obsolete;
using PokerTypes.Common;

namespace GuanDanLogic
{
	public enum OneHandType
	{
		HT_SINGLE,					//单张
		HT_DOUBLE,					//对子
		HT_TRIPLE,					//三张
		HT_TRIPLE_WITH_DOUBLE, 		//三带二
		HT_STRAIGHT,				//顺子
		HT_DOUBLE_STRAIGHT,			//连对
		HT_TRIPLE_STRAIGHT,			//三顺子
		HT_BOMB,					//炸弹
		HT_SCSTRAIGHT,				//同花顺
		HT_ROCKET,					//火箭
		HT_NONE						//清空		
	}

	//火箭
	public class Rocket : GuanDanOneHandCard
	{
		public override OneHandType GetOneHandType()
		{
			return OneHandType.HT_ROCKET;
		}

		/// <summary>
		/// Accepts exactly four cards, all of them jokers. CardCount is set before the check, so it
		/// holds the input size even when Init fails.
		/// </summary>
		public override bool Init(CardIdList cards)
		{
			CardCount = cards.Count;

			if (CardCount != 4)
			{
				return false;
			}

			return CheckAllJokers(cards);
		}

		private bool CheckAllJokers(CardIdList cards)
		{
			for (int i = 0; i < 4; ++i)
			{
				PokerCard tmpCard = Deck.Instance.GetCard(cards[i]);
				if (!tmpCard.IsJoker())
				{
					return false;
				}
			}

			return true;
		}
	}

	//顺子
	public class Straight : GuanDanOneHandCard
	{
		public override OneHandType GetOneHandType()
		{
			return OneHandType.HT_STRAIGHT;
		}

		//检测剩余的牌是否可以组成顺子
		private bool CheckStraight(CardIdList cardIDs, out int baidaCount)
		{
			// Walks the list from high to low. Each gap of d points uses d-1 baida, and an equal
			// or rising point fails. The out value is the baida left over. Example: points 9, 8, 6
			// with 2 baida: 9 to 8 costs 0, 8 to 6 costs 1, leaving 1.
			baidaCount = _baidaCount;

			// An empty list fails, so a hand made only of an Ace and baida cards is not a
			// straight.
			if (cardIDs.Count == 0 || cardIDs.Count + baidaCount < 4)
			{
				return false;
			}
			
			PokerCard preCard = Deck.Instance.GetCard(cardIDs[0]);
			for (int idx = 1; idx < cardIDs.Count; ++idx)
			{
				PokerCard tmpCard = Deck.Instance.GetCard(cardIDs[idx]);
				int distance = preCard.Point - tmpCard.Point;
				if (distance <= 0)
				{
					return false;
				}
				baidaCount -= (distance - 1);
				if (baidaCount < 0)
				{
					return false;
				}
				preCard = tmpCard;
			}
			return true;
		}

		public override int CompareTo(GuanDanOneHandCard pOneHand)
		{
			if (pOneHand == null)
			{
				return 1;
			}
			int myPoint = (int)KeyCard.Point;
			// An Ace key means the high Ace, so it is lifted to CP_MAX before comparing. A
			// low-Ace run's key is never the Ace itself.
			if (myPoint == (int)CardPoint.CP_ACE)
			{
				myPoint = (int)CardPoint.CP_MAX;
			}
			int oppoPoint = (int)pOneHand.KeyCard.Point;
			if (oppoPoint == (int)CardPoint.CP_ACE)
			{
				oppoPoint = (int)CardPoint.CP_MAX;
			}
			return CountCompareValue(myPoint, oppoPoint);
		}

		public override bool Init(CardIdList cards)
		{
			// Needs exactly five cards. The rest of the method reads _cardsWithoutBaida and
			// _baidaCount as left by RemoveBDCards. Any joker among the non-baida cards fails, and
			// so does more than one Ace.
			CardCount = cards.Count;
			if (CardCount != 5 )
			{
				return false;
			}
			RemoveBDCards(cards);
			int nBaidaCount = _baidaCount;

			CardIdList listAceCardIDs = new CardIdList();
			CardIdList listOtherCardIDs = new CardIdList();

			//将A和其他牌隔离开
			for (int idx = 0; idx < _cardsWithoutBaida.Count; ++idx)
			{
				PokerCard tmp = Deck.Instance.GetCard(_cardsWithoutBaida[idx]);
				if (tmp.IsJoker())
				{
					return false;
				}
				if (tmp.Point == CardPoint.CP_ACE)
				{
					listAceCardIDs.Add(_cardsWithoutBaida[idx]);
					continue;
				}
				listOtherCardIDs.Add(_cardsWithoutBaida[idx]);
			}

			if (listAceCardIDs.Count > 1)
			{
				return false;
			}

			// nBaidaCount is overwritten with the baida left after filling the gaps between the
			// non-Ace cards.
			if (CheckStraight(listOtherCardIDs, out nBaidaCount))
			{
				//判断keycard的花色
				PokerCard maxCard = Deck.Instance.GetCard(listOtherCardIDs[0]);
				PokerCard minCard = Deck.Instance.GetCard(listOtherCardIDs[listOtherCardIDs.Count - 1]);
				if (listAceCardIDs.Count > 0)
				{
					//A用作14，用剩余的百搭填补
					int minPoint = 13 - (int)maxCard.Point;
					if (minPoint <= nBaidaCount)
					{
						//设置A为keycard
						KeyCard = Deck.Instance.GetCard(listAceCardIDs[0]);
						return true;
					}
					//A用作1
					int maxPoint = (int)minCard.Point - (int)CardPoint.CP_2;
					if (maxPoint <= nBaidaCount)
					{
						int keyPoint = (int)maxCard.Point + nBaidaCount - maxPoint;
						// The key is a card built with id 0 in the top card's suit, not a card
						// taken from the deck.
						KeyCard = new PokerCard(0, maxCard.Suit, (CardPoint)keyPoint);
						return true;
					}
				}
				else
				{
					//没有A
					int myPoint = (int)maxCard.Point + nBaidaCount;
					// A sum of 14 or more is wrapped to point 1.
					if (myPoint >= 14)
					{
						myPoint = 1;
					}
					KeyCard = new PokerCard(0, maxCard.Suit, (CardPoint)myPoint);	
					return true;
				}
			}
			return false;
		}
	}

	//同花顺
	public class SCStraight : Straight
	{
		//获得手牌类型
		public override OneHandType GetOneHandType()
		{
			return OneHandType.HT_SCSTRAIGHT;
		}

		//初始化
		public override bool Init(CardIdList cards)
		{
			if (base.Init(cards))
			{
				// The same-suit test covers only the non-baida cards left by base.Init, so baida
				// cards may be of any suit.
				if (CheckSameColor(_cardsWithoutBaida))
				{
					return true;
				}
			}
			return false;
		}

		//花色验证
		private bool CheckSameColor(CardIdList cards)
		{
			// Undefined marks that no suit has been seen yet. An empty list passes.
			CardSuit key = CardSuit.Undefined;
			for (int index = 0; index < cards.Count; ++index)
			{
				PokerCard card = Deck.Instance.GetCard(cards[index]);
				if (key == CardSuit.Undefined)
				{
					key = card.Suit;
				}
				else
				{
					if (key != card.Suit)
					{
						return false;
					}
				}
			}
			return true;
		}
	}

	//连对
	public class DoubleStraight : GuanDanOneHandCard
	{
		public override OneHandType GetOneHandType()
		{
			return OneHandType.HT_DOUBLE_STRAIGHT;
		}

		public override bool Init(CardIdList cards)
		{
			// Needs exactly six cards forming three adjacent pairs. Jokers fail, and at most two
			// Aces are allowed; the Aces are later placed high or low.
			CardCount = cards.Count;

			if (CardCount != 6)
			{
				return false;
			}

			RemoveBDCards(cards);

			int nBaidaCount = _baidaCount;
			CardIdList listAceCardIDs = new CardIdList();
			CardIdList listOtherCardIDs = new CardIdList();

			for (int i = 0; i < _cardsWithoutBaida.Count; i++)
			{
				PokerCard tmpCard = Deck.Instance.GetCard(_cardsWithoutBaida[i]);
				if (tmpCard.IsJoker())
				{
					return false;
				}
				if (tmpCard.Point == CardPoint.CP_ACE)
				{
					listAceCardIDs.Add(_cardsWithoutBaida[i]);
					continue;
				}
				listOtherCardIDs.Add(_cardsWithoutBaida[i]);
			}

			if (listAceCardIDs.Count > 2)
			{
				return false;
			}

			//基础赋值
			PokerCard preCard = Deck.Instance.GetCard(listOtherCardIDs[0]);
			int sameCount = 1;
			int totalSameCount = 1;
			
			for (int index = 1; index < listOtherCardIDs.Count; ++index)
			{
				PokerCard tmpCard = Deck.Instance.GetCard(listOtherCardIDs[index]);
				if (tmpCard.Point == preCard.Point)
				{
					sameCount++;
					if (sameCount > 2)
					{
						return false;
					}
				}
				else
				{
					//不同
					int distance = preCard.Point - tmpCard.Point;
					if (distance > 2)
					{
						return false;
					}

					// Each skipped rank costs two baida, and completing the previous pair costs 2
					// - sameCount. Example: 8, 8, 7, 6 with 2 baida: 8 to 7 costs 0, 7 to 6 costs
					// 1, and the final pair costs 1, leaving 0 over three ranks, so the key is 8.
					nBaidaCount -= 2 * (distance - 1) + (2 - sameCount);
					if (nBaidaCount < 0)
					{
						return false;
					}

					preCard = tmpCard;
					sameCount = 1;
					totalSameCount += distance; 
					if (totalSameCount > 3)
					{//最多三连对
						return false;
					}
				}
			}
			// Completes the last pair.
			nBaidaCount -= 2 - sameCount;
			if (nBaidaCount < 0)
			{
				return false;
			}

			// A single non-Ace rank passes only with two Aces and two baida left.
			if (totalSameCount == 1)
			{
				if (!(nBaidaCount == 2 && listAceCardIDs.Count == 2))
				{
					return false;	    
				}
			}
			if (listAceCardIDs.Count > 0)
			{
				//确保百搭个数和A个数的奇偶一致
				if ((listAceCardIDs.Count + nBaidaCount) % 2 != 0)
				{
					return false;
				}

				if (totalSameCount > 2)
				{
					return false;
				}

				// Two non-Ace ranks plus the Ace pair: a King on top makes Q, K, A with the Ace as
				// key, and a 3 on top makes A, 2, 3 with the 3 as key. Any other top falls through
				// to false.
				if (totalSameCount==2)
				{
					//出现两连队
					PokerCard tmpCard = Deck.Instance.GetCard(listOtherCardIDs[0]);

					if (tmpCard.Point == CardPoint.CP_KING)
					{
						//A用作14
						KeyCard = Deck.Instance.GetCard(listAceCardIDs[0]);
						return true;
					}
					if (tmpCard.Point == CardPoint.CP_3)
					{
						//A用作1
						KeyCard = tmpCard;
						return true;
					}
				}

				if (totalSameCount == 1)
				{
					// With one non-Ace rank, a King or Queen puts the Ace high. A 2 or 3 puts the
					// Ace low, and the key is then built as a 3 in the last card's suit.
					if (preCard.Point == CardPoint.CP_KING || preCard.Point == CardPoint.CP_QUEEN)
					{
						//A用作14
						KeyCard = Deck.Instance.GetCard(listAceCardIDs[0]);
						return true;
					}
					if (preCard.Point == CardPoint.CP_2 || preCard.Point == CardPoint.CP_3)
					{
						//A用作1
						KeyCard = new PokerCard(0, preCard.Suit, CardPoint.CP_3);
						return true;
					}
					return false;
				}
			}
			else
			{
				// Without Aces, the spare baida must form whole pairs.
				if (nBaidaCount % 2 != 0)
				{
					return false;
				}

				if (totalSameCount == 3)
				{
					//出现三连队
					KeyCard = Deck.Instance.GetCard(listOtherCardIDs[0]);
					return true;
				}
				// Two ranks need exactly two baida to form a third pair above the top, and a King
				// top makes the key an Ace. Example: 7, 7, 6, 6 with 2 baida gives a built key of
				// 8.
				if (totalSameCount == 2)
				{
					if (nBaidaCount != 2)
					{
						return false;
					}
					PokerCard card = Deck.Instance.GetCard(listOtherCardIDs[0]);
					if (card.Point == CardPoint.CP_KING)
					{
						KeyCard = new PokerCard(0, card.Suit, CardPoint.CP_ACE);
						return true;
					}
					CardPoint keyPoint = (CardPoint)((int)card.Point + 1);
					KeyCard = new PokerCard(0, card.Suit, keyPoint);
					return true;
				}
			}
			return false;
		}

		private bool CheckDoubleStraight(CardIdList cardIDs, out int baidaCount)
		{
			baidaCount = _baidaCount;
			return true;
		}

		public override int CompareTo(GuanDanOneHandCard pOneHand)
		{
			if (pOneHand == null)
			{
				return 1;
			}
			// Low-Ace runs take a 3 as key, so only a high Ace is lifted to CP_MAX here.
			int myPoint = (int)KeyCard.Point;
			if (myPoint == (int)CardPoint.CP_ACE)
			{
				myPoint = (int)CardPoint.CP_MAX;
			}
			int oppoPoint = (int)pOneHand.KeyCard.Point;
			if (oppoPoint == (int)CardPoint.CP_ACE)
			{
				oppoPoint = (int)CardPoint.CP_MAX;
			}
			return CountCompareValue(myPoint, oppoPoint);
		}
	}

	//三连队
	public class TripleStraight : GuanDanOneHandCard
	{
		public override OneHandType GetOneHandType()
		{
			return OneHandType.HT_TRIPLE_STRAIGHT;
		}

		private bool CheckTripleStraight(CardIdList cardIDs, out int baidaCount)
		{
			baidaCount = _baidaCount;
			return true;
		}

		public override bool Init(CardIdList cards)
		{
			// Needs exactly six cards forming two adjacent triples. Jokers fail.
			CardCount = cards.Count;

			if (CardCount != 6)
			{
				return false;
			}

			RemoveBDCards(cards);

			int nBaidaCount = _baidaCount;

			CardIdList listAceCardIDs = new CardIdList();
			CardIdList listOtherCardIDs = new CardIdList();
			
			for (int i = 0; i < _cardsWithoutBaida.Count; ++i)
			{
				PokerCard tmpCard = Deck.Instance.GetCard(_cardsWithoutBaida[i]);
				if (tmpCard.IsJoker())
				{
					return false;
				}
				if (tmpCard.Point == CardPoint.CP_ACE)
				{
					listAceCardIDs.Add(_cardsWithoutBaida[i]);
					continue;
				}
				listOtherCardIDs.Add(_cardsWithoutBaida[i]);
			}

			//判断逻辑
			if (listAceCardIDs.Count > 0)
			{
				// With Aces, the other cards must all share one point, and the baida must fill
				// both triples exactly. A King makes K, A with the Ace as key, and a 2 makes A, 2
				// with the 2 as key. Any other point falls through to false.
				if ((listOtherCardIDs.Count == 0) || (listOtherCardIDs.Count > 3) || (listAceCardIDs.Count > 3))
				{
					return false;
				}
				if(!CheckCardsEqual(listOtherCardIDs))
				{
					return false;
				}
				nBaidaCount -= (3 - listAceCardIDs.Count);
				nBaidaCount -= (3 - listOtherCardIDs.Count);
				if (nBaidaCount != 0)
				{
					return false;
				}
				PokerCard firstCard = Deck.Instance.GetCard(listOtherCardIDs[0]);
				if (firstCard.Point == CardPoint.CP_KING)
				{
					KeyCard = Deck.Instance.GetCard(listAceCardIDs[0]);
					return true;
				}
				if (firstCard.Point == CardPoint.CP_2)
				{
					KeyCard = firstCard;
					return true;
				}
			}
			else
			{
				// Without Aces, GetDifferentCount must report exactly two among the remaining
				// cards.
				int differentCount = GetDifferentCount(listOtherCardIDs);
				if (differentCount != 2)
				{
					return false;
				}
				PokerCard keyCard = Deck.Instance.GetCard(listOtherCardIDs[0]);
				int tmpCount = 1;
				PokerCard tmpCard = null;
				// Counts the leading run of the top point and stops at the first different card;
				// that lower point must be exactly one below. Example: 9, 9, 8, 8, 8 with 1 baida
				// gives tmpCount 2 and otherCount 3, distance 1, and baida 1 - 1 - 0 = 0, so the
				// key is 9.
				for (int i = 1; i < listOtherCardIDs.Count; ++i)
				{
					PokerCard itrCard = Deck.Instance.GetCard(listOtherCardIDs[i]);
					if (itrCard.Point == keyCard.Point)
					{
						++tmpCount;
					}
					else
					{
						tmpCard = itrCard;
						break;
					}
				}

				int otherCount = listOtherCardIDs.Count - tmpCount;
				if (tmpCount > 3 || otherCount > 3)
				{
					return false;
				}
				int distance = keyCard.Point - tmpCard.Point;
				if (distance != 1)
				{
					return false;
				}
				nBaidaCount -= (3 - tmpCount);
				nBaidaCount -= (3 - otherCount);
				if (nBaidaCount != 0)
				{
					return false;
				}

				KeyCard = keyCard;

				return true;
			}
			return false;
		}

		//比较函数
		public override int CompareTo(GuanDanOneHandCard pOneHand)
		{
			if (pOneHand == null)
			{
				return 1;
			}
			// Low-Ace triples take a 2 as key, so only a high Ace is lifted to CP_MAX here.
			int myPoint = (int)KeyCard.Point;
			if (myPoint == (int)CardPoint.CP_ACE)
			{
				myPoint = (int)CardPoint.CP_MAX;
			}
			int oppoPoint = (int)pOneHand.KeyCard.Point;
			if (oppoPoint == (int)CardPoint.CP_ACE)
			{
				oppoPoint = (int)CardPoint.CP_MAX;
			}
			return CountCompareValue(myPoint, oppoPoint);
		}
	}

	//炸弹
	public class Bomb : RepeatCard
	{
		public override OneHandType GetOneHandType()
		{
			return OneHandType.HT_BOMB;
		}

		public override bool Init(CardIdList cards)
		{
			// Needs at least four cards, then RepeatCard's Init. When baida are mixed with real
			// cards, the first real card may not be a joker.
			if (cards.Count < 4)
			{
				return false;
			}
			if (!base.Init(cards))
			{
				return false;
			}
			if (_baidaCount > 0 && _cardsWithoutBaida.Count > 0)
			{
				//炸弹不允许大小王
				PokerCard tmpCard = Deck.Instance.GetCard(_cardsWithoutBaida[0]);
				if (tmpCard.IsJoker())
				{
					return false;
				}
			}
			return true;
		}

		//比较函数
		public override int CompareTo(GuanDanOneHandCard pOneHand)
		{
			if (pOneHand == null)
			{
				return 1;
			}
			// More cards beat fewer. With equal counts, a GuanDanComparer built with BaidaCard
			// ranks the two key cards.
			int compareValue = CountCompareValue(CardCount, pOneHand.CardCount);
			if (compareValue == 0)
			{
				GuanDanComparer comp = new GuanDanComparer(BaidaCard);
				compareValue = comp.Compare(KeyCard, pOneHand.KeyCard);
			}
			return compareValue;
		}
	}
}
