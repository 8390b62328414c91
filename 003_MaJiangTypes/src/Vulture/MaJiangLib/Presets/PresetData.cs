/*
 * JSON-serializable game setup holding a name, a master player, two dice and tiles split into an
 * end list, per-player lists and a front list. TileCount and GetAllTiles both combine the three
 * tile groups.
 */
namespace Vulture.MaJiangLib.Presets { using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Mirage.Common.Json;
using MaJiangTypes.Common;


[DataContract]
public class PresetData : JsonObject<PresetData> {
	public const int INVALID_PLAYER				= -1;
	public const int MAX_TILES					= 144;
	public const int Max_DICE_POINT				= 6;
	public const int MAX_PLAYERS				= 4;
	// FIELDS

	[DataMember]
	public string GameName;
	[DataMember]
	public int MasterPlayer;
	[DataMember]
	public int Dice1;
	[DataMember]
	public int Dice2;
	[DataMember]
	public List<int> TileListEnd;
	[DataMember]
	public List<List<int>> PlayerTiles;
	[DataMember]
	public List<int> TileListFront;

	// READ PROP

	public int TileCount				{ get { return (
										TileListEnd.Count + 
										PlayerTiles.Sum(tl => tl.Count) + 
										TileListFront.Count); } }

	// PUBLIC 

	public PresetData() {
		GameName = string.Empty;
		// MasterPlayer stays at INVALID_PLAYER (-1) until it is set.
		MasterPlayer = INVALID_PLAYER;
		TileListEnd = new List<int>();
		PlayerTiles = new List<List<int>>();
		TileListFront = new List<int>();
		}
	/// <summary>
	/// Only GameName comes from the spec; every other field keeps the defaults from the
	/// parameterless constructor.
	/// </summary>
	public PresetData(PresetSpec spec) : this() {
		GameName = spec.GameName;
		}

	public List<int> GetAllTiles() {
		// Tiles are concatenated as end, each player in order, then front; with 2 end tiles,
		// players of 13 and 13, and 3 front tiles, the list has 31 entries.
		List<int> tiles = new List<int>(TileCount);
		tiles.AddRange(TileListEnd);
		PlayerTiles.ForEach(tl => tiles.AddRange(tl));
		tiles.AddRange(TileListFront);

		return (tiles);
		}

	} // end public class PresetData : JsonObject<PresetData> 
} // end namespace Vulture.MaJiangLib.Presets
