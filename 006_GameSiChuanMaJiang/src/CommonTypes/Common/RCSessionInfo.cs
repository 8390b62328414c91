/*
 * Carries session details as a plain data contract with public fields. Each field starts at zero,
 * false, an empty string or Undefined until it is set.
 */
using System;

using System.Runtime.Serialization;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class RCSessionInfo
	{
		[DataMember] public GameID				Game = GameID.Undefined;
		[DataMember] public string				AccessCode = string.Empty;
		[DataMember] public int					Bet = 0;
		[DataMember] public long				CreatorID = 0;
		[DataMember] public string				CreatorNick = string.Empty;
		[DataMember] public int					Progress = 0;
		[DataMember] public int					Total = 0;
		[DataMember] public GameSessionMode		Mode = GameSessionMode.Undefined;
		[DataMember] public string				Options = string.Empty;
		[DataMember] public bool				IsAA = false;
		[DataMember] public int					Price = 0;
	}
}
