// Part of the stand-in of the Android host: activities, fragments, dialogs, intents, preferences and the main looper's handler.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Theme { get; set; }

        public string Icon { get; set; }

        public bool NoHistory { get; set; }
    }

    public class Activity : Context
    {
        internal View Content;
        internal bool Resumed;
        internal readonly List<Fragment> Fragments = new();

        public Intent Intent { get; set; }

        public string Title { get; set; }

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        public FragmentManager FragmentManager => new FragmentManager(this);

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        internal void Pause()
        {
            if (Resumed)
            {
                Resumed = false;
                OnPause();
            }
        }

        internal void Resume()
        {
            Resumed = true;
            OnResume();
            foreach (var fragment in Fragments)
            {
                fragment.OnResume();
            }
        }

        public void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Inflate(layoutResID, null);
        }

        public View FindViewById(int id)
        {
            return Content?.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void Finish()
        {
            AndroidHost.Finish(this);
        }

        public void FinishAffinity()
        {
            AndroidHost.FinishAffinity(this);
        }

        internal void Replace(int containerViewId, Fragment fragment)
        {
            var container = (ViewGroup)FindViewById(containerViewId);
            // A replaced fragment is simply dropped here; Android would also pause and destroy it.
            Fragments.RemoveAll(f => f.ContainerId == containerViewId);
            Fragments.Add(fragment);
            fragment.Activity = this;
            fragment.ContainerId = containerViewId;
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(LayoutInflater, container, null);
            container.Clear();
            container.AddChild(fragment.View);
            if (Resumed)
            {
                fragment.OnResume();
            }
        }
    }

    public class Fragment : Java.Lang.Object
    {
        internal int ContainerId;

        public Activity Activity { get; internal set; }

        public Context Context => Activity;

        internal View View { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume()
        {
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity Owner;

        internal FragmentManager(Activity owner)
        {
            Owner = owner;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(Owner);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Activity owner;
        Action operations;

        internal FragmentTransaction(Activity owner)
        {
            this.owner = owner;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            operations += () => owner.Replace(containerViewId, fragment);
            return this;
        }

        public int Commit()
        {
            // Runs the queued replacements at once, whereas on Android Commit only schedules them
            // on the main thread.
            operations?.Invoke();
            // Always 0; Android returns a negative number when the transaction was not added to
            // the back stack.
            return 0;
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal View Content;
        internal string Title;
        internal bool Cancelable = true;

        public Dialog(Context context)
        {
        }

        public Window Window { get; } = new Window();

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void Show()
        {
            AndroidHost.Open(this);
        }

        public void Dismiss()
        {
            AndroidHost.Close(this);
        }

        public void Hide()
        {
            // Closes like Dismiss, while Android's Hide only hides the dialog so that a later Show
            // brings it back.
            AndroidHost.Close(this);
        }
    }

    public class ProgressDialog : Dialog
    {
        internal string Message;

        public ProgressDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            Message = message;
        }
    }

    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Owner;
            OnCreate(null);
            // The returned dialog is dropped, whereas Android shows it, and all of Show runs at
            // once rather than through a scheduled transaction.
            OnCreateDialog(null);
            View = OnCreateView(Activity.LayoutInflater, null, null);
            AndroidHost.Open(this);
            OnResume();
        }

        public void Dismiss()
        {
            AndroidHost.Close(this);
        }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";

        public string PackageName => AndroidHost.Manifest("package");

        public PackageManager PackageManager => new PackageManager();

        public void StartActivity(Intent intent)
        {
            AndroidHost.Launch(intent);
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Any other name throws here; Android returns null for a name that is not a system
            // service.
            return name == LayoutInflaterService ? new LayoutInflater(this) : throw new NotSupportedException(name);
        }
    }

    public sealed class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            // Both arguments are ignored, so the manifest's version name comes back for any
            // package, where Android throws NameNotFoundException for one not installed.
            return new PackageInfo { VersionName = AndroidHost.Manifest("{http://schemas.android.com/apk/res/android}versionName") };
        }
    }

    public sealed class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, string> extras = new();

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        internal Type Component { get; }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.GetValueOrDefault(name);
        }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);

        bool GetBoolean(string key, bool defValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        ISharedPreferencesEditor PutBoolean(string key, bool value);

        bool Commit();

        void Apply();
    }

    // The device's one preference store, kept as JSON in a file of the device's data folder.
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string file;
        readonly Dictionary<string, object> values = new();

        public SharedPreferences(string file)
        {
            this.file = file;
            if (File.Exists(file))
            {
                foreach (var (key, value) in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
                {
                    values[key] = value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetBoolean();
                }
            }
        }

        public string GetString(string key, string defValue)
        {
            return values.TryGetValue(key, out var value) ? (string)value : defValue;
        }

        public bool GetBoolean(string key, bool defValue)
        {
            return values.TryGetValue(key, out var value) ? (bool)value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences store;
            readonly Dictionary<string, object> changes = new();

            public Editor(SharedPreferences store)
            {
                this.store = store;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                foreach (var (key, value) in changes)
                {
                    if (value == null)
                    {
                        store.values.Remove(key);
                    }
                    else
                    {
                        store.values[key] = value;
                    }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(store.file));
                File.WriteAllText(store.file, JsonSerializer.Serialize(store.values));
                return true;
            }

            public void Apply()
            {
                // Writes the file before returning, while Android's Apply writes to disk in the
                // background.
                Commit();
            }
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return AndroidHost.Preferences;
        }
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public sealed class Looper : Java.Lang.Object
    {
        Looper()
        {
        }

        public static Looper MainLooper { get; } = new Looper();
    }

    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public Handler(Looper looper)
        {
        }

        public bool Post(Action action)
        {
            AndroidHost.Post(action, 0, this);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            AndroidHost.Post(action, delayMillis, this);
            return true;
        }

        public void RemoveCallbacksAndMessages(Java.Lang.Object token)
        {
            // The token is ignored and every post of this handler is removed; Android removes only
            // posts with that token, or all of them when it is null.
            AndroidHost.RemovePosts(this);
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        P = 28
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at API level 28 on every run.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }
}
