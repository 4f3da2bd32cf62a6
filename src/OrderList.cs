using System;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace ZenmeLix
{
    [Activity(Label = "Order List")]
    public class OrderList : Activity
    {
        string UserName = string.Empty;
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        static string CID = string.Empty;
        static string IMEINO = string.Empty;
        static string IsWhite = string.Empty;
        string backFlag = string.Empty;
        byte[] CartList;
        byte[] list;
        DataTable newdt = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            UserName = this.Intent.GetStringExtra("UName");
            Password = this.Intent.GetStringExtra("Passwd");
            BaseUrl = this.Intent.GetStringExtra("hRequest");
            UserNameParam = this.Intent.GetStringExtra("hRequest1");
            backFlag = this.Intent.GetStringExtra("backFlag");
            CartList = this.Intent.GetByteArrayExtra("CartList");
            list = this.Intent.GetByteArrayExtra("list");
            SetContentView(Resource.Layout.OrderList);

            if (backFlag == "Y" && list != null)
            {
                MemoryStream memoryStream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                memoryStream.Write(list, 0, list.Length);
                memoryStream.Seek(0, SeekOrigin.Begin);
                newdt = (DataTable)formatter.Deserialize(memoryStream);
            }
            else
            {
                CID = this.Intent.GetStringExtra("CID");
                IMEINO = this.Intent.GetStringExtra("IMEINO");
                IsWhite = this.Intent.GetStringExtra("IsWhite");
                newdt = GetOrders();
            }

            ShowOrders();
        }

        private DataTable GetOrders()
        {
            WebRequest req = WebRequest.Create(BaseUrl + "apiorderlist.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password));
            req.Method = "GET";
            if (req.UseDefaultCredentials)
            {
                req.Credentials = System.Net.CredentialCache.DefaultCredentials;
            }
            req.ContentType = "xml";
            req.Proxy = null;
            DataSet dsData = new DataSet();

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    dsData.ReadXml(sr);
                }
            }
            catch (Exception ex)
            {
                new AlertDialog.Builder(this).SetTitle("ORO").SetMessage(ex.Message).Show();
            }

            if (dsData.Tables.Count == 0)
            {
                return new DataTable();
            }
            return dsData.Tables[0];
        }

        private void ShowOrders()
        {
            TableLayout tblOrders = FindViewById<TableLayout>(Resource.Id.tblOrderView);
            tblOrders.RemoveAllViews();
            int width = this.WindowManager.DefaultDisplay.Width;

            TableRow trHead = new TableRow(this);
            trHead.SetBackgroundColor(Color.Rgb(71, 41, 37));
            trHead.AddView(Cell("Order", width * 0.22, Color.White));
            trHead.AddView(Cell("Design", width * 0.2, Color.White));
            trHead.AddView(Cell("ODate", width * 0.24, Color.White));
            trHead.AddView(Cell("DDate", width * 0.24, Color.White));
            trHead.AddView(Cell("", width * 0.1, Color.White));
            tblOrders.AddView(trHead);

            for (int i = 0; i < newdt.Rows.Count; i++)
            {
                int rowID = i;
                TableRow tr0 = new TableRow(this);
                tr0.SetBackgroundColor(i % 2 == 0 ? Color.White : Color.Rgb(240, 226, 191));
                tr0.SetPadding(0, 4, 0, 4);

                DateTime dt = Convert.ToDateTime(newdt.Rows[i]["OrderDate"].ToString());
                tr0.AddView(Cell(newdt.Rows[i]["OrderId"].ToString(), width * 0.22, Color.Black));
                tr0.AddView(Cell(newdt.Rows[i]["DesignCode"].ToString(), width * 0.2, Color.Black));
                tr0.AddView(Cell(dt.ToString("dd-MMM-yyyy"), width * 0.24, Color.Black));
                tr0.AddView(Cell(newdt.Rows[i]["DueDate"].ToString(), width * 0.24, Color.Black));
                tr0.AddView(Cell(newdt.Rows[i]["IsViewed"].ToString() == "0" ? "New" : "", width * 0.1, Color.Red));

                tr0.Click += delegate (object sender, EventArgs e)
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    MemoryStream ms1 = new MemoryStream();
                    bf.Serialize(ms1, newdt);
                    list = ms1.ToArray();

                    Intent intent = new Intent(this, typeof(OLPopUp));
                    intent.PutExtra("UName", UserName);
                    intent.PutExtra("Passwd", Password);
                    intent.PutExtra("hRequest", BaseUrl);
                    intent.PutExtra("hRequest1", UserNameParam);
                    intent.PutExtra("IsWhite", IsWhite);
                    intent.PutExtra("CartList", CartList);
                    intent.PutExtra("list", list);
                    intent.PutExtra("RowId", rowID.ToString());
                    this.Finish();
                    this.StartActivity(intent);
                };
                tblOrders.AddView(tr0);
            }
        }

        private TextView Cell(string text, double width, Color color)
        {
            TextView tv = new TextView(this);
            tv.Text = text;
            tv.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            tv.SetTextColor(color);
            tv.SetPadding(8, 0, 0, 0);
            tv.SetWidth((int)width);
            return tv;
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
            intent.PutExtra("CartList", CartList);
            intent.PutExtra("IsWhite", IsWhite);
            this.Finish();
            StartActivity(intent);
        }
    }
}
