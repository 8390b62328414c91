/*
 * Runs one table of a four-seat, two-team climbing card game: dealing from two decks, turn order
 * and checking of played hands, the finishing order, team level changes, and the tribute and
 * return exchange before play. Seats 0 and 2 form team 0, seats 1 and 3 form team 1, and a partner
 * is always found as (seat + 2) % 4. A DealCards overload runs only in the Idle phase. It either
 * starts play or, in JinGongMode after a won game, enters ChangeCards, where PlayersJinGong and
 * PlayersTuiGong move cards and then call StartPlayCards. During Playing, each HandOut validates
 * the play, shortens the hand and moves the turn, and GameOver updates the per-team levels, which
 * Reset leaves in place.
 */
using System;
using System.Collections.Generic;
using Vulture.PokerLib;
using PokerTypes.Common;
using Vulture.PokerLib.Obsolete;

namespace GuanDanLogic
{
	public class GameLogic
	{
		/// <summary>
		/// Creates the four seat hands and player records once, so all later code can index them by
		/// seat. Both teams start at level CP_2 with no failed tries, and Reset then clears the
		/// trick state.
		/// </summary>
		public GameLogic()
		{
			for (int i = 0; ( i < MaxPlayerCount ); ++i)
			{
				var cardIDs = new CardIdList();
				_playerCardIDs.Add(cardIDs);
				var playerInfo = new PlayerInfo();
				_playerInfos.Add(playerInfo);
			}

			for (int i = 0; ( i < 2 ); ++i)
			{
				_groupLevel[i] = CardPoint.CP_2;
				_tryAceTimes[i] = 0;
			}

			Reset();
		}

		public void Reset()
		{
			// -1 means no seat; StartPlayCards later sets all three to the leading seat.
			_firstPlayerIndex = _currentPlayerIndex = _lastPlayerIndex = -1;
			_passCount = 0;
			_lastHandOutIsBomb = false;
			ClearLastOneHandCard();
			for (int i = 0; ( i < _playerCardIDs.Count ); ++i)
				_playerCardIDs[i].Clear();

			for (int i = 0; ( i < _playerInfos.Count ); ++i)
				_playerInfos[i].Reset();
			_gameInfo.Reset();
		}


		/// <summary>
		///   负能量时需要清除
		/// </summary>
		private void ClearLastOneHandCard()
		{
			_pLastOneHandCard = null;
			_lastOneHandCardIds.Clear();
		}

		public void SetGamePhase( EGamePhase gamePhase )
		{
			_gameInfo.EGamePhase = gamePhase;
		}

		/// <summary>
		///   出牌
		/// </summary>
		public bool HandOut( CardIdList cardIDs )
		{
			bool isPass;
			bool validity = CheckHandOutValidity(cardIDs, out isPass, out _lastHandOutIsBomb);
			if (!validity)
			{
				//出牌非法 pNotify->HandOutNotValid
				return false;
			}
			if (isPass)
			{
				_passCount++;
			}
			else
			{
				_passCount = 0;
				// _modifiedPlayerCardIDs already has the played cards removed by
				// ModifyPlayerHandCards.
				_playerCardIDs[_currentPlayerIndex] = _modifiedPlayerCardIDs;
			}

			if (_playerCardIDs[_currentPlayerIndex].Count == 0)
			{
				//最后一手牌没牌了
				//是自己先出还是别人接牌，不影响游戏结束
				bool biggerIsHere = CheckGameOver(_currentPlayerIndex);
				if (biggerIsHere)
				{
					GameOver();
					return true;
				}
			}
			//处理后续各种情况
			ProcessNextStep();
			return true;
		}

		/// <summary>
		/// Counts the other seats that still hold cards, which is the number of passes that ends a
		/// trick. For example, with all four seats holding cards and seat 1 last to play, it
		/// returns 3.
		/// </summary>
		private int GetRemainCount( int selfIndex )
		{
			int result = 0;
			for (int i = 0; ( i < MaxPlayerCount ); ++i)
			{
				if (( i != selfIndex ) && ( _playerCardIDs[i].Count > 0 ))
					++result;
			}
			return result;
		}

		private void ProcessNextStep()
		{
			// Everyone still in has passed on _lastPlayerIndex's hand, so the trick ends and that
			// player leads a fresh one.
			if (_passCount >= GetRemainCount(_lastPlayerIndex))
			{
				ClearLastOneHandCard();
				if (_playerCardIDs[_lastPlayerIndex].Count == 0)
					_lastPlayerIndex = ( _lastPlayerIndex + 2 ) % MaxPlayerCount;
				_firstPlayerIndex = _currentPlayerIndex = _lastPlayerIndex;
				_lastPlayerIndex = -1;
				_passCount = 0;
				return;
			}

			// Otherwise the turn moves to the next seat, skipping empty hands. The loop ends
			// because the pass total is below the count of other seats with cards, so at least one
			// seat still holds cards.
			_currentPlayerIndex = ( _currentPlayerIndex + 1 ) % MaxPlayerCount;
			while (_playerCardIDs[_currentPlayerIndex].Count == 0)
			{
				_currentPlayerIndex = ( _currentPlayerIndex + 1 ) % MaxPlayerCount;
			}
		}

