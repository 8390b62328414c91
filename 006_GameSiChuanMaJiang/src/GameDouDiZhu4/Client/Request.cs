/*
 * Defines the client request messages for a card game, each with a fixed ID, an interned name, and
 * a Pack/Unpack pair over the Mirage streams. IsKnownMsg lets a caller check whether an incoming
 * ID belongs to this set before choosing a class. Pack writes the fields in order into an
 * InputStream and returns what CloneBuffer gives. Unpack first checks the package's message ID,
 * then reads the same fields in the same order from an OutputStream over the body. Each read is
 * skipped once the buffer is exhausted, so a short body leaves later fields at their prior values.
 */
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu4.Client
{
    public class Request
    {
        /// <summary>
        /// True only for the eight MID constants below. Any other ID gives false, so a new message
        /// class must also be added to this switch.
        /// </summary>
        public static bool IsKnownMsg(uint msg)
        {
			switch (msg)
			{
						case MSG_CallMultiple.MID:	
						case MSG_HandOut.MID:	
						case MSG_Pass.MID:	
						case MSG_CancelReport.MID:	
						case MSG_Report.MID:	
						case MSG_ContinueGameResult.MID:	
						case MSG_ShowCardResult.MID:	
						case MSG_UseCardCounter.MID:	
				return true;
			}
			return false;
		}


        public class MSG_CallMultiple : IMessage
        {
			public const uint MID = 0x782D428D;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_CallMultiple");} } 
			public string Name{ get{return MsgName;} } 

			/// <summary>
			/// Stays 0 on a fresh instance when Unpack meets an empty body.
			/// </summary>
			public int multipleVal;
			

			
			public byte[] Pack(PackageType pkgType)
			{
				var stm = new InputStream();
				
				// The second argument of the int write is true only for WebSocket packages, and
				// Unpack passes the same flag on reading, so both sides must use one package type
				// or the value is read differently.
				stm.WriteInt32(multipleVal, pkgType == PackageType.WebSocket);
				
				return stm.CloneBuffer();
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				// A package for another message returns false without touching any field.
				if(pkg.MessageID == ID)
				{
					var stm = new OutputStream(pkg.Body);
					// An empty body still counts as a match and returns true; multipleVal just
					// keeps its current value.
					if(!stm.EOB)
					{
						multipleVal = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				
				return false;
			}

        }

        public class MSG_HandOut : IMessage
        {
			public const uint MID = 0x4885124A;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_HandOut");} } 
			public string Name{ get{return MsgName;} } 

			/// <summary>
			/// Starts as an empty list, so Pack works on a fresh instance without a null check.
			/// </summary>
			public PokerTypes.Common.CardIdList handOutCardIDs = new PokerTypes.Common.CardIdList();
			public bool timeOut;
			

			
			public byte[] Pack(PackageType pkgType)
			{
				var stm = new InputStream();
				
					// The card list is packed first by the shared packer for the package type,
					// then timeOut follows. Unpack relies on this same order.
					stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, handOutCardIDs), false, false);
				stm.WriteBool(timeOut);
				
				return stm.CloneBuffer();
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					var stm = new OutputStream(pkg.Body);
					if(!stm.EOB)
					{
						handOutCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
					}
					// Each field has its own end-of-buffer guard. A body holding only the card
					// list leaves timeOut unchanged.
					if(!stm.EOB)
					{
						timeOut = stm.ReadBool();
					}
					return true;
				}
				
				return false;
			}

        }

        public class MSG_Pass : IMessage
        {
			public const uint MID = 0x3668ADC1;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_Pass");} } 
			public string Name{ get{return MsgName;} } 

			/// <summary>
			/// Written as the only field, so the body holds just this flag.
			/// </summary>
			public bool timeOut;
			

			
			public byte[] Pack(PackageType pkgType)
			{
				var stm = new InputStream();
				
				stm.WriteBool(timeOut);
				
				return stm.CloneBuffer();
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					var stm = new OutputStream(pkg.Body);
					if(!stm.EOB)
					{
						timeOut = stm.ReadBool();
					}
					return true;
				}
				
				return false;
			}

        }

        public class MSG_CancelReport : IMessage
        {
			public const uint MID = 0x9CDEC605;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_CancelReport");} } 
			public string Name{ get{return MsgName;} } 

			


			public byte[] Pack(PackageType pkgType)
			{
				// Carries no fields, so the body is empty for every package type.
				return new byte[0];
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				// Only the ID is compared and any body is ignored, so this never reads or fails on
				// payload bytes.
				return pkg.MessageID == ID;
			}

        }

        public class MSG_Report : IMessage
        {
			public const uint MID = 0xCEFF41AD;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_Report");} } 
			public string Name{ get{return MsgName;} } 

			public PokerTypes.Common.IndexList reportIndics = new PokerTypes.Common.IndexList();
			

			
			public byte[] Pack(PackageType pkgType)
			{
				var stm = new InputStream();
				
					// Same pattern as the hand-out card list: the shared index-list packer
					// produces the bytes, which become the whole body.
					stm.WriteStream(PokerTypes.Common.INDEXLIST_PACKER.Pack(pkgType, reportIndics), false, false);
				
				return stm.CloneBuffer();
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					var stm = new OutputStream(pkg.Body);
					if(!stm.EOB)
					{
						// Replaces the field with the list the packer returns. It does not fill
						// the existing instance, so references held elsewhere keep the old list.
						reportIndics = PokerTypes.Common.INDEXLIST_PACKER.Unpack(pkg.Type, stm);
					}
					return true;
				}
				
				return false;
			}

        }

        public class MSG_ContinueGameResult : IMessage
        {
			public const uint MID = 0x8E444F2F;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_ContinueGameResult");} } 
			public string Name{ get{return MsgName;} } 

			public bool continueGame;
			

			
			public byte[] Pack(PackageType pkgType)
			{
				var stm = new InputStream();
				
				stm.WriteBool(continueGame);
				
				return stm.CloneBuffer();
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					var stm = new OutputStream(pkg.Body);
					if(!stm.EOB)
					{
						// On an empty body continueGame keeps its previous value, false for a new
						// instance, and the call still returns true.
						continueGame = stm.ReadBool();
					}
					return true;
				}
				
				return false;
			}

        }

        public class MSG_ShowCardResult : IMessage
        {
			public const uint MID = 0xE1830D21;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_ShowCardResult");} } 
			public string Name{ get{return MsgName;} } 

			public bool showCard;
			

			
			public byte[] Pack(PackageType pkgType)
			{
				var stm = new InputStream();
				
				stm.WriteBool(showCard);
				
				return stm.CloneBuffer();
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					var stm = new OutputStream(pkg.Body);
					if(!stm.EOB)
					{
						// Same rule as above: with no bytes, showCard is left as it was.
						showCard = stm.ReadBool();
					}
					return true;
				}
				
				return false;
			}

        }

        public class MSG_UseCardCounter : IMessage
        {
			public const uint MID = 0x1534650E;
			public uint ID{ get{return MID;} }
			public static string MsgName{ get{return string.Intern("MSG_UseCardCounter");} } 
			public string Name{ get{return MsgName;} } 

			public bool use;
			

			
			public byte[] Pack(PackageType pkgType)
			{
				var stm = new InputStream();
				
				stm.WriteBool(use);
				
				return stm.CloneBuffer();
			}
			
			
			
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					var stm = new OutputStream(pkg.Body);
					if(!stm.EOB)
					{
						// A matching ID with an empty body still returns true and leaves use
						// unchanged.
						use = stm.ReadBool();
					}
					return true;
				}
				
				return false;
			}

        }
    }
}
