using System;
using System.IO;
using System.Net;
using System.Xml;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Graphics;
using Android.Content;

using Android.Content.PM;

using LayoutParams = Android.Views.ViewGroup.LayoutParams;

namespace ZenmeLix
{
    [Activity(Label = "Catalog", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NCataloue : Android.App.Activity, GestureDetector.IOnGestureListener
    {
        GestureDetector _g1;

        TableLayout tblCatalogue;
        TextView lblPageNo;
        string UserName = string.Empty;
        byte[] cartlist = null;
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        string CID = string.Empty;
        string IsWhite = string.Empty;
        string strFilter = string.Empty;
        string IMEINO = string.Empty;
        string Format = string.Empty;
        string strPageNo = string.Empty;
        int pageNo = 1;
        int totalPages = 0;
        int pageLength = 10;
        XmlDocument xmld1 = null;

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            float deltaX = e1.GetX() - e2.GetX();
            if (deltaX > 0) {
                if (pageNo < totalPages)
                    pageNo++;
            }
            else {
                if (pageNo > 1)
                    pageNo--;
            }

            GetCatalog(pageNo.ToString());

            return true;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            CID = Intent.GetStringExtra("CID");
            IsWhite = Intent.GetStringExtra("IsWhite");
            strFilter = Intent.GetStringExtra("Filter") != null ? Intent.GetStringExtra("Filter") : "";
            cartlist = Intent.GetByteArrayExtra("CartList");
            IMEINO = Intent.GetStringExtra("IMEINO");
            Format = Intent.GetStringExtra("Format");
            strPageNo = Intent.GetStringExtra("PageNo") != null ? Intent.GetStringExtra("PageNo") : "";
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.NCatalogue);

            tblCatalogue = FindViewById<TableLayout>(Resource.Id.tblCatalogue);
            lblPageNo = FindViewById<TextView>(Resource.Id.lblPageNo);

            _g1 = new GestureDetector(this);

            pageNo = strPageNo.Trim() != "" ? int.Parse(strPageNo.Trim()) : 1;

            GetCatalog(pageNo.ToString());

            ImageButton btnGrid = FindViewById<ImageButton>(Resource.Id.btnGrid1);
            btnGrid.Click += delegate {
                Intent intent = new Intent(this, typeof(NCatalog2));
                intent.PutExtra("UName", UserName);
                intent.PutExtra("Passwd", Password);
                intent.PutExtra("hRequest", BaseUrl);
                intent.PutExtra("hRequest1", UserNameParam);
                intent.PutExtra("CID", CID);
                intent.PutExtra("IMEINO", IMEINO);
                intent.PutExtra("CartList", cartlist);
                intent.PutExtra("IsWhite", IsWhite);
                intent.PutExtra("Filter", strFilter);
                intent.PutExtra("Format", "F1");
                StartActivity(intent);
            };
        }

        public void GetCatalog(string PagNo)
        {
            lblPageNo.Text = "";
            WebRequest request = WebRequest.Create(BaseUrl + "GetDesignDtls.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&PageLength=" + pageLength + "&PageNo=" + PagNo + strFilter);
            request.Proxy = null;
            request.ContentType = "xml";
            request.Method = "GET";
            xmld1 = new XmlDocument();
            xmld1.XmlResolver = null;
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
            int imgWidth = metrics.WidthPixels / 4;
            int ht = (int)(imgWidth / metrics.Density);

            tblCatalogue.RemoveAllViews();
            if (xmld1.HasChildNodes)
            {
                XmlNodeList XnList = xmld1.SelectNodes("clogin/Design");
                for (int i = 0; i < XnList.Count; i++)
                {
                    totalPages = int.Parse(XnList[0]["NoOfPages"].InnerText.Trim() != "" ? XnList[0]["NoOfPages"].InnerText.Trim() : "0");
                    lblPageNo.Text = PagNo + " / " + totalPages + " ";

                    string strDesignno = XnList[i]["designno"].InnerText.Trim();

                    TableRow tr = new TableRow(this);
                    tr.SetBackgroundColor(Color.Rgb(228, 217, 195));
                    tr.SetPadding(3, 3, 3, 0);

                    WebView webView = new WebView(this);
                    webView.VerticalScrollBarEnabled = false;
                    webView.HorizontalScrollBarEnabled = false;
                    webView.LoadUrl(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + ht.ToString() + "&WIDTH=" + ht.ToString() + "&DESIGNNO=" + strDesignno);
                    tr.AddView(webView);
                    webView.LayoutParameters.Height = imgWidth;
                    webView.LayoutParameters.Width = imgWidth;

                    TextView tvDesign = new TextView(this);
                    tvDesign.SetTextColor(Color.Black);
                    tvDesign.Text = strDesignno;
                    tr.AddView(tvDesign);

                    TextView tvPcs = new TextView(this);
                    tvPcs.SetTextColor(Color.Black);
                    tvPcs.Text = "Pcs " + XnList[i]["pieces"].InnerText.Trim();
                    tr.AddView(tvPcs);

                    TextView tvWt = new TextView(this);
                    tvWt.SetTextColor(Color.Black);
                    tvWt.Text = "Wt " + XnList[i]["towt"].InnerText.Trim();
                    tr.AddView(tvWt);

                    int recNo = i + 1;
                    tr.Click += delegate {
                        Intent intent = new Intent(this, typeof(Act_Catelog1));
                        intent.PutExtra("UName", UserName);
                        intent.PutExtra("Passwd", Password);
                        intent.PutExtra("hRequest", BaseUrl);
                        intent.PutExtra("hRequest1", UserNameParam);
                        intent.PutExtra("CID", CID);
                        intent.PutExtra("IMEINO", IMEINO);
                        intent.PutExtra("IsWhite", IsWhite);
                        intent.PutExtra("Filter", strFilter);
                        intent.PutExtra("Format", "F1");
                        intent.PutExtra("PageNo", pageNo.ToString());
                        intent.PutExtra("RecNo", recNo.ToString());
                        intent.PutExtra("TotRecPerPage", pageLength.ToString());
                        if (cartlist != null)
                        {
                            intent.PutExtra("CartList", cartlist);
                        }
                        StartActivity(intent);
                    };

                    tblCatalogue.AddView(tr);
                }
            }
        }

        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(NavMainAct));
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
        #endregion
    }
}
