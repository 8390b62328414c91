using System;

// !! GENERATED CODE - DO NOT EDIT !!
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace HomeProtocol.Client
{
	public class Request
	{
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg) {
			case MSG_EntranceByCategory.MID:
					return true;
			case MSG_EntranceByID.MID:
					return true;
			case MSG_GetGlobalQuestList.MID:
					return true;
			case MSG_GetGlobalQuestReward.MID:
					return true;
			case MSG_GetRCSessionConfigs.MID:
					return true;
			case MSG_GetSubsidy.MID:
					return true;
			case MSG_HangUp.MID:
					return true;
			case MSG_HeartBeat.MID:
					return true;
			case MSG_QueryRCSession.MID:
					return true;
			case MSG_QueryResumeInfo.MID:
					return true;
			case MSG_QuerySeasonProfile.MID:
					return true;
			case MSG_Ping.MID:
					return true;
			case MSG_Pong.MID:
					return true;
			case MSG_ReserveRCSession.MID:
					return true;
			case MSG_ResetSeasonScore.MID:
					return true;
			case MSG_RetrieveZoneData.MID:
					return true;
			case MSG_RetriveGameRecord.MID:
					return true;
			case MSG_Yell.MID:
					return true;
			case MSG_BuyHorn.MID:
					return true;
			case MSG_Authenticate.MID:
					return true;
			case MSG_Logoff.MID:
					return true;
			case MSG_Logon.MID:
					return true;
			}
			return false;
		}


public class MSG_Authenticate : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 3308579643 }*/ 3308579643u;
	public CommonTypes.Common.AuthInfo auth = new CommonTypes.Common.AuthInfo();

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_Authenticate" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteStream(CommonTypes.Common.AUTHINFO_PACKER.Pack(pkgType, auth), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            if (pkg.Type != PackageType.Default) {
	                Int32 _osl = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	                auth = CommonTypes.Common.AUTHINFO_PACKER.Unpack(pkg.Type, _os.ReadStream(_osl));
	            } else {
	                auth = CommonTypes.Common.AUTHINFO_PACKER.Unpack(pkg.Type, _os);
	            }
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


	public class MSG_Logon : IMessage
	{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 4120802787 }*/ 4120802787u;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_Logon" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    return new byte[] {};
	}

	public Boolean Unpack(IPackage pkg)
	{
	    return (pkg.MessageID == ID);
	}


} // class


	public class MSG_Logoff : IMessage
	{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 2281475167 }*/ 2281475167u;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_Logoff" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    return new byte[] {};
	}

	public Boolean Unpack(IPackage pkg)
	{
	    return (pkg.MessageID == ID);
	}


} // class


public class MSG_RetrieveZoneData : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 1991767985 }*/ 1991767985u;
	public CommonTypes.Common.ZoneType type = CommonTypes.Common.ZoneType.Undefined;
	public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;
	public String clientState = String.Empty;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_RetrieveZoneData" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteStream(CommonTypes.Common.ZONETYPE_PACKER.Pack(pkgType, type), false, false);
	    _is.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, game), false, false);
	    _is.WriteString(clientState, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            type = CommonTypes.Common.ZONETYPE_PACKER.Unpack(pkg.Type, _os);
	        }
	        if (false == _os.EOB) {
	            game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, _os);
	        }
	        if (false == _os.EOB) {
	            clientState = _os.ReadString(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_Yell : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 2390126101 }*/ 2390126101u;
	public String content = String.Empty;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_Yell" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteString(content, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            content = _os.ReadString(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


	/***吹喇叭购买*/
	[Obsolete("喇叭改为道具，此购买协议弃用，保持兼容的情况下保留一段时间")]
	public class MSG_BuyHorn : IMessage
	{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 2992839461 }*/ 2992839461u;
	public int quantity;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_BuyHorn" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteInt32(quantity, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            quantity = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


/***获取游戏纪录*/
public class MSG_RetriveGameRecord : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 4059744683 }*/ 4059744683u;
	public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_RetriveGameRecord" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, game), false, false);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, _os);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_EntranceByCategory : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 1433791128 }*/ 1433791128u;
	public int zone;
	public String category = String.Empty;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_EntranceByCategory" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteInt32(zone, pkgType == PackageType.WebSocket);
	    _is.WriteString(category, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            zone = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        if (false == _os.EOB) {
	            category = _os.ReadString(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_EntranceByID : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 22603919 }*/ 22603919u;
	public int zone;
	public int entrance;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_EntranceByID" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteInt32(zone, pkgType == PackageType.WebSocket);
	    _is.WriteInt32(entrance, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            zone = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        if (false == _os.EOB) {
	            entrance = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_GetGlobalQuestList : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 3504006818 }*/ 3504006818u;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_GetGlobalQuestList" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    return new byte[] {};
	}

	public Boolean Unpack(IPackage pkg)
	{
	    return (pkg.MessageID == ID);
	}


} // class


public class MSG_GetGlobalQuestReward : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 2868157712 }*/ 2868157712u;
	public int quest;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_GetGlobalQuestReward" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteInt32(quest, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            quest = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_QueryResumeInfo : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 1748317739 }*/ 1748317739u;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_QueryResumeInfo" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    return new byte[] {};
	}

	public Boolean Unpack(IPackage pkg)
	{
	    return (pkg.MessageID == ID);
	}


} // class


