/*
 * Serializes PlayerResults as a count followed by each PlayerResult from PLAYERRESULT_PACKER, and
 * rebuilds the list in the same order. The pkgType given to Unpack must match the one used by
 * Pack, or the length prefixes will be misread.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameShangHaiMaJiang.Client
{
	public sealed class PLAYERRESULTS_PACKER
	{
		public static InputStream Pack(PackageType pkgType, PlayerResults v)
		{
			InputStream stream = new InputStream();
			if (v.Count >= 0)
			{
				stream.WriteInt32((v.Count), (pkgType == PackageType.WebSocket));
				foreach(PlayerResult item in v)
				
				{
					// Outside Default each item is written with its length in front, so Unpack can
					// slice out exactly that item's bytes.
					stream.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, item), (pkgType != PackageType.Default), pkgType == PackageType.WebSocket);
				}
			}
			return stream;
		}

		public static PlayerResults Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			PlayerResults v = new PlayerResults();
			
			for(int i = 0; i < count && !stream.EOB; i++)
				if (pkgType != PackageType.Default)
				{
					// The length read here lets ReadStream give PLAYERRESULT_PACKER only that
					// item's bytes, so a short item cannot consume the next item's data. Default
					// packages are read straight from the shared stream instead.
					int len = stream.ReadInt32((pkgType == PackageType.WebSocket));
					v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(len)));
				}
				else
					v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
			return v;
		}
	}
}
