// Stand-in for Xamarin's Mono.Android: Android.App (activities, fragments, dialogs), run on one UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Ok = -1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool HardwareAccelerated { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public static class Application
    {
        public static Context Context { get { return (Context)Host.Current ?? new ContextWrapper(); } }
    }

    public class Activity : ContextThemeWrapper
    {
        public View ContentView { get; private set; }
        FragmentManager fragmentManager;

        public Intent Intent { get; set; }
        public string Title { get { return GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? GetType().Name; } }
        public IWindowManager WindowManager { get { return WindowManagerImpl.Instance; } }
        public Window Window { get { return new Window(); } }
        public LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }
        public FragmentManager FragmentManager { get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); } }
        public override Context BaseContext { get { return this; } }

        internal void Create()
        {
            OnCreate(null);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        internal void DeliverResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

        public bool RequestWindowFeature(WindowFeatures featureId) { return true; }

        public void SetContentView(int layoutResID) { ContentView = new FrameLayout(this); LayoutInflater.Inflate(layoutResID, (FrameLayout)ContentView, true); }
        public void SetContentView(View view) { ContentView = new FrameLayout(this); ((FrameLayout)ContentView).AddView(view); }
        public T FindViewById<T>(int id) where T : View { return ContentView?.FindViewById<T>(id); }
        public View FindViewById(int id) { return ContentView?.FindViewById(id); }

        public override void StartActivity(Intent intent) { Host.StartActivity(intent, this, -1); }
        public void StartActivityForResult(Intent intent, int requestCode) { Host.StartActivity(intent, this, requestCode); }
        public virtual void Finish() { Host.Finish(this); }
        public virtual void OnBackPressed() { Finish(); }
        public bool MoveTaskToBack(bool nonRoot) { Host.InBackground = true; return true; }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }
        public virtual bool OnGenericMotionEvent(MotionEvent e) { return false; }
    }

    public class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }
        public Activity Activity { get; internal set; }
        public View View { get; internal set; }
        public Context Context { get { return Activity; } }
        public Resources Resources { get { return Activity.Resources; } }
        public FragmentManager FragmentManager { get { return Activity.FragmentManager; } }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public void StartActivity(Intent intent) { Host.StartActivity(intent, this, -1); }
        public void StartActivityForResult(Intent intent, int requestCode) { Host.StartActivity(intent, this, requestCode); }
    }

    public class DialogFragment : Fragment
    {
        Dialog dialog;
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return null; }
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Owner;
            dialog = OnCreateDialog(null);
            dialog?.Show();
        }
        public void Dismiss() { dialog?.Dismiss(); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity Owner;
        internal FragmentManager(Activity owner) { Owner = owner; }
        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(Owner); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Activity owner;
        readonly List<Action> actions = new List<Action>();
        internal FragmentTransaction(Activity owner) { this.owner = owner; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            actions.Add(() =>
            {
                var container = owner.FindViewById<ViewGroup>(containerViewId);
                fragment.Activity = owner;
                fragment.OnCreate(null);
                var view = fragment.OnCreateView(owner.LayoutInflater, container, null);
                fragment.View = view;
                container.RemoveAllViews();
                if (view != null) container.AddView(view);
            });
            return this;
        }

        public int Commit()
        {
            foreach (var a in actions) a();
            return 0;
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public View ContentView { get; private set; }
        public string TitleText { get; private set; }
        public bool Cancelable { get; private set; } = true;

        public Dialog(Context context) { Context = context; }
        public Dialog(Context context, int theme) : this(context) { }

        public Context Context { get; private set; }
        public Activity OwnerActivity
        {
            get
            {
                var c = Context;
                while (!(c is Activity) && c is ContextWrapper w && w.BaseContext != c) c = w.BaseContext;
                return c as Activity;
            }
        }
        public bool IsShowing { get { return Host.Dialogs.Contains(this); } }
        public Window Window { get { return new Window(); } }

        public void SetContentView(View view) { ContentView = new FrameLayout(Context); ((FrameLayout)ContentView).AddView(view); }
        public void SetContentView(int layoutResID) { ContentView = new FrameLayout(Context); new LayoutInflater(Context).Inflate(layoutResID, (FrameLayout)ContentView, true); }
        public T FindViewById<T>(int id) where T : View { return ContentView?.FindViewById<T>(id); }
        public virtual void SetTitle(string title) { TitleText = title; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        public virtual void Show() { if (!IsShowing) Host.Dialogs.Add(this); }
        public void Dismiss() { Host.Dialogs.Remove(this); }
        public void Hide() { Dismiss(); }
        public void Cancel() { Dismiss(); }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }
    }

    public class DialogButton
    {
        public int Which;
        public string Text;
        public EventHandler<DialogClickEventArgs> Handler;
        public Button View;
    }

    public class AlertDialog : Dialog
    {
        public string MessageText { get; private set; }
        public readonly List<DialogButton> Buttons = new List<DialogButton>();

        public AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) { MessageText = message; }
        public void SetView(View view) { SetContentView(view); }

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons.RemoveAll(b => b.Which == whichButton);
            Buttons.Add(new DialogButton { Which = whichButton, Text = text, Handler = handler, View = new Button(Context) { Text = text } });
            Buttons.Sort((a, b) => b.Which.CompareTo(a.Which));
        }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) { SetButton(-1, text, handler); }
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) { SetButton(-2, text, handler); }
        public Button GetButton(int whichButton) { return Buttons.FirstOrDefault(b => b.Which == whichButton)?.View; }

        /// <summary>A tap on one of the dialog's buttons: its listener runs, then the dialog closes.</summary>
        public void Click(DialogButton button)
        {
            button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            View view;

            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder(Context context, int theme) : this(context) { }

            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { dialog.SetMessage(message); return this; }
            public Builder SetView(View view) { this.view = view; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-1, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-2, text, handler); return this; }
            /// <summary>As on Android, each Create (and Show) makes a new dialog from what the builder holds then.</summary>
            public AlertDialog Create()
            {
                var d = new AlertDialog(dialog.Context);
                if (dialog.TitleText != null) d.SetTitle(dialog.TitleText);
                d.SetMessage(dialog.MessageText);
                if (view != null) d.SetView(view);
                d.SetCancelable(dialog.Cancelable);
                foreach (var b in dialog.Buttons) d.SetButton(b.Which, b.Text, b.Handler);
                return d;
            }
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }

        readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
        }

        public DatePicker DatePicker { get; private set; }

        /// <summary>The user picks a date (month 1-12) and taps Done.</summary>
        public void Pick(int year, int month, int day)
        {
            DatePicker.UpdateDate(year, month - 1, day);
            Dismiss();
            listener?.OnDateSet(DatePicker, year, month - 1, day);
        }
    }
}
