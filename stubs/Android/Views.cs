// Stand-in for Xamarin's Mono.Android: Android.Views (the view tree, layout inflation, touch and gestures, display).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum WindowFeatures { NoTitle = 1 }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Top = 48, Bottom = 80,
        Center = 17, RelativeHorizontalGravityMask = 8388615, Start = 8388611, End = 8388613
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext) { }
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
    }

    public class View : Java.Lang.Object
    {
        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }

        public Context Context { get; private set; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public bool HorizontalFadingEdgeEnabled { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public bool DrawingCacheEnabled { get; set; }
        public int Left { get { return 0; } }
        public int Top { get { return 0; } }
        public int Width { get { return Measure(LayoutParameters?.Width ?? -2, Host.ScreenWidth); } }
        public int Height { get { return Measure(LayoutParameters?.Height ?? -2, 48); } }
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }

        static int Measure(int spec, int fallback) { return spec >= 0 ? spec : fallback; }

        public event EventHandler Click;

        public bool HasClickListener { get { return Click != null; } }

        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }

        public virtual bool DispatchTouchEvent(MotionEvent e) { return OnTouchEvent(e); }

        public void SetBackgroundColor(Color color) { }
        public void SetBackgroundResource(int resid) { Background = new ResourceDrawable(resid); }
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetMinimumWidth(int minWidth) { }
        public void SetMinimumHeight(int minHeight) { }
        public void RefreshDrawableState() { }
        public void BuildDrawingCache() { }
        public void BuildDrawingCache(bool autoScale) { }
        public void DestroyDrawingCache() { }
        public Bitmap GetDrawingCache(bool autoScale)
        {
            // what the view draws: an ImageView's bitmap at the view's size
            if (this is Android.Widget.ImageView i && i.Drawable is BitmapDrawable d) return Bitmap.CreateScaledBitmap(d.Bitmap, Width, Height, true);
            return Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888);
        }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
        public View FindViewById(int id) { return id == -1 ? null : Descendants().FirstOrDefault(v => v.Id == id); }

        public IEnumerable<View> Descendants()
        {
            yield return this;
            if (this is ViewGroup g)
                foreach (var child in g.Children.ToList())
                    foreach (var v in child.Descendants()) yield return v;
        }
    }

    public class ViewGroup : View, IViewParent
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context) { }

        IViewParent IViewParent.Parent { get { return Parent; } }
        public int ChildCount { get { return Children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < Children.Count ? Children[index] : null; }

        public void AddView(View child) { AddView(child, -1, child.LayoutParameters); }
        public void AddView(View child, int index) { AddView(child, index, child.LayoutParameters); }
        public void AddView(View child, LayoutParams lp) { AddView(child, -1, lp); }
        public void AddView(View child, int width, int height) { AddView(child, -1, GenerateDefaultLayoutParams().Sized(width, height)); }

        public virtual void AddView(View child, int index, LayoutParams lp)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            if (lp == null) lp = GenerateDefaultLayoutParams();
            else if (!CheckLayoutParams(lp)) lp = GenerateLayoutParams(lp);
            child.LayoutParameters = lp;
            child.Parent = this;
            if (index < 0 || index > Children.Count) Children.Add(child); else Children.Insert(index, child);
        }

        public void RemoveAllViews()
        {
            foreach (var c in Children) c.Parent = null;
            Children.Clear();
        }

        protected internal virtual LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent); }
        protected internal virtual bool CheckLayoutParams(LayoutParams p) { return p != null; }
        protected internal virtual LayoutParams GenerateLayoutParams(LayoutParams p) { return new LayoutParams(p); }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1, MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public int Width { get; set; }
            public int Height { get; set; }
            internal LayoutParams Sized(int width, int height) { Width = width; Height = height; return this; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m) SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
            }
        }
    }

    public class MotionEvent : Java.Lang.Object
    {
        float x, y;
        public MotionEventActions Action { get; private set; }
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }
        public float GetX() { return x; }
        public float GetY() { return y; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y };
        }
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        const int TouchSlop = 16, MinFlingVelocity = 100;
        static readonly List<GestureDetector> held = new List<GestureDetector>();
        readonly IOnGestureListener listener;
        MotionEvent down, last;
        bool longPressed;

        /// <summary>The finger of the touch that went down at downTime stays down past the long-press timeout: every
        /// detector holding that still touch reports it.</summary>
        public static void Hold(long downTime)
        {
            var still = held.Where(d => d.down.DownTime == downTime).ToList();
            held.Clear();
            foreach (var d in still)
            {
                d.longPressed = true;
                d.listener.OnLongPress(d.down);
            }
        }

        public GestureDetector(IOnGestureListener listener) { this.listener = listener; }
        public GestureDetector(IOnGestureListener listener, Android.OS.Handler handler) { this.listener = listener; }

        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    down = last = e;
                    longPressed = false;
                    if (!held.Contains(this)) held.Add(this);
                    return listener.OnDown(e);
                case MotionEventActions.Move:
                    if (down == null) return false;
                    if (Math.Abs(e.GetX() - down.GetX()) >= TouchSlop || Math.Abs(e.GetY() - down.GetY()) >= TouchSlop) held.Remove(this);
                    bool scrolled = listener.OnScroll(down, e, last.GetX() - e.GetX(), last.GetY() - e.GetY());
                    last = e;
                    return scrolled;
                case MotionEventActions.Up:
                    if (down == null) return false;
                    var start = down;
                    down = null;
                    held.Remove(this);
                    if (longPressed) return false;
                    float dx = e.GetX() - start.GetX(), dy = e.GetY() - start.GetY();
                    long time = Math.Max(1, e.EventTime - start.DownTime);
                    bool still = Math.Abs(dx) < TouchSlop && Math.Abs(dy) < TouchSlop;
                    if (still) return listener.OnSingleTapUp(e);
                    float vx = dx * 1000 / time, vy = dy * 1000 / time;
                    if (Math.Abs(vx) > MinFlingVelocity || Math.Abs(vy) > MinFlingVelocity)
                        return listener.OnFling(start, e, vx, vy);
                    return false;
            }
            return false;
        }
    }

    public class Display : Java.Lang.Object
    {
        public int Width { get { return Host.ScreenWidth; } }
        public int Height { get { return Host.ScreenHeight; } }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        internal static readonly WindowManagerImpl Instance = new WindowManagerImpl();
        public Display DefaultDisplay { get { return new Display(); } }
    }

    public class Window : Java.Lang.Object
    {
        public IWindowManager WindowManager { get { return WindowManagerImpl.Instance; } }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        public LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var doc = new XmlDocument();
            doc.Load(Host.LayoutFile(resource));
            var view = Create(doc.DocumentElement);
            if (root != null)
            {
                var lp = Params(root, doc.DocumentElement);
                if (attachToRoot) { root.AddView(view, lp); return root; }
                view.LayoutParameters = lp;
            }
            return view;
        }

        View Create(XmlElement e)
        {
            var type = new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }
                .Select(ns => typeof(View).Assembly.GetType(ns + e.LocalName)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("no view class " + e.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            string id = Attr(e, "id");
            if (id != null) view.Id = Host.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            string visibility = Attr(e, "visibility");
            if (visibility != null) view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (Attr(e, "enabled") == "false") view.Enabled = false;
            string text = Attr(e, "text"), hint = Attr(e, "hint");
            if (view is Android.Widget.TextView tv)
            {
                if (text != null) tv.Text = Host.ResolveText(text);
                if (hint != null) tv.Hint = Host.ResolveText(hint);
            }
            string src = Attr(e, "src");
            if (src != null && view is Android.Widget.ImageView iv) iv.SetImageResource(Host.ResourceId("Drawable", src.Substring(src.IndexOf('/') + 1)));
            if (view is Android.Widget.LinearLayout ll && Attr(e, "orientation") == "vertical") ll.Orientation = Android.Widget.Orientation.Vertical;
            if (view is ViewGroup group)
                foreach (XmlElement child in e.ChildNodes.OfType<XmlElement>())
                    group.AddView(Create(child), Params(group, child));
            return view;
        }

        static ViewGroup.LayoutParams Params(ViewGroup parent, XmlElement e)
        {
            return parent.GenerateLayoutParams(new ViewGroup.LayoutParams(Size(Attr(e, "layout_width")), Size(Attr(e, "layout_height"))));
        }

        static int Size(string value)
        {
            if (value == null || value == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            if (value == "match_parent" || value == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            string number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            float n = float.Parse(number, System.Globalization.CultureInfo.InvariantCulture);
            return (int)(value.EndsWith("px") ? n : n * Host.Density);
        }

        static string Attr(XmlElement e, string name)
        {
            return e.HasAttribute(name, AndroidNs) ? e.GetAttribute(name, AndroidNs) : null;
        }
    }
}

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
    }
}

namespace Java.Lang
{
    public class IllegalStateException : System.Exception
    {
        public IllegalStateException(string message) : base(message) { }
    }
}
