using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Media;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Text;
using Android.Content.Res;

using Android.Content.PM;

using LayoutParams = Android.Views.ViewGroup.LayoutParams;

namespace ZenmeLix
{
    [Activity(Label = "Catalog", ScreenOrientation = ScreenOrientation.Portrait, HardwareAccelerated = false)]			
	public class NCatalog2 : Android.App.Activity,GestureDetector.IOnGestureListener{
        GestureDetector _g1;
    
    
        TableLayout tbcat ;
        Spinner dd;
        TableRow tableRow1;
        public static int applyFilter=0;
        ScrollView scrlCat;
        public static string UserName = string.Empty;
        public static byte[] cartlist=null;
        public static string Password = string.Empty;
        public static string BaseUrl = string.Empty;
        public static string UserNameParam = string.Empty;
        public static string CID = string.Empty;
        public static string IsWhite = string.Empty;
        public static string strFilter = string.Empty;
        public static string IMEINO = string.Empty;
        public static string Format = string.Empty;
        public static string strPageNo = string.Empty;
        public static bool IsSwap = false;
        public static int pageNo = 1;
        public static int totalPages = 0;
        public static XmlDocument xmld1 = null;
        public TextView lblPageNo;
        List<string> Lcat1 = new List<string>() ;
        TextView lblFD;
        TextView lblTD;
        Color txtColor = Color.Black; 
        List<string> MetalNames = new List<string>();
        List<string> MetalIds = new List<string>();
        List<string> BrandNames = new List<string>();
        List<string> BrandIds = new List<string>();
        public static string FilterD = "";
        public static string FilterFWt = "";
        public static string FilterTWt = "";
        public static string FilterPcs = "";
        public static string FilterPC = "";
        public static string FilterMetal = "";
        public static string FilterBrand = "";
        AlertDialog.Builder ab;

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            float deltaX = e1.GetX() - e2.GetX(); 
            if (deltaX > 0) {
                if(pageNo < totalPages)
                    pageNo++;
            }
            else {
                if(pageNo>1)
                    pageNo--;
            }

            tableRow1.LayoutParameters.Height = 40;
            string strfltr = strFilter;
            if (strFilter != null && strFilter != "")
            {
                strfltr = strFilter;
            }

            GetCatalog(pageNo.ToString(), "", strfltr);

            IsSwap = true;
           
                return true;
        }
       
