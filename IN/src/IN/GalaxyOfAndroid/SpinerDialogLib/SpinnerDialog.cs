/*
 * Binds a Java spinner-dialog class and its item-click listener interface into .NET through JNI.
 * The SpinnerDialog constructors turn an Activity, a string list and title strings into JNI
 * arguments, create the Java object, and release the temporary local references.
 * BindOnSpinerListener and ShowSpinerDialog forward calls to the Java methods by name and
 * signature through the shared static _members table. SpinerItemClick turns a managed
 * Action<string, int> into an IOnSpinerItemClick so a lambda can be registered as the listener.
 * IOnSpinerItemClickInvoker wraps a Java object implementing the listener so managed code can call
 * its onClick, and the static n_ methods carry calls that arrive from Java into the managed
 * virtual methods.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Java.Lang;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.OS;
using Android.Widget;

namespace IN.GalaxyOfAndroid.SpinerDialogLib
{
    /// <summary>
    /// Derives from Java.Lang.Object so the listener has a Java peer whose Handle can be passed to
    /// bindOnSpinerListener; Java's onClick calls then reach OnClick here.
    /// </summary>
    public sealed class SpinerItemClick : global::Java.Lang.Object, IOnSpinerItemClick
    {
        /// <summary>
        /// May be null; OnClick then does nothing.
        /// </summary>
        private readonly Action<string, int> _actionOnClick;

        public SpinerItemClick(Action<string, int> actionOnClick)
        {
            _actionOnClick = actionOnClick;
        }

        public void OnClick(string item, int position)
        {
            // The null-conditional call makes a click with no action a no-op instead of a
            // NullReferenceException; for example OnClick("Blue", 2) runs the action with exactly
            // those two values.
            _actionOnClick?.Invoke(item, position);
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/class[@name='SpinnerDialog']"
    [global::Android.Runtime.Register("in/galaxyofandroid/spinerdialog/SpinnerDialog", DoNotGenerateAcw=true)]
    public class SpinnerDialog : global::Java.Lang.Object {

        /// <summary>
        /// Wraps the action in a new SpinerItemClick on every call and passes it to the interface
        /// overload. Even a null action yields a real listener that ignores clicks, whereas passing
        /// null to the interface overload sends a null Java reference.
        /// </summary>
        public void BindOnSpinerListener(Action<string, int> actionOnClick) => BindOnSpinerListener(new SpinerItemClick(actionOnClick));

        /// <summary>
        /// JNI class handle of the bound Java class, taken from the shared _members table.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the one static table, so every instance resolves its method IDs against the same
        /// Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class and managed type this
        /// binding corresponds to.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Static and shared by all instances; keyed by the JNI class name, and every constructor
        /// and method call below goes through its InstanceMethods.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/galaxyofandroid/spinerdialog/SpinnerDialog", typeof (SpinnerDialog));

        /// <summary>
        /// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
        /// takes over the given reference.
        /// </summary>
        protected SpinnerDialog (IntPtr javaReference, JniHandleOwnership transfer) : 
                base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/class[@name='SpinnerDialog']/constructor[@name='SpinnerDialog' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='java.lang.String']]"
        [Register (".ctor", "(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;)V", "")]
        public unsafe SpinnerDialog (global::Android.App.Activity activity, global::System.Collections.Generic.IList<string>? items, string? dialogTitle)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call starts with IntPtr.Zero, so a non-zero Handle means a Java peer is
            // already attached; returning avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed list into a Java list as a local reference, since the Java
            // constructor's signature requires java.util.ArrayList.
            var native_items = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (items);
            // A new local java.lang.String reference; it is released in the finally block.
            var native_dialogTitle = JNIEnv.NewString (dialogTitle);
            try {
                // Stack-allocated argument slots, valid only during this call; their order must
                // match the signature string exactly.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null activity is sent as a null Java reference rather than throwing here.
                __args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue (native_items);
                __args [2] = new JniArgumentValue (native_dialogTitle);
                // Construction is split: StartCreateInstance produces the Java object's reference
                // using this object's runtime type, SetHandle attaches it to this wrapper and
                // takes over the local reference, and FinishCreateInstance completes construction
                // with the same arguments.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
            } finally {
                // Runs even if construction throws. Deleting these local references does not
                // affect what the Java object itself keeps; it only frees the JNI local slots.
                JNIEnv.DeleteLocalRef (native_items);
                JNIEnv.DeleteLocalRef (native_dialogTitle);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/class[@name='SpinnerDialog']/constructor[@name='SpinnerDialog' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
        [Register (".ctor", "(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;I)V", "")]
        public unsafe SpinnerDialog (global::Android.App.Activity activity, global::System.Collections.Generic.IList<string>? items, string? dialogTitle, int style)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Same steps as the three-argument constructor, with style added as a fourth argument.
            var native_items = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (items);
            var native_dialogTitle = JNIEnv.NewString (dialogTitle);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue (native_items);
                __args [2] = new JniArgumentValue (native_dialogTitle);
                // An int passes by value, so unlike the strings it needs no reference to release.
                __args [3] = new JniArgumentValue (style);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;I)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;I)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_items);
                JNIEnv.DeleteLocalRef (native_dialogTitle);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/class[@name='SpinnerDialog']/constructor[@name='SpinnerDialog' and count(parameter)=5 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
        [Register (".ctor", "(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;ILjava/lang/String;)V", "")]
        public unsafe SpinnerDialog (global::Android.App.Activity activity, global::System.Collections.Generic.IList<string>? items, string? dialogTitle, int style, string? closeTitle)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var native_items = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (items);
            var native_dialogTitle = JNIEnv.NewString (dialogTitle);
            // closeTitle gets its own local reference, released with the others in finally.
            var native_closeTitle = JNIEnv.NewString (closeTitle);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue (native_items);
                __args [2] = new JniArgumentValue (native_dialogTitle);
                __args [3] = new JniArgumentValue (style);
                __args [4] = new JniArgumentValue (native_closeTitle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;ILjava/lang/String;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;ILjava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_items);
                JNIEnv.DeleteLocalRef (native_dialogTitle);
                JNIEnv.DeleteLocalRef (native_closeTitle);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/class[@name='SpinnerDialog']/constructor[@name='SpinnerDialog' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [Register (".ctor", "(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe SpinnerDialog (global::Android.App.Activity activity, global::System.Collections.Generic.IList<string>? items, string? dialogTitle, string? closeTitle)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This overload has the same parameter count as the (Activity, list, title, style)
            // one, but its fourth slot is a String, so the signature string picks a different Java
            // constructor.
            if (Handle != IntPtr.Zero)
                return;

            var native_items = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (items);
            var native_dialogTitle = JNIEnv.NewString (dialogTitle);
            var native_closeTitle = JNIEnv.NewString (closeTitle);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue (native_items);
                __args [2] = new JniArgumentValue (native_dialogTitle);
                __args [3] = new JniArgumentValue (native_closeTitle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_items);
                JNIEnv.DeleteLocalRef (native_dialogTitle);
                JNIEnv.DeleteLocalRef (native_closeTitle);
            }
        }

        /// <summary>
        /// Lazily created connector delegate, cached so it is built only once.
        /// </summary>
        static Delegate? cb_bindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the third argument of the Register attribute below; the runtime
        /// uses the returned delegate to let Java call into managed code for this method.
        /// </summary>
        static Delegate GetBindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_Handler ()
        {
            if (cb_bindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_ == null)
                cb_bindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_);
            return cb_bindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_;
        }

        /// <summary>
        /// Entry point for calls coming from Java: the raw handles are wrapped without taking
        /// ownership (DoNotTransfer), and the virtual method is called, so a managed override runs.
        /// </summary>
        static void n_BindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSpinerItemClick1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::IN.GalaxyOfAndroid.SpinerDialogLib.SpinnerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // If the Java listener has no managed peer, GetObject yields a wrapper of the invoker
            // type named on IOnSpinerItemClick.
            var onSpinerItemClick1 = global::Java.Lang.Object.GetObject<global::IN.GalaxyOfAndroid.SpinerDialogLib.IOnSpinerItemClick> (native_onSpinerItemClick1, JniHandleOwnership.DoNotTransfer)!;
            __this.BindOnSpinerListener (onSpinerItemClick1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/class[@name='SpinnerDialog']/method[@name='bindOnSpinerListener' and count(parameter)=1 and parameter[1][@type='in.galaxyofandroid.spinerdialog.OnSpinerItemClick']]"
        [Register ("bindOnSpinerListener", "(Lin/galaxyofandroid/spinerdialog/OnSpinerItemClick;)V", "GetBindOnSpinerListener_Lin_galaxyofandroid_spinerdialog_OnSpinerItemClick_Handler")]
        public virtual unsafe void BindOnSpinerListener (global::IN.GalaxyOfAndroid.SpinerDialogLib.IOnSpinerItemClick? onSpinerItemClick1)
        {
            // The "name.signature" key by which _members finds the Java method ID.
            const string __id = "bindOnSpinerListener.(Lin/galaxyofandroid/spinerdialog/OnSpinerItemClick;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener is passed as a null Java reference.
                __args [0] = new JniArgumentValue (onSpinerItemClick1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) onSpinerItemClick1).Handle);
                // Dispatches to the Java method through the JNI instance-method helpers of
                // _members.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached connector for showSpinerDialog, built the same way as the one for
        /// bindOnSpinerListener.
        /// </summary>
        static Delegate? cb_showSpinerDialog;
#pragma warning disable 0169
        static Delegate GetShowSpinerDialogHandler ()
        {
            if (cb_showSpinerDialog == null)
                cb_showSpinerDialog = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowSpinerDialog);
            return cb_showSpinerDialog;
        }

        /// <summary>
        /// Called from Java; finds the managed peer for the Java object and calls the virtual
        /// ShowSpinerDialog on it.
        /// </summary>
        static void n_ShowSpinerDialog (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::IN.GalaxyOfAndroid.SpinerDialogLib.SpinnerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowSpinerDialog ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/class[@name='SpinnerDialog']/method[@name='showSpinerDialog' and count(parameter)=0]"
        [Register ("showSpinerDialog", "()V", "GetShowSpinerDialogHandler")]
        public virtual unsafe void ShowSpinerDialog ()
        {
            // The method takes no arguments, so null is passed instead of an argument array.
            const string __id = "showSpinerDialog.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

    }

    /// <summary>
    /// Managed wrapper for a Java object that implements OnSpinerItemClick but has no managed class
    /// of its own.
    /// </summary>
    [global::Android.Runtime.Register ("in/galaxyofandroid/spinerdialog/OnSpinerItemClick", DoNotGenerateAcw=true)]
    internal class IOnSpinerItemClickInvoker : global::Java.Lang.Object, IOnSpinerItemClick {
        /// <summary>
        /// Keyed by the interface's JNI name; unlike ThresholdClass, it does not describe the
        /// wrapped object's concrete class.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("in/galaxyofandroid/spinerdialog/OnSpinerItemClick", typeof (IOnSpinerItemClickInvoker));

        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the concrete class of the wrapped instance, not the interface class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete Java class; set in the constructor,
        /// used to look up onClick, and released in Dispose.
        /// </summary>
        IntPtr class_ref;

        public static IOnSpinerItemClick? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IOnSpinerItemClick> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so an object that does not implement the interface
        /// throws InvalidCastException naming its class, and no wrapper is built.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "in.galaxyofandroid.spinerdialog.OnSpinerItemClick"));
            return handle;
        }

        /// <summary>
        /// Deletes the global reference once and then zeroes it, so a second Dispose does not
        /// delete it again.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IOnSpinerItemClickInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference only lasts for the current native frame, so it is promoted
            // to a global one for later OnClick calls, and the local reference is deleted right
            // away.
            IntPtr __objectClass = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (__objectClass);
            JNIEnv.DeleteLocalRef (__objectClass);
        }

        /// <summary>
        /// Cached connector for onClick; the interface's Register attribute points to
        /// GetOnClick_Ljava_lang_String_IHandler in this class.
        /// </summary>
        static Delegate? cb_onClick_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetOnClick_Ljava_lang_String_IHandler ()
        {
            if (cb_onClick_Ljava_lang_String_I == null)
                cb_onClick_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnClick_Ljava_lang_String_I);
            return cb_onClick_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java calls this when a managed implementation such as SpinerItemClick is clicked; the
        /// Java string is converted to a .NET string without taking ownership before OnClick runs.
        /// </summary>
        static void n_OnClick_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_item, int position)
        {
            var __this = global::Java.Lang.Object.GetObject<global::IN.GalaxyOfAndroid.SpinerDialogLib.IOnSpinerItemClick> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = JNIEnv.GetString (native_item, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClick (item, position);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cached per instance and looked up on the first call against this object's own
        /// class.
        /// </summary>
        IntPtr id_onClick_Ljava_lang_String_I;
        public unsafe void OnClick (string item, int position)
        {
            if (id_onClick_Ljava_lang_String_I == IntPtr.Zero)
                id_onClick_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onClick", "(Ljava/lang/String;I)V");
            // The managed string becomes a local Java reference for the call and is deleted
            // afterwards.
            IntPtr native_item = JNIEnv.NewString (item);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_item);
            __args [1] = new JValue (position);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClick_Ljava_lang_String_I, __args);
            JNIEnv.DeleteLocalRef (native_item);
        }

    }

    /// <summary>
    /// The third Register argument names the invoker class the runtime uses to wrap Java objects
    /// typed as this interface.
    /// </summary>
    [Register ("in/galaxyofandroid/spinerdialog/OnSpinerItemClick", "", "IN.GalaxyOfAndroid.SpinerDialogLib.IOnSpinerItemClickInvoker")]
    public interface IOnSpinerItemClick : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='in.galaxyofandroid.spinerdialog']/interface[@name='OnSpinerItemClick']/method[@name='onClick' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [Register ("onClick", "(Ljava/lang/String;I)V", "GetOnClick_Ljava_lang_String_IHandler:IN.GalaxyOfAndroid.SpinerDialogLib.IOnSpinerItemClickInvoker, IN")]
        void OnClick (string item, int position);

    }
}
