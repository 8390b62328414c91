using System;
using System.Collections.Generic;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;
using PokerTypes.Common;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 玩家状态类的序列类。
	///	忠告：不要用for循环来执行该类对象的操作。。。
	///	建议：使用此类所带的函数进行批量操作。。。
	///	提示：这是一个C#的List泛型哦，他很强大的说。。。
	/// </summary>
	[Serializable]
	[DataContract]
	public class PlayerStatusSequence : List<PlayerStatus>
	{
		/// <summary>
		/// 构造一个空序列。
		/// </summary>
		public PlayerStatusSequence()
			: base()
		{
		}

		/// <summary>
		/// 通过一个长度构造一个空序列。。
		/// </summary>
		/// <param name="capacity">序列的长度。</param>
		public PlayerStatusSequence( int capacity )
			: base( capacity )
		{
		}

		/// <summary>
		/// 通过一个集合构造一个序列。。
		/// </summary>
		/// <param name="collection">一个用于初始化集合的实例。</param>
		public PlayerStatusSequence( IEnumerable<PlayerStatus> collection )
			: base( collection )
		{
		}

		/// <summary>
		/// 通过指定长度和初始值的方式构造一个序列。。
		/// </summary>
		/// <param name="count">序列的长度。</param>
		/// <param name="initVal">一个用于初始化序列未初始化部分的实例。</param>
		public PlayerStatusSequence( int count, PlayerStatus initVal )
			: base( count )
		{
			// Every slot holds the same initVal reference, so changing one element's fields
			// changes them all, for example 3 slots sharing one PlayerStatus.
			for( int i = 0; i < count; i++ )
			{
				this.Add( initVal );
			}
		}
	}
}
