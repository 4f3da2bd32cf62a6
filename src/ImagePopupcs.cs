using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using Android.Graphics.Drawables;
using System.Data;
using System.IO;
using Android.Database;
using Android.Util;
using System.Runtime.Serialization.Formatters.Binary;
using Android.Text;
using Android.Webkit;
namespace ZenmeLix
{
    [Activity(Label = "ImagePopupcs", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,Theme = "@style/MyTextStyle")]
    public class ImagePopupcs : Activity, GestureDetector.IOnGestureListener
    {
        public static string UserName = string.Empty;
        public static string Password = string.Empty;
        public static string BaseUrl = string.Empty;
        public static string UserNameParam = string.Empty;
        public static string Designcode = "";
        public static string OrderID = "";
        public static string rowID = "";
        string CID = string.Empty;
        public string IsWhite = string.Empty;

        public static byte[] list = null;
        public static byte[] cartlist = null;
        private static DataTable newdt = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            CID = Intent.GetStringExtra("CID");
            Designcode = Intent.GetStringExtra("Designcode");
            OrderID = Intent.GetStringExtra("OrderID");
            rowID = Intent.GetStringExtra("rowIDback");
            IsWhite = Intent.GetStringExtra("IsWhite");
            list = Intent.GetByteArrayExtra("list");
            cartlist = Intent.GetByteArrayExtra("CartList");
            
            if (list != null)
            {
                MemoryStream memoryStream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                memoryStream.Write(list, 0, list.Length);
                memoryStream.Seek(0, SeekOrigin.Begin);
                newdt = ((DataTable)formatter.Deserialize(memoryStream));
            }
            SetContentView(Resource.Layout.Image);
            _gestureDetector = new GestureDetector(this);

            DisplayMetrics dm = Android.App.Application.Context.Resources.DisplayMetrics;
            int WIDTH = dm.WidthPixels;
            int HEIGHT = dm.HeightPixels/2;


            TableLayout tbldv00 = FindViewById<TableLayout>(Resource.Id.tdv009);
            TableRow trHRow = new TableRow(this);
            trHRow.SetBackgroundResource(Resource.Drawable.Boarderstop);
            TextView txtDesc = new TextView(this);
            txtDesc.Text = Designcode.ToString().Substring(Designcode.IndexOf("=") + 1, Designcode.Length - Designcode.IndexOf("=") - 1);
            txtDesc.SetTextColor(Android.Graphics.Color.Black);
            trHRow.AddView(txtDesc);
            txtDesc.SetWidth((int)(WIDTH * 0.5));
            txtDesc.Gravity = GravityFlags.Left;

            TextView txtDesc1 = new TextView(this);
            txtDesc1.Text = OrderID.ToString();
            txtDesc1.SetTextColor(Android.Graphics.Color.Black);
            trHRow.AddView(txtDesc1);
            txtDesc1.SetWidth((int)(WIDTH * 0.4));
            txtDesc1.Gravity = GravityFlags.Right;

            tbldv00.AddView(trHRow);
            trHRow.SetPadding(5, 5, 5, 0);


            tbldv001 = FindViewById<TableLayout>(Resource.Id.tdv010);



            TableRow tr1 = new TableRow(this);
            tr1.SetBackgroundColor(Android.Graphics.Color.White);

            float w = (WIDTH / dm.Density);
            Decimal myDecimal = Decimal.Parse(w.ToString());

            TableLayout.LayoutParams linemargin;
            Decimal OUT = Math.Round(myDecimal, 0);
            int W = int.Parse(OUT.ToString()) - 60;
            GestureWeb wv = new GestureWeb(this);
            wv.LoadUrl(BaseUrl+"GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + W + "&WIDTH=" + W +"" + Designcode);

            tbldv001.RemoveAllViews();
            wv.ClearView();
            tr1.AddView(wv);
            tbldv001.AddView(tr1);
            linemargin = (TableLayout.LayoutParams)tr1.LayoutParameters;
            linemargin.SetMargins(25, 3, 3, 3);

            wv.LayoutParameters.Width = WIDTH;
            wv.LayoutParameters.Height = HEIGHT;
            wv.SetPadding(5, 5, 5, 5);
            tbldv001.Click += delegate
            {
                Intent newOrder = new Intent(this, typeof(OLPopUp));
                newOrder.PutExtra("UName", UserName);
                newOrder.PutExtra("Passwd", Password);
                newOrder.PutExtra("hRequest", BaseUrl);
                newOrder.PutExtra("hRequest1", UserNameParam);
                newOrder.PutExtra("rowIDback", rowID.ToString());
                newOrder.PutExtra("backflag", "A");
                newOrder.PutExtra("IsWhite", IsWhite);
                StartActivity(newOrder);
            };

        }

        #region IOnGestureListener Members


        public bool OnDown(MotionEvent e)
        {
            return true;
        }

        public void OnLongPress(MotionEvent e)
        {

        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {

            return true;
        }

        public void OnShowPress(MotionEvent e)
        {

        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return true;
        }
        public class GestureWeb : WebView, GestureDetector.IOnGestureListener
        {
            public GestureDetector gD;
            Context contxt;
            OrderList ol = new OrderList();
            public GestureWeb(Context context, IAttributeSet attrs)
                : base(context, attrs)
            {
                contxt = context;
            }
            public GestureWeb(Context context, IAttributeSet attrs, int defStyleAttr)
                : base(context, attrs, defStyleAttr)
            {
                contxt = context;
            }
            public GestureWeb(Context context)
                : base(context)
            {
                contxt = context;
                gD = new GestureDetector(this, null);
            }

            public void setGestureDetector(GestureDetector gestureDetector)
            {
                gD = gestureDetector;
            }

            public override bool OnTouchEvent(MotionEvent e)
            {
                gD.OnTouchEvent(e);
                return false;
            }

            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                float deltaX = e1.GetX() - e2.GetX();
                return true;
            }
            public bool OnDown(MotionEvent e)
            {

                return false;
            }

            public void OnLongPress(MotionEvent e)
            {

            }

            public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
            {

                return false;
            }

            public void OnShowPress(MotionEvent e)
            {

            }

            public bool OnSingleTapUp(MotionEvent e)
            {

                return false;
            }
        }
       
        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
        return true;
        }

        #endregion

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (_gestureDetector != null)
            {
                _gestureDetector.OnTouchEvent(e);
            }

            return false;
        }
        public override bool OnGenericMotionEvent(MotionEvent e)
        {
            return base.OnGenericMotionEvent(e);
        }

        public override void OnBackPressed()
        {
            Intent newOrder = new Intent(this, typeof(OLPopUp));
            newOrder.PutExtra("UName", UserName);
            newOrder.PutExtra("Passwd", Password);
            newOrder.PutExtra("hRequest", BaseUrl);
             newOrder.PutExtra("hRequest1", UserNameParam);
            newOrder.PutExtra("rowIDback", rowID.ToString());
            newOrder.PutExtra("backflag", "A");
            newOrder.PutExtra("IsWhite", IsWhite);
            Finish();
            StartActivity(newOrder);
        }

        private TableLayout tbldv001;
        private GestureDetector _gestureDetector;

    }
}
