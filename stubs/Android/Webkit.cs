// Stand-in for Xamarin's Mono.Android: Android.Webkit and Android.Text. A WebView records the URL it is asked to load
// (no page is fetched or rendered) and tells its client the page has finished.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public enum CacheModes { Default = -1, NoCache = 2 }

    public class WebSettings : Java.Lang.Object
    {
        public enum RenderPriority { Normal = 0, High = 1 }

        public bool JavaScriptEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool LoadsImagesAutomatically { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool AllowContentAccess { get; set; }
        public CacheModes CacheMode { get; set; }
        public void SetRenderPriority(RenderPriority priority) { }
        public void EnableSmoothTransition() { }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
        public virtual void OnLoadResource(WebView view, string url) { }
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebView : View
    {
        WebViewClient client;

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context) { }
        public WebView(Context context, IAttributeSet attrs, int defStyle) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public int ContentHeight { get { return Url == null ? 0 : Height; } }

        public void SetWebViewClient(WebViewClient client) { this.client = client; }
        public void ClearView() { }

        public void LoadUrl(string url)
        {
            Url = url;
            client?.OnPageFinished(this, url);
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2 }

    public interface IInputFilter { }

    public class Layout : Java.Lang.Object
    {
        public int Height { get { return 48; } }
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        public int Max { get; private set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start)
        {
            Text = text; Start = start;
        }
        public IEnumerable<char> Text { get; private set; }
        public int Start { get; private set; }
    }

    public interface ISpanned { }

    public static class Html
    {
        class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;
            public Spanned(string text) { this.text = text; }
            public override string ToString() { return text; }
        }

        /// <summary>The text of an HTML fragment: tags dropped, whitespace collapsed, line and paragraph breaks kept.</summary>
        public static ISpanned FromHtml(string source)
        {
            string s = Regex.Replace(source ?? "", @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</?p\b[^>]*>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            s = Regex.Replace(s, @"\n{3,}", "\n\n");
            return new Spanned(WebUtility.HtmlDecode(s).Trim('\n'));
        }
    }
}

namespace Android.Text.Util
{
    [Flags]
    public enum MatchOptions { EmailAddresses = 2, PhoneNumbers = 4 }

    public static class Linkify
    {
        public static bool AddLinks(Android.Widget.TextView text, MatchOptions mask) { text.AutoLinkMask = mask; return true; }
    }
}
