/*
 * Defines four client request messages, each with a fixed numeric ID, an interned name, and a
 * matching pair of methods: Pack turns its fields into a byte array and Unpack fills them back
 * from a received package. IsKnownMsg lets a caller check whether an incoming ID belongs to one of
 * these four types before choosing a class to unpack with. Pack and Unpack in each class must read
 * and write the same fields in the same order, or the two sides will disagree.
 */
using System;
using Mirage;
using Mirage.Common;
using Mirage.Common.Base;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Interfaces;

namespace GameNiuNiu.Client
{
    public class Request
    {
        /// <summary>
        /// Returns true only for the four MID constants declared below; any other ID, including
        /// zero, returns false. A new message class needs its own check added here.
        /// </summary>
        public static bool IsKnownMsg(uint msg)
        {
                            
                if(msg==929433685u) return true;// MSG_SelectBank
                
                if(msg==676850136u) return true;// MSG_SelectBet
                
                if(msg==275873659u) return true;// MSG_LookTile
                
                if(msg==3579648241u) return true;// MSG_ShowTile
                
            return false;
        
        }
        
        /// <summary>
        /// Carries one bool field.
        /// </summary>
        public class MSG_SelectBank : IMessage
        {
            public const uint MID = 929433685u;
            public bool bank;
            public uint ID { get {return MID;} }
            public static string MsgName { get { return String.Intern("MSG_SelectBank"); } }
            public string Name { get { return MsgName; } }

            public byte[] Pack(PackageType pkgType)
            {
                    // Writes into a fresh InputStream and returns a copy of its buffer, so each
                    // call yields a separate array.
                    InputStream get = new InputStream();
                    get.WriteBool(bank);
                    return get.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
				// A package whose ID does not match leaves the field untouched and returns false,
				// so callers can try several types in turn.
				if (pkg.MessageID == ID)
                {
                        OutputStream get = new OutputStream((pkg as IBasePackage).Body);
                        // An empty body still counts as a match and returns true, leaving bank at
                        // its previous value, which is false on a new instance.
                        if (!get.EOB)
                        {
                            bank = get.ReadBool();
                        }
					return true;
				}
				return false;
			}
        }
        
        public class MSG_SelectBet : IMessage
        {
            public const uint MID = 676850136u;
            public int bettype;
            public uint ID { get {return MID;} }
            public static string MsgName { get { return String.Intern("MSG_SelectBet"); } }
            public string Name { get { return MsgName; } }

            public byte[] Pack(PackageType pkgType)
            {
                    InputStream get = new InputStream();
                    // The second argument is true only for WebSocket packages, so one value can be
                    // encoded two ways depending on the transport.
                    get.WriteInt32 ( bettype, pkgType==PackageType.WebSocket);
                    return get.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
				if (pkg.MessageID == ID)
                {
                        OutputStream get = new OutputStream((pkg as IBasePackage).Body);
                        if (!get.EOB)
                        {
                            // The WebSocket flag passed here must match the package type used in Pack,
                            // or the field is read in a different layout than it was written.
                            bettype = get.ReadInt32(pkg.Type==PackageType.WebSocket);
                        }
					return true;
				}
				return false;
			}
        }
        
        public class MSG_LookTile : IMessage
        {
            public const uint MID = 275873659u;
            public uint ID { get {return MID;} }
            public static string MsgName { get { return String.Intern("MSG_LookTile"); } }
            public string Name { get { return MsgName; } }

            public byte[] Pack(PackageType pkgType)
            {
                    // Has no fields, so the body is always empty and the type is known from its ID
                    // alone.
                    return new byte[0];
            }
            public bool Unpack(IPackage pkg)
            {
                // Checks only the ID and never reads the body.
                return pkg.MessageID == ID;
			}
        }
        
        public class MSG_ShowTile : IMessage
        {
            public const uint MID = 3579648241u;
            public uint ID { get {return MID;} }
            public static string MsgName { get { return String.Intern("MSG_ShowTile"); } }
            public string Name { get { return MsgName; } }

            public byte[] Pack(PackageType pkgType)
            {
                    return new byte[0];
            }
            /// <summary>
            /// Checks only the ID, like MSG_LookTile, since there is no field to read.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                return pkg.MessageID == ID;
			}
        }
        
    }
}