public class MSG_GetRCSessionConfigs : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 262542196 }*/ 262542196u;
	public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_GetRCSessionConfigs" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, game), false, false);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, _os);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_ReserveRCSession : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 3312431447 }*/ 3312431447u;
	public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;
	public int config;
	public String options = String.Empty;
	public Boolean useAA;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_ReserveRCSession" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, game), false, false);
	    _is.WriteInt32(config, pkgType == PackageType.WebSocket);
	    _is.WriteString(options, pkgType == PackageType.WebSocket);
	    _is.WriteBool(useAA);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, _os);
	        }
	        if (false == _os.EOB) {
	            config = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        if (false == _os.EOB) {
	            options = _os.ReadString(pkg.Type == PackageType.WebSocket);
	        }
	        if (false == _os.EOB) {
	            useAA = _os.ReadBool();
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_QueryRCSession : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 2444373374 }*/ 2444373374u;
	public String accessCode = String.Empty;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_QueryRCSession" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteString(accessCode, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            accessCode = _os.ReadString(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_QuerySeasonProfile : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 77902560 }*/ 77902560u;
	public Int64 user;
	public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_QuerySeasonProfile" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    if (pkgType == PackageType.WebSocket) {
	        _is.WriteTwoPartsInt64(user, true, 100000000);
	    } else {
	        _is.WriteInt64(user, false);
	    }
	    _is.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, game), false, false);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	        if (pkg.Type == PackageType.WebSocket) {
	            user = _os.ReadTwoPartsInt64(true, 100000000);
	        } else {
	            user = _os.ReadInt64(false);
	        }
	        }
	        if (false == _os.EOB) {
	            game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, _os);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


	public class MSG_HeartBeat : IMessage
	{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 4224363088 }*/ 4224363088u;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_HeartBeat" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    return new byte[] {};
	}

	public Boolean Unpack(IPackage pkg)
	{
	    return (pkg.MessageID == ID);
	}


} // class


/***Shared-Manager->Database*/
public class MSG_ResetSeasonScore : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 3070694928 }*/ 3070694928u;
	public CommonTypes.Common.GameID game = CommonTypes.Common.GameID.Undefined;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_ResetSeasonScore" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, game), false, false);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkg.Type, _os);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


	public class MSG_GetSubsidy : IMessage
	{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 133127338 }*/ 133127338u;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_GetSubsidy" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    return new byte[] {};
	}

	public Boolean Unpack(IPackage pkg)
	{
	    return (pkg.MessageID == ID);
	}


} // class


	public class MSG_HangUp : IMessage
	{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 3506028155 }*/ 3506028155u;
	public Boolean hangUp;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_HangUp" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteBool(hangUp);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            hangUp = _os.ReadBool();
	        }
	        return true;
	    } else {
	        return false;
	    }
	}


} // class


public class MSG_Ping : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 1602249713 }*/ 1602249713u;
	public int tick;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_Ping" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteInt32(tick, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            tick = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}

} // class


public class MSG_Pong : IMessage
{
	public const uint MID = /*MSG: { toType = "Mirage.Common.Packages.MessageID", value = 1527586627 }*/ 1527586627u;
	public int tick;

	public uint ID
	{
	get {
		return MID;
	}
	}

	public static String MsgName
	{
	get {
	    return /*STR: { intern=true }*/"MSG_Pong" /* STR END */;
	}
	}
	public String Name
	{
	get {
	    return MsgName;
	}
	}

	public Byte[] Pack(PackageType pkgType)
	{
	    InputStream _is = new InputStream();
	    _is.WriteInt32(tick, pkgType == PackageType.WebSocket);
	    return _is.CloneBuffer();
	}

	public Boolean Unpack(IPackage pkg)
	{
	    if (pkg.MessageID == ID) {
	        OutputStream _os = new OutputStream(pkg.Body);
	        if (false == _os.EOB) {
	            tick = _os.ReadInt32(pkg.Type == PackageType.WebSocket);
	        }
	        return true;
	    } else {
	        return false;
	    }
	}

} // class

} // class
} // namespace
