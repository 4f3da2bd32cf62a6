// The phone stand-in: shows the app's screen as text and turns commands into taps, typing, swipes and answers of
// other apps (camera, gallery, date picker). The console program and the tests drive the app through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace ZenmeLix.Device
{
    public class Phone
    {
        public const string DefaultImei = "356938035643809";
        readonly List<View> numbered = new List<View>();
        Assembly app;
        long clock = 1000;

        public static Phone Start(string imei = DefaultImei, string server = null)
        {
            Host.Reset();
            Host.Settings.Clear();
            if (server != null) Host.Settings["hRequest"] = server;
            Host.Imei = imei;
            Host.StorageRoot = Path.Combine(Path.GetTempPath(), "oro-device-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(Host.StorageRoot, "DCIM", "Camera"));
            var phone = new Phone { app = new AppProcess().LoadFromAssemblyName(new AssemblyName("ZenmeLix")) };
            using (AssemblyLoadContext.EnterContextualReflection(phone.app)) Host.Launch(phone.app);
            phone.Screen();
            return phone;
        }

        /// <summary>A process of the app: its own copy of the app's code and static fields, and of the BinaryFormatter
        /// (which keeps the types it has read) that carries its carts and orders between screens.</summary>
        class AppProcess : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                if (name.Name != "ZenmeLix" && name.Name != "System.Runtime.Serialization.Formatters") return null;
                return LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"));
            }
        }

        public Activity Current { get { return Host.Current; } }

        /// <summary>Runs a command; a crash of the app is shown on the screen, as the phone would.</summary>
        public string Try(string command)
        {
            try { return Run(command); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                return "!! " + inner.GetType().Name + ": " + inner.Message + "\n" + inner.StackTrace + "\n" + Screen();
            }
        }

        /// <summary>Runs a command and returns the screen after it; an exception of the app is thrown on.</summary>
        public string Run(string command)
        {
            using (AssemblyLoadContext.EnterContextualReflection(app)) Act(command);
            return Screen();
        }

        void Act(string command)
        {
            string verb = command.Split(' ')[0];
            string rest = command.Length > verb.Length ? command.Substring(verb.Length + 1).Trim() : "";
            switch (verb)
            {
                case "screen": break;
                case "tap": Tap(Find(rest)); break;
                case "longpress": LongPress(Find(rest)); break;
                case "type": { var (v, text) = Split(rest); ((TextView)v).Text = text; break; }
                case "pick": { var (v, item) = Split(rest); Pick(v, item); break; }
                case "fling": Fling(rest.StartsWith("left"), rest.Contains(' ') ? Find(rest.Substring(rest.IndexOf(' ') + 1)) : null); break;
                case "button": Button(rest); break;
                case "date": Date(rest); break;
                case "photo": Photo(rest); break;
                case "back": Back(); break;
                default: throw new ArgumentException("unknown command " + verb);
            }
            Host.Idle();
        }

        (View, string) Split(string rest)
        {
            string target, text;
            if (rest.StartsWith("\""))
            {
                int end = rest.IndexOf('"', 1);
                target = rest.Substring(0, end + 1);
                text = rest.Substring(end + 1).Trim();
            }
            else
            {
                int space = rest.IndexOf(' ');
                target = space < 0 ? rest : rest.Substring(0, space);
                text = space < 0 ? "" : rest.Substring(space + 1);
            }
            return (Find(target), text);
        }

        IEnumerable<View> Visible(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            if (v is ViewGroup g && !(v is Spinner))
                for (int i = 0; i < g.ChildCount; i++)
                    foreach (var c in Visible(g.GetChildAt(i))) yield return c;
        }

        /// <summary>The views a finger can reach: those of the open dialog, which keeps the screen behind it from touches.</summary>
        IEnumerable<View> AllVisible()
        {
            return Host.TopDialog != null ? Visible(Host.TopDialog.ContentView ?? new View(Current)) : Host.VisibleRoots().SelectMany(Visible);
        }

        public View Find(string target)
        {
            View view;
            if (target.StartsWith("#") && int.TryParse(target.Substring(1), out int n) && n >= 1 && n <= numbered.Count)
                view = AllVisible().Contains(numbered[n - 1]) ? numbered[n - 1] : null;
            else if (target.StartsWith("\""))
            {
                string text = target.Trim('"');
                view = AllVisible().OfType<TextView>().FirstOrDefault(t => t.Text == text || (t.Text == "" && t.Hint == text));
            }
            else
            {
                int id = Host.ResourceId("Id", target);
                view = id == 0 ? null : AllVisible().FirstOrDefault(v => v.Id == id);
            }
            return view ?? throw new ArgumentException("no view " + target + (Host.TopDialog != null ? " in the open dialog" : " on the screen"));
        }

        void Tap(View view)
        {
            if (view.Parent is ListView list) { list.PerformItemClick(IndexIn(list, view)); return; }
            for (View v = view; v != null; v = v.Parent as View)
                if (v.HasClickListener) { if (v.Enabled) v.PerformClick(); return; }
            Touch(view, 360, 640, 360, 640, 50, false);
        }

        static int IndexIn(ViewGroup group, View child)
        {
            for (int i = 0; i < group.ChildCount; i++) if (group.GetChildAt(i) == child) return i;
            return -1;
        }

        void LongPress(View view)
        {
            Touch(view, 360, 640, 360, 640, 1000, true);
        }

        /// <summary>A swipe over the view given, or else over the last view of the screen that takes touches itself.</summary>
        void Fling(bool left, View over)
        {
            var root = Host.TopDialog?.ContentView ?? Current.ContentView;
            var target = over != null ? Ancestors(over).FirstOrDefault(Overrides)
                : Visible(root).LastOrDefault(Overrides);
            if (left) Touch(target, 600, 640, 100, 640, 100, false);
            else Touch(target, 100, 640, 600, 640, 100, false);
        }

        static IEnumerable<View> Ancestors(View v)
        {
            for (; v != null; v = v.Parent as View) yield return v;
        }

        static bool Overrides(View v)
        {
            return v.GetType().GetMethod("OnTouchEvent", new[] { typeof(MotionEvent) }).DeclaringType.Assembly != typeof(View).Assembly;
        }

        /// <summary>A finger goes down, moves and comes up: the view under it first, then the open dialog or the activity.</summary>
        void Touch(View target, float x1, float y1, float x2, float y2, long duration, bool hold)
        {
            long start = clock += 10000;
            var events = new List<MotionEvent> { MotionEvent.Obtain(start, start, MotionEventActions.Down, x1, y1, 0) };
            if (x1 != x2 || y1 != y2) events.Add(MotionEvent.Obtain(start, start + duration / 2, MotionEventActions.Move, (x1 + x2) / 2, (y1 + y2) / 2, 0));
            events.Add(MotionEvent.Obtain(start, start + duration, MotionEventActions.Up, x2, y2, 0));
            var dialog = Host.TopDialog;
            var activity = Current;
            bool viewTakes = target != null && target.DispatchTouchEvent(events[0]);
            if (!viewTakes) Outer(dialog, activity, events[0]);
            foreach (var e in events.Skip(1))
            {
                if (hold && e.Action == MotionEventActions.Up) GestureDetector.Hold(start);
                if (viewTakes) target.DispatchTouchEvent(e); else Outer(dialog, activity, e);
            }
            // the long-press timeout passes: a detector that saw the touch go down and nothing after it reports a long press
            GestureDetector.Hold(start);
        }

        static void Outer(Dialog dialog, Activity activity, MotionEvent e)
        {
            if (dialog != null) dialog.OnTouchEvent(e); else activity?.OnTouchEvent(e);
        }

        void Pick(View view, string item)
        {
            IEnumerable<string> items = view is AdapterView a ? a.Items : ((AutoCompleteTextView)view).Items;
            var list = items.ToList();
            int index = list.IndexOf(item);
            if (index < 0 && int.TryParse(item, out int n)) index = n;
            if (index < 0 || index >= list.Count) throw new ArgumentException("no item " + item);
            if (view is Spinner s) s.SetSelection(index);
            else if (view is AdapterView l) l.PerformItemClick(index);
            else ((AutoCompleteTextView)view).PickSuggestion(index);
        }

        void Button(string which)
        {
            var dialog = Host.TopDialog as AlertDialog ?? throw new InvalidOperationException("no dialog with buttons is open");
            var buttons = dialog.Buttons;
            var button = buttons.FirstOrDefault(b => b.Text == which.Trim('"'));
            if (button == null && int.TryParse(which, out int n) && n >= 1 && n <= buttons.Count) button = buttons[n - 1];
            dialog.Click(button ?? throw new ArgumentException("no button " + which));
        }

        void Date(string date)
        {
            var picker = Host.TopDialog as DatePickerDialog ?? throw new InvalidOperationException("no date picker is open");
            var d = DateTime.ParseExact(date, "yyyy-MM-dd", null);
            picker.Pick(d.Year, d.Month, d.Day);
        }

        void Photo(string file)
        {
            var request = Host.Requests.LastOrDefault(r => r.RequestCode >= 0) ?? throw new InvalidOperationException("no app asked for a photo");
            if (request.Intent.Action == Android.Provider.MediaStore.ActionImageCapture)
            {
                var output = (Android.Net.Uri)request.Intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput);
                Directory.CreateDirectory(Path.GetDirectoryName(output.Path));
                File.Copy(file, output.Path, true);
                Host.Answer(request, Result.Ok, null);
            }
            else
                Host.Answer(request, Result.Ok, new Intent().SetData(ContentResolver.Publish(Path.GetFullPath(file))));
        }

        void Back()
        {
            var dialog = Host.TopDialog;
            if (dialog != null) { if (dialog.Cancelable) dialog.Dismiss(); return; }
            Current?.OnBackPressed();
        }

        public string Screen()
        {
            numbered.Clear();
            var sb = new StringBuilder();
            var activity = Current;
            if (activity == null) sb.AppendLine("== home screen: the app is closed ==");
            else if (Host.InBackground) sb.AppendLine("== home screen: " + activity.Title + " is in the background ==");
            else
            {
                sb.AppendLine("== " + activity.Title + " (" + activity.GetType().Name + ") ==");
                if (activity.ContentView != null) Print(activity.ContentView, sb, 0);
                foreach (var dialog in Host.Dialogs.Where(d => d.OwnerActivity == activity))
                {
                    sb.AppendLine("-- dialog" + (dialog.TitleText != null ? " \"" + dialog.TitleText + "\"" : "") + " --");
                    if (dialog is AlertDialog ad && ad.MessageText != null) sb.AppendLine("   " + ad.MessageText.Replace("\n", "\n   "));
                    if (dialog is DatePickerDialog dp) sb.AppendLine("   date picker " + dp.DatePicker.DateTime.ToString("yyyy-MM-dd"));
                    if (dialog.ContentView != null) Print(dialog.ContentView, sb, 1);
                    if (dialog is AlertDialog a)
                    {
                        var buttons = a.Buttons;
                        if (buttons.Count > 0) sb.AppendLine("   buttons: " + string.Join("  ", buttons.Select((b, i) => "[" + (i + 1) + "] \"" + b.Text + "\"")));
                    }
                }
            }
            foreach (var r in Host.Requests) sb.AppendLine("intent for another app: " + r);
            return sb.ToString();
        }

        void Print(View v, StringBuilder sb, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var group = v as ViewGroup;
            bool show = group == null || v is AdapterView || v.Id != 0 && v.Id != -1 || v.HasClickListener;
            if (show)
            {
                numbered.Add(v);
                string id = v.Id > 0 ? Host.ResourceName("Id", v.Id) : null;
                sb.Append(new string(' ', depth * 2)).Append('#').Append(numbered.Count).Append(' ').Append(v.GetType().Name);
                if (id != null) sb.Append(' ').Append(id);
                sb.Append(Describe(v));
                if (!v.Enabled) sb.Append(" (disabled)");
                sb.AppendLine();
            }
            if (group != null && !(v is Spinner) && !(v is ListView))
                for (int i = 0; i < group.ChildCount; i++) Print(group.GetChildAt(i), sb, show ? depth + 1 : depth);
        }

        static string Describe(View v)
        {
            switch (v)
            {
                case AutoCompleteTextView ac:
                    return " \"" + ac.Text + "\"" + (ac.Text == "" && ac.Hint != null ? " hint \"" + ac.Hint + "\"" : "") + List(ac.Items);
                case TextView t:
                    return " \"" + t.Text + "\"" + (t.Text == "" && t.Hint != null ? " hint \"" + t.Hint + "\"" : "");
                case ImageView i:
                    return i.Drawable != null ? " [" + i.Drawable + "]" : i.Background != null ? " [background " + i.Background + "]" : " [no image]";
                case WebView w:
                    return " url=" + (w.Url ?? "(none)");
                case Spinner s:
                    return " selected \"" + s.SelectedItem + "\"" + List(s.Items);
                case ListView l:
                    return List(l.Items);
                default:
                    return "";
            }
        }

        static string List(IEnumerable<string> items)
        {
            var all = items.ToList();
            if (all.Count == 0) return "";
            return " items(" + all.Count + "): " + string.Join(" | ", all.Take(40).Select(s => "\"" + s + "\"")) + (all.Count > 40 ? " ..." : "");
        }
    }
}
