// Stand-in for Xamarin's Mono.Android: Android.Widget (text, buttons, images, layouts, adapters, spinners, lists).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Util;
using Android.Util;
using Android.Views;

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleDropDownItem1Line = 17367050;
        }
    }
}

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class TextView : View
    {
        public enum BufferType { Normal = 0 }

        string text = "";
        int maxLength = int.MaxValue;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? "";
                if (value.Length > maxLength) value = value.Substring(0, maxLength);
                if (value == text) return;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0));
            }
        }
        public string Hint { get; set; }
        public float TextSize { get; set; } = 14;
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; }
        public MatchOptions AutoLinkMask { get; set; }
        public Layout Layout { get { return new Layout(); } }
        public bool LinksClickable { get; set; }

        public void SetText(string value, BufferType type) { Text = value; }
        public void SetTextColor(Color color) { }
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }
        public void SetWidth(int pixels) { }
        public void SetHeight(int pixels) { }
        public void SetMaxWidth(int maxpixels) { }
        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }
        public void SetCursorVisible(bool visible) { }
        public void SetFilters(IInputFilter[] filters)
        {
            maxLength = filters.OfType<InputFilterLengthFilter>().Select(f => f.Max).DefaultIfEmpty(int.MaxValue).Min();
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context) { }

        public Drawable Drawable { get; private set; }
        public void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public void SetImageResource(int resId) { Drawable = resId == 0 ? null : new ResourceDrawable(resId); }
        public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context) { }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(-1, -1); }
        protected internal override bool CheckLayoutParams(ViewGroup.LayoutParams p) { return p is LayoutParams; }
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) { return new LayoutParams(p); }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context) { }

        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; private set; }
        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }
        public void SetVerticalGravity(GravityFlags gravity) { Gravity = gravity; }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return Orientation == Orientation.Vertical ? new LayoutParams(-1, -2) : new LayoutParams(-2, -2);
        }
        protected internal override bool CheckLayoutParams(ViewGroup.LayoutParams p) { return p is LayoutParams; }
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) { return new LayoutParams(p); }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams l) { Weight = l.Weight; Gravity = l.Gravity; }
            }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { Orientation = Orientation.Vertical; }
        public TableLayout(Context context, IAttributeSet attrs) : this(context) { }

        public bool StretchAllColumns { get; set; }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(); }
        protected internal override bool CheckLayoutParams(ViewGroup.LayoutParams p) { return p is LayoutParams; }
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) { return new LayoutParams(p); }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams() : base(-1, -2) { }
            public LayoutParams(int width, int height) : base(-1, height) { }
            public LayoutParams(int width, int height, float weight) : base(-1, height, weight) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { Width = -1; }
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public TableRow(Context context, IAttributeSet attrs) : base(context) { }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams() { return new LayoutParams(); }
        protected internal override bool CheckLayoutParams(ViewGroup.LayoutParams p) { return p is LayoutParams; }
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) { return new LayoutParams(p); }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams() : base(-1, -2) { }
            public LayoutParams(int column) : this() { Column = column; }
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height, weight) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams t) { Span = t.Span; Column = t.Column; }
            }
            public int Span { get; set; } = 1;
            public int Column { get; set; } = -1;
        }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public int Year { get; private set; }
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }
        public DateTime DateTime { get { return new DateTime(Year, Month + 1, DayOfMonth); } }
        public void UpdateDate(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { }

    public class ArrayAdapter<T> : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly List<T> items;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context; resource = textViewResourceId; items = objects.ToList();
        }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : this(context, textViewResourceId, (IList<T>)objects) { }
        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<T>()) { }

        public int Count { get { return items.Count; } }
        public Java.Lang.Object GetItem(int position) { return new Java.Lang.Object(items[position]); }
        public void Add(T item) { items.Add(item); }
        public void Clear() { items.Clear(); }

        public View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = resource < 0x7f000000 ? new TextView(context) : new LayoutInflater(context).Inflate(resource, parent, false);
            ((TextView)view).Text = items[position]?.ToString();
            return view;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent; View = view; Position = position; Id = id;
            }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemClickEventArgs : ItemSelectedEventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }

        IAdapter adapter;
        int selected = -1, reported = -1;

        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<ItemClickEventArgs> ItemClick;

        protected IAdapter RawAdapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                selected = adapter != null && adapter.Count > 0 ? 0 : -1;
                reported = -1;
                Rebuild();
            }
        }

        public int Count { get { return adapter?.Count ?? 0; } }
        public int SelectedItemPosition { get { return selected; } }
        public long SelectedItemId { get { return selected; } }
        public Java.Lang.Object SelectedItem { get { return selected >= 0 ? adapter.GetItem(selected) : null; } }
        public Java.Lang.Object GetItemAtPosition(int position) { return position >= 0 && position < Count ? adapter.GetItem(position) : null; }

        public virtual void SetSelection(int position)
        {
            if (position < 0 || position >= Count) return;
            selected = position;
            Rebuild();
        }

        internal bool SelectionPending { get { return this is Spinner && selected >= 0 && selected != reported; } }

        internal void ReportSelection()
        {
            reported = selected;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), selected, selected));
        }

        /// <summary>A tap on item n of the list.</summary>
        public bool PerformItemClick(int position)
        {
            if (ItemClick == null || position < 0 || position >= Count) return false;
            var view = this is Spinner ? GetChildAt(0) : GetChildAt(position);
            ItemClick(this, new ItemClickEventArgs(this, view, position, position));
            return true;
        }

        public IEnumerable<string> Items
        {
            get { for (int i = 0; i < Count; i++) yield return adapter.GetItem(i)?.ToString(); }
        }

        protected virtual void Rebuild() { }

        protected void ShowItems(IEnumerable<int> positions)
        {
            RemoveAllViews();
            if (adapter == null) return;
            foreach (int p in positions) AddView(adapter.GetView(p, null, this));
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context) { }

        public ISpinnerAdapter Adapter { get { return (ISpinnerAdapter)RawAdapter; } set { RawAdapter = value; } }
        protected override void Rebuild() { ShowItems(SelectedItemPosition >= 0 ? new[] { SelectedItemPosition } : new int[0]); }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context) { }

        public IListAdapter Adapter { get { return (IListAdapter)RawAdapter; } set { RawAdapter = value; } }
        protected override void Rebuild() { ShowItems(Enumerable.Range(0, Count)); }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context) { }

        public IListAdapter Adapter { get; set; }
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public IEnumerable<string> Items
        {
            get { for (int i = 0; i < (Adapter?.Count ?? 0); i++) yield return Adapter.GetItem(i)?.ToString(); }
        }

        /// <summary>The user picks suggestion n: its text goes into the box, then the item click is reported.</summary>
        public void PickSuggestion(int position)
        {
            Text = Adapter.GetItem(position).ToString();
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, this, position, position));
        }
    }
}