		protected override void OnCreate (Bundle bundle){
			base.OnCreate (bundle);
		
            pageNo = 1;
            totalPages = 0;
            IsSwap = false;
			
			if (xmld1 != null) {
				xmld1.RemoveAll ();
			}
			
            UserName = Intent.GetStringExtra ("UName");
			Password = Intent.GetStringExtra ("Passwd");
			BaseUrl = Intent.GetStringExtra ("hRequest");
			UserNameParam = Intent.GetStringExtra ("hRequest1");
			CID = Intent.GetStringExtra ("CID");
            IsWhite = Intent.GetStringExtra("IsWhite");

            strFilter = Intent.GetStringExtra("Filter");
            cartlist = Intent.GetByteArrayExtra("CartList");
                           
            IMEINO = Intent.GetStringExtra("IMEINO");
            Format = Intent.GetStringExtra("Format");
            strPageNo = Intent.GetStringExtra("PageNo") != null ? Intent.GetStringExtra("PageNo") : "";
            RequestWindowFeature(WindowFeatures.NoTitle);
			SetContentView (Resource.Layout.catalog);

            
			tbcat = FindViewById<TableLayout> (Resource.Id.tbcat);
           
            dd = FindViewById<Spinner> (Resource.Id.coupondropdown);
           
            tableRow1 = FindViewById<TableRow> (Resource.Id.tableRow1);
          
            lblPageNo = FindViewById<TextView> (Resource.Id.lblPageNo);
            tableRow1.LayoutParameters.Height = 40;

            _g1 = new GestureDetector(this);

            pageNo = strPageNo.Trim() != "" ? int.Parse(strPageNo.Trim()) : pageNo;

            tableRow1.LayoutParameters.Height = 40;
           
            GetCatalog(pageNo.ToString(), "", strFilter);
            
            var metrics = Resources.DisplayMetrics;
            int DispWidth = metrics.WidthPixels-100;
           
            int HalfW = DispWidth / 2;
            int Dw = DispWidth * 80 / 100;
            int PcsW = HalfW * 60 / 100;
            
            ImageButton btnFilter = FindViewById<ImageButton>(Resource.Id.btnFilter);
            if (applyFilter == 1 && strFilter != null && strFilter != "")
            {
                btnFilter.SetImageResource(Resource.Drawable.filteruse);
            }
            else
            {
                btnFilter.SetImageResource(Resource.Drawable.filternotuse);
            }
            if (btnFilter != null)
                btnFilter.Click += delegate {

                    Color txtColor = Color.Black;
                    AlertDialog ad = null;

                    LinearLayout LPopUp = new LinearLayout(this);
                    LPopUp.SetBackgroundResource(Resource.Drawable.ti);

                    ab = new AlertDialog.Builder(this);

                    TableRow.LayoutParams tl2 = new TableRow.LayoutParams(LayoutParams.FillParent, LayoutParams.WrapContent);
                    tl2.Width = HalfW - 5;

                    TableRow.LayoutParams tl3 = new TableRow.LayoutParams(LayoutParams.FillParent, LayoutParams.WrapContent);
                    tl3.Width = HalfW + 5;

                    TableRow.LayoutParams tl4 = new TableRow.LayoutParams(LayoutParams.FillParent, LayoutParams.WrapContent);
                    tl4.Width = PcsW;

                    ApiValues av = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
                    DataSet dt = av.GetMasters("MMETAL,MBRAND");



                    TableLayout PopTable = new TableLayout(this);
                    PopTable.StretchAllColumns = true;


                    TableRow Hr = new TableRow(this);
                    Hr.SetBackgroundColor(Color.Transparent);
                    TextView hrd = new TextView(this);
                    hrd.Text = "Catalog Filters";
                    Hr.SetPadding(5, 5, 0, 5);
                    Hr.SetBackgroundResource(Resource.Drawable.Gbg);
                    hrd.SetTextColor(Color.Black);
                    Hr.AddView(hrd);
                    PopTable.AddView(Hr);


                    TableRow mBg1 = new TableRow(this);
                    TableLayout tb1 = new TableLayout(this);
                    tb1.StretchAllColumns = true;
                    tb1.SetBackgroundColor(Color.Transparent);
                    tb1.SetPadding(0, 0, 0, 1);
                  
                    TableRow dr = new TableRow(this);
                    dr.SetBackgroundColor(Color.Transparent);
                    TextView tvD = new TextView(this);

                    tvD.SetBackgroundColor(Color.Transparent);
                    tvD.SetTextColor(txtColor);

                    tvD.Text = " Design";
                    dr.AddView(tvD);

                    EditText eTDesignNo = new EditText(this);
                    eTDesignNo.SetTextColor(txtColor);
                    eTDesignNo.SetWidth(Dw);

                    dr.AddView(eTDesignNo);

                    tb1.AddView(dr);
                    mBg1.AddView(tb1);
                    PopTable.AddView(mBg1);


                    TableRow bg2 = new TableRow(this);
                    bg2.SetBackgroundColor(Color.Transparent);

                    TableLayout tb2 = new TableLayout(this);
                    tb2.StretchAllColumns = true;
                    tb2.SetBackgroundColor(Color.Transparent);

                    TableRow tr1 = new TableRow(this);
                    tr1.SetBackgroundColor(Color.Transparent);
                    TableLayout tb3 = new TableLayout(this);
                    tb3.SetBackgroundColor(Color.Transparent);
                    tb3.StretchAllColumns = true;
                    tb3.LayoutParameters = tl2;
                    tb3.SetPadding(0, 0, 1, 1);
                    TableRow tr2 = new TableRow(this);
                    tr2.SetBackgroundColor(Color.Transparent);
                    TextView tvFD = new TextView(this);
                    tvFD.SetTextColor(txtColor);
                    tvFD.Text = " From Wt";
                    tr2.AddView(tvFD);
                    EditText eTFrmWt = new EditText(this);
                    eTFrmWt.SetWidth(PcsW);
                    eTFrmWt.SetTextColor(txtColor);
                    eTFrmWt.InputType = Android.Text.InputTypes.ClassNumber;
                    eTFrmWt.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(3) });
                    tr2.AddView(eTFrmWt);
                    tb3.AddView(tr2);

                    tr1.AddView(tb3);