		/// <summary>
		///   首先判断这种牌型在游戏的规则中是否存在
		///   在如果玩家连续PASS到了最后一个出牌的玩家，那么这个玩家可以出牌，这个时候不判断大小了。
		/// </summary>
		/// <param name="cardIds"> </param>
		/// <param name="isPass"> </param>
		/// <param name="isBomb"> </param>
		/// <returns> </returns>
		private bool CheckHandOutValidity( CardIdList cardIds, out bool isPass, out bool isBomb )
		{
			isPass = false;
			isBomb = false;
			// Starts from the current hand. ModifyPlayerHandCards removes the played cards from
			// this list, and each rejection after that adds them back, so the hand is left as it
			// was.
			_modifiedPlayerCardIDs = _playerCardIDs[_currentPlayerIndex];
			bool returnValue;
			if (!ModifyPlayerHandCards(cardIds))
				returnValue = false;
			else
			{
				bool isLastDoubleStraight = false;
				if (_pLastOneHandCard != null)
				{
					isLastDoubleStraight = _pLastOneHandCard.GetOneHandType() == OneHandType.HT_DOUBLE_STRAIGHT;
				}
				GuanDanOneHandCard pOneHandCard = _pRuleChecker.GetOneHandCard(cardIds, isLastDoubleStraight);
				if (pOneHandCard != null)
				{
					// Bombs, rockets and HT_SCSTRAIGHT all count as bombs here. The player's
					// BombHandOutCount rises as soon as the cards parse as one of these, before
					// the pass and comparison checks.
					isBomb = ( ( pOneHandCard.GetOneHandType() == OneHandType.HT_BOMB )
					         || ( pOneHandCard.GetOneHandType() == OneHandType.HT_ROCKET )
					         || ( pOneHandCard.GetOneHandType() == OneHandType.HT_SCSTRAIGHT ) );
					if (isBomb)
					{
						++_playerInfos[_currentPlayerIndex].BombHandOutCount;
					}
				}

				// An empty play is a pass and is judged before the parse result; the seat leading
				// the trick may not pass.
				if (cardIds.Count == 0)
				{
					//pass规则判断
					if (_firstPlayerIndex == _currentPlayerIndex)
						//就我一个出牌，不能pass
						returnValue = false;
					else
					{
						isPass = true;
						returnValue = true;
					}
				}
				else if (pOneHandCard == null)
				{
					//牌型不存在
					_modifiedPlayerCardIDs.AddRange(cardIds); //已经在modify里面修改了currentHandCard,必须要重新赋值
					returnValue = false;
				}
				else
				{
					// The leader's play needs no comparison. Setting _firstPlayerIndex to -1 means
					// IsRoundStart and the pass check stop treating anyone as leader until the
					// trick ends.
					if (_firstPlayerIndex == _currentPlayerIndex)
					{
						//最开始出牌的人
						_firstPlayerIndex = -1; //后面在出牌，要pass都没人pass
					}
					else if (_pRuleChecker.Compare(_pLastOneHandCard, pOneHandCard) >= 0)
					{
						_modifiedPlayerCardIDs.AddRange(cardIds); //已经在modify里面修改了currentHandCard,必须要重新赋值
						return false;
					}
					// The accepted hand becomes the one the following players must beat.
					_lastPlayerIndex = _currentPlayerIndex;
					RecordLastOneHandCard(pOneHandCard, cardIds);

					returnValue = true;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Records finishIndex in the next free place (1 to 4) and returns true once the order
		/// decides the game. If first is 0 and partner 2 finishes second, seat 1 is set third and
		/// seat 3 fourth at once. If first is 0, second is 1 and third is 3, seat 2 is fourth. If
		/// first is 0, second is 1 and third is 2, seat 3 is fourth.
		/// </summary>
		private bool CheckGameOver( int finishIndex )
		{
			bool isOver = false;
			if (_gameInfo.FirstIndex == -1)
			{
				_gameInfo.FirstIndex = finishIndex;
				_playerInfos[finishIndex].FinishIndex = 1;
			}
			else if (_gameInfo.SecondIndex == -1)
			{
				_gameInfo.SecondIndex = finishIndex;
				_playerInfos[finishIndex].FinishIndex = 2;
				//判断是头游的队友么,逆时针
				int first_friend_index = ( _gameInfo.FirstIndex + 2 ) % MaxPlayerCount;
				if (first_friend_index == finishIndex)
				{
					//顺游
					_gameInfo.ThirdIndex = ( _gameInfo.FirstIndex + 1 ) % MaxPlayerCount;
					_playerInfos[_gameInfo.ThirdIndex].FinishIndex = 3;
					_gameInfo.FourthIndex = ( _gameInfo.SecondIndex + 1 ) % MaxPlayerCount;
					_playerInfos[_gameInfo.FourthIndex].FinishIndex = 4;
					isOver = true;
				}
			}
			else if (_gameInfo.ThirdIndex == -1)
			{
				_gameInfo.ThirdIndex = finishIndex;
				_playerInfos[finishIndex].FinishIndex = 3;
				int first_friend_index = ( _gameInfo.FirstIndex + 2 ) % MaxPlayerCount;
				int second_friend_index = ( _gameInfo.SecondIndex + 2 ) % MaxPlayerCount;
				_gameInfo.FourthIndex = first_friend_index;
				if (first_friend_index == finishIndex)
				{
					_gameInfo.FourthIndex = second_friend_index;
					_playerInfos[second_friend_index].FinishIndex = 4;
				}
				else
				{
					_playerInfos[first_friend_index].FinishIndex = 4;
				}
				isOver = true;
			}
			return isOver;

		}

		/// <summary>
		/// Makes the first finisher the winner, then moves the winning team's level by GetGameRate.
		/// _currentGroup still names the team whose level was played this game, as set by the deal,
		/// so it must be 0 or 1 here. In the ordinary branch with FinishLevel 14, a team at 12
		/// winning at rate 3 reaches 15, is held to 14 and is stored as 1.
		/// </summary>
		public void GameOver()
		{
			_gameInfo.WinnerIndex = _gameInfo.FirstIndex;
			int gameRate = GetGameRate();
			int currentGroup = GetGroupIndex(_gameInfo.WinnerIndex);
			// Ace is stored as CardPoint.CP_ACE, so it is mapped to 14 for arithmetic and mapped back
			// afterward.
			int groupLevel = (int)_groupLevel[currentGroup];
			if (groupLevel == (int)CardPoint.CP_ACE)
				groupLevel = 14;
			int prevMaxGroup = (int)_groupLevel[_currentGroup];	// 前一局打到的最高牌
			if( prevMaxGroup == (int)CardPoint.CP_ACE )
				prevMaxGroup = 14;
			// Taken only when the level played this game equals FinishLevel; the inner branches
			// split on whether that team won.
			if( prevMaxGroup == FinishLevel )
			{
				// The team at the finishing level lost. In return mode a failed try is counted,
				// and when the limit is reached that team drops back to CP_2.
				if (currentGroup != _currentGroup)
				{
					if (ReturnMode)
					{
						_tryAceTimes[_currentGroup]++;
						if (_tryAceTimes[_currentGroup] >= TryAceLimit)
						{
							_groupLevel[_currentGroup] = CardPoint.CP_2;
							_tryAceTimes[_currentGroup] = 0;
						}
					}

					// The other team still climbs by the rate, capped at FinishLevel, with 14 and
					// above stored as CP_ACE.
					groupLevel += gameRate;
					if (groupLevel > FinishLevel)
						groupLevel = FinishLevel;
					if (groupLevel >= 14)
						groupLevel = (int)CardPoint.CP_ACE;
				}
				else
				{
					if (ReturnMode)
					{
						// In return mode, a team at the finishing level must win at rate 2 or 3 to
						// advance; a rate-1 win counts as a failed try.
						if (gameRate < 2)
						{
							// A failed try leaves the team at its level until TryAceLimit sends it back to CP_2.
							_tryAceTimes[_currentGroup]++;
							groupLevel = (int)_groupLevel[_currentGroup];
							if (_tryAceTimes[_currentGroup] >= TryAceLimit)
							{
								_groupLevel[_currentGroup] = CardPoint.CP_2;
								_tryAceTimes[_currentGroup] = 0;
								groupLevel = (int)CardPoint.CP_2;
							}
						}
						else
							groupLevel += gameRate;
					}
					else
						groupLevel += gameRate;

					if( groupLevel > FinishLevel )
					{
						//完成
						//如果需要继续打，这里将返回设置为初始值，
						//如果不能继续，则设置为通关
						if (!LoopMode)
							_isFinish = true;
						// Past FinishLevel the level wraps around. With FinishLevel 14, a team at
						// 14 winning at rate 3 reaches 17 and is stored as 4, and _isFinish is set
						// unless LoopMode is on.
						groupLevel = groupLevel - FinishLevel + 1;
					}
				}
			}
			else
			{
				groupLevel += gameRate;
				if (groupLevel > FinishLevel)
					groupLevel = FinishLevel;
				// Levels at 14 or above are stored here as 1, while the branches above store
				// CardPoint.CP_ACE.
				if (groupLevel >= 14)
					groupLevel = 1;
			}
			// The winner's team becomes the current group, so the next deal builds the wild card
			// from its new level and the next GameOver compares against it.
			_groupLevel[currentGroup] = (CardPoint)groupLevel;
			_currentGroup = currentGroup;
			SetGamePhase(EGamePhase.GameOver);
		}

		/// <summary>
		/// Keeps the parsed hand, used for comparison and GetLastOneHandType, and the card list
		/// exposed as LastOneHandCards.
		/// </summary>
		private void RecordLastOneHandCard( GuanDanOneHandCard pOneHandCard, CardIdList lastOneHandCardIDs )
		{
			ClearLastOneHandCard();
			_pLastOneHandCard = pOneHandCard;
			_lastOneHandCardIds = lastOneHandCardIDs;
		}

		/// <summary>
		///   出牌之前的
		/// </summary>
		private bool ModifyPlayerHandCards( CardIdList cardIDs )
		{
			//各种情况下，往后修改
			return RemoveCardIDsFrom(cardIDs, _modifiedPlayerCardIDs) ? true : false;
		}

		/// <summary>
		/// Removes one matching entry per played card; an empty source always fails. When the
		/// source begins with the InvalidCardID value, the cards are not matched. Instead that many
		/// entries are dropped from the front, stopping early if the source empties, and the result
		/// is true. Otherwise every card must be present before any is removed, so a failed check
		/// leaves the source unchanged.
		/// </summary>
		private bool RemoveCardIDsFrom( CardIdList cardIDs, CardIdList removeFrom )
		{
			if (removeFrom.Count == 0)
			{
				return false;
			}

			if (removeFrom[0] == 54)
			{
				//没有牌，Pass了
				for (int i = cardIDs.Count; i > 0; --i)
				{
					removeFrom.RemoveAt(0);
					if (removeFrom.Count == 0)
						//出牌发生异常，轮到你出牌才可以pass
						break;
				}

				return true;
			}

			//校验牌是否存在
			if (!IsContainCards(cardIDs, removeFrom))
			{
				return false;
			}

			//删除操作，如果没有找到则出牌发生异常
			for (int i = 0; i < cardIDs.Count; ++i)
			{
				byte outCardID = cardIDs[i];
				for (int j = 0; j < removeFrom.Count; ++j)
				{
					byte existCardID = removeFrom[j];
					if (outCardID == existCardID)
					{
						removeFrom.RemoveAt(j);
						break;
					}
				}
			}
			return true;
		}
		/// <summary>
		///   检查containFrom里面是否包含了cardIDs中的每一张牌
		/// </summary>
		/// <param name="cardIDs"> </param>
		/// <param name="containFrom"> </param>
		/// <returns> </returns>
		private bool IsContainCards( CardIdList cardIDs, CardIdList containFrom )
		{
			if (containFrom.Count == 0)
				return false;

			if (cardIDs != null)
			{
				for (int i = 0; i < cardIDs.Count; ++i)
				{
					bool thisCardIsHere = false;
					byte outCardID = cardIDs[i];
					for (int j = 0; j < containFrom.Count; ++j)
					{
						byte existCardID = containFrom[j];
						if (outCardID == existCardID)
						{
							thisCardIsHere = true;
							break;
						}
					}
					if (!thisCardIsHere)
					{
						return false;
					}
				}
			}
			return true;
		}

		private bool IsValidPlayerIndex( int playerIndex )
		{
			return ( ( playerIndex >= 0 ) && ( playerIndex < MaxPlayerCount ) );
		}

		/// <summary>
		///   初始化随机数
		/// </summary>
		/// <param name="randSeed"> 随机数种子 </param>
		public void InitRandom( int randSeed )
		{
			_randSeed = randSeed;
			_random = new Random(_randSeed);
		}

		/// <summary>
		///   开始跑马牌
		/// </summary>
		public void SetMarkCard( byte markCardID )
		{
			_gameInfo.MarkCardID = markCardID;
		}

		public void SetMarkOwner( int markOwner )
		{
			_gameInfo.MarkCardOwnerIndex = markOwner;
		}


		/// <summary>
		/// Deals only in the Idle phase: two decks are taken from the shared Deck and handed to
		/// DealRemainedCards.
		/// </summary>
		public void DealCards( int randSeed )
		{
			if (_gameInfo.EGamePhase != EGamePhase.Idle)
				return;
			InitRandom(randSeed);
			CardIdList gameCardIDs = new CardIdList();
			gameCardIDs = Deck.Instance.GetGameCards(2, null);

			DealRemainedCards(gameCardIDs);
		}

		/// <summary>
		/// The mark card goes to the previous winner, or to a random seat before any game has been
		/// won. It is drawn at random and given to that seat, each other seat gets one random card,
		/// and the rest go one at a time in seat order from seat 0.
		/// </summary>
		private void DealRemainedCards( CardIdList gameCardIDs )
		{
			int markOwnerIndex = _gameInfo.WinnerIndex;
			if (markOwnerIndex == -1)
				markOwnerIndex = _random.Next(MaxPlayerCount);
			_gameInfo.MarkCardOwnerIndex = markOwnerIndex;
			int markCardIndex = _random.Next(gameCardIDs.Count);
			SetMarkCard(gameCardIDs[markCardIndex]);
			SetMarkOwner(_gameInfo.MarkCardOwnerIndex);

			_playerCardIDs[_gameInfo.MarkCardOwnerIndex].Add(gameCardIDs[markCardIndex]);
			gameCardIDs.RemoveAt(markCardIndex);

			//其他玩家各发一张
			for (int sendIndex = 0; sendIndex < MaxPlayerCount; ++sendIndex)
			{
				if (sendIndex != _gameInfo.MarkCardOwnerIndex)
				{
					int randomIndex = _random.Next(gameCardIDs.Count);
					_playerCardIDs[sendIndex].Add(gameCardIDs[randomIndex]);
					gameCardIDs.RemoveAt(randomIndex);
				}
			}
			//发牌,从头分发。
			int lastCardIndex = 0;
			int randIndex = 0;
			while (gameCardIDs.Count != 0)
			{
				randIndex = _random.Next(gameCardIDs.Count);
				_playerCardIDs[lastCardIndex].Add(gameCardIDs[randIndex]);

				gameCardIDs.RemoveAt(randIndex);
				lastCardIndex = ( lastCardIndex + 1 ) % MaxPlayerCount;
			}
			// After a won game, the wild card is the heart of the winning team's level and
			// JinGongMode decides whether tribute comes first. Before any win, the mark owner's
			// team sets the level and the mark owner leads.
			if (_gameInfo.WinnerIndex != -1)
			{
				_currentGroup = GetGroupIndex(_gameInfo.WinnerIndex);
				var markCardPoint = _groupLevel[_currentGroup];
				_baidaCard = new PokerCard(0, CardSuit.CS_HEART, markCardPoint);
				_pRuleChecker.BaidaCard = _baidaCard;
				if (JinGongMode)
				{
					StartChangeCards();
				}
				else
				{
					StartPlayCards(_gameInfo.WinnerIndex);
				}
			}
			else
			{
				_currentGroup = GetGroupIndex(_gameInfo.MarkCardOwnerIndex);
				var markCardPoint = _groupLevel[_currentGroup];
				_baidaCard = new PokerCard(0, CardSuit.CS_HEART, markCardPoint);
				_pRuleChecker.BaidaCard = _baidaCard;

				StartPlayCards(_gameInfo.MarkCardOwnerIndex);
			}
		}

		/// <summary>
		/// Sets the mark owner's team to CP_JACK, rebuilds the wild card from it and starts play
		/// with the mark owner leading. It reads MarkCardOwnerIndex, so a mark owner must be set
		/// first.
		/// </summary>
		public void SetSomeForStart()
		{
			_currentGroup = GetGroupIndex( _gameInfo.MarkCardOwnerIndex );
			_groupLevel[_currentGroup] = CardPoint.CP_JACK;
			var markCardPoint = _groupLevel[_currentGroup];
			_baidaCard = new PokerCard(0, CardSuit.CS_HEART, markCardPoint);
			_pRuleChecker.BaidaCard = _baidaCard;
			StartPlayCards(_gameInfo.MarkCardOwnerIndex);
		}

		/// <summary>
		/// Deals with a preset set of cards for the mark owner. When no mark owner is set, it
		/// becomes the previous winner, or a random seat before any win; an owner already set is
		/// kept.
		/// </summary>
		public void DealCards( int randSeed, CardIdList treatCardIDs )
		{
			if (_gameInfo.EGamePhase != EGamePhase.Idle)
				return;
			InitRandom(randSeed);
			CardIdList gameCardIDs = new CardIdList();
			// Two decks, as DealCards(randSeed) deals; the preset cards are removed from that pool
			// before dealing.
			gameCardIDs = Deck.Instance.GetGameCards(2, null);

            int current_winner_index = _gameInfo.WinnerIndex;
			if (current_winner_index == -1)
			{
				current_winner_index = _random.Next(4);
			}
			if (_gameInfo.MarkCardOwnerIndex == -1)
			{
				_gameInfo.MarkCardOwnerIndex = current_winner_index;
			}
			int treatCardIDCount = treatCardIDs.Count;
			// The preset cards are taken out of the pool and given to the mark owner, and each
			// other seat draws the same number of random cards so all hands stay equal. For
			// example, 5 preset cards means 5 random cards for each of the other three seats.
			if (treatCardIDCount > 0)
			{
				RemoveCardIDsFrom(treatCardIDs, gameCardIDs);
				for (int index = 0; index < treatCardIDCount; ++index)
					_playerCardIDs[_gameInfo.MarkCardOwnerIndex].Add(treatCardIDs[index]);

				for (int i = 0; i < treatCardIDCount; i++)
				{
					for (int sendIndex = 0; sendIndex < 4; ++sendIndex)
					{
						if (sendIndex != _gameInfo.MarkCardOwnerIndex)
						{
							int randomIndex = _random.Next(gameCardIDs.Count);
							_playerCardIDs[sendIndex].Add(gameCardIDs[randomIndex]);
							gameCardIDs.RemoveAt(randomIndex);
						}
					}
				}
			}
			int left_size = gameCardIDs.Count;
			// The mark card is drawn from the pool and given to the mark owner first. The do loop
			// then gives one random card to each seat in turn, round to the seat before the owner,
			// and the rest go one at a time from seat 0.
			if (left_size > 0)
			{
				int markCardIndex = _random.Next(gameCardIDs.Count);
				SetMarkCard(gameCardIDs[markCardIndex]);
				SetMarkOwner(_gameInfo.MarkCardOwnerIndex);

				int send = _gameInfo.MarkCardOwnerIndex;
				int randomIndex = markCardIndex;
				do
				{
					_playerCardIDs[send].Add(gameCardIDs[randomIndex]);
					gameCardIDs.RemoveAt(randomIndex);
					randomIndex = _random.Next(gameCardIDs.Count);
					send = (send + 1) % 4;
				}
				while (send != _gameInfo.MarkCardOwnerIndex);

				send = 0;
				while (gameCardIDs.Count != 0)
				{
					randomIndex = _random.Next(gameCardIDs.Count);
					_playerCardIDs[send].Add(gameCardIDs[randomIndex]);
					gameCardIDs.RemoveAt(randomIndex);
					send = (send + 1) % 4;
				}
			}
			else
			{
				// With the pool used up, the mark card is picked at random from the mark owner's
				// own hand.
				var cards = _playerCardIDs[_gameInfo.MarkCardOwnerIndex];
				int randomIndex = _random.Next(cards.Count);
				SetMarkCard(cards[randomIndex]);
				SetMarkOwner(_gameInfo.MarkCardOwnerIndex);
			}
			// The current team and its wild card, as DealRemainedCards sets them.
			_currentGroup = GetGroupIndex(_gameInfo.WinnerIndex != -1 ? _gameInfo.WinnerIndex : _gameInfo.MarkCardOwnerIndex);
			_baidaCard = new PokerCard(0, CardSuit.CS_HEART, _groupLevel[_currentGroup]);
			_pRuleChecker.BaidaCard = _baidaCard;

			// Tribute only follows a won game in JinGongMode; otherwise the mark owner leads.
			if( _gameInfo.WinnerIndex != -1 && JinGongMode)
				StartChangeCards();
			else
				StartPlayCards( _gameInfo.MarkCardOwnerIndex);
		}

		/// <summary>
		///   检查是否有抗贡玩家
		/// </summary>
		private bool CheckKangGong()
		{
			BigJockerIndex0 = -1;
			BigJockerIndex1 = -1;
			int key_card_nums = 0;
			int fourth_index = _gameInfo.FourthIndex;
			CardIdList bigList = _playerCardIDs[fourth_index];
			_jinGongPlayers.Add(fourth_index);
			foreach (byte card_id in bigList)
			{
				var pPokerCard = Deck.Instance.GetCard(card_id);
				if(pPokerCard.IsBigJoker())
				{
					++key_card_nums;
					if(BigJockerIndex0 == -1)
						BigJockerIndex0 = fourth_index;
					else
						BigJockerIndex1 = fourth_index;
				}
			}

			int second_second_index = (_gameInfo.WinnerIndex + 2) % 4;
			if(_gameInfo.SecondIndex == second_second_index)
			{
				int fourth_third_index = (fourth_index + 2)%4;
				_jinGongPlayers.Add(fourth_third_index);
				CardIdList jokerList = _playerCardIDs[fourth_third_index];
				foreach (byte card_id in jokerList)
				{
					var pPokerCard = Deck.Instance.GetCard(card_id);
					if(pPokerCard.IsBigJoker())
					{
						++key_card_nums;
						if(BigJockerIndex0 == -1)
							BigJockerIndex0 = fourth_third_index;
						else
							BigJockerIndex1 = fourth_third_index;
					}
				}
			}

			if(key_card_nums == 2)
			{
				_jinGongPlayers.Clear();
				return true;
			}
			else
			{
				_gameInfo.IsKanggong = false;
				BigJockerIndex0 = -1;
				BigJockerIndex1 = -1;
				return false;
			}
		}

		/// <summary>
		///   是否需要进行换牌
		/// </summary>
		/// <returns> </returns>
		private bool NeedChangeCards()
		{
			if (_gameInfo.WinnerIndex == -1)
				return false;

			int foutrh_index = ( _gameInfo.WinnerIndex + 2 ) % 4;
			if (_gameInfo.FourthIndex == foutrh_index)
				return false;

			return true;
		}

		/// <summary>
		///   开始换牌
		/// </summary>
		private void StartChangeCards()
		{
			//成为下一个阶段
			SetGamePhase( EGamePhase.ChangeCards );
			_jinGongPlayers.Clear();
			_jinGongInfos.Clear();
			if (NeedChangeCards())
			{
				//Has step to ChangingCards stage
				if (CheckKangGong())
				{
					_gameInfo.IsKanggong = true;
					StartPlayCards(_gameInfo.WinnerIndex);
				}
			}
			else
			{
				//朋友是倒数第一，不需要换牌
				_gameInfo.IsKanggong = false;
				StartPlayCards(_gameInfo.WinnerIndex);
			}
		}

		///////////金贡相关///////////////////

		/// <summary>
		///   判断玩家进贡牌的合法性
		/// </summary>
		/// <param name="playerIndex"> </param>
		/// <param name="cardID"> </param>
		/// <returns> </returns>
		public bool CheckJinGongCard( int playerIndex, byte cardID )
		{
			if (!IsValidPlayerIndex(playerIndex))
			{
				return false;
			}
			CardIdList cards = _playerCardIDs[playerIndex];
			PokerCard pPokerCard = Deck.Instance.GetCard(cardID);
			//检查是否是百搭牌
			if (pPokerCard.Equals(_baidaCard))
			{
				return false;
			}
			GuanDanComparer comparer = new GuanDanComparer(_baidaCard);
			foreach (byte card_id in cards)
			{
				PokerCard myPokerCard = Deck.Instance.GetCard(card_id);
				//排除百搭牌
				if (myPokerCard.Equals(_baidaCard))
				{
					continue;
				}
				if (comparer.Compare(myPokerCard, pPokerCard) == 1)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Assigns receivers and moves the tribute cards. With two tributes, the first goes to the
		/// first finisher and the second to the second finisher by default. If Compare(card0,
		/// card1) is -1 they swap, so the card ranked higher goes to the first finisher. On a tie,
		/// if the second giver sits right after the second finisher, that giver pays the first
		/// finisher. A single tribute goes to the winner.
		/// </summary>
		public void PlayersJinGong( List<JinGongInfo> jinGongInfos )
		{
			_jinGongInfos = jinGongInfos;
			if (_jinGongInfos.Count > 1)
			{
				GuanDanComparer comparer = new GuanDanComparer(_baidaCard);
				PokerCard pPokerCard0 = Deck.Instance.GetCard(_jinGongInfos[0].cardID);
				PokerCard pPokerCard1 = Deck.Instance.GetCard(_jinGongInfos[1].cardID);
				_jinGongInfos[0].toIndex = _gameInfo.FirstIndex;
				_jinGongInfos[1].toIndex = _gameInfo.SecondIndex;

				if (comparer.Compare(pPokerCard0, pPokerCard1) == -1)
				{
					_jinGongInfos[1].toIndex = _gameInfo.FirstIndex;
					_jinGongInfos[0].toIndex = _gameInfo.SecondIndex;
				}

				//大小一样，重新换回来
				if (comparer.Compare(pPokerCard0, pPokerCard1) == 0)
				{
					int prevNextIndex = (_gameInfo.SecondIndex + 1) % 4;
					//判断顺时针和逆时针
					if(_jinGongInfos[1].fromIndex == prevNextIndex)
					{
						_jinGongInfos[1].toIndex = _gameInfo.FirstIndex;
						_jinGongInfos[0].toIndex = _gameInfo.SecondIndex;
					}
				}
			}
			else if (_jinGongInfos.Count == 1)
			{
				_jinGongInfos[0].toIndex = _gameInfo.WinnerIndex;
			}

			for (int i = 0; i < _jinGongInfos.Count; ++i)
			{
				var pJinGong = _jinGongInfos[i];
				ChangePlayerCards(pJinGong.fromIndex, pJinGong.toIndex, pJinGong.cardID);
			}
		}

		/// <summary>
		///   玩家合法性判断。
		/// </summary>
		/// <param name="playerIndex"> </param>
		/// <param name="cardID"> </param>
		/// <returns> </returns>
		public bool CheckTuiGongCard( int playerIndex, byte cardID )
		{
			if (!IsValidPlayerIndex(playerIndex))
			{
				return false;
			}
			PokerCard pPokerCard = Deck.Instance.GetCard(cardID);
			//十以下的普通牌就不检查了
			if (!(pPokerCard.Point == _baidaCard.Point || pPokerCard.Point == CardPoint.CP_ACE || (int)pPokerCard.Point > 10 || pPokerCard.Point == CardPoint.Undefined))
			{
				return true;
			}
			CardIdList cards = _playerCardIDs[playerIndex];
			GuanDanComparer comparer = new GuanDanComparer(_baidaCard);
			foreach (byte card_id in cards)
			{
				PokerCard myPokerCard = Deck.Instance.GetCard(card_id);
				if (comparer.Compare(myPokerCard, pPokerCard) == -1)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// For each tribute received by the returning player, the card moves back to that tribute's
		/// giver and the tribute is flagged as returned. Once every tribute is flagged, play starts
		/// with the giver whose tribute went to the winner leading. Returns the result of the last
		/// card move, or false when the player received no tribute.
		/// </summary>
		public bool PlayersTuiGong( JinGongInfo tuiGongInfo )
		{
			bool isValid = false;
			for( int i=0;i < _jinGongInfos.Count;++i )
			{
				JinGongInfo info = _jinGongInfos[i];
				if( info.toIndex == tuiGongInfo.fromIndex )
				{
					isValid = ChangePlayerCards( tuiGongInfo.fromIndex, info.fromIndex, tuiGongInfo.cardID);
					tuiGongInfo.toIndex = info.fromIndex;
					//为了在盖贡的时候不用拷贝，所以只是设置为一个推过贡的状态而不删除
					_jinGongInfos[i].hasTuiGong = true;
				}
			}

			bool tuiGongFinished = true;
			int  winnerIndex = -1;
			foreach( JinGongInfo info in _jinGongInfos )
			{
				if( info.toIndex == _gameInfo.WinnerIndex )
				{
					winnerIndex = info.fromIndex;
				}
				if( info.hasTuiGong == false )
				{
					tuiGongFinished = false;
					break;
				}
			}

			if (tuiGongFinished)
			{
				StartPlayCards(winnerIndex);
			}
			return isValid;
		}
		/// <summary>
		///   交换玩家手牌
		/// </summary>
		/// <param name="fromIndex"> </param>
		/// <param name="toIndex"> </param>
		/// <param name="cardID"> </param>
		/// <returns> </returns>
		private bool ChangePlayerCards( int fromIndex, int toIndex, byte cardID )
		{
			bool isValid = !IsValidPlayerIndex( fromIndex ) || !IsValidPlayerIndex( toIndex );
			if( !isValid )
			{
				isValid = _playerCardIDs[fromIndex].Remove( cardID );
				if( isValid )
				{
					_playerCardIDs[toIndex].Add( cardID );
					return true;
				}
			}

			return false;
		}

		private void ResetGameResult()
		{
			_gameInfo.WinnerIndex = -1;
			_gameInfo.FourthIndex = _gameInfo.ThirdIndex = _gameInfo.SecondIndex = _gameInfo.FirstIndex = -1;
		}

		/// <summary>
		/// Clears the finish order and winner, so the deal and tribute code must read WinnerIndex
		/// and the finish places before this call. The leader then becomes the current, first and
		/// last player.
		/// </summary>
		public void StartPlayCards( int startIndex )
		{
			_currentPlayerIndex = startIndex;
			_firstPlayerIndex = _lastPlayerIndex = _currentPlayerIndex;
			ResetGameResult();
			SetGamePhase( EGamePhase.Playing );
		}

		/// <summary>
		/// Seats 1 and 3 are team 1; every other value, -1 included, maps to team 0.
		/// </summary>
		public int GetGroupIndex( int winnerIndex )
		{
			int winnerGroup = 0;
			if ((winnerIndex == 1) || (winnerIndex == 3))
			{
				winnerGroup = 1;
			}
			return winnerGroup;
		}

		/// <summary>
		/// Returns -1 for any index other than 0 or 1.
		/// </summary>
		public int GetGroupLevel( int groupIndex )
		{
			if ((groupIndex == 0) || (groupIndex == 1))
				return (int)_groupLevel[groupIndex];
			return -1;
		}

		#region Attributes
		public int CurrentGroup
		{
			get { return _currentGroup; }
		}

		/// <summary>
		/// Before any deal _currentGroup is -1, and 2 is returned.
		/// </summary>
		public int GetCurrentLevel()
		{
			if (_currentGroup == -1) return 2;
			return (int)_groupLevel[_currentGroup];
		}

		public List<JinGongInfo> JinGongInfos
		{
			get { return _jinGongInfos; }
		}

		public IndexList JinGongPlayers
		{
			get { return _jinGongPlayers; }
		}

		public EGamePhase EGamePhase
		{
			get { return _gameInfo.EGamePhase; }
			set { _gameInfo.EGamePhase = value; }
		}

		public int MarkCardOwner
		{
			get { return _gameInfo.MarkCardOwnerIndex; }
			set { _gameInfo.MarkCardOwnerIndex = value; }

		}
		public byte MarkCard
		{
			get { return _gameInfo.MarkCardID; }
			set { _gameInfo.MarkCardID = value; }
		}
		public PokerCard BaidaCard
		{
			get { return _baidaCard; }
			set { _baidaCard = value; }
		}
		public int Winner
		{
			get { return _gameInfo.WinnerIndex; }
			set { _gameInfo.WinnerIndex = value; }
		}
		public int PassCount
		{
			get { return _passCount; }
		}

		public CardIdList LastOneHandCards
		{
			get { return _lastOneHandCardIds; }
		}

		public OneHandType GetLastOneHandType()
		{
			if (_pLastOneHandCard != null)
				return _pLastOneHandCard.GetOneHandType();
			return OneHandType.HT_NONE;
		}

		public int FirstPlayer
		{
			get { return _firstPlayerIndex; }
		}

		public int LastPlayer
		{
			get { return _lastPlayerIndex; }
		}

		public int CurrentPlayer
		{
			get { return _currentPlayerIndex; }
		}

		public bool IsKanggong
		{
			get
			{
				return _gameInfo.IsKanggong;
			}
		}

		/// <summary>
		/// Seats holding the big jokers when the payers refuse tribute, and -1 otherwise, as
		/// CheckKangGong sets them.
		/// </summary>
		public int BigJockerIndex0 { get; set; }

		public int BigJockerIndex1 { get; set; }

		/// <summary>
		///   尝A限制次数
		/// </summary>
		public int TryAceLimit
		{
			get { return _tryAceLimit; }
			set { _tryAceLimit = value; }
		}

		/// <summary>
		///   完成关卡的级数
		/// </summary>
		public int FinishLevel { get; set; }

		public bool IsFinish
		{
			get { return _isFinish; }
		}

		/// <summary>
		///   设置返回模式，true为返回模式，false为不返回模式
		/// </summary>
		public bool ReturnMode
		{
			get { return _returnMode; }
			set { _returnMode = value; }
		}

		/// <summary>
		///   循环模式，true为打穿，false为不打穿。
		/// </summary>
		public bool LoopMode
		{
			get { return _loopMode; }
			set { _loopMode = value; }
		}

		/// <summary>
		///   金贡模式，
		/// </summary>
		public bool JinGongMode
		{
			get { return _jinGongMode; }
			set { _jinGongMode = value; }
		}

		#endregion
		#region Function
		public int GetFinishIndex( int playerIndex )
		{
			if (IsValidPlayerIndex(playerIndex))
			{
				return _playerInfos[playerIndex].FinishIndex;
			}
			return 0;
		}

		public CardIdList GetPlayerCardIDs( int currentPlayer )
		{
			if ((currentPlayer >= 0) && (currentPlayer < MaxPlayerCount))
				return _playerCardIDs[currentPlayer];
			return null;
		}

		/// <summary>
		/// Suggests a return card. It replaces the candidate whenever Compare(card, candidate) is
		/// -1, so it ends with the card ranked lowest by the comparer. An invalid seat or empty
		/// hand gives the InvalidCardID value 54.
		/// </summary>
		public byte GetTuigongCard( int seatID )
		{
			if (!IsValidPlayerIndex(seatID))
			{
				return 54;
			}
			CardIdList cards = _playerCardIDs[seatID];
			byte maxCardID = 54;
			PokerCard maxCard = null;
			GuanDanComparer comparer = new GuanDanComparer(BaidaCard);
			for (int i = 0; i < cards.Count; ++i)
			{
				PokerCard pPokerCard = Deck.Instance.GetCard(cards[i]);
				if (null == maxCard)
				{
					maxCard = pPokerCard;
					maxCardID = cards[i];
				}
				else
				{
					if (comparer.Compare(pPokerCard, maxCard) == -1)
					{
						//maxCard小,说明比较大
						maxCard = pPokerCard;
						maxCardID = cards[i];
					}
				}
			}
			return maxCardID;
		}

		/// <summary>
		/// Suggests a tribute card. Wild cards are skipped and the candidate is replaced whenever
		/// Compare(card, candidate) is 1, giving the highest non-wild card. An invalid seat, or a
		/// hand of only wild cards, gives 54.
		/// </summary>
		public byte GetJingongCard( int seatID )
		{
			if (!IsValidPlayerIndex(seatID))
			{
				return 54;
			}
			CardIdList cards = _playerCardIDs[seatID];
			byte maxCardID = 54;
			PokerCard maxCard = null;
			GuanDanComparer comparer = new GuanDanComparer(BaidaCard);
			for (int i = 0; i < cards.Count; ++i)
			{
				PokerCard pPokerCard = Deck.Instance.GetCard(cards[i]);
				//百搭牌不进贡
				if (pPokerCard.Equals(BaidaCard))
					continue;
				if (null == maxCard)
				{
					maxCard = pPokerCard;
					maxCardID = cards[i];
				}
				else
				{
					if (comparer.Compare(pPokerCard, maxCard) == 1)
					{
						//maxCard大,说明比较大
						maxCard = pPokerCard;
						maxCardID = cards[i];
					}
				}
			}
			return maxCardID;
		}

		/// <summary>
		/// True only while Playing and the current player leads a trick no one has answered yet.
		/// </summary>
		public bool IsRoundStart()
		{
			if (_gameInfo.EGamePhase == EGamePhase.Playing)
				return (_firstPlayerIndex == _currentPlayerIndex);
			return false;
		}

		/// <summary>
		///   得到打的级数.
		/// </summary>
		/// <returns> </returns>
		public int GetGameRate()
		{
			// The rate is 3 when the first finisher's partner came second, 2 when third, and 1
			// otherwise. For example, first 1 and second 3 gives 3.
			int rate = 0;
			int first_index = _gameInfo.FirstIndex;
			int first_friend_index = ( first_index + 2 ) % MaxPlayerCount;

			if (first_friend_index == _gameInfo.SecondIndex)
				rate = 3;
			else if (first_friend_index == _gameInfo.ThirdIndex)
				rate = 2;
			else
				rate = 1;
			return rate;
		}

		/// <summary>
		/// Replaces a seat's whole hand list; out-of-range seats are ignored.
		/// </summary>
		public void SetPlayerCards( int seat, CardIdList cards )
		{
			if (seat >= 0 && seat < MaxPlayerCount)
			{
				_playerCardIDs[seat] = cards;
			}
		}

		#endregion
		#region Member

		private const int MaxPlayerCount = 4;
		private const int InvalidPlayerIndex = -1;
		/// <summary>
		/// Marks no card; the same value appears as a literal in RemoveCardIDsFrom and the tribute
		/// helpers.
		/// </summary>
		private const byte InvalidCardID = 54;

		/// <summary>
		/// Seat of the trick leader, which becomes -1 once the leader has played.
		/// </summary>
		private int _firstPlayerIndex;
		private int _currentPlayerIndex;
		private int _lastPlayerIndex;
		private int _passCount;
		private int _randSeed = -1;
		private Random _random = null;

		//有序玩家出牌队列
		private CardIdGroup _playerCardIDs = new CardIdGroup();
		private GameInfo _gameInfo = new GameInfo();
		private List<PlayerInfo> _playerInfos = new List<PlayerInfo>();
		private IndexList _jinGongPlayers = new IndexList();
		private List<JinGongInfo> _jinGongInfos = new List<JinGongInfo>();

		//当前玩家出牌后
		//修改过的手牌信息
		private CardIdList _modifiedPlayerCardIDs = new CardIdList();
		//可以由其他玩家进行操作的牌,包含了牌型和具体的牌
		private CardIdList _lastOneHandCardIds = new CardIdList();
		private GuanDanOneHandCard _pLastOneHandCard = null;
		private GuanDanRule _pRuleChecker = new GuanDanRule();
		//玩家当前的级数
		private CardPoint[] _groupLevel = new CardPoint[2];
		/// <summary>
		/// Failed tries at the finishing level per team, counted in return mode; reaching
		/// TryAceLimit sends the team back to CP_2.
		/// </summary>
		private int[] _tryAceTimes = new int[2];
		/// <summary>
		/// Team whose level is being played; -1 until the first deal.
		/// </summary>
		private int _currentGroup = -1;
		private bool _lastHandOutIsBomb = false;
		private PokerCard _baidaCard = null;
		//限制打打到成功到底，一次成功不能结束，直接循环到再次碰到已经达到级数之外
		private bool _loopMode = false;
		//限制打成功有返回，成功的一方翻倍，失败时如果尝试A没成功还要进行翻倍
		private bool _returnMode = false;
		//金贡模式，是否走进贡机制
		private bool _jinGongMode = false;
		//限制打尝a次数后好打起来，成功和失败都存在次数限制
		private int _tryAceLimit = 3;
		//是否通关退出
		private bool _isFinish = false;

		#endregion
	}
}
