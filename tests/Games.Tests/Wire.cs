/*
 * Builds test values by reflection and checks wire objects against the library's own framing and
 * dispatch. Fill sets each public writable field to a value drawn from a shared counter, recursing
 * into lists, arrays and classes, so neighbouring fields rarely hold the same value and a field
 * read into the wrong slot shows up. Same then compares two objects field by field and names the
 * path of the first difference. PackerRoundTrip, RequestsRoundTrip and ResponsesDispatch build on
 * these with Frame, which packs a message into a packet and extracts the package again, and with
 * Recorder, a proxy handler that logs its calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirage.Client.Net.Connections;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Packets;
using Mirage.Common.Streams;
using Xunit;

namespace Games.Tests
{
    // Test helpers shared by the packer and protocol tests: fill a wire object with distinct
    // values, compare two of them field by field, and run packers and messages through the
    // library's own framing and dispatch.
    public static class Wire
    {
        /// <summary>
        /// Every round-trip test runs once per framing in this array.
        /// </summary>
        public static readonly PackageType[] Framings = { PackageType.Default, PackageType.WebSocket };

        /// <summary>
        /// Advanced on every Value call, including the bool and string fields, so successive fields
        /// and successive Fill calls get different numbers.
        /// </summary>
        private static int seed;

        public static T Fill<T>() => (T)Fill(typeof(T), 0);

        /// <summary>
        /// Needs a parameterless constructor; each field's current value is passed on, so an enum
        /// can be moved off its initial value, and depth limits how deep nested objects are filled.
        /// </summary>
        public static object Fill(Type t, int depth = 0)
        {
            object o = Activator.CreateInstance(t);
            foreach (FieldInfo f in Fields(t))
            {
                f.SetValue(o, Value(f.FieldType, f.GetValue(o), depth));
            }
            return o;
        }

        /// <summary>
        /// Only public, non-readonly instance fields; properties are neither filled nor compared.
        /// </summary>
        private static IEnumerable<FieldInfo> Fields(Type t) =>
            t.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsInitOnly);

        /// <summary>
        /// n comes from the shared counter, so an int field filled when n is 3 becomes 100000 + 21
        /// = 100021.
        /// </summary>
        private static object Value(Type t, object current, int depth)
        {
            int n = ++seed;
            if (t == typeof(bool)) return true;
            if (t == typeof(string)) return "s" + n + "牌";
            if (t.IsEnum)
            {
                Array values = Enum.GetValues(t);
                for (int i = 0; i < values.Length; i++)
                {
                    // Starts at position n mod count and takes the first value that differs from
                    // the current one and is not -127; if none qualifies, the current value is
                    // kept.
                    object v = values.GetValue((n + i) % values.Length);
                    if (!v.Equals(current) && Convert.ToInt64(v) != -127) return v;
                }
                return current;
            }
            // The modulo keeps small types within their range, and the +1 keeps them away from
            // zero, e.g. a byte with n = 200 gives 1.
            if (t == typeof(sbyte)) return (sbyte)(n % 100 + 1);
            if (t == typeof(byte)) return (byte)(n % 200 + 1);
            if (t == typeof(short)) return (short)(n % 30000 + 1);
            if (t == typeof(ushort)) return (ushort)(n % 60000 + 1);
            if (t == typeof(int)) return 100000 + n * 7;
            if (t == typeof(uint)) return (uint)(200000 + n * 7);
            if (t == typeof(long)) return 1234567890123L + n * 1000003L;
            if (t == typeof(ulong)) return (ulong)(2234567890123L + n * 1000003L);
            if (t == typeof(float)) return n + 0.25f;
            if (t == typeof(double)) return n + 0.125;
            if (t == typeof(char)) return (char)('a' + n % 26);
            // Past depth 8, arrays, lists and nested classes keep their current value, which stops
            // self-referencing types from recursing forever.
            if (depth > 8) return current;
            if (t.IsArray)
            {
                // Arrays get two elements, each filled with nothing to differ from.
                Array a = Array.CreateInstance(t.GetElementType(), 2);
                for (int i = 0; i < 2; i++) a.SetValue(Value(t.GetElementType(), null, depth + 1), i);
                return a;
            }
            // Any class deriving from List<T> is filled as a list of two items.
            Type item = ListItem(t);
            if (item != null)
            {
                IList list = (IList)Activator.CreateInstance(t);
                for (int i = 0; i < 2; i++) list.Add(Value(item, null, depth + 1));
                return list;
            }
            // Other classes with a parameterless constructor are filled recursively; structs and
            // anything else keep their current value.
            if (t.IsClass && t.GetConstructor(Type.EmptyTypes) != null) return Fill(t, depth + 1);
            return current;
        }

        /// <summary>
        /// Walks up the base types, so a list class that derives from List&lt;T&gt; indirectly
        /// still reports its item type.
        /// </summary>
        private static Type ListItem(Type t)
        {
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(List<>)) return b.GetGenericArguments()[0];
            }
            return null;
        }

        /// <summary>
        /// Two nulls pass and a single null fails; otherwise the runtime types must match exactly
        /// before values are compared.
        /// </summary>
        public static void Same(object expected, object actual, string path = "")
        {
            if (expected == null || actual == null)
            {
                Assert.True(expected == actual, path + ": one side is null");
                return;
            }
            Type t = expected.GetType();
            Assert.True(t == actual.GetType(), path + ": " + t + " vs " + actual.GetType());
            // Leaf values compare with Equals, so floats must come back bit-exact.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal))
            {
                Assert.True(expected.Equals(actual), path + ": expected " + expected + ", got " + actual);
                return;
            }
            // Arrays and lists both land here: counts must match, then items are compared one by
            // one with an indexed path.
            if (expected is IList le)
            {
                IList la = (IList)actual;
                Assert.True(le.Count == la.Count, path + ": count " + le.Count + " vs " + la.Count);
                for (int i = 0; i < le.Count; i++) Same(le[i], la[i], path + "[" + i + "]");
                return;
            }
            foreach (FieldInfo f in Fields(t))
            {
                Same(f.GetValue(expected), f.GetValue(actual), path + "." + f.Name);
            }
        }

        // A packer class X_PACKER with static Pack(PackageType, T) : InputStream and
        // Unpack(PackageType, OutputStream) : T; the value is read back from the packed bytes.
        public static void PackerRoundTrip(Type packer, PackageType pkgType)
        {
            MethodInfo pack = packer.GetMethod("Pack");
            MethodInfo unpack = packer.GetMethod("Unpack");
            // The value type is the second parameter of Pack, after the PackageType.
            Type valueType = pack.GetParameters()[1].ParameterType;
            // Enums have no fields to fill, so they get a non-default value from Value instead.
            object value = valueType.IsEnum ? Value(valueType, Activator.CreateInstance(valueType), 0) : Fill(valueType);
            InputStream packed = (InputStream)pack.Invoke(null, new[] { pkgType, value });
            // Unpack reads from a separate copy of the packed buffer.
            OutputStream read = new OutputStream(packed.CloneBuffer());
            object back = unpack.Invoke(null, new object[] { pkgType, read });
            Same(value, back, packer.Name);
            // The read must consume every byte, so writing more than is read back fails even when
            // the values match.
            Assert.True(read.EOB, packer.Name + " left bytes unread");
        }

        /// <summary>
        /// The non-abstract IMessage types nested in a protocol's Request or Response class.
        /// </summary>
        public static IEnumerable<Type> Messages(Type container) =>
            container.GetNestedTypes().Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsAbstract);

        /// <summary>
        /// Packs the message into a full packet, then extracts the package again, so each check
        /// covers both directions of the framing.
        /// </summary>
        public static IPackage Frame(PackageType pkgType, IMessage msg) =>
            Packet.ExtractPackage(pkgType, Packet.Pack(pkgType, msg));

        // Each request of a protocol's Request class, filled, framed and taken apart, unpacks into
        // a new instance equal to it and refuses another request's package; Request.IsKnownMsg
        // knows each one and refuses an unknown ID.
        public static void RequestsRoundTrip(Type request, PackageType pkgType)
        {
            List<Type> list = Messages(request).ToList();
            // An empty class would otherwise pass without checking anything.
            Assert.NotEmpty(list);
            MethodInfo known = request.GetMethod("IsKnownMsg");
            foreach (Type t in list)
            {
                IMessage msg = (IMessage)Fill(t);
                IPackage pkg = Frame(pkgType, msg);
                Assert.Equal(msg.ID, pkg.MessageID);
                IMessage back = (IMessage)Activator.CreateInstance(t);
                Assert.True(back.Unpack(pkg), t.Name + ".Unpack refused its own package");
                Same(msg, back, t.Name);
                Assert.True((bool)known.Invoke(null, new object[] { msg.ID }), t.Name + " not a known request");
                // The neighbour is any other request of the same class, or a Body carrying the
                // unknown ID when there is only one request, and it must refuse this package.
                IMessage other = (IMessage)Activator.CreateInstance(list.FirstOrDefault(o => o != t) ?? typeof(Body));
                Assert.False(other.Unpack(pkg), other.Name + " took the package of " + t.Name);
            }
            Assert.False((bool)known.Invoke(null, new object[] { Unknown }));
        }

        // Each response, filled and framed, is dispatched to the handler overload for its class
        // (both DispatchPackage forms), and IsKnownMsg and ExtractMsgName agree; an unknown ID is
        // refused by all three.
        public static void ResponsesDispatch(Type response, IEnumerable<Type> messages, PackageType pkgType)
        {
            Type handler = response.GetNestedType("IHandler");
            // The state form of the handler interface, closed over string so that a plain string
            // can serve as the state.
            Type stateHandler = response.GetNestedType("IHandler`1").MakeGenericType(typeof(string));
            // Single picks the only non-generic DispatchPackage, and the next line picks the only
            // generic one; a second overload of either would throw.
            MethodInfo dispatch = response.GetMethods().Single(m => m.Name == "DispatchPackage" && !m.IsGenericMethod);
            MethodInfo dispatchState = response.GetMethods().Single(m => m.Name == "DispatchPackage" && m.IsGenericMethod).MakeGenericMethod(typeof(string));
            MethodInfo known = response.GetMethod("IsKnownMsg");
            MethodInfo name = response.GetMethod("ExtractMsgName");
            // One connection is shared by every dispatch, since CheckOneCall asserts the handler
            // receives this very instance.
            IConnection conn = new Connection();
            List<Type> list = messages.ToList();
            Assert.NotEmpty(list);
            foreach (Type t in list)
            {
                IMessage msg = (IMessage)Fill(t);
                IPackage pkg = Frame(pkgType, msg);

                // A fresh recorder for each dispatch, so exactly one call is expected on it.
                object h = Recorder.Create(handler);
                Assert.True((bool)dispatch.Invoke(null, new[] { conn, pkg, h }), t.Name + " not dispatched");
                Recorder.CheckOneCall(h, t, conn, msg, null);

                object hs = Recorder.Create(stateHandler);
                Assert.True((bool)dispatchState.Invoke(null, new[] { conn, pkg, hs, "state" }), t.Name + " not dispatched with state");
                Recorder.CheckOneCall(hs, t, conn, msg, "state");

                Assert.True((bool)known.Invoke(null, new object[] { msg.ID }), t.Name + " not known");
                Assert.Equal(msg.Name, (string)name.Invoke(null, new object[] { pkg }));
            }
            // Guards the stray-package checks below: if a real message used the unknown ID, they
            // would prove nothing.
            Assert.DoesNotContain(Unknown, list.Select(t => ((IMessage)Activator.CreateInstance(t)).ID));
            IPackage stray = Frame(pkgType, new Body(Unknown, new byte[] { 1, 2, 3 }));
            Assert.False((bool)dispatch.Invoke(null, new[] { conn, stray, Recorder.Create(handler) }));
            Assert.False((bool)dispatchState.Invoke(null, new[] { conn, stray, Recorder.Create(stateHandler), "state" }));
            Assert.False((bool)known.Invoke(null, new object[] { Unknown }));
            // ExtractMsgName gives an empty string, not null, for an unknown ID.
            Assert.Equal(string.Empty, (string)name.Invoke(null, new object[] { stray }));
        }

        /// <summary>
        /// An ID that the tests require no message class to use.
        /// </summary>
        public const uint Unknown = 0x0BADF00D;

        /// <summary>
        /// No members; dispatch passes it through, and only its identity is checked.
        /// </summary>
        public sealed class Connection : IConnection { }
    }

    // A message with a given ID and body, to frame bytes that no message class writes (a body cut
    // short, or another message's ID).
    public sealed class Body : IMessage
    {
        private readonly byte[] bytes;
        /// <summary>
        /// Used through Activator when a class has only one request, giving a Body with the unknown
        /// ID and an empty body.
        /// </summary>
        public Body() : this(Wire.Unknown, new byte[0]) { }
        public Body(uint id, byte[] bytes) { ID = id; this.bytes = bytes; }
        public uint ID { get; }
        public string Name => "Body";
        public byte[] Pack(PackageType pkgType) => bytes;
        /// <summary>
        /// Accepts any package with its own ID and reads none of its bytes.
        /// </summary>
        public bool Unpack(IPackage pkg) => pkg.MessageID == ID;
    }

    // A handler made at run time: it records every call made on it.
    public class Recorder : DispatchProxy
    {
        /// <summary>
        /// Every intercepted call in order, with the method and the arguments as passed.
        /// </summary>
        public readonly List<(MethodInfo Method, object[] Args)> Calls = new List<(MethodInfo, object[])>();

        /// <summary>
        /// Builds an instance of Recorder that implements the given handler interface at run time.
        /// </summary>
        public static object Create(Type handler) => Create(handler, typeof(Recorder));

        /// <summary>
        /// Logs the call and returns null as its result.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Calls.Add((targetMethod, args));
            return null;
        }

        public static void CheckOneCall(object handler, Type msgType, IConnection conn, IMessage sent, string state)
        {
            var calls = ((Recorder)handler).Calls;
            Assert.True(calls.Count == 1, msgType.Name + ": " + calls.Count + " handler calls");
            var (method, args) = calls[0];
            // The overload is identified by its second parameter, which must be the message's own
            // class.
            Assert.True(method.GetParameters()[1].ParameterType == msgType,
                msgType.Name + " went to the overload for " + method.GetParameters()[1].ParameterType.Name);
            Assert.Same(conn, args[0]);
            // The handler receives an unpacked copy, so it is compared field by field against the
            // message that was sent.
            Wire.Same(sent, args[1], msgType.Name);
            if (state != null) Assert.Equal(state, args[2]);
        }
    }
}
