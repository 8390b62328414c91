/*
 * JSON data contract carrying only a game name, which the PresetData(PresetSpec) constructor
 * copies.
 */
namespace Vulture.MaJiangLib.Presets { using System.Runtime.Serialization;
using Mirage.Common.Json;


[DataContract]
public class PresetSpec : JsonObject<PresetSpec> {
	[DataMember]
	public string GameName { get; set; }
}
} // end namespace Vulture.MaJiangLib.Presets
