using Android.Net;
using Android.App;
using Android.Widget;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Views;
using Android.Content.PM;
using Android.Graphics;

namespace ZenmeLix
{
    [Activity(Label = "ORO")]
    public class LatestAppVersion : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.latestAppVersion);
            var display = WindowManager.DefaultDisplay;
            var width = display.Width-1;
           var height = (display.Height-10)/1.8;

            ImageView img1 = FindViewById<ImageView>(Resource.Id.imgLang);
            img1.SetBackgroundResource(Resource.Drawable.EHOME);

            TableRow tbRow2 = FindViewById<TableRow>(Resource.Id.tableRow1);
            tbRow2.SetBackgroundResource(Resource.Drawable.ll_border);
           
            TableLayout tbl = FindViewById<TableLayout>(Resource.Id.tbl);
            TextView lbl = FindViewById<TextView>(Resource.Id.lbl);
            lbl.LayoutParameters.Width = width-10;
            img1.LayoutParameters.Height = (int)height;
            img1.LayoutParameters.Width = width;
            tbl.LayoutParameters.Width = width;
            tbl.LayoutParameters.Height = (int)height;
            tbRow2.LayoutParameters.Width = width;
            tbRow2.LayoutParameters.Height = (int)height;
            
        }


        public override void OnBackPressed()
        {
            Finish();
            MoveTaskToBack(true);
        }
   
    }
}
