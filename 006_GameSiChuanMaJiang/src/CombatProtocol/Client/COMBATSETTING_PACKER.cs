/*
 * CombatSetting holds one combat's descriptions, sign-up fee, timing, combatant limits, phases,
 * rewards, specs and display settings, and COMBATSETTING_PACKER turns it into bytes and back. Pack
 * writes every field in one fixed order into a fresh InputStream. Unpack reads the fields back
 * from an OutputStream in that same order, so the two methods must always change together. Nested
 * lists and enums go through their own packers, which share the same stream position. Unpack
 * checks EOB before each field, so a stream that ends early leaves the remaining fields at their
 * declared defaults.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class CombatSetting {
		/// <summary>
		/// Strings start empty rather than null, so a setting unpacked from a short stream still
		/// has non-null text.
		/// </summary>
		[DataMember] public string OpenningDesc = string.Empty;
		[DataMember] public string TotalCombatDesc = string.Empty;
		[DataMember] public int SignUpFee = 0;
		[DataMember] public int StartRemainTime = 0;
		[DataMember] public int SignedCombaters = 0;
		[DataMember] public int MinCombaters = 0;
		[DataMember] public int MaxCombaters = 0;
		/// <summary>
		/// The lists start empty rather than null because the list packers read v.Count, which
		/// would throw on a null list.
		/// </summary>
		[DataMember] public PhaseDataList Phases = new PhaseDataList();
		[DataMember] public CombatRewardList Rewards = new CombatRewardList();
		[DataMember] public CoreTypes.Common.StringList Specs = new CoreTypes.Common.StringList();
		[DataMember] public CommonTypes.Common.ChargeUnits SignUpUnit = CommonTypes.Common.ChargeUnits.Undefined;
		[DataMember] public string DisplayName = string.Empty;
		[DataMember] public CommonTypes.Common.RankingClasses CombatClass = CommonTypes.Common.RankingClasses.Undefined;
		[DataMember] public float DiscountRate = 0;
		[DataMember] public int SignUpBeforeStartTime = 0;
		[DataMember] public bool SignUpAsCheckIn = false;
		[DataMember] public string RankingURL = string.Empty;
	}
	/// <summary>
	/// Packer for struct type  CombatSetting, generated automatically.
	/// Please DONOT change anything manually.
	/// Generated date/time : 2015/12/02 12:53:30
	/// </summary>
	public sealed class COMBATSETTING_PACKER {
		/// <summary> Pack a struct typed CombatSetting into a Mirage.Common.Streams.InputStream.</summary>
		/// <param name="pkgType">The type of package which will be packed into.</param>
		/// <param name="v">The struct CombatSetting.</param>
		/// <returns>A struct of Mirage.Common.Streams.InputStream.</returns>
		public static InputStream Pack(PackageType pkgType, CombatSetting v) {
			var s = new InputStream();
			// Every Int32 and string write gets the same WebSocket flag that Unpack passes to its
			// reads; a mismatch would shift every later field.
			s.WriteString(v.OpenningDesc, pkgType == PackageType.WebSocket);
			s.WriteString(v.TotalCombatDesc, pkgType == PackageType.WebSocket);
			s.WriteInt32(v.SignUpFee, pkgType == PackageType.WebSocket);
			s.WriteInt32(v.StartRemainTime, pkgType == PackageType.WebSocket);
			s.WriteInt32(v.SignedCombaters, pkgType == PackageType.WebSocket);
			s.WriteInt32(v.MinCombaters, pkgType == PackageType.WebSocket);
			s.WriteInt32(v.MaxCombaters, pkgType == PackageType.WebSocket);
			// Nested output is appended with no length prefix of its own (false, false). Unpack
			// therefore relies on each nested packer consuming exactly its own bytes, for a list
			// its count and then that many elements.
			s.WriteStream(PHASEDATALIST_PACKER.Pack(pkgType, v.Phases), false, false);
			s.WriteStream(COMBATREWARDLIST_PACKER.Pack(pkgType, v.Rewards), false, false);
			s.WriteStream(CoreTypes.Common.STRINGLIST_PACKER.Pack(pkgType, v.Specs), false, false);
			s.WriteStream(CommonTypes.Common.CHARGEUNITS_PACKER.Pack(pkgType, v.SignUpUnit), false, false);
			s.WriteString(v.DisplayName, pkgType == PackageType.WebSocket);
			s.WriteStream(CommonTypes.Common.RANKINGCLASSES_PACKER.Pack(pkgType, v.CombatClass), false, false);
			// Float and bool writes take no WebSocket flag, unlike the Int32 and string writes around
			// them.
			s.WriteFloat32(v.DiscountRate);
			// SignUpBeforeStartTime comes after DiscountRate here, so Unpack must read it at the
			// same point.
			s.WriteInt32(v.SignUpBeforeStartTime, pkgType == PackageType.WebSocket);
			s.WriteBool(v.SignUpAsCheckIn);
			s.WriteString(v.RankingURL, pkgType == PackageType.WebSocket);
			return s;
		}
		/// <summary>Unpack a Mirage.Common.Streams.OutputStream into a struct of type CombatSetting.</summary>
		/// <param name="pkgType">The type of package which will be packed into.</param>
		/// <param name="stream">The Mirage.Common.Streams.OutputStream.</param>
		/// <returns>A struct of type CombatSetting.</returns>
		public static CombatSetting Unpack(PackageType pkgType, OutputStream stream) {
			var v = new CombatSetting();
			// If the stream ends after MaxCombaters, for example, Phases stays an empty list and
			// RankingURL stays empty.
			if(!stream.EOB) { v.OpenningDesc = stream.ReadString(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) { v.TotalCombatDesc = stream.ReadString(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) { v.SignUpFee = stream.ReadInt32(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) { v.StartRemainTime = stream.ReadInt32(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) { v.SignedCombaters = stream.ReadInt32(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) { v.MinCombaters = stream.ReadInt32(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) { v.MaxCombaters = stream.ReadInt32(pkgType == PackageType.WebSocket); }
			// The nested unpackers read from the shared stream and advance it, so the next field
			// starts where they stopped.
			if(!stream.EOB) {v.Phases =  PHASEDATALIST_PACKER.Unpack(pkgType, stream);}
			if(!stream.EOB) {v.Rewards =  COMBATREWARDLIST_PACKER.Unpack(pkgType, stream);}
			if(!stream.EOB) {v.Specs =  CoreTypes.Common.STRINGLIST_PACKER.Unpack(pkgType, stream);}
			if(!stream.EOB) {v.SignUpUnit =  CommonTypes.Common.CHARGEUNITS_PACKER.Unpack(pkgType, stream);}
			if(!stream.EOB) { v.DisplayName = stream.ReadString(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) {v.CombatClass =  CommonTypes.Common.RANKINGCLASSES_PACKER.Unpack(pkgType, stream);}
			// Float and bool are read with no flag, matching the flagless writes in Pack.
			if(!stream.EOB) { v.DiscountRate = stream.ReadFloat32(); }
			if(!stream.EOB) { v.SignUpBeforeStartTime = stream.ReadInt32(pkgType == PackageType.WebSocket); }
			if(!stream.EOB) { v.SignUpAsCheckIn = stream.ReadBool(); }
			if(!stream.EOB) { v.RankingURL = stream.ReadString(pkgType == PackageType.WebSocket); }
			return v;
		}
	}
}
