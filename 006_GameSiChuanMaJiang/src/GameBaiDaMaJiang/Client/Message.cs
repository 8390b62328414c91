using System;
using System.Collections.Generic;

using Mirage.Common.Streams;
using Mirage.Common.Interfaces;
using Mirage.Common.Base;
using Mirage.Common.Packages;


// ---- Application protocol defined user serializeable types
namespace GameBaiDaMaJiang.Client
{
    /// <summary>
    /// Static pack/unpack class for FlowerMode.
    /// </summary>
    public sealed class FLOWERMODE_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a FlowerMode value into a new stream.
        /// </summary>
        /// <param name="pkgType">Type of the pkg.</param>
        /// <param name="v">The FlowerMode.</param>
        /// <returns></returns>
        public static InputStream Pack(PackageType pkgType, FlowerMode v)
        {
            InputStream stream = new InputStream();
            // The enum is written as a single signed byte, so only underlying values from -128 to
            // 127 survive a round trip. Larger values are truncated by the cast.
            stream.WriteSByte((SByte)v);
            return stream;
        }

        /// <summary>
        /// Unpack the specified FlowerMode.
        /// </summary>
        /// <param name="pkgType">Type of the pkg.</param>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public static FlowerMode Unpack(PackageType pkgType,
                OutputStream stream)
        {
            FlowerMode v;
            // The byte is cast back without any range check, so a value with no named member still
            // yields a WinType or FlowerMode holding that number.
            v = (FlowerMode)stream.ReadSByte();
            return v;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Static pack/unpack class for WinType.
    /// </summary>
    public sealed class WINTYPE_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a WinType value into a new stream.
        /// </summary>
        /// <param name="pkgType">Type of the pkg.</param>
        /// <param name="v">The WinType.</param>
        /// <returns></returns>
        public static InputStream Pack(PackageType pkgType, WinType v)
        {
            InputStream stream = new InputStream();
            // Written as one signed byte, so WinType values outside -128 to 127 do not round-trip.
            stream.WriteSByte((SByte)v);
            return stream;
        }

        /// <summary>
        /// Unpack the specified WinType.
        /// </summary>
        /// <param name="pkgType">Type of the pkg.</param>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public static WinType Unpack(PackageType pkgType,
                OutputStream stream)
        {
            WinType v;
            // The byte is cast without validation, so an unknown value becomes an unnamed enum
            // value rather than causing an error.
            v = (WinType)stream.ReadSByte();
            return v;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Serializable structure GameOptions
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class GameOptions
    {
        #region Public Fields (8)

        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 BaseFlowerCount;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 MaxWinFlowerCount;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CanHuangFan;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DiceHuangFan;
        [System.Runtime.Serialization.DataMemberAttribute]
        public FlowerMode FlowerCountMode = FlowerMode.Undefined;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool HasFly;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CanWinOthersWithNoKings;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool CanRaidWinOthersWithNoKings;

        #endregion Public Fields
    }

    /// <summary>
    /// Static package pack/unpack class for GameOptions
    /// </summary>
    public sealed class GAMEOPTIONS_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a GameOptions object into a new stream.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, GameOptions v)
        {
            InputStream stream = new InputStream();
            // The second argument selects WebSocket integer encoding only for WebSocket packages. Unpack must
            // pass the same flag, or the bytes will be misread.
            stream.WriteInt32(v.BaseFlowerCount,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.MaxWinFlowerCount,
                    (pkgType == PackageType.WebSocket));
            // The field order on the wire is HasFly and then FlowerCountMode, which differs from
            // the declaration order of the class. Unpack follows this wire order, so reordering
            // the fields in the class has no effect on the wire, but reordering these writes does.
            stream.WriteBool(v.CanHuangFan);
            stream.WriteBool(v.DiceHuangFan);
            stream.WriteBool(v.HasFly);
            // The nested stream is appended with no length prefix, so its bytes follow inline: one
            // signed byte from FLOWERMODE_PACKER. Unpack reads it inline at the same position,
            // which means the order of writes here must match the order of reads in Unpack
            // exactly.
            stream.WriteStream(FLOWERMODE_PACKER.Pack(pkgType,
                    v.FlowerCountMode), false, false);
            stream.WriteBool(v.CanWinOthersWithNoKings);
            stream.WriteBool(v.CanRaidWinOthersWithNoKings);

            return stream;
        }

        /// <summary>
        /// Unpack the specified GameOptions.
        /// </summary>
        public static GameOptions Unpack(PackageType pkgType, OutputStream stream)
        {
            GameOptions v = new GameOptions();

            // Every field is guarded by end of buffer. A shorter body therefore leaves the
            // trailing fields at their defaults, for example FlowerCountMode stays at
            // FlowerMode.Undefined, instead of throwing. Guarding does not help if the stream ends
            // partway through a field.
            if (!stream.EOB)
            {
                v.BaseFlowerCount = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.MaxWinFlowerCount = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.CanHuangFan = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.DiceHuangFan = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.HasFly = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.FlowerCountMode = FLOWERMODE_PACKER.Unpack(
                        pkgType, stream);
            }

            if (!stream.EOB)
            {
                v.CanWinOthersWithNoKings = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.CanRaidWinOthersWithNoKings = stream.ReadBool();
            }

            return v;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Serializable structure PlayerResult
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class PlayerResult
    {
        #region Public Fields (13)

        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 Chair;
        [System.Runtime.Serialization.DataMemberAttribute]
        public WinType Type = WinType.Undefined;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 Times;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool NoFrozenSuit;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 Flower;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool WindTriplet;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool LightQuadruplet;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool DarkQuadruplet;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Quadwin;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 TotalFlowers;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 Score;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool BigCrane;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool raid;

        #endregion Public Fields
    }

    /// <summary>
    /// Static package pack/unpack class for PlayerResult
    /// </summary>
    public sealed class PLAYERRESULT_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a PlayerResult object into a new stream.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerResult v)
        {
            InputStream stream = new InputStream();
            stream.WriteInt32(v.Chair,
                    (pkgType == PackageType.WebSocket));
            stream.WriteStream(WINTYPE_PACKER.Pack(pkgType,
                    v.Type), false, false);
            stream.WriteInt32(v.Times,
                    (pkgType == PackageType.WebSocket));
            stream.WriteBool(v.NoFrozenSuit);
            stream.WriteInt32(v.Flower,
                    (pkgType == PackageType.WebSocket));
            stream.WriteBool(v.WindTriplet);
            stream.WriteBool(v.LightQuadruplet);
            stream.WriteBool(v.DarkQuadruplet);
            stream.WriteBool(v.Quadwin);
            stream.WriteInt32(v.TotalFlowers,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.Score,
                    (pkgType == PackageType.WebSocket));
            stream.WriteBool(v.BigCrane);
            stream.WriteBool(v.raid);

            return stream;
        }

        /// <summary>
        /// Unpack the specified PlayerResult.
        /// </summary>
        public static PlayerResult Unpack(PackageType pkgType, OutputStream stream)
        {
            PlayerResult v = new PlayerResult();

            // Each field is read only while data remains, so a truncated body leaves the later
            // fields at their defaults, with Type staying at WinType.Undefined. Fields must be
            // read in the same order as PLAYERRESULT_PACKER.Pack writes them.
            if (!stream.EOB)
            {
                v.Chair = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.Type = WINTYPE_PACKER.Unpack(
                        pkgType, stream);
            }

            if (!stream.EOB)
            {
                v.Times = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.NoFrozenSuit = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.Flower = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.WindTriplet = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.LightQuadruplet = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.DarkQuadruplet = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.Quadwin = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.TotalFlowers = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.Score = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.BigCrane = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.raid = stream.ReadBool();
            }

            return v;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Serializable structure ChairVisualTraits
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class ChairVisualTraits
    {
        #region Public Fields (9)

        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 chair;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 tilesNum;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 flowersNum;
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool hasNewTile;
        [System.Runtime.Serialization.DataMemberAttribute]
        public MaJiangTypes.Common.TileList discards
                = new MaJiangTypes.Common.TileList();
        [System.Runtime.Serialization.DataMemberAttribute]
        public MaJiangTypes.Common.FrozenChoiceList frozenSuits
                = new MaJiangTypes.Common.FrozenChoiceList();
        [System.Runtime.Serialization.DataMemberAttribute]
        public MaJiangTypes.Common.TileList tiles
                = new MaJiangTypes.Common.TileList();
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 newTile;
        [System.Runtime.Serialization.DataMemberAttribute]
        public MaJiangTypes.Common.FrozenChoiceList choiceList
                = new MaJiangTypes.Common.FrozenChoiceList();

        #endregion Public Fields
    }

    /// <summary>
    /// Static package pack/unpack class for ChairVisualTraits
    /// </summary>
    public sealed class CHAIRVISUALTRAITS_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a ChairVisualTraits object into a new stream.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, ChairVisualTraits v)
        {
            InputStream stream = new InputStream();
            stream.WriteInt32(v.chair,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.tilesNum,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.flowersNum,
                    (pkgType == PackageType.WebSocket));
            stream.WriteBool(v.hasNewTile);
            // The nested lists are inlined without an outer length prefix. Each list's own item
            // count is what lets Unpack know where that list ends and the next field begins.
            stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType,
                    v.discards), false, false);
            stream.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType,
                    v.frozenSuits), false, false);
            stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType,
                    v.tiles), false, false);
            stream.WriteInt32(v.newTile,
                    (pkgType == PackageType.WebSocket));
            stream.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType,
                    v.choiceList), false, false);

            return stream;
        }

        /// <summary>
        /// Unpack the specified ChairVisualTraits.
        /// </summary>
        public static ChairVisualTraits Unpack(PackageType pkgType, OutputStream stream)
        {
            ChairVisualTraits v = new ChairVisualTraits();

            // Each read is skipped once the buffer is exhausted. A truncated body leaves the
            // remaining integers at 0 and keeps the newly constructed empty lists, never null. The
            // read order must match CHAIRVISUALTRAITS_PACKER.Pack.
            if (!stream.EOB)
            {
                v.chair = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.tilesNum = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.flowersNum = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.hasNewTile = stream.ReadBool();
            }

            if (!stream.EOB)
            {
                v.discards = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
            }

            if (!stream.EOB)
            {
                v.frozenSuits = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
            }

            if (!stream.EOB)
            {
                v.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
            }

            if (!stream.EOB)
            {
                v.newTile = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.choiceList = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
            }

            return v;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Serializable structure TableVisualTraits
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class TableVisualTraits
    {
        #region Public Fields (10)

        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 dice1;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 dice2;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 guideSlot;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 guideTildID;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 kingTileID;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 masterChair;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 round;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 tileStart;
        [System.Runtime.Serialization.DataMemberAttribute]
        public Int32 tileEnd;
        [System.Runtime.Serialization.DataMemberAttribute]
        public ChairVisualTraitsList chairs = new ChairVisualTraitsList();

        #endregion Public Fields
    }

    /// <summary>
    /// Static package pack/unpack class for TableVisualTraits
    /// </summary>
    public sealed class TABLEVISUALTRAITS_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a TableVisualTraits object into a new stream.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, TableVisualTraits v)
        {
            InputStream stream = new InputStream();
            stream.WriteInt32(v.dice1,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.dice2,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.guideSlot,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.guideTildID,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.kingTileID,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.masterChair,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.round,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.tileStart,
                    (pkgType == PackageType.WebSocket));
            stream.WriteInt32(v.tileEnd,
                    (pkgType == PackageType.WebSocket));
            // The chair list is appended inline with no outer length. Its leading count tells
            // Unpack how many items to read.
            stream.WriteStream(CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType,
                    v.chairs), false, false);

            return stream;
        }

        /// <summary>
        /// Unpack the specified TableVisualTraits.
        /// </summary>
        public static TableVisualTraits Unpack(PackageType pkgType, OutputStream stream)
        {
            TableVisualTraits v = new TableVisualTraits();

            // Reads are guarded by end of buffer, so missing trailing fields stay at 0 and chairs
            // stays as an empty list. The order must match TABLEVISUALTRAITS_PACKER.Pack field for
            // field.
            if (!stream.EOB)
            {
                v.dice1 = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.dice2 = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.guideSlot = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.guideTildID = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.kingTileID = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.masterChair = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.round = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.tileStart = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.tileEnd = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));

            }

            if (!stream.EOB)
            {
                v.chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkgType, stream);
            }

            return v;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Serializable list PlayerResults
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class PlayerResults : List<PlayerResult>
    {
        #region Constructors (4)

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerResults"/> class.
        /// </summary>
        public PlayerResults()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerResults"/> class.
        /// </summary>
        public PlayerResults(Int32 capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerResults"/> class.
        /// </summary>
        public PlayerResults(IEnumerable<PlayerResult> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerResults"/> class.
        /// </summary>
        public PlayerResults(Int32 count, PlayerResult initVal)
            : base(count)
        {
            // Every slot holds the same initVal reference, so mutating one element mutates them
            // all. A count of 0 gives an empty list, and a negative count throws from the base
            // constructor.
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }

        #endregion Constructors
    }

    /// <summary>
    /// Static package pack/unpack class for PlayerResults
    /// </summary>
    public sealed class PLAYERRESULTS_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a PlayerResults object into a new stream.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerResults v)
        {
            InputStream stream = new InputStream();
            // A list's Count is never negative, so this test always passes and the count is always
            // written, even for an empty list, where the count is 0 and there are no items.
            if (v.Count >= 0)
            {
                stream.WriteInt32(v.Count,
                        (pkgType == PackageType.WebSocket));
                foreach (PlayerResult p in v)
                {
                    // The second argument asks for a length prefix on every package type except
                    // Default, and the third makes that prefix WebSocket-encoded when the package is WebSocket.
                    // Unpack reads the prefix back under exactly the same conditions, so the two
                    // must change together.
                    stream.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, p),
                            (pkgType != PackageType.Default),
                            (pkgType == PackageType.WebSocket));
                }
            }
            return stream;
        }

        /// <summary>
        /// Unpack the specified PlayerResults.
        /// </summary>
        public static PlayerResults Unpack(PackageType pkgType, OutputStream stream)
        {
            // The count is read without an end-of-buffer check, so an empty stream reaches
            // ReadInt32 directly. The loop also stops at end of buffer, so a count larger than the
            // items actually present yields a shorter list rather than an error. A zero or
            // negative count yields an empty list.
            int v = stream.ReadInt32(
                    (pkgType == PackageType.WebSocket));
            PlayerResults list = new PlayerResults();
            for (int i = 0; i < v && !stream.EOB; i++)
            {
                // The Default branch must mirror Pack: Default items are written back to back with no
                // length prefix, so each item is read straight from the shared stream. Every other
                // package type prefixes each item with its length, and the item is unpacked from a
                // sub-stream of exactly that many bytes. That keeps one item's reads from running
                // into the next.
                if (pkgType == PackageType.Default)
                {
                    list.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
                }
                else
                {
                    int subLen = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));
                    list.Add(PLAYERRESULT_PACKER.Unpack(pkgType,
                        stream.ReadStream(subLen)));
                }
            }
            return list;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Serializable structure ChairVisualTraitsList
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class ChairVisualTraitsList : List<ChairVisualTraits>
    {
        #region Constructors (4)

        /// <summary>
        /// Initializes a new instance of the <see cref="ChairVisualTraitsList"/> class.
        /// </summary>
        public ChairVisualTraitsList()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChairVisualTraitsList"/> class.
        /// </summary>
        public ChairVisualTraitsList(Int32 capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChairVisualTraitsList"/> class.
        /// </summary>
        public ChairVisualTraitsList(IEnumerable<ChairVisualTraits> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChairVisualTraitsList"/> class.
        /// </summary>
        public ChairVisualTraitsList(Int32 count, ChairVisualTraits initVal)
            : base(count)
        {
            // The same ChairVisualTraits instance is added count times, so all entries share one
            // object.
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }

        #endregion Constructors
    }

    /// <summary>
    /// Static package pack/unpack class for ChairVisualTraitsList
    /// </summary>
    public sealed class CHAIRVISUALTRAITSLIST_PACKER
    {
        #region Public Methods (2)

        /// <summary>
        /// Pack a ChairVisualTraitsList object into a new stream.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, ChairVisualTraitsList v)
        {
            InputStream stream = new InputStream();
            // Count is never negative, so the count is written even for an empty list, where the
            // count is 0 and no items follow.
            if (v.Count >= 0)
            {
                stream.WriteInt32(v.Count,
                        (pkgType == PackageType.WebSocket));
                foreach (ChairVisualTraits p in v)
                {
                    // A per-item length prefix is written for every type except Default, encoded the
                    // WebSocket way only for WebSocket packages. CHAIRVISUALTRAITSLIST_PACKER.Unpack depends
                    // on this exact rule.
                    stream.WriteStream(CHAIRVISUALTRAITS_PACKER.Pack(pkgType, p),
                            (pkgType != PackageType.Default),
                            (pkgType == PackageType.WebSocket));
                }
            }
            return stream;
        }

        /// <summary>
        /// Unpack the specified ChairVisualTraitsList.
        /// </summary>
        public static ChairVisualTraitsList Unpack(PackageType pkgType, OutputStream stream)
        {
            // The count is read without an end-of-buffer check. The loop stops early at end of
            // buffer, so a declared count above what the stream holds gives a shorter list. A zero
            // or negative count gives an empty list.
            int v = stream.ReadInt32(
                    (pkgType == PackageType.WebSocket));
            ChairVisualTraitsList list = new ChairVisualTraitsList();
            for (int i = 0; i < v && !stream.EOB; i++)
            {
                // The branch must match how Pack framed each item. For Default, items carry no length
                // prefix and are read in sequence from this stream. For other types, a length is
                // read first and the item is parsed from a bounded sub-stream.
                if (pkgType == PackageType.Default)
                {
                    list.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream));
                }
                else
                {
                    int subLen = stream.ReadInt32(
                        (pkgType == PackageType.WebSocket));
                    list.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType,
                        stream.ReadStream(subLen)));
                }
            }
            return list;
        }

        #endregion Public Methods
    }
}


