using System;

#if SILVERLIGHT
using System.Collections.Generic;
#else
using System.Collections.Generic;
#endif
using System.Runtime.Serialization;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using CommonTypes;
using CommonTypes.Common;
using PokerTypes;
using PokerTypes.Common;

namespace GameDouDiZhu4.Client
{
        public sealed class GAMEOVERTYPE_PACKER
        {
            public static InputStream Pack(PackageType pkgType, GameOverType v)
            {
                InputStream stream = new InputStream();
                stream.WriteSByte((sbyte)v);
                return stream;
            }
            public static GameOverType Unpack(PackageType pkgType, OutputStream stream)
            {
                return (GameOverType)stream.ReadSByte();
            }
        }
    //==== GAMEDOUDIZHU_GAMERESULT_PACKER:GameResult
    [Serializable()]
        [DataContract]
        public class GameResult
        {
            [DataMember]
            public GameOverType GameOverType = GameOverType.Undefined;
            [DataMember]
            public int DealCardSeed;
            [DataMember]
            public CardIdList BaseCards = new CardIdList();
            [DataMember]
            public bool IsLandholderWin;
            [DataMember]
            public PlayerResults PlayerResults = new PlayerResults();
        };

        public sealed class GAMERESULT_PACKER
        {
            public static InputStream Pack(PackageType pkgType, GameResult v)
            {
                InputStream stream = new InputStream();
                stream.WriteStream(GAMEOVERTYPE_PACKER.Pack(pkgType, v.GameOverType));
                stream.WriteInt32(v.DealCardSeed, ((pkgType == PackageType.WebSocket)));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.BaseCards));
                stream.WriteBool(v.IsLandholderWin);
                stream.WriteStream(PLAYERRESULTS_PACKER.Pack(pkgType, v.PlayerResults));
                return stream;
            }
            public static GameResult Unpack(PackageType pkgType, OutputStream stream)
            {
                GameResult v = new GameResult();
                if (!stream.EOB)
                    v.GameOverType = GAMEOVERTYPE_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.DealCardSeed = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.BaseCards = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.IsLandholderWin = stream.ReadBool();
                if (!stream.EOB)
                    v.PlayerResults = PLAYERRESULTS_PACKER.Unpack(pkgType, stream);
                return v;
            }
        }
    //==== GAMEDOUDIZHU_PLAYERRESULT_PACKER:PlayerResult
    [Serializable()]
        [DataContract]
        public class PlayerResult
        {
            [DataMember]
            public int Seat;
            [DataMember]
            public ResultEntry Result = new ResultEntry();
            [DataMember]
            public CardIdList DealedCards = new CardIdList();
            [DataMember]
            public CardIdList RemainedCards = new CardIdList();
            [DataMember]
            public CardIdList LastHandOut = new CardIdList();
            [DataMember]
            public bool LastHandPass;
            [DataMember]
            public int multipleCalled;
        };

        public sealed class PLAYERRESULT_PACKER
        {
            public static InputStream Pack(PackageType pkgType, PlayerResult v)
            {
                InputStream stream = new InputStream();
                stream.WriteInt32(v.Seat, ((pkgType == PackageType.WebSocket)));
                stream.WriteStream(RESULTENTRY_PACKER.Pack(pkgType, v.Result), ((pkgType != PackageType.Default)), ((pkgType == PackageType.WebSocket)));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.DealedCards));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.RemainedCards));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.LastHandOut));
                stream.WriteBool(v.LastHandPass);
                stream.WriteInt32(v.multipleCalled, ((pkgType == PackageType.WebSocket)));
                return stream;
            }
            public static PlayerResult Unpack(PackageType pkgType, OutputStream stream)
            {
                PlayerResult v = new PlayerResult();
                if (!stream.EOB)
                    v.Seat = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    if (pkgType != PackageType.Default)
                    {
                        int len = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                        v.Result = RESULTENTRY_PACKER.Unpack(pkgType, stream.ReadStream(len));
                    }
                    else
                    {
                        v.Result = RESULTENTRY_PACKER.Unpack(pkgType, stream);
                    }
                if (!stream.EOB)
                    v.DealedCards = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.RemainedCards = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.LastHandOut = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.LastHandPass = stream.ReadBool();
                if (!stream.EOB)
                    v.multipleCalled = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                return v;
            }
        }
    //==== GAMEDOUDIZHU_GAMESTATUS_PACKER:GameStatus
    [Serializable()]
        [DataContract]
        public class GameStatus
        {
            [DataMember]
            public int actingPlayer;
            [DataMember]
            public int firstPlayer;
            [DataMember]
            public int lastPlayer;
            [DataMember]
            public int gamePhase;
            [DataMember]
            public CardIdList baseCards = new CardIdList();
            [DataMember]
            public CardIdGroup reportCards = new CardIdGroup();
            [DataMember]
            public CardIdList lastOneHandCardIDs = new CardIdList();
            [DataMember]
            public bool hasBarren;
            [DataMember]
            public bool hasFirstTriple;
            [DataMember]
            public bool hasMarkJoker;
            [DataMember]
            public bool isLandholderShowCard;
            [DataMember]
            public byte markCardID;
            [DataMember]
            public int landholderIndex;
            [DataMember]
            public int reportCount;
            [DataMember]
            public int markCardOwnerIndex;
            [DataMember]
            public int finalMultiple;
            [DataMember]
            public int passCount;
            [DataMember]
            public int gameRate;
            [DataMember]
            public int currentTimeCount;
            [DataMember]
            public CardIdList remainCardsCount = new CardIdList();
        };

        public sealed class GAMESTATUS_PACKER
        {
            public static InputStream Pack(PackageType pkgType, GameStatus v)
            {
                InputStream stream = new InputStream();
                stream.WriteInt32(v.actingPlayer, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.firstPlayer, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.lastPlayer, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.gamePhase, ((pkgType == PackageType.WebSocket)));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.baseCards));
                stream.WriteStream(CARDIDGROUP_PACKER.Pack(pkgType, v.reportCards));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.lastOneHandCardIDs));
                stream.WriteBool(v.hasBarren);
                stream.WriteBool(v.hasFirstTriple);
                stream.WriteBool(v.hasMarkJoker);
                stream.WriteBool(v.isLandholderShowCard);
                stream.WriteByte(v.markCardID);
                stream.WriteInt32(v.landholderIndex, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.reportCount, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.markCardOwnerIndex, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.finalMultiple, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.passCount, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.gameRate, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.currentTimeCount, ((pkgType == PackageType.WebSocket)));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.remainCardsCount));
                return stream;
            }
            public static GameStatus Unpack(PackageType pkgType, OutputStream stream)
            {
                GameStatus v = new GameStatus();
                if (!stream.EOB)
                    v.actingPlayer = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.firstPlayer = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.lastPlayer = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.gamePhase = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.baseCards = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.reportCards = CARDIDGROUP_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.lastOneHandCardIDs = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.hasBarren = stream.ReadBool();
                if (!stream.EOB)
                    v.hasFirstTriple = stream.ReadBool();
                if (!stream.EOB)
                    v.hasMarkJoker = stream.ReadBool();
                if (!stream.EOB)
                    v.isLandholderShowCard = stream.ReadBool();
                if (!stream.EOB)
                    v.markCardID = stream.ReadByte();
                if (!stream.EOB)
                    v.landholderIndex = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.reportCount = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.markCardOwnerIndex = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.finalMultiple = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.passCount = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.gameRate = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.currentTimeCount = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.remainCardsCount = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                return v;
            }
        }
    //==== GAMEDOUDIZHU_PLAYERSTATUS_PACKER:PlayerStatus
    [Serializable()]
        [DataContract]
        public class PlayerStatus
        {
            [DataMember]
            public int multipleCalled;
            [DataMember]
            public bool isLandholder;
            [DataMember]
            public bool canShowCard;
            [DataMember]
            public int bombHandOutCount;
            [DataMember]
            public int callCount;
            [DataMember]
            public bool isBarren;
            [DataMember]
            public bool lastHandOutPass;
            [DataMember]
            public bool isDisconnected;
            [DataMember]
            public CardIdList handOutCards = new CardIdList();
            [DataMember]
            public CardIdList handCards = new CardIdList();
            [DataMember]
            public int handCardCount;
            [DataMember]
            public bool canHandoutBomb;
            [DataMember]
            public bool usedCardCounter;
        };

        public sealed class PLAYERSTATUS_PACKER
        {
            public static InputStream Pack(PackageType pkgType, PlayerStatus v)
            {
                InputStream stream = new InputStream();
                stream.WriteInt32(v.multipleCalled, ((pkgType == PackageType.WebSocket)));
                stream.WriteBool(v.isLandholder);
                stream.WriteBool(v.canShowCard);
                stream.WriteInt32(v.bombHandOutCount, ((pkgType == PackageType.WebSocket)));
                stream.WriteInt32(v.callCount, ((pkgType == PackageType.WebSocket)));
                stream.WriteBool(v.isBarren);
                stream.WriteBool(v.lastHandOutPass);
                stream.WriteBool(v.isDisconnected);
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.handOutCards));
                stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, v.handCards));
                stream.WriteInt32(v.handCardCount, ((pkgType == PackageType.WebSocket)));
                stream.WriteBool(v.canHandoutBomb);
                stream.WriteBool(v.usedCardCounter);
                return stream;
            }
            public static PlayerStatus Unpack(PackageType pkgType, OutputStream stream)
            {
                PlayerStatus v = new PlayerStatus();
                if (!stream.EOB)
                    v.multipleCalled = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.isLandholder = stream.ReadBool();
                if (!stream.EOB)
                    v.canShowCard = stream.ReadBool();
                if (!stream.EOB)
                    v.bombHandOutCount = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.callCount = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.isBarren = stream.ReadBool();
                if (!stream.EOB)
                    v.lastHandOutPass = stream.ReadBool();
                if (!stream.EOB)
                    v.isDisconnected = stream.ReadBool();
                if (!stream.EOB)
                    v.handOutCards = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.handCards = CARDIDLIST_PACKER.Unpack(pkgType, stream);
                if (!stream.EOB)
                    v.handCardCount = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                if (!stream.EOB)
                    v.canHandoutBomb = stream.ReadBool();
                if (!stream.EOB)
                    v.usedCardCounter = stream.ReadBool();
                return v;
            }
        }
    //==== GAMEDOUDIZHU_GAMEOPTIONS_PACKER:GameOptions
    [Serializable()]
        [DataContract]
        public class GameOptions
        {
            [DataMember]
            public int MaxWinRate;
        };

        public sealed class GAMEOPTIONS_PACKER
        {
            public static InputStream Pack(PackageType pkgType, GameOptions v)
            {
                InputStream stream = new InputStream();
                stream.WriteInt32(v.MaxWinRate, ((pkgType == PackageType.WebSocket)));
                return stream;
            }
            public static GameOptions Unpack(PackageType pkgType, OutputStream stream)
            {
                GameOptions v = new GameOptions();
                if (!stream.EOB)
                    v.MaxWinRate = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                return v;
            }
        }
    [Serializable()]
    [DataContract]
    public class PlayerResults : List<PlayerResult>
    {
        public PlayerResults()
        {}
        public PlayerResults(int capacity) : base(capacity)
        { }

        public PlayerResults(IEnumerable<PlayerResult> collection) : base(collection)
        { }
        public PlayerResults(int count, PlayerResult initVal) : base(count)
        {
            for (int i = 0; i < count; ++i)
            {
                this.Add(initVal);
            }
        }

        
    }
        public sealed class PLAYERRESULTS_PACKER
        {
            public static InputStream Pack(PackageType pkgType, PlayerResults v)
            {
                InputStream stream = new InputStream();
                if (v.Count >= 0)
                {
                    stream.WriteInt32(v.Count, ((pkgType == PackageType.WebSocket)));
                    foreach (PlayerResult elt in v)
                    {
                        stream.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, elt), ((pkgType != PackageType.Default)), ((pkgType == PackageType.WebSocket)));
                    }
                }
                return stream;
            }
            public static PlayerResults Unpack(PackageType pkgType, OutputStream stream)
            {
                int count = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                PlayerResults v = new PlayerResults();
                for (int i = 0; i < count && !stream.EOB; i++)
                {
                    if (pkgType != PackageType.Default)
                    {
                        int len = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                        v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(len)));
                    }
                    else
                    {
                        v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
                    }
                }
                return v;
            }
        }
    [Serializable()]
    [DataContract]
    public class PlayerStatusSequence : List<PlayerStatus>
    {
        public PlayerStatusSequence()
        {}
        public PlayerStatusSequence(int capacity) : base(capacity)
        { }

        public PlayerStatusSequence(IEnumerable<PlayerStatus> collection) : base(collection)
        { }
        public PlayerStatusSequence(int count, PlayerStatus initVal) : base(count)
        {
            for (int i = 0; i < count; ++i)
            {
                this.Add(initVal);
            }
        }

        
    }
        public sealed class PLAYERSTATUSSEQUENCE_PACKER
        {
            public static InputStream Pack(PackageType pkgType, PlayerStatusSequence v)
            {
                InputStream stream = new InputStream();
                if (v.Count >= 0)
                {
                    stream.WriteInt32(v.Count, ((pkgType == PackageType.WebSocket)));
                    foreach (PlayerStatus elt in v)
                    {
                        stream.WriteStream(PLAYERSTATUS_PACKER.Pack(pkgType, elt), ((pkgType != PackageType.Default)), ((pkgType == PackageType.WebSocket)));
                    }
                }
                return stream;
            }
            public static PlayerStatusSequence Unpack(PackageType pkgType, OutputStream stream)
            {
                int count = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                PlayerStatusSequence v = new PlayerStatusSequence();
                for (int i = 0; i < count && !stream.EOB; i++)
                {
                    if (pkgType != PackageType.Default)
                    {
                        int len = stream.ReadInt32(((pkgType == PackageType.WebSocket)));
                        v.Add(PLAYERSTATUS_PACKER.Unpack(pkgType, stream.ReadStream(len)));
                    }
                    else
                    {
                        v.Add(PLAYERSTATUS_PACKER.Unpack(pkgType, stream));
                    }
                }
                return v;
            }
        }
}
