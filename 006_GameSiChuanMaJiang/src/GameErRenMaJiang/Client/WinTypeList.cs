/*
 * Names a list of win types so its packer and the data contract serializer can handle it as its
 * own type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// List对应的WINTYPELIST类型类
	/// </summary>
	[Serializable()]
	[DataContract()]
	public class WinTypeList : List<Client.WinType>
	{
		public WinTypeList() : base() { }

		public WinTypeList(int capacity) : base(capacity) { }
		

		public WinTypeList(IEnumerable<Client.WinType> collection) : base(collection) { }

		/// <summary>
		/// Fills count slots with initVal, and a negative count throws from the base List
		/// constructor.
		/// </summary>
		public WinTypeList(int count, Client.WinType initVal) : base(count)
		{
			for (int i = 0; i < count; i++)
			{
				this.Add(initVal);
			}
		}
	}
}
