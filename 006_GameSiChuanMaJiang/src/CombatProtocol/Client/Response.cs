/*
 * Decodes incoming packages into typed message objects and hands each one to a caller-supplied
 * handler, choosing the message class by the package's numeric MessageID. DispatchPackage switches
 * on the ID and calls that class's static Call. Call creates a new message, fills its public
 * fields with Unpack, and invokes the matching handler overload. A second handler interface and
 * dispatcher carry an extra state value through unchanged. Each class's Pack writes its fields in
 * the same order Unpack reads them, and the layout varies by PackageType: Default, WebSocket, or
 * any other type. Nothing is shared between calls, since every package gets its own message
 * instance.
 */
using System;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Client.Net.Connections;

namespace CombatProtocol.Client
{
	/// <summary>
	/// The same list of twenty-two message classes appears in five places: both handler interfaces,
	/// both DispatchPackage switches, ExtractMsgName and IsKnownMsg. A message class added or
	/// removed in only some of them is either never dispatched, or dispatched while ExtractMsgName
	/// and IsKnownMsg report it as unknown.
	/// </summary>
	public class Response
	{
		/// <summary>
		/// Declares one overload per message class, twenty-two in all, so an implementer must
		/// handle every message. Each static Call holds a local of its concrete message type, so
		/// the compiler picks the overload from that type and no run-time type test is needed.
		/// </summary>
		public interface IHandler
		{
			void Invoke(IConnection conn, MSG_HideOthersInfo msg);
			void Invoke(IConnection conn, MSG_RefreshCombatSetting msg);
			void Invoke(IConnection conn, MSG_CombatsInfo msg);
			void Invoke(IConnection conn, MSG_SignUpOK msg);
			void Invoke(IConnection conn, MSG_SignUpCancel msg);
			void Invoke(IConnection conn, MSG_UpdateSignUpCount msg);
			void Invoke(IConnection conn, MSG_Assigning msg);
			void Invoke(IConnection conn, MSG_Assigned msg);
			void Invoke(IConnection conn, MSG_CombatStart msg);
			void Invoke(IConnection conn, MSG_CombatCanceled msg);
			void Invoke(IConnection conn, MSG_PhaseStarted msg);
			void Invoke(IConnection conn, MSG_PhaseGameStarted msg);
			void Invoke(IConnection conn, MSG_RestoreResumeData msg);
			void Invoke(IConnection conn, MSG_PhaseGameFinished msg);
			void Invoke(IConnection conn, MSG_RefreshStatus msg);
			void Invoke(IConnection conn, MSG_PhaseComplete msg);
			void Invoke(IConnection conn, MSG_PhaseRemainedGames msg);
			void Invoke(IConnection conn, MSG_PhaseRemainedTime msg);
			void Invoke(IConnection conn, MSG_PhaseOver msg);
			void Invoke(IConnection conn, MSG_PhaseRecord msg);
			void Invoke(IConnection conn, MSG_CombatComplete msg);
			void Invoke(IConnection conn, MSG_CombatOver msg);
		}

		/// <summary>
		/// Mirrors IHandler overload for overload, adding a caller-chosen state argument. The
		/// generic DispatchPackage passes that argument through to Invoke, which lets a single
		/// handler instance serve several contexts without keeping per-call fields.
		/// </summary>
		public interface IHandler<TState>
		{
			void Invoke(IConnection conn, MSG_HideOthersInfo msg, TState state);
			void Invoke(IConnection conn, MSG_RefreshCombatSetting msg, TState state);
			void Invoke(IConnection conn, MSG_CombatsInfo msg, TState state);
			void Invoke(IConnection conn, MSG_SignUpOK msg, TState state);
			void Invoke(IConnection conn, MSG_SignUpCancel msg, TState state);
			void Invoke(IConnection conn, MSG_UpdateSignUpCount msg, TState state);
			void Invoke(IConnection conn, MSG_Assigning msg, TState state);
			void Invoke(IConnection conn, MSG_Assigned msg, TState state);
			void Invoke(IConnection conn, MSG_CombatStart msg, TState state);
			void Invoke(IConnection conn, MSG_CombatCanceled msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseStarted msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseGameStarted msg, TState state);
			void Invoke(IConnection conn, MSG_RestoreResumeData msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseGameFinished msg, TState state);
			void Invoke(IConnection conn, MSG_RefreshStatus msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseComplete msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseRemainedGames msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseRemainedTime msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseOver msg, TState state);
			void Invoke(IConnection conn, MSG_PhaseRecord msg, TState state);
			void Invoke(IConnection conn, MSG_CombatComplete msg, TState state);
			void Invoke(IConnection conn, MSG_CombatOver msg, TState state);
		}

