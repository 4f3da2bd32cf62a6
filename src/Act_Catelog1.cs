using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Text;
using System.Threading;
namespace ZenmeLix
{
    [Activity(Label = "Catalog", Theme = "@style/MyTextStyle", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Act_Catelog1 : Activity, GestureDetector.IOnGestureListener
    {
        #region FilterVariables
        private string strSelCarat = "";
        private List<int> itemcaratvaluess = new List<int>();
        private List<string> itemcarat = new List<string>();
        private List<string> MetalNames = new List<string>();
        private List<string> MetalIds = new List<string>();
        private List<string> BrandNames = new List<string>();
        private List<string> BrandIds = new List<string>();
        private List<string> Lcat1 = new List<string>();
        private List<string> lstCustDist = new List<string>();
        private List<string> lstCustDistValue = new List<string>();
        private string CLogType = string.Empty;
        private string Distselected = string.Empty;
        private string FilterD = "";
        private string FilterFWt = "";
        private string FilterTWt = "";
        private string FilterPcs = "";
        private string FilterPC = "";
        private string FilterMetal = "";
        private string FilterBrand = "";


        #endregion
        private string UserName = string.Empty;
        private string Password = string.Empty;
        private string BaseUrl = string.Empty;
        private string UserNameParam = string.Empty;
        private string RegistrationCredentials = string.Empty;
        private string CID = string.Empty;
        private string IMEINO = string.Empty;
        private string IsWhite = string.Empty;
        private string strPageNo = string.Empty;
        private string strRecNo = string.Empty;
        private string strTotRecPPage = string.Empty;
        private int MaxPageNo = 2;
        private static int applyFilter = 0;
        private static int pageNo = 1;
        private static string qryStr = string.Empty;
        private static string WLID = string.Empty;
        private string _isWish = string.Empty;
        private string _designid = string.Empty;
        private string _designno = string.Empty;
        private string _pieces = string.Empty;
        private string _towt = string.Empty;
        private string _width = string.Empty;
        private string _pricecode = string.Empty;
        private string _caratid = string.Empty;
        private string _MetalId = string.Empty;
        private ImageButton btnImgChk01;
        private string G_Pieces = string.Empty;
        private string G_carat = string.Empty;
        private string G_Size = string.Empty;
        private string G_item1 = string.Empty;

        private XmlDocument xmld1 = new XmlDocument();
        private XmlDocument xmld = new XmlDocument();

        private int imgcolor;
        private string WishListID_G;
        private AlertDialog ad1;
        public byte[] cartlist;
        List<ClsCatalog1> ObjClsCat = new List<ClsCatalog1>();
        List<ClsCatalog1> Obj2ClsCat2 = new List<ClsCatalog1>();
        private AlertDialog SaveExist;
        private AlertDialog saveNew;
        List<string> lstOrderID = new List<string>();
        List<string> lstOrderValue = new List<string>();
        private TableLayout TDYnamic;
        private int index = 0, xm = 0;
        private float xm1 = 0;

        private static WebView client;
        double dwtSelPer = 0;
        Spinner dd, spCustOrder;
        private TextView txCnt;
        private TextView TLD1, TLWt1, TLPcs1, TKT2, TStatus2;
        private int cnt, cntPcs;
        private float cntWt;
        private XmlNode xmlN2, xmlN3;
        private string StrFilter = string.Empty;
        private int statusWish = 0;
        private GestureDetector _g1;

        private string StrFormat = string.Empty;
        private int RoWH = 30;
        private TableRow RCartList02;


        private TableLayout tblData;
        EditText et01, et02;
        private TableRow RLast;
        private ClsCatalog1 objCatalog;
        private Spinner sp01, sp02;

        private AlertDialog.Builder ab;

        private Spinner spDR;

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            imgcolor = 0;
            float vx = e1.GetX() - e2.GetX();
            if (vx > 0)
            {
                if (pageNo != MaxPageNo)
                {
                    pageNo = pageNo + 1;
                    funNextData(pageNo, qryStr, WLID);
                }
            }
            else
            {
                if (pageNo > 1)
                {
                    pageNo = pageNo - 1;
                    funNextData(pageNo, qryStr, WLID);
                }
            }
            return true;
        }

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

        public override bool OnTouchEvent(MotionEvent e)
        {
            _g1.OnTouchEvent(e);
            return false;
        }


        private ImageButton btnFilterss;

        protected override void OnCreate(Bundle bundle)
        {
            pageNo = 1;
            TLD1 = new TextView(this) { Id = 0xfde9 };
            TLWt1 = new TextView(this) { Id = 0xfdea };
            TLPcs1 = new TextView(this) { Id = 0xfdeb };
            TKT2 = new TextView(this) { Id = 0xfdec };
            et01 = new EditText(this) { Id = 9001 };
            et02 = new EditText(this) { Id = 9002 };

            base.OnCreate(bundle);
            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            RegistrationCredentials = Intent.GetStringExtra("hRequest11");
            CID = Intent.GetStringExtra("CID");
            IMEINO = Intent.GetStringExtra("IMEINO");
            cartlist = Intent.GetByteArrayExtra("CartList");
            IsWhite = Intent.GetStringExtra("IsWhite");
            StrFilter = Intent.GetStringExtra("Filter");
            StrFormat = Intent.GetStringExtra("Format");
            WLID = Intent.GetStringExtra("WLID");
            strPageNo = Intent.GetStringExtra("PageNo");
            strRecNo = Intent.GetStringExtra("RecNo");
            strTotRecPPage = Intent.GetStringExtra("TotRecPerPage");
            if ((strPageNo != null && strRecNo != null && strTotRecPPage != null) ||
               (strPageNo != "" && strRecNo != "" && strTotRecPPage != null))
            {
                pageNo = int.Parse(strPageNo) - 1;
                pageNo = pageNo * int.Parse(strTotRecPPage) + int.Parse(strRecNo);
                MaxPageNo = pageNo;
            }
            if (cartlist != null)
            {
                MemoryStream stream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                stream.Write(cartlist, 0, cartlist.Length);
                stream.Seek(0, SeekOrigin.Begin);
                ObjClsCat = (List<ClsCatalog1>)formatter.Deserialize(stream);
            }

            ab = new AlertDialog.Builder(this);
            SetContentView(Resource.Layout.FragCatlog1);

            btnFilterss = FindViewById<ImageButton>(Resource.Id.ptrn3);
            btnFilterss.SetImageResource(Resource.Drawable.Filter1);

            _g1 = new GestureDetector(this);

            string WID = WLID;


            ImageButton btnWishList = FindViewById<ImageButton>(Resource.Id.ptrn2);

            qryStr = StrFilter;


            if (WID == null)
            {
                funNextData(pageNo, qryStr, WID);

                btnWishList.Visibility = ViewStates.Visible;
            }
            else
            {
                qryStr = "";
                FindViewById<ImageButton>(Resource.Id.ptrn2);
                funNextData(pageNo, qryStr, WLID);
            }



            txCnt = FindViewById<TextView>(Resource.Id.ratti);
            txCnt.Text = "(" + System.Convert.ToString(ObjClsCat.Count) + ")";
            UpCartChk();
            DisplayMetrics metricsB1 = Resources.DisplayMetrics;
            int widthB1 = metricsB1.WidthPixels;
            int heightB1 = metricsB1.HeightPixels;
            int lrw = widthB1 / 4;
            TextView DesB2 = FindViewById<TextView>(Resource.Id.pcs);
            DesB2.SetWidth(lrw);
            TextView PriceB2 = FindViewById<TextView>(Resource.Id.wt);
            PriceB2.SetWidth(lrw);
            TextView CaratB2 = FindViewById<TextView>(Resource.Id.wish);
            CaratB2.SetWidth(lrw);
            TextView StatusB2 = FindViewById<TextView>(Resource.Id.shop);
            StatusB2.SetWidth(lrw);

            ImageButton btnAddtoCart = FindViewById<ImageButton>(Resource.Id.ptrn1);
            btnAddtoCart.Click += delegate
            {

                Spinner spinner1 = new Spinner(this);
                FunSize(spinner1);
                int SelO1 = getIndex(spinner1, "2-4");

                Spinner spinner2 = new Spinner(this);
                FunCarat(spinner2);
                int SelO2 = getIndex(spinner2, "22");


                ObjClsCat.Add(new ClsCatalog1(ObjClsCat.Count == 0 ? 1 : ObjClsCat.Max(c => c.id) + 1, _designno, System.Convert.ToInt32(_pieces), System.Convert.ToSingle(_towt), 22, "2-4", SelO2, SelO1));

                txCnt = FindViewById<TextView>(Resource.Id.ratti);
                txCnt.Text = "(" + System.Convert.ToString(ObjClsCat.Count) + ")";
                txCnt.Visibility = ViewStates.Visible;
                btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnImgChk);
                btnImgChk01.Visibility = ViewStates.Visible;
            };

            // add to wishlist ./..
            btnWishList = FindViewById<ImageButton>(Resource.Id.ptrn2);
            btnWishList.Click += delegate (object sendBtnImg2, EventArgs eBtnImg2)
            {
                if (WID == null || WID == "0" || WID.Trim() == "")
                {

                    if (_isWish != "0" || WishListID_G != null)
                    {

                        string WishListID = WishListID_G;
                        ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);

                        string strRes;
                        try
                        {
                            strRes = objApi.SaveNewWishListData(WishListID, _designid);
                        }
                        catch (Exception ex)
                        {
                            AlertDialog diagEx = new AlertDialog.Builder(this).Create();
                            diagEx.SetTitle("O R O");
                            diagEx.SetMessage(ex.Message);
                            diagEx.Show();
                            return;
                        }

                        if (strRes.Trim().Contains("M1457"))
                        {
                            AlertDialog diag = new AlertDialog.Builder(this).Create();
                            diag.SetTitle("O R O");
                            diag.SetMessage("Design already in wishlist");
                            diag.Show();
                        }
                        else if (strRes.Trim().Contains("M1608"))
                        {
                            btnWishList.SetImageResource(Resource.Drawable.wishzylist2);
                            imgcolor = 1;

                            AlertDialog diag = new AlertDialog.Builder(this).Create();
                            diag.SetTitle("O R O");
                            diag.SetMessage("Wishlist updated");
                            diag.Show();
                        }
                        else if (imgcolor == 1)
                        {
                            AlertDialog diag = new AlertDialog.Builder(this).Create();
                            diag.SetTitle("O R O");
                            diag.SetMessage("Design already in wishlist");
                            diag.Show();
                        }
                        else
                        {
                            AlertDialog diag = new AlertDialog.Builder(this).Create();
                            diag.SetTitle("O R O");
                            diag.SetMessage("Error to save");
                            diag.Show();
                        }

                        return;
                    }

                    TableLayout L1 = new TableLayout(this);
                    L1.SetBackgroundResource(Resource.Drawable.b6new);
                    TableRow TRBtnAddiToNew = new TableRow(this);
                    TRBtnAddiToNew.SetGravity(GravityFlags.Center);
                    TRBtnAddiToNew.SetBackgroundResource(Resource.Drawable.red2);

                    TextView TVBtnAddiToNew = new TextView(this);
                    TVBtnAddiToNew.Text = "Add to new";
                    TVBtnAddiToNew.SetMinimumHeight(0);
                    TVBtnAddiToNew.SetTextSize(ComplexUnitType.Sp, 13);
                    TableRow.LayoutParams ParaIlDR = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    TVBtnAddiToNew.LayoutParameters = ParaIlDR;
                    TVBtnAddiToNew.SetTextColor(Color.Black);
                    TVBtnAddiToNew.SetBackgroundColor(Color.Transparent);
                    TRBtnAddiToNew.Click += delegate
                    {
                        LinearLayout LMainB3 = new LinearLayout(this);
                        LMainB3.SetBackgroundResource(Resource.Drawable.b6new);
                        TableLayout TDB3 = new TableLayout(this);

                        TDB3.SetPadding(0, 0, 0, 300);

                        TDB3.SetBackgroundColor(Color.Transparent);
                        TableRow TR33 = new TableRow(this);
                        TR33.SetBackgroundResource(Resource.Drawable.red2);
                        TR33.SetPadding(5, 10, 0, 10);
                        TextView SL33 = new TextView(this);
                        SL33.Text = "Add to new wishlist";
                        SL33.SetTextColor(Color.Black);
                        SL33.SetTextSize(ComplexUnitType.Sp, 13);
                        TR33.AddView(SL33);
                        SL33.LayoutParameters.Width = widthB1;
                        TDB3.AddView(TR33);
                        TableRow.LayoutParams PARASL33 = (TableRow.LayoutParams)SL33.LayoutParameters;
                        PARASL33.Span = 3;

                        #region Wishlist New

                        TableRow TR3 = new TableRow(this);
                        TR3.SetGravity(GravityFlags.CenterVertical);
                        TR3.SetPadding(0, 10, 0, 10);
                        TableLayout TD3 = new TableLayout(this);
                        TableRow TR4 = new TableRow(this);
                        TextView SL4a = new TextView(this);
                        SL4a.Text = "Design No:" + _designno;
                        SL4a.TextSize = 12;
                        SL4a.Gravity = GravityFlags.Left;
                        SL4a.SetWidth((int)(widthB1 * .40));
                        SL4a.SetTextColor(Color.Black);
                        TR4.AddView(SL4a);
                        TR4.SetPadding(10, 10, 0, 10);
                        TextView SL4 = new TextView(this);
                        SL4.Text = "#Pieces:" + _pieces;
                        SL4.SetWidth((int)(widthB1 * .25));
                        SL4.TextSize = 12;
                        SL4.SetTextColor(Color.Black);
                        SL4.Gravity = GravityFlags.Center;
                        TR4.AddView(SL4);
                        TextView SL5 = new TextView(this);
                        string wt = _towt;
                        if (wt != null && wt.Trim() != "")
                        {
                            float f1 = System.Convert.ToSingle(wt);
                            decimal f2 = decimal.Parse(wt);
                            decimal f3 = System.Math.Round(f2, 0);
                            int f4 = int.Parse(f3.ToString());
                            SL5.Text = "Wt:" + f4.ToString();
                        }
                        SL5.SetWidth((int)(widthB1 * .25));
                        SL5.TextSize = 12;
                        SL5.SetTextColor(Color.Black);
                        SL5.Gravity = GravityFlags.Center;
                        TR4.AddView(SL5);
                        TD3.AddView(TR4);
                        TR3.AddView(TD3);
                        TDB3.AddView(TR3);

                        TableRow TR5 = new TableRow(this);
                        TR5.SetPadding(10, 0, 0, 0);
                        TR5.SetGravity(GravityFlags.CenterVertical);
                        TableLayout TD5 = new TableLayout(this);
                        TableRow TR6 = new TableRow(this);
                        TextView SL6 = new TextView(this);
                        SL6.Text = "WishList Name:";
                        SL6.TextSize = 12;
                        SL6.SetTextColor(Color.Black);
                        TR6.AddView(SL6);
                        SL6.Gravity = GravityFlags.Left;

                        EditText EWWishListName = new EditText(this);
                        EWWishListName.TextSize = 12;
                        EWWishListName.SetTextColor(Color.Black);
                        int lenWL = 10;

                        EWWishListName.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(lenWL) });
                        TR6.AddView(EWWishListName);
                        EWWishListName.LayoutParameters.Width = 250;
                        TD5.AddView(TR6);
                        TR5.AddView(TD5);
                        TDB3.AddView(TR5);
                        TableRow TR8 = new TableRow(this);
                        TR8.SetPadding(0, 15, 0, 0);
                        TR8.SetGravity(GravityFlags.Center);

                        LinearLayout L18 = new LinearLayout(this);
                        L18.SetGravity(GravityFlags.Center);

                        ImageButton IS18 = new ImageButton(this);
                        IS18.SetBackgroundResource(Resource.Drawable.sendbutton1);
                        L18.AddView(IS18);

                        TR8.AddView(L18);
                        TDB3.AddView(TR8);
                        LMainB3.AddView(TDB3);
                        ab.SetView(LMainB3);
                        saveNew = ab.Create();
                        saveNew.Show();

                        IS18.Click += delegate (object sendWishListSave, EventArgs eWishListSave)
                        {
                            ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);

                            string strRes;
                            try
                            {
                                strRes = objApi.SaveNewWishList(EWWishListName.Text);
                            }
                            catch (Exception ex)
                            {
                                AlertDialog diagEx = new AlertDialog.Builder(this).Create();
                                diagEx.SetTitle("O R O");
                                diagEx.SetMessage(ex.Message);
                                diagEx.Show();
                                return;
                            }
                            if (strRes.Trim().Contains("M1457"))
                            {
                                AlertDialog diag = new AlertDialog.Builder(this).Create();
                                diag.SetTitle("O R O");
                                diag.SetMessage("Design already in wishlist");
                                diag.Show();
                                saveNew.Hide();
                                ad1.Hide();
                            }
                            else if (strRes.Trim().Contains("M2397"))
                            {
                                AlertDialog diag = new AlertDialog.Builder(this).Create();
                                diag.SetTitle("O R O");
                                diag.SetMessage("Wish list limit is over");
                                diag.Show();
                                saveNew.Hide();
                                ad1.Hide();
                            }
                            else if (strRes == "" || strRes == null)
                            {
                                AlertDialog diag = new AlertDialog.Builder(this).Create();
                                diag.SetTitle("O R O");
                                diag.SetMessage("Error to save");
                                diag.Show();
                                ad1.Hide();
                            }
                            else
                            {
                                WishListID_G = strRes;
                                strRes = objApi.SaveNewWishListData(strRes, _designid);
                                if (strRes.Trim().Contains("M1608"))
                                {
                                    btnWishList.SetImageResource(Resource.Drawable.wishzylist2);
                                    imgcolor = 1;

                                    AlertDialog diag = new AlertDialog.Builder(this).Create();
                                    diag.SetTitle("O R O");
                                    diag.SetMessage("Wishlist updated");
                                    diag.Show();
                                    saveNew.Hide();
                                    ad1.Hide();
                                }
                            }

                        };
                        #endregion
                    };

