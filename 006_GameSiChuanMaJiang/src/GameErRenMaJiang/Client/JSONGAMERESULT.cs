/*
 * Wraps the per-player result list of a finished game and packs or unpacks it as a single inline
 * list with no extra header.
 */
using System;
using System.Runtime.Serialization;
using MaJiangTypes.Common;
using Mirage.Common.Streams;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace GameErRenMaJiang.Client
{
	[Serializable()]
	[DataContract()]
	public class JsonGameResult
	{
		[DataMember()]
		public PlayerResultList Results = new PlayerResultList();
	}

	public sealed class JSONGAMERESULT_PACKER
	{
		public static InputStream Pack(PackageType pkgType , JsonGameResult v)
		{
			InputStream stream = new InputStream();
			stream.WriteStream(PLAYERRESULTLIST_PACKER.Pack(pkgType , v.Results) , false , false);
			return stream;
		}

		public static JsonGameResult Unpack(PackageType pkgType , OutputStream stream)
		{
			JsonGameResult v = new JsonGameResult();
			// An empty stream leaves Results as the empty list from its initializer rather than
			// null.
			if(!stream.EOB)
			{
				v.Results = PLAYERRESULTLIST_PACKER.Unpack(pkgType , stream);
			}
			return v;
		}
	}
}
