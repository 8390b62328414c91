/*
 * Defines the client-side request messages of the game and a lookup that tells whether a message
 * id belongs to one of them. Each nested message class carries a fixed id and name, writes its
 * public fields in a fixed order with Pack, and restores them with Unpack once the incoming
 * package's message id matches its own. Unpack reads the body sequentially and stops at its end,
 * so Pack and Unpack must keep the same field order. IsKnownMsg recognises an id only if it
 * appears among its cases.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Interfaces;
using Mirage.Common.Base;
using PokerTypes;

namespace GameDouDiZhu3.Client
{
    /// <summary>
    /// Groups the request message classes as nested types, plus the static id check used to filter
    /// incoming message ids.
    /// </summary>
    public class Request
    {
        /// <summary>
        /// check if a msg is from known messages
        /// </summary>
        /// <param name="msg">the mid</param>
        /// <returns>return true if msg from known messages, false otherwise</returns>
        public static bool IsKnownMsg(UInt32 msg)
        {
            // Each case names the MID constant of one nested class, so a message class added here
            // needs its own case or its id will be reported as unknown.
            switch (msg)
            {
                case MSG_GreetingResponse.MID:
                case MSG_ShowCards.MID:
                case MSG_CallMultiple.MID:
                case MSG_RobMaster.MID:
                case MSG_DoublePlay.MID:
                case MSG_HandOut.MID:
                case MSG_Pass.MID:
                case MSG_MiniGameChoice.MID:
                case MSG_UseCardCounter.MID:
                    return true;

                // Any id not listed above, including zero, falls through to false.
                default:
                    return false;
            }
        }


            /// <summary>
            /// Carries no fields, so only the message id matters when it is sent or received.
            /// </summary>
            public class MSG_GreetingResponse : IMessage
            {
                public UInt32 ID { get { return MID; } }
                /// <summary>
                /// string.Intern is called on every access and returns the same pooled instance for
                /// equal text, so Name values can be compared by reference as well as by content.
                /// </summary>
                public static string MsgName { get { return string.Intern("MSG_GreetingResponse"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 340081594;

                /// <summary>
                /// Returns an empty body on every call, so the receiver gets only the message id.
                /// </summary>
                public byte[] Pack(PackageType pkgType)
                {
                    return new byte[0];
                }

                public bool Unpack(IPackage pkg)
                {
                    // A package with a different id is rejected, and no state is touched because
                    // there are no fields.
                    if (pkg.MessageID == ID)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Sends a single flag, showCards, as its whole body.
            /// </summary>
            public class MSG_ShowCards : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_ShowCards"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 1009282997;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    // The body is exactly one bool, and Unpack reads it back in the same position.
                    ips.WriteBool(showCards);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        // An empty body leaves showCards at its current value, which is false on a
                        // fresh instance.
                        if (!ops.EOB) showCards = ops.ReadBool();
                        return true;
                    }
                    return false;
                }
                
                /// <summary>
                /// Public mutable field that Pack reads and Unpack overwrites.
                /// </summary>
                public bool showCards = false;
            }

            public class MSG_CallMultiple : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_CallMultiple"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 420593344;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    ips.WriteBool(callMultiple);
                    // The second argument is true only for WebSocket packages, and Unpack passes
                    // the same test on pkg.Type, so both sides must use the same package type for
                    // the integer to read back correctly.
                    ips.WriteInt32(multipleValue, pkgType == PackageType.WebSocket);
                    ips.WriteBool(timeOut);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        if (!ops.EOB) callMultiple = ops.ReadBool();
                        // Fields are read in the order Pack writes them. For example, a body
                        // holding only the first bool sets callMultiple and then hits the end, so
                        // multipleValue stays 0 and timeOut stays false on a fresh instance.
                        if (!ops.EOB) multipleValue = ops.ReadInt32(pkg.Type == PackageType.WebSocket);
                        if (!ops.EOB) timeOut = ops.ReadBool();
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Defaults here are what a caller sees for any field a short body did not reach.
                /// </summary>
                public bool callMultiple = false;
                public int multipleValue = 0;
                public bool timeOut = false;
            }

            public class MSG_RobMaster : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_RobMaster"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 3458247153;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    // Body is one bool, mirrored by the single read in Unpack.
                    ips.WriteBool(robMaster);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        // A matching id with an empty body still returns true and keeps robMaster
                        // at its current value.
                        if (!ops.EOB) robMaster = ops.ReadBool();
                        return true;
                    }
                    return false;
                }

                public bool robMaster = false;
            }

            public class MSG_DoublePlay : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_DoublePlay"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 2717965466;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    // Same one-bool layout as the other flag messages; only the message id
                    // distinguishes them.
                    ips.WriteBool(doublePlay);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        if (!ops.EOB) doublePlay = ops.ReadBool();
                        return true;
                    }
                    return false;
                }

                public bool doublePlay = false;
            }

            public class MSG_HandOut : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_HandOut"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 2836423816;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    // The card id list is packed by the shared list packer for the given package
                    // type and embedded ahead of timeOut. The two false flags are passed exactly
                    // as Pack expects them.
                    ips.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, handOutCardIDs), false, false);
                    ips.WriteBool(timeOut);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        // The list is decoded from the same stream before timeOut, so reordering
                        // the writes in Pack would misalign the read of timeOut.
                        if (!ops.EOB) handOutCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, ops);
                        if (!ops.EOB) timeOut = ops.ReadBool();
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Starts as an empty list, so Pack on a fresh instance sends an empty card list
                /// rather than failing on null.
                /// </summary>
                public PokerTypes.Common.CardIdList handOutCardIDs = new PokerTypes.Common.CardIdList();
                public bool timeOut = false;
            }

            public class MSG_Pass : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_Pass"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 1264222682;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    // The body holds only the timeOut flag, so a pass message says whether it came
                    // from a timeout and nothing else.
                    ips.WriteBool(timeOut);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        if (!ops.EOB) timeOut = ops.ReadBool();
                        return true;
                    }
                    return false;
                }

                public bool timeOut = false;
            }

            public class MSG_MiniGameChoice : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_MiniGameChoice"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 3741573985;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    // Encodes choiceType through the shared card type packer, passing the same
                    // flags as the card list in MSG_HandOut.
                    ips.WriteStream(BASECARDTYPE_PACKER.Pack(pkgType, choiceType), false, false);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        // The value is decoded with the package's own type, so it matches what
                        // Pack produced for that type.
                        if (!ops.EOB) choiceType = BASECARDTYPE_PACKER.Unpack(pkg.Type, ops);
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Undefined stays in place when the body is empty or Unpack is never called.
                /// </summary>
                public BaseCardType choiceType = BaseCardType.Undefined;
            }

            public class MSG_UseCardCounter : IMessage
            {
                public UInt32 ID { get { return MID; } }
                public static string MsgName { get { return string.Intern("MSG_UseCardCounter"); } }
                public string Name { get { return MsgName; } }
                public const uint MID = 3840445261;

                public byte[] Pack(PackageType pkgType)
                {
                    InputStream ips = new InputStream();
                    // Single bool body, read back by the one conditional read in Unpack.
                    ips.WriteBool(use);
                    return ips.CloneBuffer();
                }

                public bool Unpack(IPackage pkg)
                {
                    if (pkg.MessageID == ID)
                    {
                        OutputStream ops = new OutputStream(pkg.Body);
                        // As in every class here, Unpack returns true for any matching id even
                        // when nothing could be read.
                        if (!ops.EOB) use = ops.ReadBool();
                        return true;
                    }
                    return false;
                }

                public bool use = false;
            }

    }
}
