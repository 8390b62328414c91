using System;

using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Client.Net.Connections;








/// <summary>
/// AUTO-GENERATED NET MESSAGE ... DO NOT EDIT!
/// </summary>

namespace GameChangPai.Client
{
	public class Response
	{
		public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler){

			switch (pkg.MessageID){


				case (uint)MSG_UpdateTableStates.MID:
					MSG_UpdateTableStates.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_UpdateTableInfo.MID:
					MSG_UpdateTableInfo.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_RoundStart.MID:
					MSG_RoundStart.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_BuyBankTime.MID:
					MSG_BuyBankTime.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_RoundOver.MID:
					MSG_RoundOver.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_NewChangpaiChoices.MID:
					MSG_NewChangpaiChoices.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_UpdateTileInfo.MID:
					MSG_UpdateTileInfo.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_TableNewTile.MID:
					MSG_TableNewTile.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_TableGenTile.MID:
					MSG_TableGenTile.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_DiscardTile.MID:
					MSG_DiscardTile.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_NewTile.MID:
					MSG_NewTile.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_AutoDiscardTile.MID:
					MSG_AutoDiscardTile.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_PlayerBuyBank.MID:
					MSG_PlayerBuyBank.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_PlayerFlowerUpdate.MID:
					MSG_PlayerFlowerUpdate.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_PlayerNextTurn.MID:
					MSG_PlayerNextTurn.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_PlayerDiscardTile.MID:
					MSG_PlayerDiscardTile.Call(conn, pkg, handler);
					return true;


				case (uint)MSG_PlayerMakeChoice.MID:
					MSG_PlayerMakeChoice.Call(conn, pkg, handler);
					return true;
			}
			return false;
		}