// This is the regeneratable part of the message handler file;
//      Do not modify the Request class by hand as any change
//      may be lost during a regeneration.
//
namespace GameBaiDaMaJiang.Client
{
    public class Request
    {
        #region Public Methods (1)

        /// <summary>
        /// Determines whether the specified message id is known message.
        /// </summary>
        /// <param name="msg">The message id.</param>
        /// <returns>True if a known message</returns>
        public static bool IsKnownMsg(UInt32 msg)
        {
            // Only the two message IDs listed here are recognised. Adding a message class also
            // requires adding its MID to this switch.
            switch (msg)
            {
                case MSG_DiscardTile.MID:
                case MSG_MakeFrozenSuit.MID:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        #endregion Public Methods

        #region Hand-Generated Message Handling Code

        /// <summary>
        /// Message sent from client to server.
        /// </summary>
        public class MSG_DiscardTile : IMessage
        {
            #region Public Constants (1)

            public const UInt32 MID = 0x61B3DBCE;

            #endregion Public Constants

            #region Public Fields (2)

            public Int32 tileID;
            public Boolean timeout;

            #endregion Public Fields

            #region Public Properties (3)

            /// <summary>
            /// Get the Message ID.
            /// </summary>
            public UInt32 ID
            {
                get
                {
                    return MID;
                }
            }

            /// <summary>
            /// The unique name of the message.
            /// </summary>
            /// <value>The name as an interned string.</value>
            public static string MsgName
            {
                get
                {
                    // Interning the name means every call returns the same string instance, so
                    // message names can be compared by reference.
                    return String.Intern(@"MSG_DiscardTile");
                }
            }

            /// <summary>
            /// The name of this message; the intern MSG_DiscardTile
            /// </summary>
            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            #endregion Public Properties

            #region Public Methods (2)

            /// <summary>
            /// Get the object packed in a buffer
            /// </summary>
            /// <param name="pkgType">type of package</param>
            /// <returns>The buffer</returns>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();

                // The wire order is tileID and then timeout, and Unpack reads them in this same
                // order.
                stream.WriteInt32(tileID, 
                        (pkgType == PackageType.WebSocket));
                stream.WriteBool(timeout);

                // Copy the buffer out of the pack stream
                return stream.CloneBuffer();
            }

            /// <summary>
            /// Get the object from a received message package
            /// </summary>
            /// <param name="pkg">package containing the message</param>
            /// <returns></returns>
            public bool Unpack(IPackage pkg)
            {
                // Unpack returns false only when the package's message ID differs from MID, and
                // then no field is touched. A matching ID always returns true, even when the body
                // is empty or short. In that case tileID and timeout keep whatever values this
                // instance already held, so reusing one instance across packages can leave stale
                // fields from an earlier message.
                bool resp = false;

                // If we recognize the message...
                if (pkg.MessageID == ID)
                {
                    // The package is cast to IBasePackage to reach Body, so a package that does
                    // not implement that interface throws an invalid-cast exception here.
                    OutputStream stream = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stream.EOB)
                    {
                        tileID = stream.ReadInt32(
                                (pkg.Type == PackageType.WebSocket));
                    }

                    if (!stream.EOB)
                    {
                        timeout = stream.ReadBool();
                    }

                    resp = true; // Indicate Success...
                }
                return resp;
            }

            #endregion Public Methods
        }

