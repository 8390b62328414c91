/*
 * Names a list of player results so its packer and the data contract serializer can treat it as
 * its own type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// List对应的PLAYERRESULTLIST类型类
	/// </summary>
	[Serializable()]
	[DataContract()]
	public class PlayerResultList : List<Client.PlayerResult>
	{
		public PlayerResultList() : base() { }

		public PlayerResultList(int capacity) : base(capacity) { }
		

		public PlayerResultList(IEnumerable<Client.PlayerResult> collection) : base(collection) { }

		/// <summary>
		/// Every slot refers to the one initVal object, and a negative count throws from the base
		/// constructor.
		/// </summary>
		public PlayerResultList(int count, Client.PlayerResult initVal) : base(count)
		{
			for (int i = 0; i < count; i++)
			{
				this.Add(initVal);
			}
		}
	}
}
