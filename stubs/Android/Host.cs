// Part of the stand-in of the Android host: the host itself (activity stack, main looper, dialogs, toasts, network) and what a runner or test drives it with.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class AndroidHost
    {
        static readonly List<Activity> stack = new();
        static readonly List<object> dialogs = new();
        static readonly List<(long Due, long Seq, Action Run, object Owner)> queue = new();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly Dictionary<int, string> idNames = new();
        static long seq;
        static LooperContext context;
        static Assembly app;
        static Type resource;

        public static Activity Top => stack.LastOrDefault();

        public static IReadOnlyList<Activity> Stack => stack;

        public static object OpenDialog => dialogs.LastOrDefault();

        public static List<string> Toasts { get; } = new();

        public static ISharedPreferences Preferences { get; private set; }

        public static bool NetworkOn { get; set; }

        public static void Start(string dataFolder)
        {
            Reset(dataFolder);
            Launch(new Intent(null, app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
        }

        public static void Start(Type activity, Intent intent, string dataFolder)
        {
            Reset(dataFolder);
            Launch(intent ?? new Intent(null, activity));
        }

        static void Reset(string dataFolder)
        {
            stack.Clear();
            dialogs.Clear();
            Toasts.Clear();
            lock (queue)
            {
                queue.Clear();
            }
            NetworkOn = true;
            app = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetCustomAttribute<ResourceDesignerAttribute>()?.IsApplication == true);
            resource = app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName);
            idNames.Clear();
            foreach (var field in resource.GetNestedType("Id").GetFields())
            {
                idNames[(int)field.GetValue(null)] = field.Name;
            }
            dataFolder ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".renroria-device");
            Preferences = new SharedPreferences(Path.Combine(dataFolder, "preferences.json"));
            context = new LooperContext();
            SynchronizationContext.SetSynchronizationContext(context);
        }

        /// <summary>
        /// The new activity is created, given OnCreate and resumed before this call returns, where
        /// Android's startActivity returns first and creates the activity later on the main thread.
        /// </summary>
        internal static void Launch(Intent intent)
        {
            Top?.Pause();
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Title = intent.Component.GetCustomAttribute<ActivityAttribute>().Label;
            stack.Add(activity);
            activity.OnCreate(null);
            activity.Resume();
        }

        /// <summary>
        /// The activity leaves the stack and the one below resumes at once, where Android's finish
        /// only schedules this and runs the lifecycle callbacks later on the main thread.
        /// </summary>
        internal static void Finish(Activity activity)
        {
            stack.Remove(activity);
            activity.Pause();
            Top?.Resume();
        }

        internal static void FinishAffinity(Activity activity)
        {
            stack.RemoveRange(0, stack.IndexOf(activity) + 1);
            activity.Pause();
        }

        internal static void Open(object dialog)
        {
            dialogs.Remove(dialog);
            dialogs.Add(dialog);
        }

        internal static void Close(object dialog)
        {
            dialogs.Remove(dialog);
        }

        /// <summary>
        /// With no dialog open this finishes the top activity directly, where Android first calls
        /// its onBackPressed, which an app may override; a cancelable dialog is only removed from
        /// the host's list, where Android cancels it and runs its cancel and dismiss listeners.
        /// </summary>
        public static void Back()
        {
            if (OpenDialog == null)
            {
                Top?.Finish();
            }
            else if ((OpenDialog as Dialog)?.Cancelable != false)
            {
                Close(OpenDialog);
            }
        }

        internal static void Post(Action action, long delayMillis, object owner = null)
        {
            lock (queue)
            {
                queue.Add((clock.ElapsedMilliseconds + delayMillis, seq++, action, owner));
                Monitor.PulseAll(queue);
            }
        }

        internal static void RemovePosts(object owner)
        {
            lock (queue)
            {
                queue.RemoveAll(i => i.Owner == owner);
            }
        }

        // Runs the main looper on the calling thread for ms of real time.
        public static void RunFor(int ms)
        {
            // Posted actions and awaited continuations run only inside this call, unlike Android's
            // main looper, which keeps running between events.
            var end = clock.ElapsedMilliseconds + ms;
            while (true)
            {
                (long Due, long Seq, Action Run, object Owner) next;
                lock (queue)
                {
                    var now = clock.ElapsedMilliseconds;
                    next = queue.OrderBy(i => i.Due).ThenBy(i => i.Seq).FirstOrDefault();
                    if (next.Run == null || next.Due > now)
                    {
                        if (now >= end)
                        {
                            return;
                        }
                        Monitor.Wait(queue, (int)(Math.Min(next.Run == null ? end : next.Due, end) - now));
                        continue;
                    }
                    queue.Remove(next);
                }
                next.Run();
            }
        }

        sealed class LooperContext : SynchronizationContext
        {
            // A continuation from before the last Start belongs to a device that is gone.
            public override void Post(SendOrPostCallback d, object state)
            {
                if (this == context)
                {
                    AndroidHost.Post(() => d(state), 0);
                }
            }
        }

        internal static XElement Layout(int id)
        {
            var name = resource.GetNestedType("Layout").GetFields().Single(f => (int)f.GetValue(null) == id).Name;
            return XElement.Load(Resource("layout/" + name + ".xml"));
        }

        internal static string Asset(string name)
        {
            return new StreamReader(Resource(name)).ReadToEnd();
        }

        internal static string Manifest(XName attribute)
        {
            return (string)XElement.Load(Resource("AndroidManifest.xml")).Attribute(attribute);
        }

        static Stream Resource(string name)
        {
            return app.GetManifestResourceStream(name) ?? throw new FileNotFoundException("the app has no resource " + name);
        }

        // The value of Resource.Id.<name>; a stand-in's own view names are added on first use.
        internal static int Id(string name, bool standIn = false)
        {
            var found = idNames.FirstOrDefault(p => p.Value == name);
            if (found.Value != null)
            {
                return found.Key;
            }
            if (!standIn)
            {
                throw new KeyNotFoundException("the app has no Resource.Id." + name);
            }
            var id = 0x01020100 + idNames.Count;
            idNames[id] = name;
            return id;
        }

        static View Root(object dialog)
        {
            return (dialog as Dialog)?.Content ?? (dialog as Fragment)?.View;
        }

        static IEnumerable<View> Visible(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return Enumerable.Empty<View>();
            }
            var children = view is ViewGroup group && view is not Spinner ? group.Children : new List<View>();
            return children.SelectMany(Visible).Prepend(view);
        }

        public static View Find(string idName, int n = 0)
        {
            var id = Id(idName);
            var matches = new[] { Root(OpenDialog), Top?.Content }
                .Select(root => Visible(root).Where(v => v.Id == id).ToList()).FirstOrDefault(found => found.Count > 0);
            return matches?.ElementAtOrDefault(n) ?? throw new InvalidOperationException("no visible view " + idName + " #" + n);
        }

        public static void Type(string idName, string text)
        {
            ((TextView)Find(idName)).Text = text;
        }

        public static void Click(string idName, int n = 0)
        {
            Find(idName, n).PerformClick();
        }

        public static void Check(string idName, int n = 0)
        {
            var box = (CompoundButton)Find(idName, n);
            box.Checked = !box.Checked;
        }

        public static void Select(string idName, int pos)
        {
            ((Spinner)Find(idName)).SetSelection(pos);
        }

        public static void Refresh(string idName)
        {
            ((SwipeRefreshLayout)Find(idName)).Pull();
        }

        public static string Screen()
        {
            var text = new StringBuilder();
            if (OpenDialog is object dialog)
            {
                text.Append("dialog ").Append(dialog.GetType().Name);
                if (dialog is Dialog d)
                {
                    text.Append(" \"").Append(d.Title).Append('"').Append((d as ProgressDialog)?.Message is string m ? " " + m : "");
                }
                text.Append('\n');
                Print(text, Root(dialog), 1);
            }
            if (Top == null)
            {
                return text.Append("(no activity)\n").ToString();
            }
            text.Append(Top.GetType().Name).Append(" \"").Append(Top.Title).Append("\"\n");
            Print(text, Top.Content, 1);
            return text.ToString();
        }

        static void Print(StringBuilder text, View view, int depth)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return;
            }
            if (idNames.TryGetValue(view.Id, out var name))
            {
                text.Append(' ', depth * 2).Append(name).Append(' ').Append(view.GetType().Name).Append(view.Describe()).Append('\n');
                depth++;
            }
            if (view is not ViewGroup group || view is Spinner)
            {
                return;
            }
            var rows = view is AdapterView || view is RecyclerView;
            for (int i = 0; i < group.Children.Count; i++)
            {
                if (rows)
                {
                    text.Append(' ', depth * 2).Append('#').Append(i).Append('\n');
                }
                Print(text, group.Children[i], rows ? depth + 1 : depth);
            }
        }
    }
}