                    TableLayout tb4 = new TableLayout(this);
                    tb4.SetBackgroundColor(Color.Transparent);
                    tb4.StretchAllColumns = true;
                    tb4.LayoutParameters = tl3;
                    tb4.SetPadding(0, 0, 0, 1);
                    TableRow tr3 = new TableRow(this);
                    tr3.SetBackgroundColor(Color.Transparent);
                    TextView tvTD = new TextView(this);
                    tvTD.SetTextColor(txtColor);
                    tvTD.Text = " To Wt";
                    tr3.AddView(tvTD);
                    EditText eTToWt = new EditText(this);
                    eTToWt.SetTextColor(txtColor);
                    eTToWt.InputType = Android.Text.InputTypes.ClassNumber;
                    eTToWt.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(3) });
                    eTToWt.SetWidth(PcsW);
                    tr3.AddView(eTToWt);
                    tb4.AddView(tr3);

                    tr1.AddView(tb4);


                    tb2.AddView(tr1);

                    bg2.AddView(tb2);
                    PopTable.AddView(bg2);


                    TableRow mBg2 = new TableRow(this);
                    mBg2.SetBackgroundColor(Color.Transparent);
                    TableLayout tbItems2 = new TableLayout(this);
                    tbItems2.StretchAllColumns = true;
                    tbItems2.SetBackgroundColor(Color.Transparent);
                    TableRow Items2 = new TableRow(this);
                    Items2.SetBackgroundColor(Color.Transparent);

                    TableLayout tbPQ2 = new TableLayout(this);
                    tbPQ2.StretchAllColumns = true;
                    tbPQ2.LayoutParameters = tl2;
                    tbPQ2.SetPadding(0, 0, 1, 1);
                    tbPQ2.SetBackgroundColor(Color.Transparent);
                    TableRow pq2r = new TableRow(this);
                    pq2r.SetBackgroundColor(Color.Transparent);

                    TextView pq2 = new TextView(this);
                    pq2.SetTextColor(txtColor);
                    pq2.Text = " Pieces";
                    pq2r.AddView(pq2);

                    EditText EtPieces = new EditText(this);
                    EtPieces.SetTextColor(txtColor);
                    EtPieces.SetWidth(PcsW);
                    EtPieces.InputType = Android.Text.InputTypes.ClassNumber;
                    EtPieces.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(2) });
                    pq2r.AddView(EtPieces);
                    tbPQ2.AddView(pq2r);
                    Items2.AddView(tbPQ2);

                    TableLayout tbPC2 = new TableLayout(this);
                    tbPC2.StretchAllColumns = true;
                    tbPC2.LayoutParameters = tl3;
                    tbPC2.SetBackgroundColor(Color.Transparent);
                    tbPC2.SetPadding(0, 0, 0, 1);
                    TableRow pc2r = new TableRow(this);
                    pc2r.SetBackgroundColor(Color.Transparent);

                    TextView pc2 = new TextView(this);
                    pc2.SetTextColor(txtColor);
                    pc2.Text = " PC";
                    pc2r.AddView(pc2);

                    EditText EtPriceCode = new EditText(this);
                    EtPriceCode.SetTextColor(txtColor);
                    EtPriceCode.InputType = Android.Text.InputTypes.ClassText;
                    EtPriceCode.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(2) });

                    EtPriceCode.SetWidth(PcsW);

                    pc2r.AddView(EtPriceCode);

                    tbPC2.AddView(pc2r);

                    Items2.AddView(tbPC2);

                    tbItems2.AddView(Items2);
                    mBg2.AddView(tbItems2);
                    PopTable.AddView(mBg2);


                    TableRow bg3 = new TableRow(this);
                    TableLayout Photo = new TableLayout(this);
                    Photo.StretchAllColumns = true;
                    Photo.SetBackgroundColor(Color.Transparent);

                    TableRow mDegn = new TableRow(this);

                    TableLayout tb5 = new TableLayout(this);
                    tb5.StretchAllColumns = true;
                    tb5.LayoutParameters = tl2;
                    tb5.SetPadding(0, 0, 1, 1);

                    TableRow dr4 = new TableRow(this);

                    TextView tvM = new TextView(this);
                    tvM.SetTextColor(txtColor);
                    tvM.Text = " Metal";

                    dr4.AddView(tvM);

                    Spinner spMetal = new Spinner(this);
                    spMetal.LayoutParameters = tl4;

                    FunMetal(spMetal, dt);

                    dr4.AddView(spMetal);

                    tb5.AddView(dr4);
                    mDegn.AddView(tb5);

                    TableLayout tb6 = new TableLayout(this);
                    tb6.StretchAllColumns = true;
                    tb6.LayoutParameters = tl3;
                    tb6.SetPadding(0, 0, 0, 1);
                    TableRow dr5 = new TableRow(this);

                    TextView tvB = new TextView(this);
                    tvB.SetTextColor(txtColor);

                    tvB.Text = " Brand";

                    dr5.AddView(tvB);

                    Spinner spBrand = new Spinner(this);

                    spBrand.LayoutParameters = tl4;

                    FunBrand(spBrand, dt);

                    dr5.AddView(spBrand);


                    tb6.AddView(dr5);

                    mDegn.AddView(tb6);

                    Photo.AddView(mDegn);
                    bg3.AddView(Photo);
                    PopTable.AddView(bg3);


                    TableRow bg4 = new TableRow(this);
                    bg4.SetBackgroundColor(Color.Transparent);
                    TableLayout buttons = new TableLayout(this);

                    TableRow br4 = new TableRow(this);
                    br4.SetGravity(GravityFlags.Center);

                    ImageButton btn1 = new ImageButton(this);
                    btn1.SetImageResource(Resource.Drawable.Go);
                    btn1.SetBackgroundColor(Color.Transparent);

                    br4.AddView(btn1);

                    ImageButton btn7 = new ImageButton(this);
                    btn7.SetImageResource(Resource.Drawable.acl);
                    btn7.SetBackgroundColor(Color.Transparent);

                    br4.AddView(btn7);

                    buttons.AddView(br4);
                    bg4.AddView(buttons);
                    PopTable.AddView(bg4);
                    LPopUp.AddView(PopTable);


                    ab.SetView(LPopUp);



                    ad = ab.Create();
                    ad.Show();

                    btn7.Click += delegate
                    {
                        eTDesignNo.Text = string.Empty;
                        eTFrmWt.Text = string.Empty;
                        eTToWt.Text = string.Empty;
                        EtPieces.Text = string.Empty;
                        EtPriceCode.Text = string.Empty;
                        spMetal.SetSelection(0);
                        spBrand.SetSelection(0);
                        
                        FilterD = string.Empty;
                        FilterFWt = "";
                        FilterTWt = "";
                        FilterPcs = "";
                        FilterPC = "";
                        FilterMetal = "";
                        FilterBrand = "";
                        strFilter = "";
                        btnFilter.SetImageResource(Resource.Drawable.filternotuse);
                        applyFilter = 0;
                    };

                    btn1.Click += delegate
                    {
                        strFilter = string.Empty;
                        FilterD = "";
                        FilterFWt = "";
                        FilterTWt = "";
                        FilterPcs = "";
                        FilterPC = "";
                        FilterMetal = "";
                        FilterBrand = "";
                        FilterBrand = "";
                        decimal fromwt = 0;
                        decimal towt = 0;
                        if (eTFrmWt.Text.Trim() != "")
                            fromwt = decimal.Parse(eTFrmWt.Text.Trim());
                        if (eTToWt.Text.Trim() != "")
                            towt = decimal.Parse(eTToWt.Text.Trim());

                        if (eTFrmWt.Text.Trim() != "" && eTToWt.Text.Trim() != "" && fromwt > towt)
                        {
                            AlertDialog alert001 = null;

                            alert001 = new AlertDialog.Builder(this).Create();
                            alert001.SetMessage("FromWt can not be greater than ToWt.");
                            alert001.Show();
                            return;
                        }

                        if (eTDesignNo.Text.Trim() != "")
                            FilterD = "&DESIGN=" + eTDesignNo.Text.Trim();
                        if (eTFrmWt.Text.Trim() != "")
                            FilterFWt = "&FMWT=" + eTFrmWt.Text.Trim();
                        if (eTToWt.Text.Trim() != "")
                            FilterTWt = "&TOWT=" + eTToWt.Text.Trim();
                        if (EtPieces.Text.Trim() != "")
                            FilterPcs = "&PCS=" + EtPieces.Text.Trim();
                        if (EtPriceCode.Text.Trim() != "")
                            FilterPC = "&PC=" + EtPriceCode.Text.Trim();

                        if (MetalIds[spMetal.SelectedItemPosition] != "0")
                            FilterMetal = "&MetalId=" + MetalIds[spMetal.SelectedItemPosition].Trim();
                        if (BrandIds[spBrand.SelectedItemPosition] != "0")
                            FilterBrand = "&BrandId=" + BrandIds[spBrand.SelectedItemPosition];

                        strFilter = FilterD + FilterFWt + FilterTWt + FilterPcs + FilterPC + FilterMetal + FilterBrand;


                        tableRow1.LayoutParameters.Height = 40;
                        pageNo = 1;
                        GetCatalog("1", "", strFilter);
                        applyFilter = 1;
                        if (applyFilter == 1 && strFilter != "")
                        {
                            btnFilter.SetImageResource(Resource.Drawable.filteruse);
                        }
                        else
                        {
                            btnFilter.SetImageResource(Resource.Drawable.filternotuse);
                        }
                        ad.Dismiss();
                    };
                };

            ImageButton btnList = FindViewById<ImageButton>(Resource.Id.btnList);
            if (btnList != null)
                btnList.Click += delegate {
                    Intent intent = null;
                    intent = new Intent(this, typeof(NCataloue));
                    intent.PutExtra("UName", UserName);
                    intent.PutExtra("Passwd", Password);
                    intent.PutExtra("hRequest", BaseUrl);
                    intent.PutExtra("hRequest1", UserNameParam);
                    intent.PutExtra("CID", CID);
                    intent.PutExtra("IMEINO", IMEINO);
                    intent.PutExtra("CartList", cartlist);
                    intent.PutExtra("IsWhite", IsWhite);
                    intent.PutExtra("Filter", strFilter);
                    intent.PutExtra("Format", "F2");
                    StartActivity(intent);
                };
		}

        public void GetCatalog(string PagNo, string CallFrom, string strFilter)
        {
            Random rnd = new Random();
            lblPageNo.Text = "";
            string strRand = Convert.ToString(rnd.Next(10, 99999));
            WebRequest request = WebRequest.Create(BaseUrl + "GetDesignDtls.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&PageLength=15&PageNo=" + PagNo + "&Rand=" + strRand + strFilter);
            request.Proxy = null;
            request.ContentType = "xml";
            request.Method = "GET";
            request.Proxy = null;
            xmld1 = new XmlDocument();
            xmld1.XmlResolver = null;
            xmld1.RemoveAll();
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        string strXml = reader.ReadToEnd();
                        if (strXml != "")
                        {
                            xmld1.LoadXml(strXml);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AlertDialog alert001 = new AlertDialog.Builder(this).Create();
                alert001.SetMessage(ex.Message);
                alert001.Show();
                return;
            }

            var metrics = Resources.DisplayMetrics;
            int dwidth = metrics.WidthPixels - 10;
            int dheight = metrics.HeightPixels;
            int width = dwidth / 2;

            int rowHeight = tableRow1.LayoutParameters.Height;
            int execRowHeight = (int)(rowHeight * metrics.Density);


            int paramHeight = dheight - execRowHeight-15;
            paramHeight = paramHeight / 5;

            float dp = paramHeight / metrics.Density;
            decimal n = decimal.Parse(dp.ToString());
            decimal rounded = Math.Round(n, 0);

            int ht = int.Parse(rounded.ToString()) - 11;

            LinearLayout.LayoutParams parameters = new LinearLayout.LayoutParams(LayoutParams.FillParent, LayoutParams.WrapContent);
            parameters.Height = dheight - rowHeight - 5;

            
            if (xmld1.HasChildNodes)
			{
				tbcat.RemoveAllViews ();
                int p = 0;
                int designCount = 0;

				XmlNodeList XnList = null;
				XnList = xmld1.SelectNodes ("clogin/Design");
				designCount = XnList.Count;

                TableRow.LayoutParams param = new TableRow.LayoutParams(LayoutParams.FillParent, LayoutParams.WrapContent);
                TableLayout.LayoutParams paramInner = new TableLayout.LayoutParams(LayoutParams.FillParent, LayoutParams.WrapContent);

                paramInner.Width = width;

                int totDesign = 15;
				while(p < designCount) {

					for(int i=0;i<4;i++) {
						
						totalPages = int.Parse(XnList[0]["NoOfPages"].InnerText.Trim() != "" ?  XnList[0]["NoOfPages"].InnerText.Trim() : "0");
                        lblPageNo.Text = PagNo + " / " + totalPages + " ";
                        TableRow.LayoutParams param1 = new TableRow.LayoutParams(paramHeight, paramHeight, 0.5f);

                        TableRow mDegn = new TableRow(this);
						mDegn.SetBackgroundColor(Color.Rgb(228, 217, 195));

						if(p < designCount) {

							TableLayout tbr = new TableLayout(this);
                            if (p == 0)
								tbr.SetPadding(3, 0, 3, 0);
							else if(p == (designCount - 3))
								tbr.SetPadding(3, 3, 3, 3);
							else
								tbr.SetPadding(3, 3, 3, 0);
						
							tbr.SetBackgroundColor(Color.Rgb(228, 217, 195));
							param1.Width = paramHeight-10;
                            param1.Height = paramHeight-10;
                            param1.Gravity = GravityFlags.Center;
                            tbr.LayoutParameters = param1;
							
							TableRow mDegn1 = new TableRow(this);
							mDegn1.SetBackgroundColor(Color.White);

                            mDegn1.SetGravity(GravityFlags.Center);
							String strDesignno = (XnList[p]["designno"].InnerText.Trim());

						    GestureWView webView = new GestureWView(this);
                            webView.Id = p;
                            
                            webView.VerticalScrollBarEnabled = false;
                            webView.HorizontalScrollBarEnabled = false;

                            webView.LoadUrl(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + ht.ToString() + "&WIDTH=" + ht.ToString() + "&DESIGNNO=" + strDesignno);

                            mDegn1.AddView(webView);
							TableRow.LayoutParams lnr = (TableRow.LayoutParams)webView.LayoutParameters;
							lnr.Gravity = GravityFlags.Right;

                            webView.LayoutParameters.Height = paramHeight-10;
                            webView.LayoutParameters.Width = paramHeight-10;
                            tbr.AddView(mDegn1);

							mDegn.AddView(tbr);
                            p++;
						}

						if(p < designCount) {

                            TableLayout tbr1 = new TableLayout(this);

                            if (p == 1)
                                tbr1.SetPadding(0, 0, 0, 0);
                            else if (p == (designCount - 2))
                                tbr1.SetPadding(0, 3, 0, 3);
                            else
                                tbr1.SetPadding(0, 3, 0, 0);
                            tbr1.SetBackgroundColor(Color.Rgb(228, 217, 195));
                            param1.Width = paramHeight-10;
                            param1.Height = paramHeight-10;
                            param1.Gravity = GravityFlags.Center;

                            tbr1.LayoutParameters = param1;
							
							TableRow mDegn2 = new TableRow(this);

                            mDegn2.SetBackgroundColor(Color.White);

                            mDegn2.SetGravity(GravityFlags.Center);
                            String strDesignno2 = (XnList[p]["designno"].InnerText.Trim());
							
							GestureWView webView1 = new GestureWView(this);

                            webView1.Id = p;
                            webView1.VerticalScrollBarEnabled = false;
                            webView1.HorizontalScrollBarEnabled = false;
                            webView1.LoadUrl(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + ht.ToString() + "&WIDTH=" + ht.ToString() + "&DESIGNNO=" + strDesignno2);
							
                            mDegn2.AddView(webView1);
							
                            webView1.LayoutParameters.Height = paramHeight-10;
                            webView1.LayoutParameters.Width = paramHeight-10;
                            tbr1.AddView(mDegn2);

							mDegn.AddView(tbr1);
							p++;
						}
						else if(p < totDesign) {
							TableLayout tbr1 = new TableLayout(this);
                            if (p == 1)
                                tbr1.SetPadding(0, 0, 0, 0);
                            else if (p == (designCount - 2))
                                tbr1.SetPadding(0, 3, 0, 3);
                            else
                                tbr1.SetPadding(0, 3, 0, 0);
                            tbr1.SetBackgroundColor (Color.Rgb (228, 217, 195));
                            param1.Width = paramHeight-10;
                            param1.Height = paramHeight-10;

                            tbr1.LayoutParameters = param1;

                            TableRow mDegn2 = new TableRow(this);
                            mDegn2.SetBackgroundColor(Color.Rgb(228, 217, 195));
                            GestureWView webView1 = new GestureWView(this);
                            webView1.SetBackgroundColor(Color.Rgb(228, 217, 195));

                            webView1.Id = p;

                            mDegn2.AddView(webView1);
							
                            webView1.LayoutParameters.Height = paramHeight-10;
                            webView1.LayoutParameters.Width = paramHeight-10;


                            tbr1.AddView(mDegn2);
							mDegn.AddView(tbr1);
							p++;

						}

						if(p < designCount) {

                            TableLayout tbr2 = new TableLayout(this);

                            if (p == 2)
                                tbr2.SetPadding(3, 0, 3, 0);
                            else if (p == (designCount - 1))
                                tbr2.SetPadding(3, 3, 3, 3);
                            else
                                tbr2.SetPadding(3, 3, 3, 0);
                            tbr2.SetBackgroundColor(Color.Rgb(228, 217, 195));
                            param1.Width = paramHeight-10;
                            param1.Height = paramHeight-10;
                            param1.Gravity = GravityFlags.Center;

                            tbr2.LayoutParameters = param1;

                            TableRow mDegn3 = new TableRow(this);

                            mDegn3.SetBackgroundColor(Color.White);

                            mDegn3.SetGravity(GravityFlags.Center);
                            String strDesignno3 = (XnList[p]["designno"].InnerText.Trim());

                            GestureWView webView2 = new GestureWView(this);

                            webView2.Id = p;
                            webView2.VerticalScrollBarEnabled = false;
                            webView2.HorizontalScrollBarEnabled = false;
                            webView2.LoadUrl(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + ht.ToString() + "&WIDTH=" + ht.ToString() + "&DESIGNNO=" + strDesignno3);

                            mDegn3.AddView(webView2);

                            webView2.LayoutParameters.Height = paramHeight-10;
                            webView2.LayoutParameters.Width = paramHeight-10;
                            tbr2.AddView(mDegn3);

                            mDegn.AddView(tbr2);
                            p++;
						}
						else if(p < totDesign) {
                            TableLayout tbr2 = new TableLayout(this);
                            if (p == 2)
                                tbr2.SetPadding(3, 0, 3, 0);
                            else if (p == (designCount - 1))
                                tbr2.SetPadding(3, 3, 3, 3);
                            else
                                tbr2.SetPadding(3, 3, 3, 0);
                            tbr2.SetBackgroundColor(Color.Rgb(228, 217, 195));
                            param1.Width = paramHeight-10;
                            param1.Height = paramHeight-10;

                            tbr2.LayoutParameters = param1;

                            TableRow mDegn3 = new TableRow(this);
                            mDegn3.SetBackgroundColor(Color.Rgb(228, 217, 195));
                            GestureWView webView2 = new GestureWView(this);
                            webView2.Id = p;
                            webView2.SetBackgroundColor(Color.Rgb(228, 217, 195));

                            mDegn3.AddView(webView2);

                            webView2.LayoutParameters.Height = paramHeight-10;
                            webView2.LayoutParameters.Width = paramHeight-10;

                            tbr2.AddView(mDegn3);
                            mDegn.AddView(tbr2);
                            p++;
						}

                        tbcat.AddView(mDegn);
                        if(p < totDesign)
                            break;
					}


				}    
			}
        }
		
        public override void OnBackPressed()
        {
            Intent intent = null;

            intent = new Intent(this, typeof(NavMainAct));
            intent.PutExtra("UName", UserName);
            intent.PutExtra("Passwd", Password);
            intent.PutExtra("hRequest", BaseUrl);
            intent.PutExtra("hRequest1", UserNameParam);
            intent.PutExtra("CID", CID);
            intent.PutExtra("IMEINO", IMEINO);
            intent.PutExtra("CartList", cartlist);
            intent.PutExtra("IsWhite", IsWhite);
            StartActivity(intent);
        }

        #region GestureDetector.IOnGestureListener ...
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
      


        public void FunMetal(Spinner sp, DataSet ds)
        {
            Spinner spnr = sp;
            FillMList(ds, "MMETAL", MetalNames, MetalIds);
            ArrayAdapter<string> adp1 = new ArrayAdapter<string>(BaseContext, global::ZenmeLix.Resource.Layout.customisespinner, MetalNames);
            spnr.Adapter = adp1;
            spnr.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
        }

        public void FunBrand(Spinner sp, DataSet ds)
        {
            Spinner spnr = sp;
            FillMList(ds, "MBRAND", BrandNames, BrandIds);
            ArrayAdapter<string> adp1 = new ArrayAdapter<string>(BaseContext, global::ZenmeLix.Resource.Layout.customisespinner, BrandNames);
            spnr.Adapter = adp1;
            spnr.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
        }

        public void onItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            ((TextView)spinner.GetChildAt(0)).SetTextColor(Color.Black);
            ((TextView)spinner.GetChildAt(0)).SetBackgroundColor(Color.Transparent);



        }

        public void FillMList(DataSet ds, string Type, List<string> itemnames, List<string> itemIds)
        {
            DataTable dt = new DataTable();
            if (Type.ToUpper() == "MMETAL")
            {
                dt = ds.Tables["Metal"];
            }
            if (Type.ToUpper() == "MBRAND")
            {
                dt = ds.Tables["Brand"];
            }

            if (itemnames != null)
                itemnames.Clear();
            if (itemIds != null)
                itemIds.Clear();

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (itemnames != null && itemIds != null)
                    {
                        itemnames.Add(dt.Rows[i][1].ToString());
                        itemIds.Add(dt.Rows[i][0].ToString());
                    }
                }

            }

        }
        
        #endregion

        public class GestureImage : ImageView, GestureDetector.IOnGestureListener
         {
             public GestureDetector gDetect;
             private Context Ncontext;
             private AlertDialog ad001;

            OrderList ol = new OrderList();

            public GestureImage(Context context, int theme) : base(context)
             {
                 Ncontext = context;
                  gDetect = new GestureDetector(this, null);
            
             }
            


             public bool  OnDown(MotionEvent e) 
             {
                 return true;
             }

             public void  OnLongPress(MotionEvent e) 
             {
                 if (IsSwap==false)
                 {
                     var id = this.Id;

                     string strDesignno = string.Empty;

                     if (xmld1 != null && xmld1.HasChildNodes)
                     {
                         XmlNodeList XnList = null;

                         XnList = xmld1.SelectNodes("clogin/Design");

                         if (XnList != null && XnList.Count > 0)
                         {
                             for (int i = 0; i < XnList.Count; i++)
                             {
                                 if (i == id)
                                 {
                                     strDesignno = XnList[i]["designno"].InnerText.Trim();
                                     break;
                                 }
                             }
                         }
                     }

                     if (strDesignno.Trim() != "")
                     {
                         FilterD = "&DESIGN=" + strDesignno;
                         string filter = FilterD + FilterFWt + FilterTWt + FilterPcs + FilterPC + FilterBrand + FilterMetal;
                         Intent intent = new Intent(this.Context, typeof(Act_Catelog1));

                         intent.PutExtra("UName", UserName);
                        intent.PutExtra("Passwd", Password);
                        intent.PutExtra("hRequest", BaseUrl);
                        intent.PutExtra("hRequest1", UserNameParam);
                        intent.PutExtra("CID", CID);
                        intent.PutExtra("IsWhite", IsWhite);

                        intent.PutExtra("Filter", filter);
                        intent.PutExtra("Format", "F2");
                        intent.PutExtra("PageNo", pageNo);
                       

                        if (cartlist != null)
                        {
                            intent.PutExtra("CartList", cartlist);
                        }

                      

                         Context.StartActivity(intent);
                     }
                 }
                 else
                 {
                     IsSwap = false;
                 }
             }

             public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) 
             {
                 return true;
             }

             public void  OnShowPress(MotionEvent e) 
             {
             }

             public bool OnSingleTapUp(MotionEvent e) 
             {
                 return true;
             }

             public override bool OnTouchEvent(MotionEvent e)
             {

                 gDetect.OnTouchEvent(e);

                 return false;
             }

             public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
             {
                 return true;
             }
         }

        public class GestureWView : WebView, GestureDetector.IOnGestureListener
        {
            public GestureDetector gDetect;
            private Context Ncontext;
            private AlertDialog ad001;

            OrderList ol = new OrderList();

            public GestureWView(Context context) : base(context)
            {
                Ncontext = context;
                gDetect = new GestureDetector(this, null);

            }



            public bool OnDown(MotionEvent e)
            {
                return true;
            }

            public void OnLongPress(MotionEvent e)
            {
                if (IsSwap == false)
                {
                    var id = this.Id;

                    string strDesignno = string.Empty;

                    if (xmld1 != null && xmld1.HasChildNodes)
                    {
                        XmlNodeList XnList = null;

                        XnList = xmld1.SelectNodes("clogin/Design");

                        if (XnList != null && XnList.Count > 0)
                        {
                            for (int i = 0; i < XnList.Count; i++)
                            {
                                if (i == id)
                                {
                                    strDesignno = XnList[i]["designno"].InnerText.Trim();
                                    break;
                                }
                            }
                        }
                    }
                   
                    if (strDesignno.Trim() != "")
                    {
                        string filter = strFilter;

                        Intent intent = new Intent(this.Context, typeof(Act_Catelog1));

                        intent.PutExtra("UName", UserName);
                        intent.PutExtra("Passwd", Password);
                        intent.PutExtra("hRequest", BaseUrl);
                        intent.PutExtra("hRequest1", UserNameParam);
                        intent.PutExtra("CID", CID);
                        intent.PutExtra("IsWhite", IsWhite);

                        intent.PutExtra("Filter", filter);
                        intent.PutExtra("Format", "F2");
                        intent.PutExtra("PageNo", pageNo.ToString());
                        intent.PutExtra("RecNo", (id+1).ToString());
                        intent.PutExtra("TotRecPerPage", "15");

                        if (cartlist != null)
                        {
                            intent.PutExtra("CartList", cartlist);
                        }



                        Context.StartActivity(intent);
                    }
                }
                else
                {
                    IsSwap = false;
                }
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

                gDetect.OnTouchEvent(e);

                return false;
            }

            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                return true;
            }
        }
    }
}
