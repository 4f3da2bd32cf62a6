/*
 * A fragment that reads login and server settings from its arguments and picks its screen from the
 * menu entry it was opened for; only the "Intro" entry gets its own layout and welcome text. Other
 * members are callbacks attached to views: a date picker writes the picked date into a text view,
 * spinners recolor their selected item, a web view client blocks navigation and hides the shared
 * progress bar, and the activity result handler shows a shrunken copy of a captured image file.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Net;
using System.IO;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Util;
using Android.Hardware;

using File = Java.IO.File;

using System.Xml;
using System.Net.Http;

namespace ZenmeLix
{
    public class OrderGrid : Android.App.Fragment, DatePickerDialog.IOnDateSetListener
    {
        #region Field declaration

        /// <summary>
        /// Bundle keys the creator of this fragment uses to pass the menu position and the ordered
        /// string list read in OnCreateView.
        /// </summary>
        public static String ArgMenuNumber = "menu_number";
        public static String ArgStringParam = "menu_stringParam";

        /// <summary>
        /// Filled from the argument list in OnCreateView, in the order user name, password, base
        /// URL, user name parameter, CID.
        /// </summary>
        String UserName = string.Empty;
        String Password = string.Empty;
        String BaseUrl = string.Empty;
        String UserNameParam = string.Empty;
        String CID = string.Empty;

        private const int DATE_DIALOG_ID = 0;
        private WebViewClient client;
        DateTime date;

        private String qryStr = string.Empty;
        DateTime _date;

        XmlDocument xmld1 = new XmlDocument();
        XmlDocument xmld = new XmlDocument();

        Android.Graphics.Color txtColor = Color.Black;

        /// <summary>
        /// The image file and the view that OnActivityResult reads; it returns early while _file is
        /// null.
        /// </summary>
        private File _file;
        private File _dir;
        private ImageView _imageView;

        /// <summary>
        /// Static, so the nested HelloWebViewClient can reach it without a fragment instance; it
        /// must be assigned before a page finishes loading.
        /// </summary>
        public static ProgressBar progressbar;

        string year, fromWt, toWt, pcs, dno, srtN, srtT;

        #endregion 

        #region Fragment onCreateView Event

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.Gains_fragment, container, false);
            // The menu number indexes Resource.Array.menu_array, so it must be within that array's
            // bounds.
            int menuNumber = Arguments.GetInt(ArgMenuNumber);
            List<String> lstVal = new List<string>();

            // The string list must hold at least five entries, or the indexing below throws.
            lstVal = Arguments.GetStringArrayList(ArgStringParam).ToList();
            UserName = lstVal[0];
            Password = lstVal[1];
            BaseUrl = lstVal[2];
            UserNameParam = lstVal[3];
            CID = lstVal[4];

            string menuName = (Resources.GetStringArray(Resource.Array.menu_array))[menuNumber];

            // This setting is process-wide, so it affects every connection made through
            // ServicePointManager, not just this fragment's.
            System.Net.ServicePointManager.DefaultConnectionLimit = 10;


            // Only "Intro" swaps in the home layout; every other menu name returns the
            // Gains_fragment view inflated above.
            switch (menuName)
            {
                case "Intro":
                    View rootView = inflater.Inflate(Resource.Layout.Home_fragment, container, false);


                    TextView textView = rootView.FindViewById<TextView>(Resource.Id.txtHome);

                    textView.Text = Android.Text.Html.FromHtml("<HL/><p>Welcome to Gains world <Br> This App is especially build for Gold ..<br>.. <br>.. <br> thank you .</p>").ToString();
                    textView.SetTextColor(Color.Black);
                    textView.Enabled = false;
                    return rootView;
            }
            
            return view;
        }
        #endregion
                    
        #region Datapicker click event

        public void OnDateSet(Android.Widget.DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // DatePicker months are zero-based, so 1 is added before building the DateTime; the
            // text shows a four-digit year, abbreviated month name and two-digit day.
            var date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            View.FindViewById<TextView>(Resource.Id.dpdate).Text = date.ToString("yyyy-MMM-dd");
        }
        #endregion

        #region Bitmap call from URL
        /// <summary>
        /// Downloads the whole response body into memory and decodes it. IO and web errors return
        /// null, and BitmapFactory also returns null for bytes it cannot decode, so callers must
        /// handle null.
        /// </summary>
        public static Bitmap getBitmapFromURL(string src)
        {
            try
            {
                using WebClient wc = new WebClient();

                byte[] imageBytes = wc.DownloadData(src);
                Bitmap image = BitmapFactory.DecodeByteArray(imageBytes,0,imageBytes.Length);

                return image;
            }
            catch (IOException)
            {
                return null;
            }
            catch (WebException)
            {
                return null;
            }
        }
        #endregion

        #region Fragment onActivityResult method
        public override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Anything other than a successful result, or no target file, leaves the view
            // unchanged.
            if (resultCode != Result.Ok || _file == null)
            {
                return;
            }

            // Asks the media scanner to index the file so it shows up in gallery apps.
            var mediaScanIntent = new Android.Content.Intent(Android.Content.Intent.ActionMediaScannerScanFile);
            var contentUri = Android.Net.Uri.FromFile(_file);
            mediaScanIntent.SetData(contentUri);
            Activity.SendBroadcast(mediaScanIntent);

            // display in ImageView. We will resize the bitmap to fit the display
            // Loading the full sized image will consume to much memory 
            // and cause the application to crash.
            Android.Graphics.BitmapFactory.DecodeFile(_file.CanonicalPath);
                    // The target size is 100 by 100 pixels, which keeps memory use low.
                    using (Bitmap bitmap = LoadAndResizeBitmap(_file.Path, 100, 100))
                    {
                        _imageView.SetImageBitmap(bitmap);

                        AlertDialog alertDialog = new AlertDialog.Builder(Activity).Create();

                        alertDialog.SetTitle("G A I N S");
                        alertDialog.SetMessage("setBitmap.");
                        alertDialog.Show();
                    }
        }

        #endregion

        #region Take a Photo method on Fragment
        /// <summary>
        /// Decodes in two passes: the first reads only the image size, the second decodes at a
        /// reduced sample size. For a 4000 by 3000 image and a 100 by 100 target, width is larger,
        /// so the factor is 3000 / 100 = 30, which the decoder rounds down to the power of two 16.
        /// </summary>
        public static Bitmap LoadAndResizeBitmap(string fileName, int width, int height)
            {
                // First we get the the dimensions of the file on disk
                BitmapFactory.Options options = new BitmapFactory.Options { InPurgeable = true, InJustDecodeBounds = true };
                BitmapFactory.DecodeFile(fileName, options);

                // Next we calculate the ratio that we need to resize the image by
                // in order to fit the requested dimensions.
                int outHeight = options.OutHeight;
                int outWidth = options.OutWidth;
                int inSampleSize = 1;

                // Images already within both limits keep a sample size of 1 and load at full size.
                if (outHeight > height || outWidth > width)
                {
                    inSampleSize = outWidth > outHeight
                                       ? outHeight / height
                                       : outWidth / width;
                }

                // Now we will load the image and have BitmapFactory resize it for us.
                options.InSampleSize = inSampleSize;
                // The second decode must produce pixels, so bounds-only mode is switched off.
                options.InJustDecodeBounds = false;
                Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

                return resizedBitmap;
            }
        #endregion

        #region Dialog control method on Fragment
        /// <summary>
        /// The lower-case name means this does not override the Fragment dialog hook; it just
        /// returns an unshown dialog built around the Progress layout.
        /// </summary>
        public Dialog onCreateDialog(Bundle savedInstanceState)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            // Get the layout inflater
            LayoutInflater inflater = Activity.LayoutInflater;

            // Inflate and set the layout for the dialog
            // Pass null as the parent view because its going in the dialog layout
            builder.SetView(inflater.Inflate(Resource.Layout.Progress, null));

            return builder.Create();
        }
        #endregion

        #region Spinner Event

        /// <summary>
        /// Recolors the selected item's view, the spinner's first child, to black; the cast assumes
        /// that child is a TextView.
        /// </summary>
        public void onItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            ((TextView)spinner.GetChildAt(0)).SetTextColor(Color.Black);
        }

        /// <summary>
        /// Same as onItemSelected, but with white text for spinners on dark backgrounds.
        /// </summary>
        public void onItemSelected01(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            

            Spinner spinner = (Spinner)sender;
            ((TextView)spinner.GetChildAt(0)).SetTextColor(Color.White);
        }
        #endregion

        #region webview event
        public void tTouch(object sender, View.TouchEventArgs args)
        {
            // Leaving Handled false lets the view's own touch handling still run.
            args.Handled = false;
        }


        public class HelloWebViewClient : WebViewClient
        {
            /// <summary>
            /// Returning true means the WebView never loads link targets itself, so taps on links
            /// inside the page go nowhere.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                return true;
            }

            public override void OnLoadResource(WebView view, string url)
            {
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                // Hides the shared static progress bar once any page finishes loading.
                progressbar.Visibility = Android.Views.ViewStates.Gone;

            }
        }

        /// <summary>
        /// Not an override, since it is not on a WebViewClient; it does the same hiding as
        /// HelloWebViewClient.OnPageFinished when called directly.
        /// </summary>
        public void onPageFinished(WebView view, String url)
        {
            progressbar.Visibility = Android.Views.ViewStates.Gone;

            return;
        }

        #endregion
    }
}
