using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;

using Android.Webkit;

namespace ZenmeLix
{
   [Activity(Label = "Order Details", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/MyTextStyle")]
    public class OLPopUp : Activity, GestureDetector.IOnGestureListener
    {
        private GestureDetector _gestureDetector;
        private string RegistrationCredentials = string.Empty;

        private string RID = string.Empty;
        static string UserName = string.Empty;
        static string Password = string.Empty;
        static string BaseUrl = string.Empty;
        static string UserNameParam = string.Empty;
        static string IsWhite = string.Empty;

        private string RIDBack = string.Empty;



        private string IMEINO = string.Empty;

        private string strPageNo=string.Empty;
        private string oDesgNo = "";
        static int RowId;
        private string backflag = "";
        static XmlDocument xml = new XmlDocument();
        static AlertDialog.Builder ab = null;
        static GestureDialog gestureDialog = null;
        private string WishListID_G;
        private AlertDialog adSort;
        private AlertDialog ad001;
       
        static DataSet dsData = new DataSet();
        static DataTable newdt = null;
        static DataView dv = new DataView();
        static string OrderID = "";
        public TableLayout tblOrdv;
        static string rid = "";
        static int PageCount;
        static int count;
        int index;

        public static string Designcode = "";
        public static string orderid = "";

        public byte[] list;
         public Byte[] cartlist;
 

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");

            RID = Intent.GetStringExtra("RowId");
            IsWhite = Intent.GetStringExtra("IsWhite");
            RIDBack = Intent.GetStringExtra("rowIDback");

            backflag = Intent.GetStringExtra("backflag");


            if (RID != "" || RID != null)
            {

                RowId = Convert.ToInt32(RID);

            }

            if (backflag == "A")
            {

                RowId = Convert.ToInt32(RIDBack);

            }

            list = Intent.GetByteArrayExtra("list");
            cartlist = Intent.GetByteArrayExtra("CartList");
            if (list != null)
            {

                MemoryStream memoryStream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                memoryStream.Write(list, 0, list.Length);
                memoryStream.Seek(0, SeekOrigin.Begin);

                newdt = (DataTable)formatter.Deserialize(memoryStream);


            }

            SetContentView(Resource.Layout.popup);


           
            _gestureDetector = new GestureDetector(this);
            PopUp(RowId);
            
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
            _gestureDetector.OnTouchEvent(e);




            return false;
        }
        public override bool OnGenericMotionEvent(MotionEvent e)
        {
            return base.OnGenericMotionEvent(e);
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            try
            {

                float Dx = e1.GetX() - e2.GetX();

                if (Dx > 0)
                {

                    if (RowId < count - 1)
                    {
                        RowId = RowId + 1;
                    }
                }
                else
                {

                    if (RowId >= 1)
                    {
                        RowId = RowId - 1;
                    }

                }


                PopUp(RowId);

                return true;

            }
            catch (Exception throwedException)
            {
                return false;
            }

        }
        public void PopUp(Int32 rowID)
        {
            int val = 0;

             count = newdt.Rows.Count;

            try
            {
                if (gestureDialog == null)
                {
                    gestureDialog = new GestureDialog(this, 0);
                    val = 1;

                }

                else
                {
                    val = 0;
                    if (tblOrdv != null)
                    {
                        tblOrdv.RemoveAllViews();
                    }
                }



                int width = gestureDialog.Window.WindowManager.DefaultDisplay.Width;

                tblOrdv = FindViewById<TableLayout>(Resource.Id.tbl001);


                TableRow tl11 = new TableRow(this);

                tl11.SetBackgroundColor(Color.Rgb(71, 41, 37));
                tl11.SetBackgroundResource(Resource.Drawable.RowButton);

                tl11.SetGravity(GravityFlags.CenterVertical);
                TextView txtCaptionCodeh = new TextView(this);
                txtCaptionCodeh.Text = newdt.Rows[rowID]["CheckCode"].ToString();
                txtCaptionCodeh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);

                txtCaptionCodeh.SetPadding(8, 0, 0, 0);
                txtCaptionCodeh.SetTextColor(Color.Black);

                txtCaptionCodeh.SetWidth((int)(width * 0.3));
                tl11.AddView(txtCaptionCodeh);

                TextView txtOrderida = new TextView(this);
                txtOrderida.Text = newdt.Rows[rowID]["OrderId"].ToString();
                txtOrderida.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtOrderida.SetTextColor(Color.Black);
                txtOrderida.SetWidth((int)(width * 0.4));
                txtOrderida.SetPadding((int)(width * 0.15), 0, 0, 0);
                tl11.AddView(txtOrderida);
                tblOrdv.AddView(tl11);
                TableRow trow11 = new TableRow(this);
                trow11.SetBackgroundColor(Color.White);



                TableLayout tcaOType = new TableLayout(this);
                tcaOType.SetBackgroundColor(Color.White);

                TableRow tOTyprow11 = new TableRow(this);
                tOTyprow11.SetBackgroundColor(Color.Rgb(240, 226, 191));
                tOTyprow11.SetPadding(0, 2, 0, 2);

                TextView txtOTypCodeh = new TextView(this);
                txtOTypCodeh.Text = "OType";
                txtOTypCodeh.SetTextColor(Android.Graphics.Color.Black);
                txtOTypCodeh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtOTypCodeh.SetWidth((int)(width * 0.2));
                txtOTypCodeh.SetPadding(8, 0, 0, 0);
                tOTyprow11.AddView(txtOTypCodeh);

                TextView txtOTypCode = new TextView(this);
                txtOTypCode.Text = newdt.Rows[rowID]["OrderType"].ToString();
                txtOTypCode.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtOTypCode.SetTextColor(Android.Graphics.Color.Black);
                txtOTypCode.SetWidth((int)(width * 0.2));
                tOTyprow11.AddView(txtOTypCode); // adding textview 1 to row

                tcaOType.AddView(tOTyprow11);

                TableLayout.LayoutParams linemarginOT = (TableLayout.LayoutParams)tOTyprow11.LayoutParameters;
                linemarginOT.SetMargins(0, 0, 1, 1);


                TableRow tDesgrow11 = new TableRow(this);
                tDesgrow11.SetBackgroundColor(Color.Rgb(240, 226, 191));
                tDesgrow11.SetPadding(0, 2, 0, 2);

                TextView txtDesgCodeh = new TextView(this);
                txtDesgCodeh.Text = "Design";
                txtDesgCodeh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtDesgCodeh.SetTextColor(Android.Graphics.Color.Black);
                txtDesgCodeh.SetPadding(8, 0, 0, 0);
                txtDesgCodeh.SetWidth((int)(width * 0.2));

                tDesgrow11.AddView(txtDesgCodeh);


                TextView txtDesgCode = new TextView(this);
                txtDesgCode.Text = newdt.Rows[rowID]["DesignCode"].ToString();
                txtDesgCode.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtDesgCode.SetTextColor(Android.Graphics.Color.Black);
                txtDesgCode.SetWidth((int)(width * 0.2));
                tDesgrow11.AddView(txtDesgCode); // adding textview 1 to row


                tcaOType.AddView(tDesgrow11);

                trow11.AddView(tcaOType);
                tcaOType.LayoutParameters.Width = (int)(width * 0.5);

                TableLayout.LayoutParams linemarginDesg = (TableLayout.LayoutParams)tDesgrow11.LayoutParameters;
                linemarginDesg.SetMargins(0, 0, 1, 1);


                TableLayout cdtable = new TableLayout(this);
                cdtable.SetBackgroundColor(Color.White);


                TableRow tOdaterow11 = new TableRow(this);
                tOdaterow11.SetBackgroundColor(Color.Rgb(240, 226, 191));
                tOdaterow11.SetPadding(0, 2, 0, 2);

                TextView txtDuedateh = new TextView(this);
                txtDuedateh.Text = "DDate";
                txtDuedateh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtDuedateh.SetTextColor(Android.Graphics.Color.Black);
                txtDuedateh.SetPadding(8, 0, 0, 0);
                txtDuedateh.SetWidth((int)(width * 0.15));
                tOdaterow11.AddView(txtDuedateh);



                TextView txtDuedate = new TextView(this);
              
                txtDuedate.Text = newdt.Rows[rowID]["DueDate"].ToString();
                txtDuedate.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtDuedate.SetTextColor(Android.Graphics.Color.Black);
                txtDuedate.SetWidth((int)(width * 0.25));
                tOdaterow11.AddView(txtDuedate); // adding textview 1 to row
                cdtable.AddView(tOdaterow11);

                TableLayout.LayoutParams linemarginOD = (TableLayout.LayoutParams)tOdaterow11.LayoutParameters;
                linemarginOD.SetMargins(0, 0, 1, 1);


                TableRow tOdate1row11 = new TableRow(this);
                tOdate1row11.SetBackgroundColor(Color.Rgb(240, 226, 191));
                tOdate1row11.SetPadding(0, 2, 0, 2);

                TextView txtOrderDateh = new TextView(this);
                txtOrderDateh.Text = "ODate";
                txtOrderDateh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtOrderDateh.SetTextColor(Android.Graphics.Color.Black);
                txtOrderDateh.SetPadding(8, 0, 0, 0);
                txtOrderDateh.SetWidth((int)(width * 0.15));
                tOdate1row11.AddView(txtOrderDateh);


                TextView txtOrderDtDate = new TextView(this);

                DateTime dt = Convert.ToDateTime(newdt.Rows[rowID]["OrderDate"].ToString());

                txtOrderDtDate.Text = dt.ToString("dd-MMM-yyyy");
                txtOrderDtDate.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtOrderDtDate.SetTextColor(Android.Graphics.Color.Black);
                txtOrderDtDate.SetWidth((int)(width * 0.25));
                tOdate1row11.AddView(txtOrderDtDate); // adding textview 1 to row


                cdtable.AddView(tOdate1row11);

                trow11.AddView(cdtable);

                trow11.Click += delegate
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    MemoryStream ms1 = new MemoryStream();
                    bf.Serialize(ms1, newdt);
                    list = ms1.ToArray();

                    Intent intent = new Intent(this, typeof(OrderList));
                    intent.PutExtra("UName", UserName);
                    intent.PutExtra("Passwd", Password);
                    intent.PutExtra("hRequest", BaseUrl);
                    intent.PutExtra("hRequest1", UserNameParam);
                    intent.PutExtra("backFlag", "Y");
                    intent.PutExtra("CartList", cartlist);
                    intent.PutExtra("list", list);
                    intent.PutExtra("RowId", RowId.ToString());
                    intent.PutExtra("strcurrpage", strPageNo);
                    this.Finish();
                    this.StartActivity(intent);




                };

                cdtable.LayoutParameters.Width = (int)(width * 0.5);

                tblOrdv.AddView(trow11);

                TableLayout.LayoutParams linemarginOD1 = (TableLayout.LayoutParams)tOdate1row11.LayoutParameters;
                linemarginOD1.SetMargins(0, 0, 1, 1);

                TableRow trow4 = new TableRow(this);
                trow4.SetBackgroundColor(Android.Graphics.Color.Rgb(247, 239, 220));
                trow4.SetPadding(0, 2, 0, 2);
                TextView txtDistvalue = new TextView(this);
                txtDistvalue.Text = newdt.Rows[rowID]["Distributer"].ToString();
                txtDistvalue.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtDistvalue.SetWidth((int)(width * 0.4));
                txtDistvalue.SetPadding(8, 0, 0, 0);
                txtDistvalue.SetTextColor(Android.Graphics.Color.Black);
                trow4.AddView(txtDistvalue);

                TextView txtPCvalue = new TextView(this);
                txtPCvalue.Text = newdt.Rows[rowID]["PC"].ToString();
                txtPCvalue.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtPCvalue.SetWidth((int)(width * 0.15));
                txtPCvalue.SetPadding((int)(width * 0.34), 0, 0, 0);
                txtPCvalue.SetTextColor(Android.Graphics.Color.Black);
                trow4.AddView(txtPCvalue);
                tblOrdv.AddView(trow4);

                TableRow trow13 = new TableRow(this);
                trow13.SetBackgroundColor(Android.Graphics.Color.White);
                TableLayout tabWtPc1 = new TableLayout(this);

                tabWtPc1.SetBackgroundColor(Android.Graphics.Color.Silver);


                TableRow tWtPCrh = new TableRow(this);
                tWtPCrh.SetBackgroundColor(Color.White);
                tWtPCrh.SetPadding(0, 2, 0, 2);

                TableLayout tabWtPc = new TableLayout(this);
                tabWtPc.SetBackgroundColor(Android.Graphics.Color.White);

                TableRow tWtrh = new TableRow(this);

                TextView txtWtRHcap = new TextView(this);
                txtWtRHcap.Text = "WT(g)";
                txtWtRHcap.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtWtRHcap.Visibility = ViewStates.Invisible;
                txtWtRHcap.SetPadding(8, 0, 0, 0);
                txtWtRHcap.SetWidth((int)(width * 0.2));
                txtWtRHcap.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                tWtrh.AddView(txtWtRHcap);

                tabWtPc.AddView(tWtrh);

                TableLayout.LayoutParams linemarginWtRSh = (TableLayout.LayoutParams)tWtrh.LayoutParameters;
                linemarginWtRSh.SetMargins(0, 1, 0, 1);


                TableRow tPCsrh = new TableRow(this);

                TextView txtPCsrh = new TextView(this);
                txtPCsrh.Text = "PCS";
                txtPCsrh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtPCsrh.SetWidth((int)(width * 0.2));
                txtPCsrh.SetPadding(8, 0, 0, 0);
                txtPCsrh.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                tPCsrh.AddView(txtPCsrh);

                tabWtPc.AddView(tPCsrh);

                TableLayout.LayoutParams linemarginrWtPc = (TableLayout.LayoutParams)tPCsrh.LayoutParameters;
                linemarginrWtPc.SetMargins(0, 1, 0, 1);

                tWtPCrh.AddView(tabWtPc);

                TableLayout tabWtPcValue = new TableLayout(this);
                tabWtPcValue.SetBackgroundColor(Android.Graphics.Color.White);

                TableRow tWtValuerh = new TableRow(this);

                TextView txtWtRHVal = new TextView(this);
                txtWtRHVal.Text = newdt.Rows[rowID]["Wt"].ToString();
                txtWtRHVal.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtWtRHVal.Visibility = ViewStates.Invisible;
                txtWtRHVal.SetWidth((int)(width * 0.2));
                txtWtRHVal.SetTextColor(Android.Graphics.Color.Black);
                tWtValuerh.AddView(txtWtRHVal); // adding textview 1 to row

                tabWtPcValue.AddView(tWtValuerh);

                TableLayout.LayoutParams linemarginWt = (TableLayout.LayoutParams)tWtValuerh.LayoutParameters;
                linemarginWt.SetMargins(0, 1, 0, 1);


                TableRow tPCValuesrh = new TableRow(this);

                TextView txtPCrhValues = new TextView(this);
                txtPCrhValues.Text = newdt.Rows[rowID]["Pcs"].ToString();
                txtPCrhValues.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtPCrhValues.SetPadding(0, 0, 0, 0);
                txtPCrhValues.SetTextColor(Android.Graphics.Color.Black);
                tPCValuesrh.AddView(txtPCrhValues); // adding textview 1 to row

                tabWtPcValue.AddView(tPCValuesrh);

                TableLayout.LayoutParams linemarginrPcValues = (TableLayout.LayoutParams)tPCValuesrh.LayoutParameters;
                linemarginrPcValues.SetMargins(0, 1, 0, 1);


                tWtPCrh.AddView(tabWtPcValue);

                tabWtPc1.AddView(tWtPCrh);

                TableLayout.LayoutParams linemarginTWTPC = (TableLayout.LayoutParams)tWtPCrh.LayoutParameters;
                linemarginTWTPC.SetMargins(0, 1, 1, 1);

                TableRow trowSizeCol = new TableRow(this);
                trowSizeCol.SetBackgroundColor(Android.Graphics.Color.White);
                trowSizeCol.SetPadding(0, 5, 0, 5);
                TextView txtdesgsize = new TextView(this);
                txtdesgsize.Text = "SIZE";
                txtdesgsize.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtdesgsize.SetWidth((int)(width * 0.2));
                txtdesgsize.SetPadding(8, 0, 0, 0);
                txtdesgsize.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                trowSizeCol.AddView(txtdesgsize); // adding textview 1 to row

                TextView txtdesgsizeValue = new TextView(this);
                txtdesgsizeValue.Text = newdt.Rows[rowID]["Size"].ToString();
                txtdesgsizeValue.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtdesgsizeValue.SetPadding(1, 0, 0, 0);
                txtdesgsizeValue.SetWidth((int)(width * 0.2));
                txtdesgsizeValue.SetTextColor(Color.Black);
                trowSizeCol.AddView(txtdesgsizeValue); // adding textview 1 to row
                tabWtPc1.AddView(trowSizeCol);

                TableLayout.LayoutParams linemarginSIZE = (TableLayout.LayoutParams)trowSizeCol.LayoutParameters;
                linemarginSIZE.SetMargins(0, 0, 1, 1);

                TableRow tColen = new TableRow(this);
                tColen.SetBackgroundColor(Android.Graphics.Color.White);
                tColen.SetPadding(0, 5, 0, 5);

                TextView txtColencap = new TextView(this);
                txtColencap.Text = "COL RH";
                txtColencap.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtColencap.SetPadding(8, 0, 0, 0);
                txtColencap.SetWidth((int)(width * 0.2));
                txtColencap.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                tColen.AddView(txtColencap);

                TextView txtColenvalue = new TextView(this);
                txtColenvalue.Text = newdt.Rows[rowID]["Colouren"].ToString();
                txtColenvalue.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtColenvalue.SetWidth((int)(width * 0.26));
                txtColenvalue.SetTextColor(Android.Graphics.Color.Black);
                tColen.AddView(txtColenvalue); // adding textview 1 to row


                tabWtPc1.AddView(tColen);

                TableLayout.LayoutParams linemarginCOLRH = (TableLayout.LayoutParams)tColen.LayoutParameters;
                linemarginCOLRH.SetMargins(0, 0, 1, 1);

                trow13.AddView(tabWtPc1);


                tabWtPc1.LayoutParameters.Width = (int)(width * 0.5);


                TableLayout tabWtenPcen1 = new TableLayout(this);
                tabWtenPcen1.SetBackgroundColor(Android.Graphics.Color.Silver);

                TableRow tWtenPcen = new TableRow(this);
                tWtenPcen.SetBackgroundColor(Color.White);
                tWtenPcen.SetPadding(0, 2, 0, 2);

                TextView txtWtenSh = new TextView(this);
                txtWtenSh.Text = "WT(g)";
                txtWtenSh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtWtenSh.SetPadding(8, 0, 0, 0);
                txtWtenSh.SetWidth((int)(width * 0.2));
                txtWtenSh.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                tWtenPcen.AddView(txtWtenSh);

                TableLayout tabWtenPcenVal = new TableLayout(this);
                tabWtenPcenVal.SetBackgroundColor(Android.Graphics.Color.White);

                TableRow tWtenVal = new TableRow(this);

                TextView txtWtenVal = new TextView(this);
                txtWtenVal.Text = newdt.Rows[rowID]["Wt"].ToString();
                txtWtenVal.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtWtenVal.SetWidth((int)(width * 0.1));
                txtWtenVal.SetTextColor(Android.Graphics.Color.Black);
                tWtenVal.AddView(txtWtenVal); // adding textview 1 to row


                tabWtenPcenVal.AddView(tWtenVal);

                TableLayout.LayoutParams linemarginWetnVal = (TableLayout.LayoutParams)tWtenVal.LayoutParameters;
                linemarginWetnVal.SetMargins(0, 1, 0, 1);


                TableRow tPCenValues = new TableRow(this);

                TextView txtPCenValues = new TextView(this);
                txtPCenValues.Text = newdt.Rows[rowID]["ActualWt"].ToString();
                txtPCenValues.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtPCenValues.SetPadding(0, 0, 0, 0);
                txtPCenValues.SetTextColor(Android.Graphics.Color.Black);
                tPCenValues.AddView(txtPCenValues); // adding textview 1 to row

                tabWtenPcenVal.AddView(tPCenValues);

                TableLayout.LayoutParams linemarginPcValues = (TableLayout.LayoutParams)tPCenValues.LayoutParameters;
                linemarginPcValues.SetMargins(0, 1, 0, 1);


                tWtenPcen.AddView(tabWtenPcenVal);

                tabWtenPcen1.AddView(tWtenPcen);
                TableLayout.LayoutParams linemarginTWTPCEnVal = (TableLayout.LayoutParams)tWtenPcen.LayoutParameters;
               


                linemarginTWTPCEnVal.SetMargins(0, 1, 1, 1);
                TableRow tKT = new TableRow(this);
                tKT.SetBackgroundColor(Color.White);
                tKT.SetPadding(0, 5, 0, 5);

                TextView tKTh = new TextView(this);
                tKTh.Text = "KT";
                tKTh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                tKTh.SetPadding(8, 0, 0, 0);
                tKTh.SetWidth((int)(width * 0.2));
                tKTh.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                tKT.AddView(tKTh); // adding textview 1 to row

                TextView tKTv = new TextView(this);
                tKTv.Text = newdt.Rows[rowID]["Carat"].ToString();
                tKTv.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                tKTv.SetWidth((int)(width * 0.25));
                tKTv.SetTextColor(Android.Graphics.Color.Black);
                tKT.AddView(tKTv); // adding textview 1 to row


                tabWtenPcen1.AddView(tKT);

                TableLayout.LayoutParams linemarginSIZEen = (TableLayout.LayoutParams)tKT.LayoutParameters;
                linemarginSIZEen.SetMargins(0, 0, 1, 1);

                TableRow tColor = new TableRow(this);
                tColor.SetBackgroundColor(Color.White);
                tColor.SetPadding(0, 5, 0, 5);

                TextView txtColorh = new TextView(this);
                txtColorh.Text = "COL EN";
                txtColorh.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtColorh.SetPadding(8, 0, 0, 0);
                txtColorh.SetWidth((int)(width * 0.2));
                txtColorh.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                tColor.AddView(txtColorh); // adding textview 1 to row

                TextView txtColorvalue = new TextView(this);
                txtColorvalue.Text = newdt.Rows[rowID]["Colouren"].ToString();
                txtColorvalue.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
                txtColorvalue.SetWidth((int)(width * 0.25));
                txtColorvalue.SetTextColor(Android.Graphics.Color.Black);
                tColor.AddView(txtColorvalue); // adding textview 1 to row


                tabWtenPcen1.AddView(tColor);

                TableLayout.LayoutParams linemargincol = (TableLayout.LayoutParams)tColor.LayoutParameters;
                linemargincol.SetMargins(0, 0, 1, 1);

                trow13.AddView(tabWtenPcen1);

                tabWtenPcen1.LayoutParameters.Width = (int)(width * 0.5);


                tblOrdv.AddView(trow13);


                TableLayout tComments = new TableLayout(this);
                tComments.SetBackgroundColor(Color.White);
                TableRow tCommentsrh = new TableRow(this);
                TableLayout tabCommentsValue = new TableLayout(this);

                TableRow tCommentsValue = new TableRow(this);
                tCommentsValue.SetBackgroundColor(Color.White);
                tCommentsValue.SetPadding(2, 4, 0, 5);

               
                TextView txtComments = new TextView(this);

                string strComments = newdt.Rows[rowID]["strComments"].ToString();
                strComments = strComments.Replace("\\&", "&");
                strComments = System.Net.WebUtility.HtmlDecode(strComments);

                txtComments.Text =  strComments;
                txtComments.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);

                txtComments.SetWidth((int)(width * 0.45));
                txtComments.SetPadding(8, 0, 0, 0);
                txtComments.SetTextColor(Android.Graphics.Color.Rgb(104, 104, 104));
                tCommentsValue.AddView(txtComments); // adding textview 1 to row
                tabCommentsValue.AddView(tCommentsValue);
                tCommentsrh.AddView(tabCommentsValue);
                tabCommentsValue.LayoutParameters.Width = (int)(width * 0.5);
                TableLayout.LayoutParams linemarginComments = (TableLayout.LayoutParams)tCommentsValue.LayoutParameters;
                linemarginComments.SetMargins(0, 0, 1, 0);
                tCommentsValue.LayoutParameters.Height = 300;



                TableLayout tDesgen = new TableLayout(this);

                TableRow tDesgjpeg = new TableRow(this);
                tDesgjpeg.SetBackgroundColor(Color.White);
                tDesgjpeg.SetPadding(2, 4, 0, 5);

                
                string desn = newdt.Rows[rowID]["DesignCode"].ToString();
                orderid = newdt.Rows[rowID]["OrderId"].ToString();

                if (desn == "")
                {

                    Designcode = "&OrderId="+ newdt.Rows[rowID]["OrderId"].ToString();
                }
                else
                {
                    Designcode = "&DESIGNNO=" + newdt.Rows[rowID]["DesignCode"].ToString();
                }



                Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthPixels = metrics.WidthPixels;
                float dpWidth = widthPixels / metrics.Density;

                decimal dpWidth1 = decimal.Parse(dpWidth.ToString());
                dpWidth = (float)Math.Round(dpWidth1, 0);
                int dpValue = int.Parse(dpWidth.ToString()) - 60;

                float Density = metrics.Density;
                int dd = (int)Math.Round(Density);


                int width1 = (widthPixels - 130) / 2 / dd;

                GestureWeb mWebView = new GestureWeb(this);
                WebSettings webSettings = mWebView.Settings;
                webSettings.UseWideViewPort = true;

                mWebView.LoadUrl(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + width1 + "&WIDTH=" + width1 +  Designcode);

                wvflag = 1;

                tDesgjpeg.AddView(mWebView);

                mWebView.LayoutParameters.Width = widthPixels;
                mWebView.LayoutParameters.Height = widthPixels;

                tDesgen.AddView(tDesgjpeg); // adding textview 1 to row
                tCommentsrh.AddView(tDesgen);
                tComments.AddView(tCommentsrh);



                if (val == 1)
                {

                    tblOrdv.AddView(tComments);
                }


                else
                {
                    tblOrdv.AddView(tComments);

                }



                string strViewedStatus = "";
                strViewedStatus = newdt.Rows[rowID]["IsViewed"].ToString();
                int viewedStatus = Convert.ToInt32(strViewedStatus);

                if (viewedStatus == 0)
                {
                  

                    ViewedOrder(rowID, newdt.Rows[rowID]["OrderId"].ToString(), "1");

                }
                else
                { }

            }
            catch (Exception e1)
            {

            }
        }
        public static void ViewedOrder(int rowID, string OID, string Vflag)
        {
            try
            {


                if (Vflag != "0")
                {
                    if (Vflag == "1")
                    {
                        OrderID = OID.ToString();

                        WebRequest request = WebRequest.Create(BaseUrl + "apiorderperson.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&OrderId=" + OrderID);


                 
                        

                        request.ContentType = "xml";
                        request.Method = "GET";
                        request.Proxy = null;

                        if (request.UseDefaultCredentials)
                        {
                            request.Credentials = CredentialCache.DefaultCredentials;
                        }

                        using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {


                            string strResponse = reader.ReadToEnd();


                            if (strResponse != "")
                            {
                                strResponse = strResponse.Replace("&amp;nbsp;", "");
                                xml.XmlResolver = null;
                                xml.LoadXml(strResponse);
                            }
                        }

                        if (newdt.Rows != null)
                        {



                            newdt.Rows[rowID]["IsViewed"] =1;
                        }

                        OrderID = "";

                       
                    }

                }
            }
            catch (Exception RE)
            {


            }
        }


        public override void OnBackPressed()
        {

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms1 = new MemoryStream();
            bf.Serialize(ms1, newdt);
            list = ms1.ToArray();

            Intent intent = new Intent(this, typeof(OrderList));
            intent.PutExtra("UName", UserName);
            intent.PutExtra("Passwd", Password);
            intent.PutExtra("hRequest", BaseUrl);
            intent.PutExtra("hRequest1", UserNameParam);
            intent.PutExtra("backFlag", "Y");
            intent.PutExtra("CartList", cartlist);
            intent.PutExtra("list", list);
            intent.PutExtra("RowId", RowId.ToString());
            intent.PutExtra("strcurrpage", strPageNo);
            intent.PutExtra("IsWhite", IsWhite);

            this.Finish();
            this.StartActivity(intent);


           





        }



        public class GestureDialog : Dialog, GestureDetector.IOnGestureListener
        {
            public GestureDetector gDetect;
            private Context Ncontext;
            private AlertDialog ad001;

            OLPopUp ol = new OLPopUp();

            public GestureDialog(Context context, int theme) : base(context)
            {
                Ncontext = context;

                gDetect = new GestureDetector(this);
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
                gDetect.OnTouchEvent(e);




                return false;
            }



            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                float Dx = e1.GetX() - e2.GetX();

                if (Dx > 0)
                {

                    if (RowId < count - 1)
                    {
                        RowId = RowId + 1;
                    }
                }
                else
                {

                    if (RowId >= 1)
                    {
                        RowId = RowId - 1;
                    }

                }

                ol = (OLPopUp)Ncontext;
                ol.PopUp(RowId);

                return true;

            }
           




        }

        public static int wvflag  = 0;

        public class GestureWeb : WebView, GestureDetector.IOnGestureListener
        {
            public GestureDetector gD;
            private Context contxt;
            private AlertDialog ad001;
            OrderList ol = new OrderList();
            

            public GestureWeb(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
            {
                contxt = context;
            }

            public GestureWeb(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
            {
                contxt = context;
            }

            public GestureWeb(Context context) : base(context)
            {
                contxt = context;

                gD = new GestureDetector(this);
            }

            public void setGestureDetector(GestureDetector gestureDetector)
            {
                this.gD = gestureDetector;
            }

            public override bool OnTouchEvent(MotionEvent e)
            {
                gD.OnTouchEvent(e);

                return false;
            }

            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {

                float Dx = e1.GetX() - e2.GetX();

                return true;
            }

            public bool OnDown(MotionEvent e)
            {
                return false;
            }

            public void OnLongPress(MotionEvent e)
            {
                Intent intent = new Intent(contxt, typeof(ImagePopupcs));
                intent.PutExtra("UName", UserName);
                intent.PutExtra("Passwd", Password);
                intent.PutExtra("hRequest", BaseUrl);
                intent.PutExtra("hRequest1", UserNameParam);
                intent.PutExtra("hRequest1", UserNameParam);
                intent.PutExtra("Designcode", Designcode);
                intent.PutExtra("OrderID", orderid);
                intent.PutExtra("rowIDback", RowId.ToString());
                intent.PutExtra("IsWhite", IsWhite);




                contxt.StartActivity(intent);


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

    }
}
