/*
 * Data-contract record for one frozen choice: a FrozenType that starts as Undefined, four tile
 * values and a Special value, each defaulting to zero.
 */
namespace MaJiangTypes.Common { using System;
using System.Runtime.Serialization;


[Serializable]
[DataContract]
public class FrozenChoice {
	[DataMember]
	public FrozenType Type = FrozenType.Undefined;
	[DataMember]
	public int Tile1;
	[DataMember]
	public int Tile2;
	[DataMember]
	public int Tile3;
	[DataMember]
	public int Tile4;
	[DataMember]
	public int Special;
}
} // end namespace MaJiangTypes.Common
