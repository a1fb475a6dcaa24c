// Part of the stand-in of the Android host: the JNI layer the binding IN calls, a table of handles with stand-in Java peers behind them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Signature and connector are dropped here; Android's RegisterAttribute keeps them as
        /// Signature and Connector.
        /// </summary>
        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
        }

        public string Name { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }

    public interface IJavaObject
    {
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer,
        TransferLocalRef
    }

    public static class Extensions
    {
        public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject
        {
            // A plain managed cast: it makes no JNI type check and never builds a new wrapper of
            // type T, as Android's JavaCast can.
            return (T)instance;
        }
    }

    public struct JValue
    {
        internal long Raw;

        public JValue(IntPtr value)
        {
            Raw = (long)value;
        }

        public JValue(int value)
        {
            Raw = value;
        }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            // Gives back the same delegate; Android wraps it so that managed exceptions are
            // handled before they reach Java.
            return dlg;
        }
    }

    public static class JavaList<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return items == null ? IntPtr.Zero : JNIEnv.Add(items.ToList());
        }
    }

    // The JNI layer finds peers by [Register] name, so the binding's package lookups are not kept.
    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            return mappings.Select(m => m.Split(':')).Where(p => p[0] == javaType).Select(p => p[1]).FirstOrDefault();
        }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static unsafe class JNIEnv
    {
        sealed record JavaClass(string Name);

        sealed record JavaMethod(string Name, string Signature);

        static long next;
        // handle -> the Java side: a managed Java.Lang.Object itself, a string, a list, a class, a method, or a stand-in Java peer
        static readonly ConcurrentDictionary<IntPtr, object> refs = new();
        // handle -> the managed peer bound to it by SetHandle
        static readonly ConcurrentDictionary<IntPtr, Java.Lang.Object> peers = new();

        internal static IntPtr Add(object value)
        {
            var handle = (IntPtr)Interlocked.Increment(ref next);
            refs[handle] = value;
            return handle;
        }

        internal static void Bind(IntPtr handle, Java.Lang.Object peer)
        {
            peers[handle] = peer;
        }

        internal static object Get(IntPtr handle)
        {
            return handle == IntPtr.Zero ? null : refs[handle];
        }

        internal static object Peer(IntPtr handle)
        {
            return handle == IntPtr.Zero ? null : peers.TryGetValue(handle, out var peer) ? peer : refs[handle];
        }

        internal static IntPtr NewClass(string name)
        {
            return Add(new JavaClass(name));
        }

        public static IntPtr NewString(string value)
        {
            return value == null ? IntPtr.Zero : Add(value);
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            // The transfer argument is ignored, so a TransferLocalRef handle stays in the table;
            // Android deletes that local reference after reading the string.
            return (string)Get(handle);
        }

        public static IntPtr NewGlobalRef(IntPtr handle)
        {
            return Add(Get(handle));
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            refs.TryRemove(handle, out _);
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
            refs.TryRemove(handle, out _);
        }

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            return NewClass(ClassNames(Get(handle)).First());
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            return ClassNames(Get(handle)).Contains(((JavaClass)Get(klass)).Name);
        }

        public static string GetClassNameFromInstance(IntPtr handle)
        {
            return ClassNames(Get(handle)).First().Replace('/', '.');
        }

        public static IntPtr GetMethodID(IntPtr klass, string name, string signature)
        {
            // The class is ignored and nothing checks that the method exists, unlike JNI, which
            // throws NoSuchMethodError; a wrong name or argument count fails only when Call finds
            // no match.
            return Add(new JavaMethod(name, signature));
        }

        public static void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args)
        {
            var m = (JavaMethod)Get(method);
            Call(Get(handle), m.Name, Decode(m.Signature, (long*)args));
        }

        // The Java class names an object answers to: [Register] names on its type (or nearest base) and interfaces.
        static IEnumerable<string> ClassNames(object value)
        {
            var type = value.GetType();
            return type.GetInterfaces().Prepend(type)
                .Select(t => t.GetCustomAttribute<RegisterAttribute>()?.Name).Where(n => n != null).Append("java/lang/Object");
        }

        internal static object[] Decode(string signature, long* raw)
        {
            var args = new List<object>();
            for (int i = signature.IndexOf('(') + 1; signature[i] != ')'; i++)
            {
                var code = signature[i];
                var value = raw[args.Count];
                args.Add(code == 'I' ? (int)value : Get((IntPtr)value));
                if (code == 'L')
                {
                    i = signature.IndexOf(';', i);
                }
            }
            return args.ToArray();
        }

        // Calls a Java method by name: a stand-in peer's method of that name, or a managed method [Register]ed under it.
        internal static void Call(object target, string name, object[] args)
        {
            var type = target.GetType();
            type.GetInterfaces().Prepend(type).SelectMany(t => t.GetMethods())
                .First(m => (m.Name == name || m.GetCustomAttribute<RegisterAttribute>()?.Name == name) && m.GetParameters().Length == args.Length)
                .Invoke(target, args);
        }

        internal static object Create(string className, object[] args)
        {
            var type = typeof(JNIEnv).Assembly.GetTypes().First(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == className);
            return Activator.CreateInstance(type, args);
        }
    }
}

namespace Java.Interop
{
    using Android.Runtime;

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        internal long Raw;

        public JniArgumentValue(IntPtr value)
        {
            Raw = (long)value;
        }

        public JniArgumentValue(int value)
        {
            Raw = value;
        }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            PeerReference = new JniObjectReference(JNIEnv.NewClass(name));
        }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(jniPeerTypeName);
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }
    }

    public sealed unsafe class JniInstanceMethods
    {
        readonly string className;

        internal JniInstanceMethods(string className)
        {
            this.className = className;
        }

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JNIEnv.Add(JNIEnv.Create(className, JNIEnv.Decode(constructorSignature, (long*)parameters))));
        }

        public void FinishCreateInstance(string constructorSignature, Java.Lang.Object self, JniArgumentValue* parameters)
        {
        }

        public void InvokeVirtualVoidMethod(string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters)
        {
            var dot = encodedMember.IndexOf('.');
            // Finds the method by name through reflection on the peer instead of JNI virtual
            // dispatch; the text after the first dot is read as the JNI signature.
            JNIEnv.Call(JNIEnv.Get(self.Handle), encodedMember[..dot], JNIEnv.Decode(encodedMember[(dot + 1)..], (long*)parameters));
        }
    }
}