        /// <summary>
        /// Message sent from client to server.
        /// </summary>
        public class MSG_MakeFrozenSuit : IMessage
        {
            #region Public Constants (1)

            public const UInt32 MID = 0xB32FCBC7;

            #endregion Public Constants

            #region Public Fields (1)

            public Int32 choice;

            #endregion Public Fields

            #region Public Properties (3)

            /// <summary>
            /// Get the Message ID.
            /// </summary>
            public UInt32 ID
            {
                get
                {
                    return MID;
                }
            }

            /// <summary>
            /// The unique name of the message.
            /// </summary>
            /// <value>The name as an interned string.</value>
            public static string MsgName
            {
                get
                {
                    return String.Intern(@"MSG_MakeFrozenSuit");
                }
            }

            /// <summary>
            /// The name of this message; the intern MSG_MakeFrozenSuit
            /// </summary>
            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            #endregion Public Properties

            #region Public Methods (2)

            /// <summary>
            /// Get the object packed in a buffer
            /// </summary>
            /// <param name="pkgType">type of package</param>
            /// <returns>The buffer</returns>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();

                stream.WriteInt32(choice, 
                        (pkgType == PackageType.WebSocket));

                // Copy the buffer out of the pack stream
                return stream.CloneBuffer();
            }

            /// <summary>
            /// Get the object from a received message package
            /// </summary>
            /// <param name="pkg">package containing the message</param>
            /// <returns></returns>
            public bool Unpack(IPackage pkg)
            {
                // Returns false only when the package's message ID differs from MID. A matching ID
                // always returns true, and if the body is empty the choice field keeps its
                // previous value instead of being reset.
                bool resp = false;

                // If we recognize the message...
                if (pkg.MessageID == ID)
                {
                    OutputStream stream = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stream.EOB)
                    {
                        choice = stream.ReadInt32(
                                (pkg.Type == PackageType.WebSocket));
                    }

                    resp = true; // Indicate Success...
                }
                return resp;
            }

            #endregion Public Methods
        }

        #endregion Hand-Generated Message Handling Code
    }
}