		/// <summary>
		/// Returns true when the package's MessageID matches one of the twenty-two MID constants,
		/// after that class's Call has run. It returns false, without touching the handler, for any
		/// other ID. For example, a package whose MessageID is 924050755 goes to
		/// MSG_SignUpCancel.Call, which ends in handler.Invoke(conn, MSG_SignUpCancel).
		/// </summary>
		public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
		{
			// The case labels are the classes' const MID values, so two classes with the same MID
			// would be a compile-time duplicate-case error rather than a silent misroute.
			switch (pkg.MessageID)
			{
				case MSG_HideOthersInfo.MID:
					MSG_HideOthersInfo.Call(conn, pkg, handler);
					// True is returned without checking whether the handler ran. On this path that
					// makes no difference: Call's Unpack rejects only a mismatched ID, and the ID
					// has just matched.
					return true;
				case MSG_RefreshCombatSetting.MID:
					MSG_RefreshCombatSetting.Call(conn, pkg, handler);
					return true;
				case MSG_CombatsInfo.MID:
					MSG_CombatsInfo.Call(conn, pkg, handler);
					return true;
				case MSG_SignUpOK.MID:
					MSG_SignUpOK.Call(conn, pkg, handler);
					return true;
				case MSG_SignUpCancel.MID:
					MSG_SignUpCancel.Call(conn, pkg, handler);
					return true;
				case MSG_UpdateSignUpCount.MID:
					MSG_UpdateSignUpCount.Call(conn, pkg, handler);
					return true;
				case MSG_Assigning.MID:
					MSG_Assigning.Call(conn, pkg, handler);
					return true;
				case MSG_Assigned.MID:
					MSG_Assigned.Call(conn, pkg, handler);
					return true;
				case MSG_CombatStart.MID:
					MSG_CombatStart.Call(conn, pkg, handler);
					return true;
				case MSG_CombatCanceled.MID:
					MSG_CombatCanceled.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseStarted.MID:
					MSG_PhaseStarted.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseGameStarted.MID:
					MSG_PhaseGameStarted.Call(conn, pkg, handler);
					return true;
				case MSG_RestoreResumeData.MID:
					MSG_RestoreResumeData.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseGameFinished.MID:
					MSG_PhaseGameFinished.Call(conn, pkg, handler);
					return true;
				case MSG_RefreshStatus.MID:
					MSG_RefreshStatus.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseComplete.MID:
					MSG_PhaseComplete.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseRemainedGames.MID:
					MSG_PhaseRemainedGames.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseRemainedTime.MID:
					MSG_PhaseRemainedTime.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseOver.MID:
					MSG_PhaseOver.Call(conn, pkg, handler);
					return true;
				case MSG_PhaseRecord.MID:
					MSG_PhaseRecord.Call(conn, pkg, handler);
					return true;
				case MSG_CombatComplete.MID:
					MSG_CombatComplete.Call(conn, pkg, handler);
					return true;
				case MSG_CombatOver.MID:
					MSG_CombatOver.Call(conn, pkg, handler);
					return true;
			}
			// Reached only for IDs outside the list. The false result lets the caller tell an
			// unrecognised package apart from one that was delivered.
			return false;
		}

		/// <summary>
		/// Follows the same ID-to-class routing as the non-generic overload. The only difference is
		/// that state goes to each Call and from there into handler.Invoke, and this method never
		/// reads it.
		/// </summary>
		public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			switch (pkg.MessageID)
			{
				case MSG_HideOthersInfo.MID:
					MSG_HideOthersInfo.Call(conn, pkg, handler, state);
					return true;
				case MSG_RefreshCombatSetting.MID:
					MSG_RefreshCombatSetting.Call(conn, pkg, handler, state);
					return true;
				case MSG_CombatsInfo.MID:
					MSG_CombatsInfo.Call(conn, pkg, handler, state);
					return true;
				case MSG_SignUpOK.MID:
					MSG_SignUpOK.Call(conn, pkg, handler, state);
					return true;
				case MSG_SignUpCancel.MID:
					MSG_SignUpCancel.Call(conn, pkg, handler, state);
					return true;
				case MSG_UpdateSignUpCount.MID:
					MSG_UpdateSignUpCount.Call(conn, pkg, handler, state);
					return true;
				case MSG_Assigning.MID:
					MSG_Assigning.Call(conn, pkg, handler, state);
					return true;
				case MSG_Assigned.MID:
					MSG_Assigned.Call(conn, pkg, handler, state);
					return true;
				case MSG_CombatStart.MID:
					MSG_CombatStart.Call(conn, pkg, handler, state);
					return true;
				case MSG_CombatCanceled.MID:
					MSG_CombatCanceled.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseStarted.MID:
					MSG_PhaseStarted.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseGameStarted.MID:
					MSG_PhaseGameStarted.Call(conn, pkg, handler, state);
					return true;
				case MSG_RestoreResumeData.MID:
					MSG_RestoreResumeData.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseGameFinished.MID:
					MSG_PhaseGameFinished.Call(conn, pkg, handler, state);
					return true;
				case MSG_RefreshStatus.MID:
					MSG_RefreshStatus.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseComplete.MID:
					MSG_PhaseComplete.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseRemainedGames.MID:
					MSG_PhaseRemainedGames.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseRemainedTime.MID:
					MSG_PhaseRemainedTime.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseOver.MID:
					MSG_PhaseOver.Call(conn, pkg, handler, state);
					return true;
				case MSG_PhaseRecord.MID:
					MSG_PhaseRecord.Call(conn, pkg, handler, state);
					return true;
				case MSG_CombatComplete.MID:
					MSG_CombatComplete.Call(conn, pkg, handler, state);
					return true;
				case MSG_CombatOver.MID:
					MSG_CombatOver.Call(conn, pkg, handler, state);
					return true;
			}
			return false;
		}

