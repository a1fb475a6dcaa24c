// Part of the stand-in of the Android host: Java.Lang.Object and the few java.* classes the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        public Object()
        {
            Handle = JNIEnv.Add(this);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
            {
                SetHandle(handle, transfer);
            }
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JNIEnv.Bind(value, this);
        }

        /// <summary>
        /// Empty here, while disposing a Java.Lang.Object in Xamarin.Android releases its JNI
        /// reference; nothing is removed from the JNIEnv handle tables.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return JNIEnv.Peer(handle) as T;
        }

        public static implicit operator Object(int value)
        {
            return new Boxed(value);
        }

        public static explicit operator int(Object value)
        {
            return ((Boxed)value).Value;
        }
    }

    // An int held as a Java object (java.lang.Integer).
    sealed class Boxed : Object
    {
        public readonly int Value;

        public Boxed(int value)
        {
            Value = value;
        }
    }
}

namespace Java.Util
{
    public static class Collections
    {
        public static IList<T> List<T>(IEnumerable<T> items)
        {
            return items.ToList();
        }
    }
}

namespace Java.Net
{
    public sealed class NetworkInterface : Java.Lang.Object
    {
        readonly System.Net.NetworkInformation.NetworkInterface nic;

        NetworkInterface(System.Net.NetworkInformation.NetworkInterface nic)
        {
            this.nic = nic;
        }

        /// <summary>
        /// Lists the interfaces of the machine that runs this stub, read through System.Net, not
        /// those of an Android device.
        /// </summary>
        public static IEnumerable<NetworkInterface> NetworkInterfaces =>
            System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Select(n => new NetworkInterface(n));

        public string Name => nic.Name;

        public byte[] GetHardwareAddress()
        {
            var bytes = nic.GetPhysicalAddress().GetAddressBytes();
            return bytes.Length == 0 ? null : bytes;
        }
    }
}

namespace Java.IO
{
    // Held only because the app writes `using Java.IO;` without calling into it.
    static class Placeholder
    {
    }
}