		public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){

			switch (pkg.MessageID){


				case (uint)MSG_UpdateTableStates.MID:
					MSG_UpdateTableStates.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_UpdateTableInfo.MID:
					MSG_UpdateTableInfo.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_RoundStart.MID:
					MSG_RoundStart.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_BuyBankTime.MID:
					MSG_BuyBankTime.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_RoundOver.MID:
					MSG_RoundOver.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_NewChangpaiChoices.MID:
					MSG_NewChangpaiChoices.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_UpdateTileInfo.MID:
					MSG_UpdateTileInfo.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_TableNewTile.MID:
					MSG_TableNewTile.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_TableGenTile.MID:
					MSG_TableGenTile.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_DiscardTile.MID:
					MSG_DiscardTile.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_NewTile.MID:
					MSG_NewTile.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_AutoDiscardTile.MID:
					MSG_AutoDiscardTile.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_PlayerBuyBank.MID:
					MSG_PlayerBuyBank.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_PlayerFlowerUpdate.MID:
					MSG_PlayerFlowerUpdate.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_PlayerNextTurn.MID:
					MSG_PlayerNextTurn.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_PlayerDiscardTile.MID:
					MSG_PlayerDiscardTile.Call<TState>(conn, pkg, handler, state);
					return true;


				case (uint)MSG_PlayerMakeChoice.MID:
					MSG_PlayerMakeChoice.Call<TState>(conn, pkg, handler, state);
					return true;
			}
			return false;
		}


		




		public static string ExtractMsgName(IPackage pkg){

			switch (pkg.MessageID){

				case (uint)MSG_UpdateTableStates.MID:
					return MSG_UpdateTableStates.MsgName;


				case (uint)MSG_UpdateTableInfo.MID:
					return MSG_UpdateTableInfo.MsgName;


				case (uint)MSG_RoundStart.MID:
					return MSG_RoundStart.MsgName;


				case (uint)MSG_BuyBankTime.MID:
					return MSG_BuyBankTime.MsgName;


				case (uint)MSG_RoundOver.MID:
					return MSG_RoundOver.MsgName;


				case (uint)MSG_NewChangpaiChoices.MID:
					return MSG_NewChangpaiChoices.MsgName;


				case (uint)MSG_UpdateTileInfo.MID:
					return MSG_UpdateTileInfo.MsgName;


				case (uint)MSG_TableNewTile.MID:
					return MSG_TableNewTile.MsgName;


				case (uint)MSG_TableGenTile.MID:
					return MSG_TableGenTile.MsgName;


				case (uint)MSG_DiscardTile.MID:
					return MSG_DiscardTile.MsgName;


				case (uint)MSG_NewTile.MID:
					return MSG_NewTile.MsgName;


				case (uint)MSG_AutoDiscardTile.MID:
					return MSG_AutoDiscardTile.MsgName;


				case (uint)MSG_PlayerBuyBank.MID:
					return MSG_PlayerBuyBank.MsgName;


				case (uint)MSG_PlayerFlowerUpdate.MID:
					return MSG_PlayerFlowerUpdate.MsgName;


				case (uint)MSG_PlayerNextTurn.MID:
					return MSG_PlayerNextTurn.MsgName;


				case (uint)MSG_PlayerDiscardTile.MID:
					return MSG_PlayerDiscardTile.MsgName;


				case (uint)MSG_PlayerMakeChoice.MID:
					return MSG_PlayerMakeChoice.MsgName;

			}
			return string.Empty;
		}


		public static bool IsKnownMsg(uint msg){

			switch (msg){

				case (uint)MSG_UpdateTableStates.MID:
					return true;


				case (uint)MSG_UpdateTableInfo.MID:
					return true;


				case (uint)MSG_RoundStart.MID:
					return true;


				case (uint)MSG_BuyBankTime.MID:
					return true;


				case (uint)MSG_RoundOver.MID:
					return true;


				case (uint)MSG_NewChangpaiChoices.MID:
					return true;


				case (uint)MSG_UpdateTileInfo.MID:
					return true;


				case (uint)MSG_TableNewTile.MID:
					return true;


				case (uint)MSG_TableGenTile.MID:
					return true;


				case (uint)MSG_DiscardTile.MID:
					return true;


				case (uint)MSG_NewTile.MID:
					return true;


				case (uint)MSG_AutoDiscardTile.MID:
					return true;


				case (uint)MSG_PlayerBuyBank.MID:
					return true;


				case (uint)MSG_PlayerFlowerUpdate.MID:
					return true;


				case (uint)MSG_PlayerNextTurn.MID:
					return true;


				case (uint)MSG_PlayerDiscardTile.MID:
					return true;


				case (uint)MSG_PlayerMakeChoice.MID:
					return true;

			}
			return false;
		}


		public class MSG_UpdateTableStates : IMessage {
			public const uint MID = (uint)3924504229;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_UpdateTableStates"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public TableVisualTraits tableTraits = new TableVisualTraits();
			public ChairVisualTraitsList chairs = new ChairVisualTraitsList();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteStream(
					TABLEVISUALTRAITS_PACKER.Pack(pkgType, tableTraits),
					pkgType != PackageType.Default ? true : false,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteStream(
					CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType, chairs),
					false,
					false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					if (pkg.Type != PackageType.Default)
					{
						int valueLen = stream.ReadInt32(pkg.Type == PackageType.WebSocket ? true : false);
						tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, stream.ReadStream(valueLen));
					}
					else
					{
						tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, stream);
					}
				}
	
				if(!stream.EOB)
					chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkg.Type, stream);


				return true;
			}
		}


		public class MSG_UpdateTableInfo : IMessage {
			public const uint MID = (uint)219692964;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_UpdateTableInfo"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int round;
			public int remain;
			public int masterChair;
			public PlayerInfoList playerinfo = new PlayerInfoList();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_UpdateTableInfo msg = new MSG_UpdateTableInfo();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_UpdateTableInfo msg = new MSG_UpdateTableInfo();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(round,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(remain,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(masterChair,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteStream(
					PLAYERINFOLIST_PACKER.Pack(pkgType, playerinfo),
					false,
					false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					round = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					remain = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					masterChair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
					playerinfo = PLAYERINFOLIST_PACKER.Unpack(pkg.Type, stream);


				return true;
			}
		}


		public class MSG_RoundStart : IMessage {
			public const uint MID = (uint)2979130492;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_RoundStart"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int masterChair;
			public int round;
			public int roundTime;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_RoundStart msg = new MSG_RoundStart();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_RoundStart msg = new MSG_RoundStart();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(masterChair,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(round,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(roundTime,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					masterChair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					round = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					roundTime = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_BuyBankTime : IMessage {
			public const uint MID = (uint)614814171;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_BuyBankTime"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int masterChair;
			public int round;
			public int buybankTime;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_BuyBankTime msg = new MSG_BuyBankTime();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_BuyBankTime msg = new MSG_BuyBankTime();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(masterChair,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(round,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(buybankTime,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					masterChair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					round = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					buybankTime = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_RoundOver : IMessage {
			public const uint MID = (uint)3897086244;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_RoundOver"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int Desc;
			public int round;
			public int totalround;
			public PlayerResults results = new PlayerResults();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_RoundOver msg = new MSG_RoundOver();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_RoundOver msg = new MSG_RoundOver();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(Desc,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(round,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(totalround,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteStream(
					PLAYERRESULTS_PACKER.Pack(pkgType, results),
					false,
					false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					Desc = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					round = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					totalround = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
					results = PLAYERRESULTS_PACKER.Unpack(pkg.Type, stream);


				return true;
			}
		}


		public class MSG_NewChangpaiChoices : IMessage {
			public const uint MID = (uint)1796143858;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_NewChangpaiChoices"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public ChangPaiChoices list = new ChangPaiChoices();
			public int choiceTimer;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_NewChangpaiChoices msg = new MSG_NewChangpaiChoices();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_NewChangpaiChoices msg = new MSG_NewChangpaiChoices();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteStream(
					CHANGPAICHOICES_PACKER.Pack(pkgType, list),
					false,
					false
				);

	
				stream.WriteInt32(choiceTimer,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
					list = CHANGPAICHOICES_PACKER.Unpack(pkg.Type, stream);

	
				if(!stream.EOB)
				{
					choiceTimer = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_UpdateTileInfo : IMessage {
			public const uint MID = (uint)405394922;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_UpdateTileInfo"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public CPtileList tiles = new CPtileList();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteStream(
					CPTILELIST_PACKER.Pack(pkgType, tiles),
					false,
					false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
					tiles = CPTILELIST_PACKER.Unpack(pkg.Type, stream);


				return true;
			}
		}


		public class MSG_TableNewTile : IMessage {
			public const uint MID = (uint)1364890571;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_TableNewTile"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int discardTimer;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_TableNewTile msg = new MSG_TableNewTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_TableNewTile msg = new MSG_TableNewTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(discardTimer,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					discardTimer = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_TableGenTile : IMessage {
			public const uint MID = (uint)1308002343;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_TableGenTile"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public CPtileList tile = new CPtileList();
			public int genTime;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_TableGenTile msg = new MSG_TableGenTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_TableGenTile msg = new MSG_TableGenTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteStream(
					CPTILELIST_PACKER.Pack(pkgType, tile),
					false,
					false
				);

	
				stream.WriteInt32(genTime,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
					tile = CPTILELIST_PACKER.Unpack(pkg.Type, stream);

	
				if(!stream.EOB)
				{
					genTime = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_DiscardTile : IMessage {
			public const uint MID = (uint)3190781656;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_DiscardTile"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int chair;
			public int time;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_DiscardTile msg = new MSG_DiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_DiscardTile msg = new MSG_DiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(chair,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(time,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					chair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					time = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_NewTile : IMessage {
			public const uint MID = (uint)3105564687;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_NewTile"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int newtile;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_NewTile msg = new MSG_NewTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_NewTile msg = new MSG_NewTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(newtile,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					newtile = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_AutoDiscardTile : IMessage {
			public const uint MID = (uint)69358897;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_AutoDiscardTile"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int tile;
			public int time;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_AutoDiscardTile msg = new MSG_AutoDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_AutoDiscardTile msg = new MSG_AutoDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(tile,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(time,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					tile = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					time = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_PlayerBuyBank : IMessage {
			public const uint MID = (uint)2688447018;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_PlayerBuyBank"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int chair;
			public bool buyBank;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_PlayerBuyBank msg = new MSG_PlayerBuyBank();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_PlayerBuyBank msg = new MSG_PlayerBuyBank();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(chair,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteBool(buyBank);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					chair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					buyBank = stream.ReadBool();
				}


				return true;
			}
		}


		public class MSG_PlayerFlowerUpdate : IMessage {
			public const uint MID = (uint)4235263979;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_PlayerFlowerUpdate"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int chair;
			public CPtileList tile = new CPtileList();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_PlayerFlowerUpdate msg = new MSG_PlayerFlowerUpdate();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_PlayerFlowerUpdate msg = new MSG_PlayerFlowerUpdate();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(chair,
					pkgType == PackageType.WebSocket ? true : false
				);

	
				stream.WriteStream(
					CPTILELIST_PACKER.Pack(pkgType, tile),
					false,
					false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					chair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
					tile = CPTILELIST_PACKER.Unpack(pkg.Type, stream);


				return true;
			}
		}


		public class MSG_PlayerNextTurn : IMessage {
			public const uint MID = (uint)987344494;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_PlayerNextTurn"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int chair;
			public bool getTile;
			public int time;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_PlayerNextTurn msg = new MSG_PlayerNextTurn();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_PlayerNextTurn msg = new MSG_PlayerNextTurn();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(chair,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteBool(getTile);
	
				stream.WriteInt32(time,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					chair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					getTile = stream.ReadBool();
				}
	
				if(!stream.EOB)
				{
					time = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_PlayerDiscardTile : IMessage {
			public const uint MID = (uint)1522883465;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_PlayerDiscardTile"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int chair;
			public int tileID;
			public int tileNum;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(chair,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(tileID,
					pkgType == PackageType.WebSocket ? true : false
				);
	
				stream.WriteInt32(tileNum,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					chair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					tileID = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
				{
					tileNum = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public class MSG_PlayerMakeChoice : IMessage {
			public const uint MID = (uint)2052323551;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return "MSG_PlayerMakeChoice"; }
			}

			public string Name {
				get { return MsgName; }
			}

			public int chair;
			public ChangPaiChoices choices = new ChangPaiChoices();
			public int tileNum;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler){
				MSG_PlayerMakeChoice msg = new MSG_PlayerMakeChoice();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
				MSG_PlayerMakeChoice msg = new MSG_PlayerMakeChoice();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();

	
				stream.WriteInt32(chair,
					pkgType == PackageType.WebSocket ? true : false
				);

	
				stream.WriteStream(
					CHANGPAICHOICES_PACKER.Pack(pkgType, choices),
					false,
					false
				);
	
				stream.WriteInt32(tileNum,
					pkgType == PackageType.WebSocket ? true : false
				);

				return stream.CloneBuffer();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
					return false;

				OutputStream stream = new OutputStream(pkg.Body);
	
				if(!stream.EOB)
				{
					chair = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}
	
				if(!stream.EOB)
					choices = CHANGPAICHOICES_PACKER.Unpack(pkg.Type, stream);

	
				if(!stream.EOB)
				{
					tileNum = stream.ReadInt32(
						pkg.Type == PackageType.WebSocket ? true : false
					);
				}


				return true;
			}
		}


		public interface IHandler {

			void Invoke(IConnection conn, MSG_UpdateTableStates msg);


			void Invoke(IConnection conn, MSG_UpdateTableInfo msg);


			void Invoke(IConnection conn, MSG_RoundStart msg);


			void Invoke(IConnection conn, MSG_BuyBankTime msg);


			void Invoke(IConnection conn, MSG_RoundOver msg);


			void Invoke(IConnection conn, MSG_NewChangpaiChoices msg);


			void Invoke(IConnection conn, MSG_UpdateTileInfo msg);


			void Invoke(IConnection conn, MSG_TableNewTile msg);


			void Invoke(IConnection conn, MSG_TableGenTile msg);


			void Invoke(IConnection conn, MSG_DiscardTile msg);


			void Invoke(IConnection conn, MSG_NewTile msg);


			void Invoke(IConnection conn, MSG_AutoDiscardTile msg);


			void Invoke(IConnection conn, MSG_PlayerBuyBank msg);


			void Invoke(IConnection conn, MSG_PlayerFlowerUpdate msg);


			void Invoke(IConnection conn, MSG_PlayerNextTurn msg);


			void Invoke(IConnection conn, MSG_PlayerDiscardTile msg);


			void Invoke(IConnection conn, MSG_PlayerMakeChoice msg);

		}

		public interface IHandler<TState> {

			void Invoke(IConnection conn, MSG_UpdateTableStates msg, TState state);


			void Invoke(IConnection conn, MSG_UpdateTableInfo msg, TState state);


			void Invoke(IConnection conn, MSG_RoundStart msg, TState state);


			void Invoke(IConnection conn, MSG_BuyBankTime msg, TState state);


			void Invoke(IConnection conn, MSG_RoundOver msg, TState state);


			void Invoke(IConnection conn, MSG_NewChangpaiChoices msg, TState state);


			void Invoke(IConnection conn, MSG_UpdateTileInfo msg, TState state);


			void Invoke(IConnection conn, MSG_TableNewTile msg, TState state);


			void Invoke(IConnection conn, MSG_TableGenTile msg, TState state);


			void Invoke(IConnection conn, MSG_DiscardTile msg, TState state);


			void Invoke(IConnection conn, MSG_NewTile msg, TState state);


			void Invoke(IConnection conn, MSG_AutoDiscardTile msg, TState state);


			void Invoke(IConnection conn, MSG_PlayerBuyBank msg, TState state);


			void Invoke(IConnection conn, MSG_PlayerFlowerUpdate msg, TState state);


			void Invoke(IConnection conn, MSG_PlayerNextTurn msg, TState state);


			void Invoke(IConnection conn, MSG_PlayerDiscardTile msg, TState state);


			void Invoke(IConnection conn, MSG_PlayerMakeChoice msg, TState state);

		}
	}
}