		/// <summary>
		/// Carries no fields, so the message ID alone is what the handler receives. Any body bytes
		/// in the package are ignored.
		/// </summary>
		public class MSG_HideOthersInfo : IMessage
		{

			public MSG_HideOthersInfo()
			{
			}
			/// <summary>
			/// This uint is the routing key used by every switch in Response and by Unpack's ID
			/// check. Changing it changes which incoming packages reach this class.
			/// </summary>
			public const uint MID = 433407668;
			public uint ID { get { return MID; } }


			/// <summary>
			/// string.Intern on a literal returns the single interned instance, so every call
			/// yields the same reference. ExtractMsgName returns this value for the matching ID.
			/// </summary>
			public static string MsgName { get { return string.Intern("MSG_HideOthersInfo"); } }
			public string Name { get { return MsgName; } }
			/// <summary>
			/// A fresh message is built for each package, so a handler may keep the object it
			/// receives without later packages overwriting it. The handler is called only when
			/// Unpack returns true.
			/// </summary>
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_HideOthersInfo msg = new MSG_HideOthersInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_HideOthersInfo msg = new MSG_HideOthersInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			/// <summary>
			/// The body is always empty, whatever pkgType is. This matches Unpack, which reads
			/// nothing.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[] {} ;
			}

			/// <summary>
			/// Checks only the ID. A body of any length is accepted and not read.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

		}


		public class MSG_RefreshCombatSetting : IMessage
		{
			/// <summary>
			/// Initialised to a new CombatSetting, so the handler receives a non-null setting even
			/// when the body is empty and Unpack leaves this field alone.
			/// </summary>
			public CombatSetting setting = new CombatSetting();
			public MSG_RefreshCombatSetting()
			{
			}
			public const uint MID = 1673143262;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_RefreshCombatSetting"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_RefreshCombatSetting msg = new MSG_RefreshCombatSetting();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_RefreshCombatSetting msg = new MSG_RefreshCombatSetting();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			/// <summary>
			/// The nested setting is serialised by COMBATSETTING_PACKER and then written as a
			/// stream. The second flag is true for every type except Default, which pairs with
			/// Unpack reading an Int32 length first for those types. The third flag is true only
			/// for WebSocket, which pairs with the flag Unpack passes to ReadInt32 for that length.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteStream(COMBATSETTING_PACKER.Pack(pkgType, this.setting), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				// Returns false only when the ID differs. A body that is empty or shorter than
				// expected still returns true, with untouched fields at their initial values.
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					// An empty body skips the read entirely, so setting stays the default instance
					// from its initializer.
					if (!stream__.EOB)
					{
						// For non-Default packages the nested value is length-prefixed: the length
						// is read, exactly that many bytes are sliced off with ReadStream, and the
						// packer decodes only that slice. For Default packages the packer reads
						// straight from the main stream with no prefix.
						if (pkg.Type != PackageType.Default)
						{
							// The WebSocket flag here must match the third argument Pack gave
							// WriteStream, or the length prefix is read differently from how it
							// was written.
							int bufferLength__ = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.setting = COMBATSETTING_PACKER.Unpack(pkg.Type, stream__.ReadStream(bufferLength__));
						}
						else
						{
							this.setting = COMBATSETTING_PACKER.Unpack(pkg.Type, stream__);
						}
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Four Int32 fields, each defaulting to 0. Any field the body is too short to reach keeps
		/// that 0.
		/// </summary>
		public class MSG_CombatsInfo : IMessage
		{
			public int userCount = 0;
			public int combaterCount = 0;
			public int combatCount = 0;
			public int nearestTime = 0;
			public const uint MID = 996477351;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_CombatsInfo"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_CombatsInfo msg = new MSG_CombatsInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_CombatsInfo msg = new MSG_CombatsInfo();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			/// <summary>
			/// Wire order is userCount, combaterCount, combatCount, nearestTime, and Unpack reads
			/// in exactly this sequence. Swapping two lines on one side only would silently put
			/// values into the wrong fields, because all four are plain Int32s.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				// The flag is true only for WebSocket packages, and every ReadInt32 in Unpack
				// passes the same expression. The two sides therefore treat the integer
				// identically for each package type.
				stream__.WriteInt32(this.userCount, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.combaterCount, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.combatCount, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.nearestTime, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			/// <summary>
			/// Every field read is guarded by an EOB check, so a short body fills only a prefix of
			/// the fields. For example, a body holding just two Int32s sets userCount and
			/// combaterCount, while combatCount and nearestTime stay 0 and the method still returns
			/// true.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.userCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.combaterCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.combatCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.nearestTime = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds an Int32, a bool and two strings. The strings start as string.Empty, so a body
		/// that stops early leaves them empty rather than null.
		/// </summary>
		public class MSG_SignUpOK : IMessage
		{
			public int seconds = 0;
			public bool checkedin = false;
			public string specToken = string.Empty;
			public string specRecord = string.Empty;
			public const uint MID = 268577740;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_SignUpOK"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_SignUpOK msg = new MSG_SignUpOK();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_SignUpOK msg = new MSG_SignUpOK();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.seconds, pkgType == PackageType.WebSocket);
				// WriteBool takes no package-type flag, unlike the Int32 and string writers around
				// it. ReadBool in Unpack likewise takes none, so bools are encoded the same way
				// for every package type.
				stream__.WriteBool(this.checkedin);
				stream__.WriteString(this.specToken, pkgType == PackageType.WebSocket);
				stream__.WriteString(this.specRecord, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			/// <summary>
			/// Reads seconds, checkedin, specToken and specRecord in Pack's order, each behind its
			/// own EOB check. A body holding only the Int32 and the bool leaves both strings as
			/// string.Empty.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.seconds = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.checkedin = stream__.ReadBool();
					}

					if (!stream__.EOB)
					{
						this.specToken = stream__.ReadString(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.specRecord = stream__.ReadString(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Has no fields. Pack yields an empty array and Unpack only confirms the ID.
		/// </summary>
		public class MSG_SignUpCancel : IMessage
		{
			public MSG_SignUpCancel()
			{
			}
			public const uint MID = 924050755;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_SignUpCancel"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_SignUpCancel msg = new MSG_SignUpCancel();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_SignUpCancel msg = new MSG_SignUpCancel();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[] {} ;
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

		}
		/// <summary>
		/// Has a single Int32. An empty body still returns true from Unpack, so the handler is
		/// called with count at 0. A handler therefore cannot tell a zero count from a missing one.
		/// </summary>
		public class MSG_UpdateSignUpCount : IMessage
		{
			public int count = 0;
			public const uint MID = 1135563956;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_UpdateSignUpCount"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_UpdateSignUpCount msg = new MSG_UpdateSignUpCount();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_UpdateSignUpCount msg = new MSG_UpdateSignUpCount();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			/// <summary>
			/// Writes only count, with the WebSocket flag mirrored by ReadInt32 in Unpack.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.count, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.count = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Has no fields. Receiving it is the whole signal, since Unpack reads no body.
		/// </summary>
		public class MSG_Assigning : IMessage
		{
			public MSG_Assigning()
			{
			}
			public const uint MID = 3453712712;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_Assigning"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_Assigning msg = new MSG_Assigning();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_Assigning msg = new MSG_Assigning();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[] {} ;
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

		}
		/// <summary>
		/// Has no fields, and it is handled the same way as MSG_Assigning except for its distinct
		/// MID.
		/// </summary>
		public class MSG_Assigned : IMessage
		{
			public MSG_Assigned()
			{
			}
			public const uint MID = 1333071270;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_Assigned"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_Assigned msg = new MSG_Assigned();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_Assigned msg = new MSG_Assigned();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[] {} ;
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

		}
		/// <summary>
		/// Mixes a nested CombatStartData, an Int32, a string and a SpecCombatResultList. The two
		/// nested objects are created up front, so neither is null after a short body.
		/// </summary>
		public class MSG_CombatStart : IMessage
		{
			public CombatStartData data = new CombatStartData();
			public int countDown = 0;
			public string specToken = string.Empty;
			public SpecCombatResultList specRecords = new SpecCombatResultList();
			public const uint MID = 1467113307;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_CombatStart"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_CombatStart msg = new MSG_CombatStart();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_CombatStart msg = new MSG_CombatStart();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				// data is length-prefixed for every type except Default, using the same flag
				// pairing that Unpack's first block depends on.
				stream__.WriteStream(COMBATSTARTDATA_PACKER.Pack(pkgType, this.data), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.countDown, pkgType == PackageType.WebSocket);
				stream__.WriteString(this.specToken, pkgType == PackageType.WebSocket);
				// specRecords is written with both flags false, so it has no length prefix for any
				// package type. It is the last field here, and Unpack hands the main stream
				// straight to SPECCOMBATRESULTLIST_PACKER rather than a sliced sub-stream.
				stream__.WriteStream(SPECCOMBATRESULTLIST_PACKER.Pack(pkgType, this.specRecords), false, false);
				return stream__.CloneBuffer();
			}

			/// <summary>
			/// Reads in Pack's order: data, countDown, specToken, specRecords. Only data branches
			/// on package type. countDown and specToken branch only through the WebSocket flag, and
			/// specRecords is decoded the same way for every type.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					// For non-Default packages an Int32 length comes first and CombatStartData is
					// decoded from a slice of that length. Default packages decode straight from
					// the stream, and the packer alone decides how many bytes data occupies.
					if (!stream__.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							int bufferLength__ = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.data = COMBATSTARTDATA_PACKER.Unpack(pkg.Type, stream__.ReadStream(bufferLength__));
						}
						else
						{
							this.data = COMBATSTARTDATA_PACKER.Unpack(pkg.Type, stream__);
						}
					}

					if (!stream__.EOB)
					{
						this.countDown = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.specToken = stream__.ReadString(pkg.Type == PackageType.WebSocket);
					}

					// No length is read here, which matches Pack's false flags.
					// SPECCOMBATRESULTLIST_PACKER consumes the rest of what it needs directly from
					// the main stream.
					if (!stream__.EOB)
					{
						this.specRecords = SPECCOMBATRESULTLIST_PACKER.Unpack(pkg.Type, stream__);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// error starts as CombatError.Undefined, which is what the handler sees when the body is
		/// empty.
		/// </summary>
		public class MSG_CombatCanceled : IMessage
		{
			public CombatError error = CombatError.Undefined;
			public const uint MID = 37158695;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_CombatCanceled"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_CombatCanceled msg = new MSG_CombatCanceled();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_CombatCanceled msg = new MSG_CombatCanceled();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				// The error is written with both flags false, so it carries no length prefix for
				// any package type. It is the only field, and Unpack decodes it directly from the
				// main stream to match.
				stream__.WriteStream(COMBATERROR_PACKER.Pack(pkgType, this.error), false, false);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						// COMBATERROR_PACKER reads from the main stream for every package type.
						// There is no Default-versus-other branch here, unlike the nested objects
						// in other messages.
						this.error = COMBATERROR_PACKER.Unpack(pkg.Type, stream__);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds two Int32s written and read in declaration order: number, then combaterCount. A
		/// body holding one Int32 sets number and leaves combaterCount at 0.
		/// </summary>
		public class MSG_PhaseStarted : IMessage
		{
			public int number = 0;
			public int combaterCount = 0;
			public const uint MID = 3188240283;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseStarted"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseStarted msg = new MSG_PhaseStarted();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseStarted msg = new MSG_PhaseStarted();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.number, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.combaterCount, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.number = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.combaterCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds a single Int32. An empty body yields count 0 and still reaches the handler.
		/// </summary>
		public class MSG_PhaseGameStarted : IMessage
		{
			public int count = 0;
			public const uint MID = 4163390144;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseGameStarted"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseGameStarted msg = new MSG_PhaseGameStarted();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseGameStarted msg = new MSG_PhaseGameStarted();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.count, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.count = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Field declaration order differs from wire order: Pack writes seat before game. The Int32
		/// fields have no initializers and start at 0 under C# rules. game, info and specRecords
		/// start as new instances, so none of them is null when the body ends early.
		/// </summary>
		public class MSG_RestoreResumeData : IMessage
		{
			public GameTypes.Common.GameData game = new GameTypes.Common.GameData();
			public int seat;
			public int phase;
			public int rank;
			public CombatStartData info = new CombatStartData();
			public int elapsed;
			public int gameCount;
			public string specToken = string.Empty;
			public SpecCombatResultList specRecords = new SpecCombatResultList();
			public const uint MID = 4284690203;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_RestoreResumeData"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_RestoreResumeData msg = new MSG_RestoreResumeData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_RestoreResumeData msg = new MSG_RestoreResumeData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			/// <summary>
			/// Wire order is seat, game, phase, rank, info, elapsed, gameCount, specToken,
			/// specRecords. Unpack follows this sequence exactly, so any reordering must be made on
			/// both sides at once.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.seat, pkgType == PackageType.WebSocket);
				// game is serialised by GAMEDATA_PACKER from GameTypes.Common and length-prefixed
				// for non-Default types. info uses the same framing a few lines below.
				stream__.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, this.game), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.phase, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.rank, pkgType == PackageType.WebSocket);
				stream__.WriteStream(COMBATSTARTDATA_PACKER.Pack(pkgType, this.info), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.elapsed, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.gameCount, pkgType == PackageType.WebSocket);
				stream__.WriteString(this.specToken, pkgType == PackageType.WebSocket);
				stream__.WriteStream(SPECCOMBATRESULTLIST_PACKER.Pack(pkgType, this.specRecords), false, false);
				return stream__.CloneBuffer();
			}

			/// <summary>
			/// Nine guarded reads follow. Two of them, game and info, branch on package type for
			/// their length prefix. uid-style two-part encoding is not used here: every integer
			/// goes through ReadInt32 with the WebSocket flag.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.seat = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					// For non-Default packages the game bytes are read into an exact-length slice
					// first, so a packer that reads too few bytes cannot shift phase and the
					// fields after it. Default packages have no such guard.
					if (!stream__.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							int bufferLength__ = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, stream__.ReadStream(bufferLength__));
						}
						else
						{
							this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, stream__);
						}
					}

					if (!stream__.EOB)
					{
						this.phase = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.rank = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					// Uses the same length-prefix handling as game, but with
					// COMBATSTARTDATA_PACKER. This is the same packer MSG_CombatStart uses for its
					// data field.
					if (!stream__.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							int bufferLength__ = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.info = COMBATSTARTDATA_PACKER.Unpack(pkg.Type, stream__.ReadStream(bufferLength__));
						}
						else
						{
							this.info = COMBATSTARTDATA_PACKER.Unpack(pkg.Type, stream__);
						}
					}

					if (!stream__.EOB)
					{
						this.elapsed = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.gameCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.specToken = stream__.ReadString(pkg.Type == PackageType.WebSocket);
					}

					// specRecords is the final field and is decoded straight from the main stream
					// without a length, which matches the false flags in Pack.
					if (!stream__.EOB)
					{
						this.specRecords = SPECCOMBATRESULTLIST_PACKER.Unpack(pkg.Type, stream__);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds two Int32s in order, gameCount then currentRank. Both default to 0 when the body
		/// is too short to reach them.
		/// </summary>
		public class MSG_PhaseGameFinished : IMessage
		{
			public int gameCount = 0;
			public int currentRank = 0;
			public const uint MID = 1533144218;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseGameFinished"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseGameFinished msg = new MSG_PhaseGameFinished();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseGameFinished msg = new MSG_PhaseGameFinished();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.gameCount, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.currentRank, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.gameCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.currentRank = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// uid is the only Int64 among these messages. Its encoding depends on package type, while
		/// the four Int32s that follow use the usual WebSocket flag.
		/// </summary>
		public class MSG_RefreshStatus : IMessage
		{
			public long uid = 0;
			public int rank = 0;
			public int phase = 0;
			public int gameCount = 0;
			public int elapsedTime = 0;
			public const uint MID = 4066889056;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_RefreshStatus"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_RefreshStatus msg = new MSG_RefreshStatus();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_RefreshStatus msg = new MSG_RefreshStatus();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				// WebSocket packages write uid with WriteTwoPartsInt64 and a constant argument,
				// and every other type uses WriteInt64 with false. Unpack makes the same choice
				// with the same constant, so the constant and the branch must change on both sides
				// together.
				if (pkgType == PackageType.WebSocket)
				{
					stream__.WriteTwoPartsInt64(this.uid, true, 100000000);
				}
				else
				{
					stream__.WriteInt64(this.uid, false);
				}
				// The four Int32s come after uid, so their position depends on how many bytes the
				// uid encoding took for the package's type.
				stream__.WriteInt32(this.rank, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.phase, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.gameCount, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.elapsedTime, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						// This branch mirrors Pack: ReadTwoPartsInt64 with true and the same
						// constant for WebSocket, and ReadInt64 with false otherwise. Using one
						// encoding to write and the other to read would misplace every later
						// field.
						if (pkg.Type == PackageType.WebSocket)
						{
							this.uid = stream__.ReadTwoPartsInt64(true, 100000000);
						}
						else
						{
							this.uid = stream__.ReadInt64(false);
						}
					}

					if (!stream__.EOB)
					{
						this.rank = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.phase = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.gameCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.elapsedTime = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds two Int32s, number then gameCount. The layout matches MSG_PhaseStarted except for
		/// the second field's name and the MID.
		/// </summary>
		public class MSG_PhaseComplete : IMessage
		{
			public int number = 0;
			public int gameCount = 0;
			public const uint MID = 1136017180;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseComplete"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseComplete msg = new MSG_PhaseComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseComplete msg = new MSG_PhaseComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.number, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.gameCount, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.number = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.gameCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds a single Int32. An empty body reaches the handler with gameCount 0.
		/// </summary>
		public class MSG_PhaseRemainedGames : IMessage
		{
			public int gameCount = 0;
			public const uint MID = 2147444747;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseRemainedGames"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseRemainedGames msg = new MSG_PhaseRemainedGames();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseRemainedGames msg = new MSG_PhaseRemainedGames();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.gameCount, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.gameCount = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds a single Int32, written and read with the WebSocket flag. time stays 0 when the
		/// body is empty.
		/// </summary>
		public class MSG_PhaseRemainedTime : IMessage
		{
			public int time = 0;
			public const uint MID = 3601885648;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseRemainedTime"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseRemainedTime msg = new MSG_PhaseRemainedTime();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseRemainedTime msg = new MSG_PhaseRemainedTime();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				stream__.WriteInt32(this.time, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.time = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds a nested CombatResult followed by two Int32s. record is a new instance by default,
		/// so the handler gets a non-null record even from an empty body.
		/// </summary>
		public class MSG_PhaseOver : IMessage
		{
			public CombatResult record = new CombatResult();
			public int next = 0;
			public int countDown = 0;
			public const uint MID = 4271959115;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseOver"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseOver msg = new MSG_PhaseOver();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseOver msg = new MSG_PhaseOver();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				// record is length-prefixed for non-Default types, like the other CombatResult
				// field in MSG_CombatOver. next and countDown follow it as plain Int32s.
				stream__.WriteStream(COMBATRESULT_PACKER.Pack(pkgType, this.record), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.next, pkgType == PackageType.WebSocket);
				stream__.WriteInt32(this.countDown, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					// The branch mirrors Pack's framing: a length and then a slice for non-Default
					// packages, and a direct read for Default packages. next and countDown are
					// then read from wherever the record ended.
					if (!stream__.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							int bufferLength__ = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.record = COMBATRESULT_PACKER.Unpack(pkg.Type, stream__.ReadStream(bufferLength__));
						}
						else
						{
							this.record = COMBATRESULT_PACKER.Unpack(pkg.Type, stream__);
						}
					}

					if (!stream__.EOB)
					{
						this.next = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.countDown = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Holds a bool, an Int32 and a RewardList from CommonTypes.Common. rewards starts as a new
		/// list, so it is non-null even when the body ends before it.
		/// </summary>
		public class MSG_PhaseRecord : IMessage
		{
			public bool rised = false;
			public int rank = 0;
			public CommonTypes.Common.RewardList rewards = new CommonTypes.Common.RewardList();
			public const uint MID = 94632223;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_PhaseRecord"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PhaseRecord msg = new MSG_PhaseRecord();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PhaseRecord msg = new MSG_PhaseRecord();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				// The bool comes first and has no package-type flag. ReadBool is likewise the
				// first call in Unpack.
				stream__.WriteBool(this.rised);
				stream__.WriteInt32(this.rank, pkgType == PackageType.WebSocket);
				// rewards is written with both flags false and sits last, and Unpack hands the
				// main stream straight to REWARDLIST_PACKER with no length read.
				stream__.WriteStream(CommonTypes.Common.REWARDLIST_PACKER.Pack(pkgType, this.rewards), false, false);
				return stream__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						this.rised = stream__.ReadBool();
					}

					if (!stream__.EOB)
					{
						this.rank = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.rewards = CommonTypes.Common.REWARDLIST_PACKER.Unpack(pkg.Type, stream__);
					}
					return true;
				}

				return false;
			}

		}
		/// <summary>
		/// Has no fields. Like the other empty messages, its handler receives an instance that
		/// carries only its ID.
		/// </summary>
		public class MSG_CombatComplete : IMessage
		{
			public MSG_CombatComplete()
			{
			}
			public const uint MID = 2782559237;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_CombatComplete"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_CombatComplete msg = new MSG_CombatComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_CombatComplete msg = new MSG_CombatComplete();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[] {} ;
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

		}
		/// <summary>
		/// Holds a nested CombatResult and two strings. The strings start as string.Empty, and
		/// result starts as a new CombatResult.
		/// </summary>
		public class MSG_CombatOver : IMessage
		{
			public CombatResult result = new CombatResult();
			public string specToken = string.Empty;
			public string specRecord = string.Empty;
			public const uint MID = 1755838315;
			public uint ID { get { return MID; } }


			public static string MsgName { get { return string.Intern("MSG_CombatOver"); } }
			public string Name { get { return MsgName; } }
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_CombatOver msg = new MSG_CombatOver();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_CombatOver msg = new MSG_CombatOver();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream__ = new InputStream();

				// result is length-prefixed for non-Default types. The two strings follow, each
				// written with the WebSocket flag that ReadString mirrors.
				stream__.WriteStream(COMBATRESULT_PACKER.Pack(pkgType, this.result), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				stream__.WriteString(this.specToken, pkgType == PackageType.WebSocket);
				stream__.WriteString(this.specRecord, pkgType == PackageType.WebSocket);
				return stream__.CloneBuffer();
			}

			/// <summary>
			/// Reads result with the same Default-versus-other branch used elsewhere, then
			/// specToken and specRecord. A body that ends after result leaves both strings empty.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					OutputStream stream__ = new OutputStream(pkg.Body);

					if (!stream__.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							int bufferLength__ = stream__.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.result = COMBATRESULT_PACKER.Unpack(pkg.Type, stream__.ReadStream(bufferLength__));
						}
						else
						{
							this.result = COMBATRESULT_PACKER.Unpack(pkg.Type, stream__);
						}
					}

					if (!stream__.EOB)
					{
						this.specToken = stream__.ReadString(pkg.Type == PackageType.WebSocket);
					}

					if (!stream__.EOB)
					{
						this.specRecord = stream__.ReadString(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}

				return false;
			}

		}

		/// <summary>
		/// Maps a package's ID to the matching class's interned MsgName without decoding the body,
		/// for example returning "MSG_PhaseOver" for ID 4271959115. Any ID outside the list yields
		/// string.Empty rather than null.
		/// </summary>
		public static string ExtractMsgName(IPackage pkg)
		{
			switch (pkg.MessageID)
			{
				case MSG_HideOthersInfo.MID:
					return MSG_HideOthersInfo.MsgName;
				case MSG_RefreshCombatSetting.MID:
					return MSG_RefreshCombatSetting.MsgName;
				case MSG_CombatsInfo.MID:
					return MSG_CombatsInfo.MsgName;
				case MSG_SignUpOK.MID:
					return MSG_SignUpOK.MsgName;
				case MSG_SignUpCancel.MID:
					return MSG_SignUpCancel.MsgName;
				case MSG_UpdateSignUpCount.MID:
					return MSG_UpdateSignUpCount.MsgName;
				case MSG_Assigning.MID:
					return MSG_Assigning.MsgName;
				case MSG_Assigned.MID:
					return MSG_Assigned.MsgName;
				case MSG_CombatStart.MID:
					return MSG_CombatStart.MsgName;
				case MSG_CombatCanceled.MID:
					return MSG_CombatCanceled.MsgName;
				case MSG_PhaseStarted.MID:
					return MSG_PhaseStarted.MsgName;
				case MSG_PhaseGameStarted.MID:
					return MSG_PhaseGameStarted.MsgName;
				case MSG_RestoreResumeData.MID:
					return MSG_RestoreResumeData.MsgName;
				case MSG_PhaseGameFinished.MID:
					return MSG_PhaseGameFinished.MsgName;
				case MSG_RefreshStatus.MID:
					return MSG_RefreshStatus.MsgName;
				case MSG_PhaseComplete.MID:
					return MSG_PhaseComplete.MsgName;
				case MSG_PhaseRemainedGames.MID:
					return MSG_PhaseRemainedGames.MsgName;
				case MSG_PhaseRemainedTime.MID:
					return MSG_PhaseRemainedTime.MsgName;
				case MSG_PhaseOver.MID:
					return MSG_PhaseOver.MsgName;
				case MSG_PhaseRecord.MID:
					return MSG_PhaseRecord.MsgName;
				case MSG_CombatComplete.MID:
					return MSG_CombatComplete.MsgName;
				case MSG_CombatOver.MID:
					return MSG_CombatOver.MsgName;
			}

			return string.Empty;
		}

		/// <summary>
		/// Takes a bare uint rather than a package, so it can be used before a package is built. It
		/// returns true exactly for the IDs that make DispatchPackage return true, because both
		/// switch over the same twenty-two MID constants.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
				case MSG_HideOthersInfo.MID:
					return true;
				case MSG_RefreshCombatSetting.MID:
					return true;
				case MSG_CombatsInfo.MID:
					return true;
				case MSG_SignUpOK.MID:
					return true;
				case MSG_SignUpCancel.MID:
					return true;
				case MSG_UpdateSignUpCount.MID:
					return true;
				case MSG_Assigning.MID:
					return true;
				case MSG_Assigned.MID:
					return true;
				case MSG_CombatStart.MID:
					return true;
				case MSG_CombatCanceled.MID:
					return true;
				case MSG_PhaseStarted.MID:
					return true;
				case MSG_PhaseGameStarted.MID:
					return true;
				case MSG_RestoreResumeData.MID:
					return true;
				case MSG_PhaseGameFinished.MID:
					return true;
				case MSG_RefreshStatus.MID:
					return true;
				case MSG_PhaseComplete.MID:
					return true;
				case MSG_PhaseRemainedGames.MID:
					return true;
				case MSG_PhaseRemainedTime.MID:
					return true;
				case MSG_PhaseOver.MID:
					return true;
				case MSG_PhaseRecord.MID:
					return true;
				case MSG_CombatComplete.MID:
					return true;
				case MSG_CombatOver.MID:
					return true;
			}

			// Any ID not among the MID constants falls through to false, which matches
			// DispatchPackage's result for the same ID.
			return false;
		}

	}
}