                    TRBtnAddiToNew.AddView(TVBtnAddiToNew);
                    L1.AddView(TRBtnAddiToNew);
                    TRBtnAddiToNew.LayoutParameters.Width = widthB1;
                    TableLayout.LayoutParams ParaTRBtnAddiToNew = (TableLayout.LayoutParams)TRBtnAddiToNew.LayoutParameters;
                    ParaTRBtnAddiToNew.TopMargin = 300;
                    ParaTRBtnAddiToNew.BottomMargin = 10;
                    ParaTRBtnAddiToNew.Width = widthB1;

                    TableRow TRBtnAddiToExist = new TableRow(this);
                    TRBtnAddiToExist.SetBackgroundResource(Resource.Drawable.red2);
                    TRBtnAddiToExist.SetGravity(GravityFlags.Center);

                    TextView TVBtnAddiToExist = new TextView(this);
                    TVBtnAddiToExist.SetBackgroundColor(Color.Transparent);
                    TVBtnAddiToExist.Text = "Add to Exist";

                    TVBtnAddiToExist.Gravity = GravityFlags.CenterVertical;
                    TVBtnAddiToExist.LayoutParameters = ParaIlDR;
                    TVBtnAddiToExist.SetMinimumHeight(0);
                    TVBtnAddiToExist.SetTextSize(ComplexUnitType.Sp, 13);
                    TVBtnAddiToExist.SetTextColor(Color.Black);
                    TRBtnAddiToExist.Click += delegate (object sendBtnADdtoExist, EventArgs eBtnAddtoExist)
                    {
                        TableLayout TD1 = new TableLayout(this);
                        TD1.SetBackgroundResource(Resource.Drawable.b6new);
                        TableRow TR1 = new TableRow(this);
                        TR1.SetBackgroundResource(Resource.Drawable.red2);
                        TR1.SetPadding(5, 10, 0, 10);
                        TextView SL1 = new TextView(this);
                        SL1.Text = "Add to existing wishlist";
                        SL1.SetTextColor(Color.Black);
                        SL1.SetTextSize(ComplexUnitType.Sp, 13);
                        TR1.AddView(SL1);
                        SL1.LayoutParameters.Width = widthB1;
                        TD1.AddView(TR1);
                        TableRow.LayoutParams PARASL1 = (TableRow.LayoutParams)SL1.LayoutParameters;

                        TD1.SetBackgroundColor(Color.White);

                        TableRow TR01 = new TableRow(this);
                        TR01.SetPadding(5, 10, 0, 5);
                        LinearLayout LDesign = new LinearLayout(this);
                        TextView SL01 = new TextView(this);
                        SL01.SetTextColor(Color.Black);
                        SL01.TextSize = 12;
                        SL01.SetPadding(5, 0, 0, 5);
                        SL01.Text = "Design No:" + _designno;
                        SL01.SetWidth((int)(widthB1 * .40));
                        LDesign.AddView(SL01);
                        TextView SL02 = new TextView(this);
                        SL02.SetPadding(10, 0, 0, 10);
                        SL02.SetTextColor(Color.Black);
                        SL02.TextSize = 12;
                        SL02.Text = "#Pieces:" + _pieces;
                        SL02.SetWidth((int)(widthB1 * .30));
                        LDesign.AddView(SL02);
                        TextView SL03 = new TextView(this);
                        SL03.SetTextColor(Color.Black);
                        SL03.TextSize = 12;
                        string wtD = _towt;
                        if (wtD != null && wtD.Trim() != "")
                        {
                            float f1 = System.Convert.ToSingle(wtD);
                            decimal f2 = decimal.Parse(wtD);
                            decimal f3 = System.Math.Round(f2, 0);
                            int f4 = int.Parse(f3.ToString());
                            SL03.Text = "Wt:" + f4.ToString();
                        }
                        SL03.SetWidth((int)(widthB1 * .30));
                        LDesign.AddView(SL03);
                        TR01.AddView(LDesign);
                        TD1.AddView(TR01);

                        TableRow TR02 = new TableRow(this);
                        TR02.SetPadding(5, 10, 0, 5);
                        TR02.SetBackgroundResource(Resource.Drawable.red2);
                        LinearLayout L2 = new LinearLayout(this);
                        TextView SL001 = new TextView(this);
                        SL001.SetTextColor(Color.Black);
                        SL001.TextSize = 12;
                        SL001.SetPadding(5, 0, 0, 0);
                        SL001.SetWidth((int)(widthB1 * .30));
                        SL001.Text = "WishList";
                        SL001.Gravity = GravityFlags.Left;
                        L2.AddView(SL001);
                        TextView SL002 = new TextView(this);
                        SL002.SetTextColor(Color.Black);
                        SL002.TextSize = 12;
                        SL002.Text = "Date";
                        SL002.SetWidth((int)(widthB1 * .30));
                        L2.AddView(SL002);
                        TextView SL003 = new TextView(this);
                        SL003.SetTextColor(Color.Black);
                        SL003.TextSize = 12;

                        SL003.Text = "#D";
                        SL003.SetWidth((int)(widthB1 * .10));
                        L2.AddView(SL003);
                        TR02.AddView(L2);
                        TD1.AddView(TR02);
                        TextView SL004 = new TextView(this);
                        SL004.SetTextColor(Color.Black);
                        SL004.TextSize = 12;

                        SL004.Text = "Save";
                        SL004.SetWidth((int)(widthB1 * .10));
                        L2.AddView(SL004);

                        TableRow TR03 = new TableRow(this);

                        ScrollView SV1 = new ScrollView(this);
                        #region xml parser
                        HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(BaseUrl + "apishowwishlist.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password));
                        myReq.ContentType = "xml";
                        myReq.Method = "GET";
                        myReq.Proxy = null;

                        if (myReq.UseDefaultCredentials) //In case the Web server uses Windows authentication
                        {
                            myReq.Credentials = CredentialCache.DefaultCredentials;
                        }
                        using (var webR = (HttpWebResponse)myReq.GetResponse())
                        {
                            using (var stream = new StreamReader(webR.GetResponseStream()))
                            {
                                String txtReply = stream.ReadToEnd();
                                xmld.LoadXml(txtReply);
                                tblData = new TableLayout(this);
                                if (xmld.HasChildNodes)
                                {
                                    tblData.RemoveAllViews();
                                    for (int i = 0; i < xmld.ChildNodes.Count; i++)
                                    {
                                        if (xmld.ChildNodes[i].Name == "Wishlist")
                                        {
                                            for (int iii = 0; iii < ((xmld.ChildNodes[i].ChildNodes.Count > 100) ? 100 : xmld.ChildNodes[i].ChildNodes.Count); iii++)
                                            {
                                                TableRow RCL = new TableRow(this);
                                                RCL.Id = iii;
                                                RCL.SetBackgroundColor(Color.Rgb(71, 41, 37));
                                                RCL.SetPadding(10, 0, 0, 0);
                                                RCL.SetGravity(GravityFlags.CenterVertical);


                                                if ((iii % 2) == 0)
                                                {
                                                    RCL.SetBackgroundColor(Color.WhiteSmoke);
                                                }
                                                else
                                                {
                                                    RCL.SetBackgroundColor(Color.Rgb(228, 217, 195));
                                                }

                                                xmlN2 = xmld.ChildNodes[i].ChildNodes[iii];
                                                TextView TCnl = new TextView(this);
                                                TCnl.Text = xmlN2.ChildNodes[0].InnerText;
                                                TCnl.Visibility = ViewStates.Gone;
                                                RCL.AddView(TCnl);
                                                TextView TCnl1 = new TextView(this);
                                                TCnl1.Text = xmlN2.ChildNodes[1].InnerText;
                                                TCnl1.SetTextSize(ComplexUnitType.Sp, 12);
                                                TCnl1.SetTextColor(Color.Black);
                                                TCnl1.SetWidth((int)(widthB1 * .30));
                                                RCL.AddView(TCnl1);
                                                TextView TCnl2 = new TextView(this);
                                                TCnl2.Text = xmlN2.ChildNodes[2].InnerText;
                                                TCnl2.SetTextSize(ComplexUnitType.Sp, 12);
                                                TCnl2.SetTextColor(Color.Black);
                                                TCnl2.SetWidth((int)(widthB1 * .30));
                                                RCL.AddView(TCnl2);
                                                TextView TCnl3 = new TextView(this);
                                                TCnl3.Text = xmlN2.ChildNodes[3].InnerText;
                                                TCnl3.SetTextSize(ComplexUnitType.Sp, 12);
                                                TCnl3.SetTextColor(Color.Black);
                                                RCL.AddView(TCnl3);
                                                TextView TCnl4 = new TextView(this);
                                                TCnl4.Text = xmlN2.ChildNodes[4].InnerText;
                                                TCnl4.TextSize = 9;
                                                TCnl4.SetTextColor(Color.Black);
                                                TCnl4.SetWidth((int)(widthB1 * .10));
                                                RCL.AddView(TCnl4);
                                                ImageButton IB1 = new ImageButton(this);
                                                IB1.SetBackgroundColor(Color.Transparent);
                                                IB1.SetImageResource(Resource.Drawable.plusnew);
                                                RCL.AddView(IB1);
                                                tblData.AddView(RCL);
                                                EventHandler clickHandler = null;
                                                clickHandler = delegate (object sendIB, EventArgs eIB)
                                                {
                                                    ImageButton IB = (ImageButton)sendIB;
                                                    TableRow RCL01 = (TableRow)IB.Parent;
                                                    TextView Text1Row = (TextView)RCL01.GetChildAt(0);
                                                    TextView Text5 = (TextView)RCL01.GetChildAt(3);
                                                    string WishListNo = Text1Row.Text;
                                                    WishListID_G = Text1Row.Text;
                                                    ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
                                                    string strRes;
                                                    try
                                                    {
                                                        strRes = objApi.SaveNewWishListData(WishListNo, _designid);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        AlertDialog diagEx = new AlertDialog.Builder(this).Create();
                                                        diagEx.SetTitle("O R O");
                                                        diagEx.SetMessage(ex.Message);
                                                        diagEx.Show();
                                                        return;
                                                    }
                                                    if (strRes.Trim().Contains("M1457"))
                                                    {
                                                        AlertDialog diag = new AlertDialog.Builder(this).Create();
                                                        diag.SetMessage("Design already in wishlist");
                                                        diag.SetTitle("O R O");
                                                        diag.Show();
                                                        SaveExist.Hide();
                                                        ad1.Hide();
                                                    }
                                                    else if (strRes.Trim().Contains("M1608"))
                                                    {
                                                        Text5.Text = (System.Convert.ToInt32(Text5.Text) + 1).ToString();
                                                        btnWishList.SetImageResource(Resource.Drawable.wishzylist2);
                                                        imgcolor = 1;

                                                        AlertDialog diag = new AlertDialog.Builder(this).Create();
                                                        diag.SetTitle("O R O");
                                                        diag.SetMessage("Wishlist updated");
                                                        diag.Show();
                                                        SaveExist.Hide();
                                                        ad1.Hide();
                                                    }
                                                    else if (imgcolor == 1)
                                                    {
                                                        AlertDialog diag = new AlertDialog.Builder(this).Create();
                                                        diag.SetTitle("O R O");
                                                        diag.SetMessage("Design already in wishlist");
                                                        diag.Show();
                                                    }
                                                    else
                                                    {
                                                        AlertDialog diag = new AlertDialog.Builder(this).Create();
                                                        diag.SetTitle("O R O");
                                                        diag.SetMessage("Error To Save");
                                                        diag.Show();
                                                        SaveExist.Hide();
                                                        ad1.Hide();
                                                    }
                                                };
                                                IB1.Click += clickHandler;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        SV1.AddView(tblData);
                        TR03.AddView(SV1);
                        SV1.LayoutParameters.Height = heightB1 - (heightB1 / 3);
                        SV1.LayoutParameters.Width = widthB1 - 10;
                        TD1.AddView(TR03);
                        ab.SetView(TD1);
                        SaveExist = ab.Create();
                        SaveExist.Show();
                    };

                    TRBtnAddiToExist.AddView(TVBtnAddiToExist);
                    TVBtnAddiToExist.LayoutParameters.Height = 50;
                    TVBtnAddiToNew.Gravity = GravityFlags.Center;
                    TVBtnAddiToExist.SetPadding(0, 0, 0, 0);
                    TVBtnAddiToNew.SetPadding(0, 0, 0, 0);
                    TVBtnAddiToNew.LayoutParameters.Height = 50;
                    L1.AddView(TRBtnAddiToExist);
                    TRBtnAddiToExist.LayoutParameters.Width = widthB1 - 16;
                    TRBtnAddiToNew.LayoutParameters.Width = widthB1 - 16;
                    TableLayout.LayoutParams ParaL1S = (TableLayout.LayoutParams)TRBtnAddiToExist.LayoutParameters;
                    ParaL1S.BottomMargin = 300;
                    ParaL1S.TopMargin = 10;

                    ab.SetView(L1);
                    ad1 = ab.Create();
                    ad1.Show();
                    return;

                }
                else
                {
                    ab.SetMessage("Do you want to delete design from wishList ?");

                    ab.SetPositiveButton("Yes", (sender2, args) =>
                    {
                        ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
                        string strRes;
                        try
                        {
                            strRes = objApi.DeleteDesignWishList(WID, _designid);
                        }
                        catch (Exception ex)
                        {
                            AlertDialog diagEx = new AlertDialog.Builder(this).Create();
                            diagEx.SetTitle("O R O");
                            diagEx.SetMessage(ex.Message);
                            diagEx.Show();
                            return;
                        }
                        if (strRes.Trim().Contains("M1398"))
                        {
                            btnWishList.SetImageResource(Resource.Drawable.wishzylist);
                            imgcolor = 0;
                            AlertDialog diag = new AlertDialog.Builder(this).Create();
                            diag.SetTitle("O R O");
                            diag.SetMessage("Design deleted successfully");
                            diag.Show();
                        }
                        else
                        {
                            AlertDialog diag = new AlertDialog.Builder(this).Create();
                            diag.SetTitle("O R O");
                            diag.SetMessage("Error occoured while deleting");
                            diag.Show();

                        }
                    });
                    ab.SetNegativeButton("No", (sender2, args) =>
                    {
                        ab.Show().Cancel();
                    });
                    ab.SetCancelable(true);


                }
                AlertDialog diag1 = ab.Create();
                diag1.SetTitle("O R O");
                diag1.Show();
            };

            DisplayMetrics metricsF1 = Resources.DisplayMetrics;
            int widthF1 = metricsF1.WidthPixels - 100;

            int HalfW = widthF1 / 2;
            int Dw = widthF1 * 80 / 100;
            int PcsW = HalfW * 60 / 100;

            btnFilterss = FindViewById<ImageButton>(Resource.Id.ptrn3);
            if (btnFilterss != null)
            {
                btnFilterss.Click += delegate
                {

                    LinearLayout LFilterMainLayout = new LinearLayout(this);
                    LFilterMainLayout.SetBackgroundResource(Resource.Drawable.b6new);
                    ab = new AlertDialog.Builder(this);

                    TableRow.LayoutParams paraT34 = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    paraT34.Width = HalfW - 5;

                    TableRow.LayoutParams paraT35 = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    paraT35.Width = HalfW + 5;

                    TableRow.LayoutParams paraT36 = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    paraT36.Width = PcsW;

                    ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
                    DataSet ds = objApi.GetMasters("MMETAL,MBRAND");

                    TableLayout TD31 = new TableLayout(this);
                    TD31.StretchAllColumns = true;
                    TD31.SetBackgroundResource(Resource.Drawable.b6new);

                    TableRow TR31 = new TableRow(this);

                    TextView TD32 = new TextView(this);

                    TD32.Text = "Catalog Filters";
                    TR31.SetPadding(5, 5, 0, 5);
                    TR31.SetBackgroundResource(Resource.Drawable.red2);
                    TD32.SetTextColor(Color.Black);
                    TR31.AddView(TD32);

                    TD31.AddView(TR31);


                    TableRow TREv06 = new TableRow(this);


                    TableLayout TDW11 = new TableLayout(this);
                    TDW11.StretchAllColumns = true;

                    TDW11.SetPadding(0, 0, 0, 1);

                    TableRow TTTW11 = new TableRow(this);
                    TTTW11.SetBackgroundColor(Color.Transparent);

                    TextView TW11TX = new TextView(this);
                    TTTW11.SetBackgroundColor(Color.Transparent);
                    TW11TX.SetTextColor(Color.Black);
                    TW11TX.SetTextSize(ComplexUnitType.Sp, 12);
                    TW11TX.Text = " Design No.";
                    TTTW11.AddView(TW11TX);

                    EditText eTDesignNo = new EditText(this);
                    eTDesignNo.SetTextSize(ComplexUnitType.Sp, 12);
                    eTDesignNo.SetTextColor(Color.Black);
                    eTDesignNo.SetBackgroundColor(Color.Transparent);
                    eTDesignNo.SetWidth(Dw);
                    TTTW11.AddView(eTDesignNo);


                    TDW11.AddView(TTTW11);

                    TREv06.AddView(TDW11);

                    TD31.AddView(TREv06);

                    TableRow TREv061 = new TableRow(this);
                    TREv061.SetBackgroundColor(Color.Transparent);

                    TableLayout TDW111 = new TableLayout(this);
                    TDW111.StretchAllColumns = true;

                    TableRow TTTW111 = new TableRow(this);

                    TableLayout TT1WLFrmDate = new TableLayout(this);
                    TT1WLFrmDate.StretchAllColumns = true;
                    TT1WLFrmDate.LayoutParameters = paraT34;
                    TT1WLFrmDate.SetPadding(0, 0, 1, 1);

                    TableRow TTW11WLFrm = new TableRow(this);
                    TextView WLDtFrm = new TextView(this);

                    WLDtFrm.SetTextColor(Color.Black);
                    WLDtFrm.Text = " From Wt";
                    WLDtFrm.SetTextSize(ComplexUnitType.Sp, 12);

                    TTW11WLFrm.AddView(WLDtFrm);
                    EditText eTFrmWt = new EditText(this);
                    eTFrmWt.SetWidth(PcsW);
                    eTFrmWt.SetTextSize(ComplexUnitType.Sp, 12);
                    int lentxtFrm = 3;

                    eTFrmWt.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(lentxtFrm) });

                    eTFrmWt.SetTextColor(Color.Black);
                    eTFrmWt.InputType = Android.Text.InputTypes.ClassNumber;
                    TTW11WLFrm.AddView(eTFrmWt);

                    TT1WLFrmDate.AddView(TTW11WLFrm);

                    TTTW111.AddView(TT1WLFrmDate);

                    TableLayout TT1WLToDate = new TableLayout(this);
                    TT1WLToDate.StretchAllColumns = true;

                    TT1WLToDate.SetPadding(0, 0, 0, 1);

                    TT1WLToDate.LayoutParameters = paraT35;

                    TableRow TTW11WLTo = new TableRow(this);

                    TextView WLDtTo = new TextView(this);
                    WLDtTo.SetTextColor(Color.Black);
                    WLDtTo.Text = " To Wt";
                    WLDtTo.SetTextSize(ComplexUnitType.Sp, 12);
                    TTW11WLTo.AddView(WLDtTo);
                    EditText eTToWt = new EditText(this);
                    eTToWt.SetTextColor(Color.Black);
                    int lentxtTo = 3;

                    eTToWt.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(lentxtTo) });
                    eTToWt.SetWidth(PcsW);
                    eTToWt.SetTextSize(ComplexUnitType.Sp, 12);
                    TTW11WLTo.AddView(eTToWt);

                    TT1WLToDate.AddView(TTW11WLTo);

                    TTTW111.AddView(TT1WLToDate);

                    TDW111.AddView(TTTW111);

                    TREv061.AddView(TDW111);

                    TD31.AddView(TREv061);

                    TableRow TREv062 = new TableRow(this);

                    TableLayout TDW112 = new TableLayout(this);
                    TDW112.StretchAllColumns = true;

                    TableRow TTTW112 = new TableRow(this);

                    TableLayout TT1PcsLAY = new TableLayout(this);
                    TT1PcsLAY.StretchAllColumns = true;
                    TT1PcsLAY.LayoutParameters = paraT34;
                    TT1PcsLAY.SetPadding(0, 0, 1, 1);

                    TableRow TTW11Pcs = new TableRow(this);
                    TextView Pcsf = new TextView(this);

                    Pcsf.SetTextSize(ComplexUnitType.Sp, 12);
                    Pcsf.SetTextColor(Color.Black);
                    Pcsf.Text = " Pieces";
                    TTW11Pcs.AddView(Pcsf);
                    EditText EtPieces = new EditText(this);
                    EtPieces.SetTextColor(Color.Black);
                    EtPieces.SetTextSize(ComplexUnitType.Sp, 12);

                    EtPieces.SetWidth(PcsW);
                    int lentxtPcs = 2;

                    EtPieces.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(lentxtPcs) });

                    TTW11Pcs.AddView(EtPieces);

                    TT1PcsLAY.AddView(TTW11Pcs);

                    TTTW112.AddView(TT1PcsLAY);

                    TableLayout TT1PCLAY = new TableLayout(this);
                    TT1PCLAY.StretchAllColumns = true;

                    TT1PCLAY.SetPadding(0, 0, 0, 1);

                    TT1PCLAY.LayoutParameters = paraT35;

                    TableRow TTW11PC = new TableRow(this);
                    TextView PCfd = new TextView(this);
                    PCfd.SetTextColor(Color.Black);
                    PCfd.SetTextSize(ComplexUnitType.Sp, 12);
                    PCfd.Text = " PC";
                    TTW11PC.AddView(PCfd);
                    EditText EtPriceCode = new EditText(this);
                    EtPriceCode.SetTextColor(Color.Black);
                    EtPriceCode.SetCursorVisible(true);
                    EtPriceCode.SetTextSize(ComplexUnitType.Sp, 12);
                    int lentxtPC = 2;

                    EtPriceCode.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(lentxtPC) });

                    EtPriceCode.SetWidth(PcsW);
                    TTW11PC.AddView(EtPriceCode);

                    TT1PCLAY.AddView(TTW11PC);

                    TTTW112.AddView(TT1PCLAY);

                    TDW112.AddView(TTTW112);

                    TREv062.AddView(TDW112);

                    TD31.AddView(TREv062);

                    TableRow TREv063 = new TableRow(this);

                    TableLayout TDW113 = new TableLayout(this);
                    TDW113.StretchAllColumns = true;

                    TableRow TTTW113 = new TableRow(this);

                    TableLayout TT1MTLLAY = new TableLayout(this);
                    TT1MTLLAY.StretchAllColumns = true;
                    TT1MTLLAY.LayoutParameters = paraT34;
                    TT1MTLLAY.SetPadding(0, 0, 1, 1);

                    TableRow TTW11MTL = new TableRow(this);
                    TextView Mtlfrd = new TextView(this);
                    Mtlfrd.SetTextColor(Color.Black);
                    Mtlfrd.SetTextSize(ComplexUnitType.Sp, 12);
                    Mtlfrd.Text = " Metal";
                    TTW11MTL.AddView(Mtlfrd);
                    Spinner spMetal = new Spinner(this);
                    spMetal.LayoutParameters = paraT36;
                    FunMetal(spMetal, ds);

                    TTW11MTL.AddView(spMetal);

                    TT1MTLLAY.AddView(TTW11MTL);

                    TTTW113.AddView(TT1MTLLAY);

                    TableLayout TT1BRDLAY = new TableLayout(this);
                    TT1BRDLAY.StretchAllColumns = true;
                    TT1BRDLAY.LayoutParameters = paraT35;
                    TT1BRDLAY.SetPadding(0, 0, 0, 1);

                    TableRow TTW11BR = new TableRow(this);
                    TextView BRfrd = new TextView(this);
                    BRfrd.SetTextColor(Color.Black);
                    BRfrd.SetTextSize(ComplexUnitType.Sp, 12);
                    BRfrd.Text = " Brand";
                    TTW11BR.AddView(BRfrd);
                    Spinner spBrand = new Spinner(this);
                    spBrand.LayoutParameters = paraT36;
                    FunBrand(spBrand, ds);

                    TTW11BR.AddView(spBrand);

                    TT1BRDLAY.AddView(TTW11BR);

                    TTTW113.AddView(TT1BRDLAY);

                    TDW113.AddView(TTTW113);

                    TREv063.AddView(TDW113);

                    TD31.AddView(TREv063);

                    TableRow TReV065 = new TableRow(this);
                    TReV065.SetBackgroundColor(Color.Transparent);

                    TableLayout TEBTableLayout = new TableLayout(this);

                    TableRow TRE0013 = new TableRow(this);

                    TRE0013.SetGravity(GravityFlags.Center);

                    ImageButton IBFilter = new ImageButton(this);
                    IBFilter.SetImageResource(Resource.Drawable.back1);
                    IBFilter.SetBackgroundColor(Color.Transparent);
                    TRE0013.AddView(IBFilter);

                    ImageButton IBReset = new ImageButton(this);
                    IBReset.SetImageResource(Resource.Drawable.back2);
                    IBReset.SetBackgroundColor(Color.Transparent);
                    TRE0013.AddView(IBReset);

                    TEBTableLayout.AddView(TRE0013);

                    TReV065.AddView(TEBTableLayout);

                    TD31.AddView(TReV065);

                    LFilterMainLayout.AddView(TD31);
                    ab.SetView(LFilterMainLayout);

                    AlertDialog alert2 = ab.Create();
                    alert2.Show();

                    IBReset.Click += delegate (object sendReset, EventArgs eReset)
                    {
                        eTDesignNo.Text = "";
                        eTFrmWt.Text = "";
                        eTToWt.Text = "";
                        EtPieces.Text = "";
                        EtPriceCode.Text = "";
                        spMetal.SetSelection(0);
                        spBrand.SetSelection(0);
                        FilterD = "";
                        FilterFWt = "";
                        FilterTWt = "";
                        FilterPcs = "";
                        FilterPC = "";
                        FilterMetal = "";
                        FilterBrand = "";
                        qryStr = "";
                        btnFilterss.SetImageResource(Resource.Drawable.Filter1);
                    };
                    //Filter
                    IBFilter.Click += delegate (object sendSC, EventArgs eSC)
                    {
                        pageNo = 1;
                        MaxPageNo = pageNo;
                        qryStr = string.Empty;
                        FilterD = "";
                        FilterFWt = "";
                        FilterTWt = "";
                        FilterPcs = "";
                        FilterPC = "";
                        FilterMetal = "";
                        FilterBrand = "";

                        if (eTDesignNo.Text.Trim() != "")
                        {
                            FilterD = "&DESIGN=" + eTDesignNo.Text.Trim();
                        }
                        if (eTFrmWt.Text.Trim() != "")
                        {
                            FilterFWt = "&FMWT=" + eTFrmWt.Text.Trim();
                        }
                        if (eTToWt.Text.Trim() != "")
                        {
                            FilterTWt = "&TOWT=" + eTToWt.Text.Trim();
                        }
                        if (EtPieces.Text.Trim() != "")
                        {
                            FilterPcs = "&PCS=" + EtPieces.Text.Trim();
                        }
                        if (EtPriceCode.Text.Trim() != "")
                        {
                            FilterPC = "&PC=" + EtPriceCode.Text.Trim();
                        }
                        if (spMetal.SelectedItemPosition > 0)
                        {
                            FilterMetal = "&MetalId=" + MetalIds[spMetal.SelectedItemPosition].ToString().Trim();
                        }
                        if (spBrand.SelectedItemPosition > 0)
                        {
                            FilterBrand = "&BrandId=" + BrandIds[spBrand.SelectedItemPosition].ToString();
                        }

                        qryStr = FilterD + FilterFWt + FilterTWt + FilterPcs + FilterPC + FilterMetal + FilterBrand;
                        funNextData(pageNo, qryStr, WLID);
                        alert2.Dismiss();
                        if (qryStr == "")
                        {
                            btnFilterss.SetImageResource(Resource.Drawable.Filter1);
                        }
                        else
                        {
                            btnFilterss.SetImageResource(Resource.Drawable.Filter2);
                        }
                    };
                };
            }

            // Cart
            ImageButton btnShoppingCart = FindViewById<ImageButton>(Resource.Id.ptrn4);
            btnShoppingCart.Click += delegate (object senderSCart, EventArgs eSCart)
            {
                cntPcs = 0;
                cntWt = 0;
                if (ObjClsCat.Count != 0)
                {
                    TableLayout TD1 = new TableLayout(this);
                    TD1.SetBackgroundColor(Color.White);
                    TableRow TR1 = new TableRow(this);
                    TR1.SetBackgroundResource(Resource.Drawable.red2);

                    TableLayout TDDROD = new TableLayout(this);
                    TableRow TRDROD = new TableRow(this);

                    Spinner spCustOrder = new Spinner(this);
                    getMasterDtls("ordertype");
                    ArrayAdapter<string> ARTypeOrder = new ArrayAdapter<string>(this.BaseContext, Resource.Layout.OutSalesTR, lstOrderID);
                    spCustOrder.Adapter = ARTypeOrder;
                    spCustOrder.SetSelection(getIndex(spCustOrder, "Customer Order"));
                    spCustOrder.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
                    TRDROD.AddView(spCustOrder);

                    TDDROD.AddView(TRDROD);
                    TR1.AddView(TDDROD);

                    TD1.AddView(TR1);

                    TableRow TR5 = new TableRow(this);
                    TR5.SetBackgroundColor(Color.Rgb(249, 244, 231));

                    TableLayout TD5 = new TableLayout(this);
                    TableRow TR5Dr = new TableRow(this);

                    lstCustDist = new List<string>();
                    lstCustDistValue = new List<string>();
                    spDR = new Spinner(this);

                    #region Dr. Drop Down Mtr.

                    string paramss = UserNameParam + UserName + "&PASSWORD=" + Password;
                    paramss = paramss.Replace("%26", "&");
                    var request5 = WebRequest.Create(BaseUrl + "Validate_Dist_Ret.aspx?" + paramss);
                    request5.Method = "GET";
                    if (request5.UseDefaultCredentials)
                    {
                        request5.Credentials = CredentialCache.DefaultCredentials;
                    }
                    request5.ContentType = "text";
                    request5.Proxy = null;
                    XmlDocument xmld = new XmlDocument();

                    System.Threading.Thread.CurrentThread.Priority = ThreadPriority.Highest;
                    try
                    {
                        using (var webResponse = request5.GetResponse() as HttpWebResponse)
                        {
                            using (var reader = new StreamReader(webResponse.GetResponseStream()))
                            {
                                var txtReply = reader.ReadToEnd();
                                xmld.LoadXml(txtReply);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    string strName = string.Empty;
                    CLogType = GetLoginType();
                    if (CLogType.Trim() != "")
                    {
                        if (CLogType.Trim().ToLower() == "retailer")
                        {
                            strName = "Distributor";
                        }
                        else
                        {
                            strName = "Retailer";
                        }
                    }

                    lstCustDist.Add("");
                    lstCustDistValue.Add(strName);
                    XmlNode xd2 = null;
                    XmlNode xd21 = null;
                    XmlNode xd22 = null;
                    for (int i1 = 0; i1 < xmld.ChildNodes.Count; i1++)
                    {
                        xd2 = xmld.ChildNodes[i1];
                        for (int j1 = 0; j1 < xd2.ChildNodes.Count; j1++)
                        {
                            xd21 = xd2.ChildNodes[j1];
                            for (int k1 = 0; k1 < xd21.ChildNodes.Count; k1++)
                            {
                                xd22 = xd21.ChildNodes[k1];
                                for (int l1 = 0; l1 < xd22.ChildNodes.Count; l1++)
                                {
                                    string tmpL = xd22.ChildNodes[l1].Name;
                                    switch (tmpL)
                                    {
                                        case "cid":
                                            lstCustDist.Add(xd22.ChildNodes[l1].InnerText);
                                            break;
                                        case "company":
                                            lstCustDistValue.Add(xd22.ChildNodes[l1].InnerText);
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    ArrayAdapter<string> ARTypeDistributor = new ArrayAdapter<string>(this.BaseContext, Resource.Layout.OutSalesTR, lstCustDistValue);
                    spDR.Adapter = ARTypeDistributor;
                    spDR.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);

                    if (spDR.Count > 0)
                    {
                        spDR.SetSelection(1);
                    }

                    #endregion

                    TR5Dr.AddView(spDR);
                    TD5.AddView(TR5Dr);
                    TR5.AddView(TD5);
                    TD1.AddView(TR5);

                    TableRow TR6 = new TableRow(this);
                    LinearLayout L6 = new LinearLayout(this);

                    TR6.SetBackgroundColor(Color.DarkGray);

                    TR6.SetPadding(0, 15, 0, 15);
                    #region Table Column Caption
                    TextView SL6 = new TextView(this);
                    SL6.SetTextColor(Color.Black);
                    SL6.SetPadding(5, 0, 0, 0);
                    SL6.Text = "SL#";
                    SL6.SetWidth((int)(widthB1 * .10));
                    SL6.TextSize = 12;
                    L6.AddView(SL6);

                    TextView SL7 = new TextView(this);
                    SL7.SetTextColor(Color.Black);
                    SL7.SetPadding(5, 0, 0, 0);
                    SL7.Text = "Design#";
                    SL7.SetWidth((int)(widthB1 * .20));
                    SL7.TextSize = 12;
                    L6.AddView(SL7);

                    TextView SL11 = new TextView(this);
                    SL11.SetTextColor(Color.Black);
                    SL11.SetWidth((int)(widthB1 * .08));
                    SL11.TextSize = 12;
                    SL11.Text = "Pcs";
                    L6.AddView(SL11);
                    TextView SL10 = new TextView(this);
                    SL10.SetTextColor(Color.Black);
                    SL10.SetWidth((int)(widthB1 * .06));
                    SL10.TextSize = 12;

                    SL10.Text = "Wt";
                    L6.AddView(SL10);
                    TextView SL8 = new TextView(this);
                    SL8.SetTextColor(Color.Black);
                    SL8.SetWidth((int)(widthB1 * .09));
                    SL8.TextSize = 12;
                    SL8.Text = "Size";
                    L6.AddView(SL8);

                    TextView SL9 = new TextView(this);
                    SL9.SetTextColor(Color.Black);
                    SL9.SetWidth((int)(widthB1 * .06));
                    SL9.TextSize = 12;

                    SL9.Text = "KT";
                    L6.AddView(SL9);
                    TextView SL12 = new TextView(this);
                    SL12.SetTextColor(Color.Black);
                    SL12.SetWidth((int)(widthB1 * .19));
                    SL12.TextSize = 12;
                    SL12.Text = "Status";
                    L6.AddView(SL12);
                    TextView SL13 = new TextView(this);
                    SL13.SetTextColor(Color.Black);
                    SL13.SetWidth((int)(widthB1 * .06));
                    SL13.TextSize = 12;
                    SL13.Gravity = GravityFlags.Center;
                    SL13.Text = "Del";
                    L6.AddView(SL13);
                    #endregion

                    TR6.AddView(L6);
                    TD1.AddView(TR6);

                    TableRow TR7 = new TableRow(this);
                    ScrollView SV1 = new ScrollView(this);
                    SV1.SetBackgroundColor(Color.White);
                    int ttt1 = (int)(heightB1 * .40);
                    TDYnamic = new TableLayout(this);
                    cntPcs = 0;
                    cntWt = 0;
                    FunInnerGrid();
                    SV1.AddView(TDYnamic);
                    TR7.AddView(SV1);
                    SV1.LayoutParameters.Height = ttt1;
                    TD1.AddView(TR7);
                    RLast = new TableRow(this);
                    LinearLayout L20 = new LinearLayout(this);

                    RLast.SetBackgroundColor(Color.Rgb(244, 235, 211));

                    RLast.SetPadding(0, 15, 0, 15);
                    TLD1 = new TextView(this);
                    TLD1.SetTextColor(Color.Black);
                    TLD1.Text = "D:#" + ObjClsCat.Count;
                    TLD1.SetWidth((int)(widthB1 * .33));
                    TLD1.Gravity = GravityFlags.Right;
                    TLD1.TextSize = 12;
                    L20.AddView(TLD1);
                    TLPcs1 = new TextView(this);
                    TLPcs1.SetTextColor(Color.Black);
                    TLPcs1.Text = "Pcs:#" + cntPcs;
                    TLPcs1.SetWidth((int)(widthB1 * .33));
                    TLD1.Gravity = GravityFlags.Center;
                    TLPcs1.TextSize = 12;
                    L20.AddView(TLPcs1);
                    TLWt1 = new TextView(this);
                    TLWt1.SetTextColor(Color.Black);
                    TLWt1.Text = "Wt:" + cntWt;
                    TLWt1.SetWidth((int)(widthB1 * .33));
                    TLWt1.Gravity = GravityFlags.Left;
                    TLWt1.TextSize = 12;
                    L20.AddView(TLWt1);

                    RLast.AddView(L20);
                    TD1.AddView(RLast);
                    TableLayout.LayoutParams para6 = (TableLayout.LayoutParams)RLast.LayoutParameters;
                    para6.TopMargin = 10;

                    TableRow TR21 = new TableRow(this);
                    TR21.SetPadding(0, 0, 0, 0);

                    ImageButton IAC = new ImageButton(this);
                    IAC.SetImageResource(Resource.Drawable.sendbutton1);
                    IAC.SetPadding(0, 10, 0, 10);
                    IAC.SetBackgroundColor(Color.White);
                    TR21.AddView(IAC);
                    TD1.AddView(TR21);
                    TR21.SetGravity(GravityFlags.Center);
                    ab = new AlertDialog.Builder(this);
                    ab.SetView(TD1);
                    TableLayout.LayoutParams paraTR21 = (TableLayout.LayoutParams)TR21.LayoutParameters;
                    AlertDialog alert1 = ab.Create();
                    alert1.Show();


                    IAC.Click += delegate (object sendISC, EventArgs eISC)
                    {
                        string CIDDs = string.Empty;
                        string CIDRs = string.Empty;

                        ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);

                        Distselected = lstCustDist[lstCustDistValue.FindIndex(a => a.Contains(spDR.SelectedItem.ToString()))];

                        CLogType = GetLoginType();
                        if (CLogType.Trim() != "")
                        {
                            if (CLogType.Trim().ToLower() == "retailer")
                            {
                                CIDDs = CID;
                                CIDRs = Distselected;
                            }
                            else
                            {
                                CIDRs = CID;
                                CIDDs = Distselected;
                            }
                        }

                        AlertDialog ab2 = new AlertDialog.Builder(this).Create();
                        ab2.SetTitle("O R O");
                        if (spCustOrder.SelectedItemPosition <= 0)
                        {
                            ab2.SetMessage("Please, select order type");
                            ab2.Show();
                            return;
                        }
                        else if (spDR.SelectedItemPosition <= 0)
                        {
                            if (spCustOrder.SelectedItem.ToString().Trim().ToLower() == "stock" && CLogType.Trim().ToLower() == "distributor")
                            {
                                CIDDs = "";
                            }
                            else
                            {
                                ab2.SetMessage("Select " + strName);
                                ab2.Show();
                                return;
                            }
                        }

                        if (ObjClsCat.Count == 0)
                        {
                            ab2.SetMessage("Cart is empty");
                            ab2.Show();
                            return;
                        }

                        TextView TK = null;
                        foreach (ClsCatalog1 cartItem in ObjClsCat)
                        {
                            string strResp;
                            try
                            {
                                strResp = objApi.SaveOrder(CIDDs, CIDRs, cartItem.caratid.ToString(), cartItem.pieces.ToString(), spCustOrder.SelectedItem.ToString(), cartItem.designno.ToString(), "", cartItem.Size.ToString(), "", cartItem.towt.ToString());
                            }
                            catch (Exception ex)
                            {
                                ab2.SetMessage(ex.Message);
                                ab2.Show();
                                break;
                            }
                            if (strResp != "Error")
                            {
                                TableRow RCL03 = (TableRow)TDYnamic.GetChildAt(ObjClsCat.IndexOf(cartItem));
                                TK = (TextView)RCL03.GetChildAt(6);
                                TK.Text = strResp;
                                TK.SetTextColor(Color.Green);
                                Obj2ClsCat2.Add(cartItem);
                            }
                        }
                        if (TK != null)
                        {
                            AlertDialog.Builder build = new AlertDialog.Builder(this);
                            build.SetTitle("O R O");
                            build.SetMessage("Status column is updated with orderID");
                            build.SetPositiveButton("OK", (sender2, args) =>
                            {
                                build.Show().Cancel();
                            });
                            ab2.SetCancelable(false);
                            AlertDialog diags = build.Create();
                            diags.SetTitle("O R O");
                            diags.Show();
                        }

                        foreach (ClsCatalog1 cartItem in Obj2ClsCat2)
                        {
                            ObjClsCat.Remove(cartItem);
                            UpCartChk();
                        }
                    };
                }
                else
                {
                    AlertDialog.Builder ab2 = new AlertDialog.Builder(this);
                    ab2.SetTitle("O R O");
                    ab2.SetMessage("Cart is Empty");
                    AlertDialog alert1 = ab2.Create();
                    alert1.Show();
                }
            };
        }

        /// <summary>
        /// GestureWeb.
        /// </summary>
        public class GestureWeb : WebView, GestureDetector.IOnGestureListener
        {
            public GestureDetector gD;
            Android.Content.Context contxt;
            Act_Catelog1 catlog = new Act_Catelog1();
            public GestureWeb(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs)
            {
                contxt = context;
            }
            public GestureWeb(Android.Content.Context context, IAttributeSet attrs, int defStyleAttr)
                : base(context, attrs, defStyleAttr)
            {
                contxt = context;
            }
            public GestureWeb(Android.Content.Context context) : base(context)
            {
                contxt = context;
                gD = new GestureDetector(this, null);
            }
            public void setGestureDetector(GestureDetector gestureDetector)
            {
                this.gD = gestureDetector;
            }

            //Override method onTouchEvent anf pass Motion Events to the defined Gesture Detector
            public override bool OnTouchEvent(MotionEvent e)
            {
                gD.OnTouchEvent(e);
                return false;
            }
            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                catlog = (Act_Catelog1)contxt;
                float vx = e1.GetX() - e2.GetX();
                if (vx > 0)
                {
                    if (pageNo != catlog.MaxPageNo)
                    {
                        pageNo = pageNo + 1;
                        catlog.funNextData(pageNo, qryStr, WLID);
                    }

                }
                else
                {
                    if (pageNo > 1)
                    {
                        pageNo = pageNo - 1;
                        catlog.funNextData(pageNo, qryStr, WLID);
                    }

                }
                catlog = (Act_Catelog1)contxt;
                return true;

            }

            //**************************************************************
            //  Gesture overrides - set false for methods that are not used
            //**************************************************************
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

        public static Bitmap getBitmapFromURL(string src)
        {
            try
            {
                var webClient = new WebClient();
                System.Threading.Thread.CurrentThread.Priority = ThreadPriority.Highest;
                var imageBytes = webClient.DownloadData(src);
                var bitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                webClient.Dispose();
                return bitmap;
            }
            catch (System.IO.IOException e)
            {
                e.Message.ToString();
                return null;
            }

        }



        public void funNextData(int pageNo, string qry, string WID)
        {
            if (qry == null)
            {
                qry = "";
            }

            if (pageNo <= MaxPageNo)
            {
                HttpWebRequest myReq = null;

                if (WID == null)
                {
                    // without API call -> Only Design detail
                    myReq = (HttpWebRequest)WebRequest.Create(BaseUrl + "GetDesignDtls.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&PageLength=1&PageNo=" + pageNo + qry);
                }
                else
                {
                    _isWish = "1";
                    myReq = (HttpWebRequest)WebRequest.Create(BaseUrl + "APIDesignListWishList.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&WLID=" + WID + "&PageNo=" + pageNo + qry);
                }

                if (myReq.UseDefaultCredentials) //In case the Web server uses Windows authentication
                {
                    myReq.Credentials = CredentialCache.DefaultCredentials;
                }
                myReq.Proxy = null;
                myReq.ContentType = "xml";
                myReq.Method = "GET";
                myReq.Proxy = null;
                XmlDocument xmlDoc = new XmlDocument();

                System.Threading.Thread.CurrentThread.Priority = ThreadPriority.Highest;
                try
                {
                    using (var webR = (HttpWebResponse)myReq.GetResponse())
                    {
                        using (var stream = new StreamReader(webR.GetResponseStream()))
                        {
                            String txtReply = stream.ReadToEnd();
                            xmlDoc.LoadXml(txtReply);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AlertDialog diag = new AlertDialog.Builder(this).Create();
                    diag.SetTitle("O R O");
                    diag.SetMessage(ex.Message);
                    diag.Show();
                    return;
                }
                XmlNode XNe = null;
                XmlNode XNe1 = null;
                if (xmlDoc.HasChildNodes)
                {
                    for (int i = 0; i < ((xmlDoc.ChildNodes.Count > 10) ? 10 : xmlDoc.ChildNodes.Count); i++)
                    {
                        if (xmlDoc.ChildNodes[i].Name == "clogin")
                        {
                            XNe = xmlDoc.ChildNodes[i];
                            for (int j = 0; j < ((XNe.ChildNodes.Count > 100) ? 100 : XNe.ChildNodes.Count); j++)
                            {
                                if (XNe.ChildNodes[j].Name == "Designdetails" || XNe.ChildNodes[j].Name == "Design")
                                {
                                    XNe1 = XNe.ChildNodes[j];
                                    for (int k = 0; k < ((XNe1.ChildNodes.Count > 100) ? 100 : XNe1.ChildNodes.Count); k++)
                                    {
                                        if (XNe1.ChildNodes[k].Name == "designid")
                                        {
                                            _designid = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "designno")
                                        {
                                            _designno = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "pieces")
                                        {
                                            _pieces = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "towt")
                                        {
                                            _towt = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "width")
                                        {
                                            _width = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "pricecode")
                                        {
                                            _pricecode = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "caratid")
                                        {
                                            _caratid = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "MetalId")
                                        {
                                            _MetalId = XNe1.ChildNodes[k].InnerText;
                                        }
                                        if (XNe1.ChildNodes[k].Name == "isWish")
                                        {
                                            _isWish = XNe1.ChildNodes[k].InnerText;
                                        }
                                        else if (WID != null)
                                        {
                                            _isWish = "1";
                                        }

                                        if (XNe1.ChildNodes[k].Name == "NoOfPages" || XNe1.ChildNodes[k].Name == "TotPage")
                                        {
                                            MaxPageNo = System.Convert.ToInt32(XNe1.ChildNodes[k].InnerText);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

                ImageButton btnWishList = FindViewById<ImageButton>(Resource.Id.ptrn2);
                if (_isWish == "1")
                {
                    btnWishList.SetImageResource(Resource.Drawable.wishzylist2);
                    imgcolor = 1;
                }
                else
                {
                    btnWishList.SetImageResource(Resource.Drawable.wishzylist);
                    imgcolor = 0;
                }

                DisplayMetrics metricsF1 = Resources.DisplayMetrics;
                int widthF1 = metricsF1.WidthPixels;

                TextView TR1 = FindViewById<TextView>(Resource.Id.pcs);
                TR1.Text = _designno;
                TextView TR2 = FindViewById<TextView>(Resource.Id.shop);
                TR2.Text = _pricecode;
                TextView TR3 = FindViewById<TextView>(Resource.Id.pcs_click);
                TR3.Text = _pieces;

                TextView TR4 = FindViewById<TextView>(Resource.Id.wt_click);

                string wt = _towt;
                if (wt == null || wt.Trim() == "")
                {
                    TR4.Text = "";
                }
                else
                {
                    float f1 = System.Convert.ToSingle(wt);
                    decimal f2 = decimal.Parse(wt);
                    decimal f3 = System.Math.Round(f2, 0);
                    int f4 = int.Parse(f3.ToString());
                    TR4.Text = f4.ToString();
                }


                var client = new GestureWeb(this);
                TableRow TP = FindViewById<TableRow>(Resource.Id.Kar);
                float dpWidth = widthF1 / metricsF1.Density;
                decimal d1 = decimal.Parse(dpWidth.ToString());
                decimal d2 = System.Math.Round(d1, 0);
                int w1 = int.Parse(d2.ToString());
                int lrrW = w1 - 5;
                lrrW = lrrW - 5;

                client.LoadUrl(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + lrrW + "&WIDTH=" + lrrW + "&DESIGNNO=" + _designno);
                TP.RemoveAllViews();

                #region
                client.ClearView();


                TP.AddView(client);

                client.LayoutParameters.Width = widthF1;
                client.LayoutParameters.Height = widthF1;
                TableRow.LayoutParams paraTP = (TableRow.LayoutParams)client.LayoutParameters;
                paraTP.Span = 6;
                #endregion
                UpCartChk();
            }
        }

        public void UpCartChk()
        {
            if (ObjClsCat.Count > 0)
            {
                foreach (ClsCatalog1 cartItem in ObjClsCat)
                {
                    if (cartItem.designno == _designno)
                    {
                        btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnImgChk);
                        btnImgChk01.Visibility = ViewStates.Visible;
                        break;
                    }
                    else
                    {
                        btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnImgChk);
                        btnImgChk01.Visibility = ViewStates.Gone;
                    }
                }
                txCnt = FindViewById<TextView>(Resource.Id.ratti);
                txCnt.Text = "(" + System.Convert.ToString(ObjClsCat.Count) + ")";
                txCnt.Visibility = ViewStates.Visible;
            }
            else
            {

                txCnt = FindViewById<TextView>(Resource.Id.ratti);
                txCnt.Text = "(" + System.Convert.ToString(ObjClsCat.Count) + ")";
                txCnt.Text = "(" + ObjClsCat.Count.ToString() + ")";
                txCnt.Visibility = ViewStates.Gone;
                btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnImgChk);
                btnImgChk01.Visibility = ViewStates.Gone;
            }
        }

        private void FunInnerGrid()
        {

            DisplayMetrics metricsF1 = Resources.DisplayMetrics;
            int widthF1 = metricsF1.WidthPixels;
            int heightF1 = metricsF1.HeightPixels;

            TDYnamic.RemoveAllViews();

            index = 0;
            xm = 0;
            xm1 = 0;
            foreach (ClsCatalog1 OB in ObjClsCat)
            {
                index++;
                RCartList02 = new TableRow(this);

                RCartList02.Id = OB.id;

                RCartList02.SetBackgroundColor(Color.DarkGray);

                TextView SN = new TextView(this);
                SN.Text = index.ToString();
                SN.SetPadding(3, 0, 0, 0);
                SN.SetBackgroundColor(Color.White);
                SN.SetTextColor(Color.Black);
                SN.TextSize = 12;
                SN.SetHeight(RoWH + 40);
                SN.Gravity = GravityFlags.CenterVertical;
                SN.SetWidth((int)(widthF1 * .10));



                RCartList02.AddView(SN);

                TextView TD = new TextView(this);
                TD.SetPadding(0, 0, 0, 0);
                TD.SetBackgroundColor(Color.White);
                TD.SetTextColor(Color.Black);
                TD.TextSize = 12;
                TD.SetHeight(RoWH + 40);
                TD.Gravity = GravityFlags.CenterVertical;
                TD.Id = OB.id + 1000;
                TD.Text = OB.designno.ToString();
                TD.SetWidth((int)(widthF1 * .20));
                RCartList02.AddView(TD);
                TextView TPcs = new TextView(this);
                TPcs.SetTextColor(Color.Black);
                TPcs.TextSize = 12;
                TPcs.SetHeight(RoWH + 40);
                TPcs.SetWidth((int)(widthF1 * .08));
                TPcs.Gravity = GravityFlags.CenterVertical;
                TPcs.SetBackgroundColor(Color.White);
                TPcs.Text = OB.pieces.ToString();
                cntPcs = cntPcs + System.Convert.ToInt32(TPcs.Text);
                TPcs.SetPadding(0, 0, 25, 0);

                RCartList02.AddView(TPcs);
                TextView TWt = new TextView(this);
                TWt.SetTextColor(Color.Black);
                TWt.TextSize = 12;
                TWt.SetHeight(RoWH + 40);
                TWt.SetWidth((int)(widthF1 * .06));
                TWt.Gravity = GravityFlags.CenterVertical;
                TWt.SetBackgroundColor(Color.White);
                TWt.Text = OB.towt.ToString();
                cntWt = cntWt + float.Parse(TWt.Text);

                RCartList02.AddView(TWt);
                TextView TSize = new TextView(this);
                TSize.SetTextColor(Color.Black);
                TSize.TextSize = 12;
                TSize.SetHeight(RoWH + 40);
                TSize.SetWidth((int)(widthF1 * .09));
                TSize.Gravity = GravityFlags.CenterVertical;
                TSize.SetBackgroundColor(Color.White);
                TSize.Text = OB.Size.ToString();

                RCartList02.AddView(TSize);
                TKT2 = new TextView(this);
                TKT2.SetTextColor(Color.Black);
                TKT2.TextSize = 12;
                TKT2.SetHeight(RoWH + 40);
                TKT2.SetWidth((int)(widthF1 * .06));
                TKT2.Gravity = GravityFlags.CenterVertical;
                TKT2.SetBackgroundColor(Color.White);
                TKT2.Text = OB.caratid.ToString();
                RCartList02.AddView(TKT2);
                TableRow.LayoutParams ParaTrow = (TableRow.LayoutParams)TKT2.LayoutParameters;
                ParaTrow.SetMargins(0, 0, 0, 1);
                TStatus2 = new TextView(this);
                TStatus2.Id = OB.id + 3000;
                TStatus2.SetTextColor(Color.Black);
                TStatus2.TextSize = 12;
                TStatus2.SetHeight(RoWH + 40);
                TStatus2.SetWidth((int)(widthF1 * .20));
                TStatus2.Gravity = GravityFlags.CenterVertical;
                TStatus2.SetBackgroundColor(Color.White);

                RCartList02.AddView(TStatus2);



                LinearLayout l1 = new LinearLayout(this);
                ImageButton ImgDel = new ImageButton(this);
                ImgDel.SetPadding(0, 0, 0, 0);

                ImgDel.Id = OB.id;

                l1.SetBackgroundColor(Color.White);
                ImgDel.SetBackgroundColor(Color.White);
                ImgDel.SetImageResource(Resource.Drawable.ImgDel);
                l1.AddView(ImgDel);

                RCartList02.AddView(l1);
                LinearLayout.LayoutParams l11 = (LinearLayout.LayoutParams)ImgDel.LayoutParameters;
                l11.Gravity = GravityFlags.CenterVertical;

                TableRow.LayoutParams para = (TableRow.LayoutParams)l1.LayoutParameters;
                l1.SetBackgroundColor(Color.White);
                ImgDel.SetBackgroundColor(Color.White);
                para.Height = RoWH + 40;
                para.Weight = 100;
                para.Width = 100;
                para.Gravity = GravityFlags.CenterVertical;

                EventHandler clickHandler = null;
                clickHandler = delegate (object sendImgDel, EventArgs eImgDel)
                {
                    ImageButton IBASDel = (ImageButton)sendImgDel;
                    LinearLayout LL1 = (LinearLayout)IBASDel.Parent;
                    TableRow TRDel = (TableRow)LL1.Parent;

                    TRDel.RemoveAllViews();
                    cntWt = 0;
                    cntPcs = 0;
                    if (ObjClsCat.Count != 0)
                    {


                        foreach (ClsCatalog1 cartItem in ObjClsCat)
                        {
                            if (cartItem.id == IBASDel.Id)
                            {
                                ObjClsCat.Remove(cartItem);
                                txCnt = FindViewById<TextView>(Resource.Id.ratti);
                                txCnt.Text = "(" + ObjClsCat.Count + ")";

                                if (ObjClsCat.Count == 0)
                                {
                                    txCnt.Visibility = ViewStates.Gone;
                                    btnImgChk01.Visibility = ViewStates.Gone;
                                }
                                break;
                            }
                        }
                        foreach (ClsCatalog1 cartItem in ObjClsCat)
                        {

                            cntWt = cntWt + cartItem.towt;
                            cntPcs = cntPcs + cartItem.pieces;

                        }
                        TLWt1.Text = "Wt" + ":" + cntWt;
                        TLPcs1.Text = "Pcs:#" + cntPcs;
                        TLD1.Text = "D:#" + ObjClsCat.Count;
                    }


                    FunInnerGrid();

                };
                ImgDel.Click += clickHandler;

                RCartList02.Click += delegate (object senderRCL, EventArgs eRCL)
                {
                    para.Gravity = GravityFlags.CenterVertical;

                    TableRow RABV = (TableRow)senderRCL;
                    int count = 0;
                    bool flagFC = false;
                    foreach (ClsCatalog1 cartItem in ObjClsCat)
                    {
                        TableLayout TDChange = new TableLayout(this);
                        if (cartItem.id == RABV.Id)
                        {

                            flagFC = true;

                            TDChange.RemoveAllViews();
                            TDChange = new TableLayout(this);
                            TDChange.SetBackgroundResource(Resource.Drawable.b6new);
                            TableRow TRHead = new TableRow(this);
                            TRHead.SetBackgroundResource(Resource.Drawable.red2);
                            TextView THead = new TextView(this);
                            THead.SetPadding(3, 0, 0, 0);
                            THead.SetTextColor(Color.Black);
                            THead.Text = "Change order";
                            TRHead.AddView(THead);
                            TDChange.AddView(TRHead);

                            TableRow TRPcsWt = new TableRow(this);
                            TRPcsWt.SetBackgroundColor(Color.Transparent);
                            LinearLayout LPcsLbl = new LinearLayout(this);
                            LPcsLbl.SetPadding(0, 0, 0, 0);
                            TextView TPcsLbl = new TextView(this);
                            TPcsLbl.Text = " Pieces";
                            TPcsLbl.SetBackgroundColor(Color.Transparent);
                            TPcsLbl.SetWidth((int)(widthF1 * .25));
                            TPcsLbl.TextSize = 12;
                            TPcsLbl.SetTextColor(Color.Black);
                            TPcsLbl.Gravity = GravityFlags.CenterVertical;
                            TPcsLbl.SetHeight((int)(heightF1 * .05));
                            LPcsLbl.AddView(TPcsLbl);
                            TRPcsWt.AddView(LPcsLbl);
                            TableRow.LayoutParams paraPcsLbl = (TableRow.LayoutParams)LPcsLbl.LayoutParameters;
                            paraPcsLbl.BottomMargin = 1;

                            LinearLayout LPcs = new LinearLayout(this);
                            et01 = new EditText(this);
                            et01.Text = cartItem.pieces.ToString();
                            et01.SetWidth((int)(widthF1 * .20));
                            et01.SetHeight((int)(heightF1 * .05));
                            et01.TextSize = 12;
                            et01.SetBackgroundColor(Color.Transparent);
                            int lenPcs = 2;
                            et01.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(lenPcs) });
                            et01.SetTextColor(Color.Black);
                            LPcs.AddView(et01);
                            TRPcsWt.AddView(LPcs);
                            TableRow.LayoutParams paraPcs = (TableRow.LayoutParams)LPcs.LayoutParameters;
                            paraPcs.RightMargin = 1;

                            LinearLayout LWtLbl = new LinearLayout(this);
                            LWtLbl.SetPadding(0, 0, 0, 0);
                            TextView TWtLbl = new TextView(this);
                            TWtLbl.Text = " Wt";
                            TWtLbl.SetWidth((int)(widthF1 * .22));
                            TWtLbl.SetHeight((int)(heightF1 * .05));
                            TWtLbl.TextSize = 12;
                            TWtLbl.Gravity = GravityFlags.CenterVertical;
                            TWtLbl.SetTextColor(Color.Black);
                            TWtLbl.SetBackgroundColor(Color.Transparent);
                            LWtLbl.AddView(TWtLbl);
                            TRPcsWt.AddView(LWtLbl);

                            LinearLayout LWt = new LinearLayout(this);
                            l1.SetBackgroundColor(Color.Transparent);
                            et02 = new EditText(this);
                            et02.Text = cartItem.towt.ToString();
                            et02.SetWidth((int)(widthF1 * .22));
                            et02.SetHeight((int)(heightF1 * .05));
                            et02.TextSize = 12;
                            et02.SetBackgroundColor(Color.Transparent);
                            int lenWt = 3;
                            et02.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(lenWt) });
                            et02.SetTextColor(Color.Black);
                            LWt.AddView(et02);
                            TRPcsWt.AddView(LWt);
                            TDChange.AddView(TRPcsWt);
                            dwtSelPer = System.Convert.ToDouble(et02.Text) / System.Convert.ToDouble(et01.Text);

                            TableRow TRSizeKt = new TableRow(this);
                            TRSizeKt.SetBackgroundColor(Color.Transparent);
                            LinearLayout LSizeLbl = new LinearLayout(this);
                            LPcsLbl.SetPadding(0, 0, 0, 0);
                            LSizeLbl.SetBackgroundColor(Color.Transparent);
                            TextView TSizeLbl = new TextView(this);
                            TSizeLbl.Text = " Size";
                            TSizeLbl.TextSize = 12;
                            TSizeLbl.Gravity = GravityFlags.CenterVertical;
                            TSizeLbl.SetBackgroundColor(Color.Transparent);
                            TSizeLbl.SetTextColor(Color.Black);
                            TSizeLbl.SetWidth((int)(widthF1 * .20));
                            TSizeLbl.SetHeight((int)(heightF1 * .05));
                            LSizeLbl.AddView(TSizeLbl);
                            TRSizeKt.AddView(LSizeLbl);
                            TableRow.LayoutParams paraSizeLbl = (TableRow.LayoutParams)LSizeLbl.LayoutParameters;
                            paraSizeLbl.BottomMargin = 1;

                            LinearLayout LSize = new LinearLayout(this);
                            LSize.SetBackgroundColor(Color.Transparent);
                            sp01 = new Spinner(this);
                            FunSize(sp01);
                            sp01.SetSelection(cartItem.sizeID);
                            LSize.AddView(sp01);
                            TRSizeKt.AddView(LSize);

                            LinearLayout LKtLbl = new LinearLayout(this);
                            LPcsLbl.SetPadding(0, 0, 0, 0);
                            LKtLbl.SetBackgroundColor(Color.Transparent);
                            TextView TKtLbl = new TextView(this);
                            TKtLbl.Text = " Karat";
                            TKtLbl.SetWidth((int)(widthF1 * .20));
                            TKtLbl.SetHeight((int)(heightF1 * .05));
                            TKtLbl.TextSize = 12;
                            TKtLbl.Gravity = GravityFlags.CenterVertical;
                            TKtLbl.SetBackgroundColor(Color.Transparent);
                            TKtLbl.SetTextColor(Color.Black);
                            LKtLbl.AddView(TKtLbl);
                            TRSizeKt.AddView(LKtLbl);
                            TableRow.LayoutParams paraKtLbl = (TableRow.LayoutParams)LKtLbl.LayoutParameters;
                            paraKtLbl.LeftMargin = 1;
                            TableRow.LayoutParams paraSp = new TableRow.LayoutParams((int)(widthF1 * .20), (int)(heightF1 * .05));
                            LSize.LayoutParameters = paraSp;

                            LinearLayout LKt = new LinearLayout(this);
                            LKt.SetBackgroundColor(Color.Transparent);
                            sp02 = new Spinner(this);
                            FunCarat(sp02);
                            sp02.SetSelection(cartItem.caratID);
                            strSelCarat = sp02.SelectedItem.ToString();
                            LKt.AddView(sp02);
                            TRSizeKt.AddView(LKt);
                            LKt.LayoutParameters = paraSp;
                            TDChange.AddView(TRSizeKt);
                            TableLayout.LayoutParams paraSizeKt = (TableLayout.LayoutParams)TRSizeKt.LayoutParameters;

                            TableRow TRSave = new TableRow(this);
                            ImageButton IBSave = new ImageButton(this);
                            IBSave.SetImageResource(Resource.Drawable.sendbutton1);
                            IBSave.SetBackgroundColor(Color.Transparent);
                            TRSave.AddView(IBSave);
                            TDChange.AddView(TRSave);
                            TRSave.SetGravity(GravityFlags.Center);
                            TableRow.LayoutParams paraSave = (TableRow.LayoutParams)IBSave.LayoutParameters;
                            ab.SetView(TDChange);
                            AlertDialog adChange = ab.Create();
                            adChange.Show();

                            sp02.ItemSelected += delegate (object senderKt, AdapterView.ItemSelectedEventArgs eKt)
                            {
                                if (et02.Text != "" && et01.Text != "")
                                {
                                    int idxKt = itemcarat.IndexOf(sp02.SelectedItem.ToString());
                                    string strKtPer = itemcaratvaluess[idxKt].ToString();
                                    double dNewWt = 0;
                                    if (System.Convert.ToInt32(strSelCarat) <= System.Convert.ToInt32(sp02.SelectedItem.ToString()))
                                    {
                                        dNewWt = (100 + System.Convert.ToDouble(strKtPer)) * dwtSelPer * System.Convert.ToDouble(et01.Text) / 100;
                                    }
                                    else
                                    {
                                        dNewWt = (100 - System.Convert.ToDouble(strKtPer)) * dwtSelPer * System.Convert.ToDouble(et01.Text) / 100;
                                    }
                                    et02.Text = System.Math.Round(dNewWt).ToString();
                                    dwtSelPer = System.Math.Round(System.Convert.ToDouble(et02.Text) / System.Convert.ToDouble(et01.Text));
                                }
                            };

                            et01.TextChanged += delegate (object senderPcs, TextChangedEventArgs ePcs)
                            {
                                if (et01.Text != "")
                                {
                                    int idxKt = itemcarat.IndexOf(sp02.SelectedItem.ToString());
                                    string strKtPer = itemcaratvaluess[idxKt].ToString();
                                    double dNewWt = 0;
                                    if (System.Convert.ToInt32(strSelCarat) <= System.Convert.ToInt32(sp02.SelectedItem.ToString()))
                                    {
                                        dNewWt = (100 + System.Convert.ToDouble(strKtPer)) * dwtSelPer * System.Convert.ToDouble(et01.Text) / 100;
                                    }
                                    else
                                    {
                                        dNewWt = (100 - System.Convert.ToDouble(strKtPer)) * dwtSelPer * System.Convert.ToDouble(et01.Text) / 100;
                                    }
                                    et02.Text = System.Math.Round(dNewWt).ToString();
                                }
                            };

                            IBSave.Click += delegate (object sendIAC, EventArgs eIAC)
                            {
                                if (et01.Text == "" || et02.Text == "" || sp01.SelectedItem.ToString() == "--Select--" || sp02.SelectedItem.ToString() == "--Select--")
                                {
                                    AlertDialog.Builder abIns = new AlertDialog.Builder(this);
                                    abIns.SetTitle("O R O");
                                    abIns.SetMessage("Insert all element");
                                    AlertDialog adIns = abIns.Create();
                                    adIns.Show();
                                    return;
                                }
                                ObjClsCat[count].towt = System.Convert.ToSingle(et02.Text);
                                ObjClsCat[count].pieces = System.Convert.ToInt32(et01.Text);
                                ObjClsCat[count].sizeID = System.Convert.ToInt32(sp01.SelectedItemId.ToString());
                                ObjClsCat[count].Size = System.Convert.ToString(sp01.SelectedItem);
                                ObjClsCat[count].caratid = System.Convert.ToInt32(sp02.SelectedItem.ToString());
                                ObjClsCat[count].caratID = System.Convert.ToInt32(sp02.SelectedItemId.ToString());
                                TPcs.Text = et01.Text;
                                TWt.Text = et02.Text;
                                TSize.Text = sp01.SelectedItem.ToString();
                                ((TextView)RABV.GetChildAt(5)).Text = sp02.SelectedItem.ToString();
                                cntWt = 0;
                                cntPcs = 0;
                                foreach (ClsCatalog1 objSum in ObjClsCat)
                                {
                                    cntWt = cntWt + objSum.towt;
                                    cntPcs = cntPcs + objSum.pieces;
                                }
                                TLWt1.Text = "Wt:" + cntWt;
                                TLPcs1.Text = "Pcs:#" + cntPcs;
                                TLD1.Text = "D:#" + ObjClsCat.Count;
                                adChange.Dismiss();
                            };

                            ImgDel.SetBackgroundColor(Color.White);
                            l1.SetBackgroundColor(Color.White);
                        }

                        if (flagFC)
                        {
                            break;
                        }
                        else
                        {
                            count++;
                        }
                    }

                };
                TDYnamic.AddView(RCartList02);
            }
        }

        public void onItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner s = (Spinner)sender;
            ((TextView)s.GetChildAt(0)).SetTextColor(Android.Graphics.Color.Black);
            ((TextView)s.GetChildAt(0)).SetBackgroundColor(Color.Transparent);
        }

        public void onItemSelectedList(object sender, AdapterView.ItemSelectedEventArgs e, List<string> lst)
        {
            Spinner s = (Spinner)sender;
            ((TextView)s.GetChildAt(0)).SetTextColor(Android.Graphics.Color.Black);
            ((TextView)s.GetChildAt(0)).SetBackgroundColor(Color.Transparent);
        }

        public void getMasterDtls(string strtype)
        {
            lstOrderID = new List<string>();
            lstOrderValue = new List<string>();
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(BaseUrl + "GetMasterDetails.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&MASTER=" + strtype);
            myReq.ContentType = "xml";
            myReq.Method = "GET";
            myReq.Proxy = null;
            XmlDocument xmldXCD = new XmlDocument();
            using (var webR = (HttpWebResponse)myReq.GetResponse())
            {
                using (var stream = new StreamReader(webR.GetResponseStream()))
                {
                    String txtReply = stream.ReadToEnd();
                    xmldXCD.LoadXml(txtReply);
                }
            }
            XmlNode XNeXCD = null;
            XmlNode XNeXCD1 = null;

            if (xmldXCD.HasChildNodes)
            {
                for (int i = 0; i < xmldXCD.ChildNodes.Count; i++)
                {
                    if (xmldXCD.ChildNodes[i].Name == "clogin")
                    {
                        XNeXCD = xmldXCD.ChildNodes[i];
                        for (int j = 0; j < XNeXCD.ChildNodes.Count; j++)
                        {
                            if ((XNeXCD.ChildNodes[j].LocalName == "ordertype" || XNeXCD.ChildNodes[j].LocalName == "mordertype" || XNeXCD.ChildNodes[j].LocalName == "OrderType"))
                            {
                                if (lstOrderID.Count == 0)
                                {
                                    lstOrderID.Add(" ");
                                    lstOrderValue.Add(" ");
                                }

                                XNeXCD1 = XNeXCD.ChildNodes[j];
                                if (XNeXCD1 != null)
                                {
                                    if (XNeXCD1.ChildNodes[1].InnerText != "" && XNeXCD1.ChildNodes[1].InnerText.Trim() != "2+2")
                                    {
                                        lstOrderID.Add(XNeXCD1.ChildNodes[1].InnerText);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        private int getIndex(Spinner spinner, string myString)
        {
            int index00 = 0;
            for (int i = 0; i < spinner.Count; i++)
            {
                if (spinner.GetItemAtPosition(i).Equals(myString))
                {
                    index00 = i;
                }
            }
            return index00;
        }


        #region Filter

        public void FunMetal(Spinner sp, DataSet ds)
        {
            FillMList(ds, "MMETAL", MetalNames, MetalIds);
            ArrayAdapter<string> adapterMetal = new ArrayAdapter<string>(this.BaseContext, Resource.Layout.OutSalesTR, MetalNames);
            sp.Adapter = adapterMetal;
            sp.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);

        }
        public void FunBrand(Spinner sp, DataSet ds)
        {
            FillMList(ds, "MBRAND", BrandNames, BrandIds);
            ArrayAdapter<string> adapterBrand = new ArrayAdapter<string>(this.BaseContext, Resource.Layout.OutSalesTR, BrandNames);
            sp.Adapter = adapterBrand;
            sp.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);

        }
        public void FillMList(DataSet ds, string Type, List<string> itemnames, List<string> itemIds)
        {
            DataTable dt01 = new DataTable();
            if (Type.ToUpper() == "MMETAL")
            {
                dt01 = ds.Tables["Metal"];
            }
            else if (Type.ToUpper() == "MBRAND")
            {
                dt01 = ds.Tables["Brand"];
            }

            if (itemnames != null)
            {
                itemnames.Clear();
            }
            if (itemIds != null)
            {
                itemIds.Clear();
            }
            if (dt01 != null && dt01.Rows.Count > 0)
            {
                for (int i = 0; i < dt01.Rows.Count; i++)
                {
                    if (itemnames != null && itemIds != null)
                    {
                        itemnames.Add(dt01.Rows[i][1].ToString());
                        itemIds.Add(dt01.Rows[i][0].ToString());
                    }
                }
            }
        }

        #endregion

        #region getLoginType
        public string GetLoginType()
        {
            string strCLogType = "";
            HttpWebRequest myReqc1 = (HttpWebRequest)HttpWebRequest.Create(BaseUrl + "ValidateUser.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password));
            string strResponse = string.Empty;
            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)myReqc1.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        strResponse = streamReader.ReadToEnd();
                    }
                }
            }
            catch (WebException)
            {
                return strCLogType;
            }
            string info1 = strResponse;
            if (info1.Trim() != "")
            {
                XmlDocument xdd = new XmlDocument();
                xdd.LoadXml(info1);

                XmlNodeList CategorySNode1 = null;
                CategorySNode1 = xdd.SelectNodes("clogin/profile");
                if (CategorySNode1 != null && CategorySNode1.Count > 0)
                {
                    string strCID = ((XmlElement)CategorySNode1.Item(0)["cid"]).InnerText.Trim();
                    strCLogType = ((XmlElement)CategorySNode1.Item(0)["chain"]).InnerText.Trim();

                }
            }
            return strCLogType;
        }

        #endregion
        public override void OnBackPressed()
        {

            BinaryFormatter formatteri = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatteri.Serialize(stream, ObjClsCat);
            cartlist = stream.ToArray();

            int pi1 = 0;
            int pi2 = 0;
            string strDesi = "";
            if (StrFilter == null)
            {
                StrFilter = "";
            }
            if (StrFilter.Contains("&DESIGN"))
            {
                pi1 = StrFilter.IndexOf("&DESIGN");
                pi2 = StrFilter.IndexOf("&", pi1 + 1);
                if (pi2 < 1)
                {
                    pi2 = StrFilter.Length - pi1;
                }
                if ((pi2 - pi1) > 0)
                {
                    strDesi = StrFilter.Substring(pi1, (pi2 - pi1));
                    StrFilter = StrFilter.Replace(strDesi, "");
                }
            }

            if (StrFormat == "F1")
            {
                Intent intent = new Intent(this, typeof(NCataloue));
                intent.PutExtra("UName", UserName);
                intent.PutExtra("Passwd", Password);
                intent.PutExtra("hRequest", BaseUrl);
                intent.PutExtra("hRequest1", UserNameParam);
                intent.PutExtra("hRequest11", RegistrationCredentials);
                intent.PutExtra("CID", CID);
                intent.PutExtra("IMEINO", IMEINO);
                intent.PutExtra("CartList", cartlist);
                intent.PutExtra("IsWhite", IsWhite);
                intent.PutExtra("PageNo", strPageNo);
                intent.PutExtra("Format", StrFormat);
                intent.PutExtra("Filter", StrFilter);
                this.StartActivity(intent);
            }
            else if (StrFormat == "F2")
            {
                Intent intent = new Intent(this, typeof(NCatalog2));
                intent.PutExtra("UName", UserName);
                intent.PutExtra("Passwd", Password);
                intent.PutExtra("hRequest", BaseUrl);
                intent.PutExtra("hRequest1", UserNameParam);
                intent.PutExtra("hRequest11", RegistrationCredentials);
                intent.PutExtra("CID", CID);
                intent.PutExtra("IMEINO", IMEINO);
                intent.PutExtra("CartList", cartlist);
                intent.PutExtra("IsWhite", IsWhite);
                intent.PutExtra("PageNo", strPageNo);
                intent.PutExtra("Format", StrFormat);
                intent.PutExtra("Filter", StrFilter);
                this.StartActivity(intent);
            }
            else
            {
                Intent intent = new Intent(this, typeof(NavMainAct));
                intent.PutExtra("UName", UserName);
                intent.PutExtra("Passwd", Password);
                intent.PutExtra("hRequest", BaseUrl);
                intent.PutExtra("hRequest1", UserNameParam);
                intent.PutExtra("hRequest11", RegistrationCredentials);
                intent.PutExtra("CID", CID);
                intent.PutExtra("IMEINO", IMEINO);
                intent.PutExtra("CartList", cartlist);
                intent.PutExtra("IsWhite", IsWhite);
                intent.PutExtra("Filter", StrFilter);
                this.StartActivity(intent);
            }
        }
        public void FunSize(Spinner sp)
        {
            List<string> lstSize = new List<string>();
            List<int> lstSizeId = new List<int>();
            ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
            lstSize = objApi.getOrderTypeVal("msize");
            lstSizeId = objApi.getOrderTypeids("msize");
            ArrayAdapter<string> adapterSize = new ArrayAdapter<string>(this.BaseContext, Resource.Layout.OutSalesTR, lstSize);
            sp.Adapter = adapterSize;
            sp.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
        }

        public void FunCarat(Spinner sp)
        {
            ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
            itemcarat = objApi.getOrderTypeVal("carat");
            itemcaratvaluess = objApi.getOrderTypeids("carat");


            sp.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
            ArrayAdapter<string> adapterCarat = new ArrayAdapter<string>(this.BaseContext, Resource.Layout.OutSalesTR, itemcarat);
            sp.Adapter = adapterCarat;
            sp.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
        }
    }
}
