using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Content.PM;
using System.Threading;
using System.Net;
using System.Xml;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace ZenmeLix
{
    [Activity(Label = "Stock", ScreenOrientation = ScreenOrientation.Portrait)]  
    public class Stock : Android.App.Activity, GestureDetector.IOnGestureListener
    {
        
        string UserName = string.Empty;
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        string RegistrationCredentials = string.Empty;
        string CID = string.Empty;
        string IMEINO = string.Empty;
        string IsWhite = string.Empty;
        string Distselected = "";
        string _isWish = string.Empty;
        string _designid=string.Empty;
        string _designno = string.Empty;
        string _pieces = string.Empty;
        string _towt = string.Empty;
        string _width = string.Empty;
        string _pricecode = string.Empty;
        string _caratid = string.Empty;
        string _OrderId = string.Empty;
        float cntWt;
        public byte[] stock;
        ClsCatalog2 objCatalog;
        List<ClsCatalog2> ObjClsCat = new List<ClsCatalog2>();
        List<ClsCatalog2> Obj2ClsCat2 = new List<ClsCatalog2>();
        List<string> lstOrderID = new List<string>();
        List<string> lstOrderValue = new List<string>();
        List<string> lstDist = new List<string>();
        List<string> lstDistValue = new List<string>();
        static TableLayout txz;
        GestureDetector _g1;
        ImageButton btnImgChk01;
        TextView txCnt;
        TextView TLPcs1, TLD1, TLWt1;
        AlertDialog.Builder ab;
        static int MaxPageNo = 2;
        static int pageNo = 1;
        static int cntPcs = 0;
        static string qryStr = string.Empty;
        public class GestureWeb : WebView, GestureDetector.IOnGestureListener
        {
            Context contxt;
            Stock catlog = new Stock();
            public GestureWeb(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                contxt = context;
            }

            public GestureWeb(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
            {
                contxt = context;
            }

            public GestureWeb(Context context) : base(context)
            {
                contxt = context;
                gD = new GestureDetector(this, null);
            }

            public void setGestureDetector(GestureDetector gestureDetector)
            {
                gD = gestureDetector;
            }


            public GestureDetector gD;

            public override bool OnTouchEvent(MotionEvent e)
            {
                gD.OnTouchEvent(e);
                return false;
            }

            public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
            {
                catlog = (Stock)contxt;
                var deltaX = e1.GetX() - e2.GetX();
                if (deltaX > 0)
                {
                    if (pageNo !=  MaxPageNo)
                    {
                        pageNo = pageNo + 1;
                        catlog.funNextData(pageNo, qryStr);
                    }
                }
                else
                {
                    if (pageNo > 1)
                    {
                        pageNo = pageNo - 1;
                        catlog.funNextData(pageNo, qryStr);
                    }
                }
                catlog = (Stock)contxt;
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

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ab = new AlertDialog.Builder(this);
            stock = Intent.GetByteArrayExtra("Stock");
            if (stock != null)
            {
                MemoryStream memStream = new MemoryStream();
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                memStream.Write(stock, 0, stock.Length);
                memStream.Seek(0, SeekOrigin.Begin);
                ObjClsCat = (List<ClsCatalog2>)binaryFormatter.Deserialize(memStream);
            }
            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            RegistrationCredentials = Intent.GetStringExtra("hRequest11");
            CID = Intent.GetStringExtra("CID");
            IMEINO = Intent.GetStringExtra("IMEINO");
            IsWhite = Intent.GetStringExtra("IsWhite");
            SetContentView(Resource.Layout.Stock);
            _g1 = new GestureDetector(this);
            Spinner spDist = FindViewById<Spinner>(Resource.Id.spDist);
            FunDistributor(spDist);
            if (lstDistValue.Count > 0 && lstDistValue[0] != "No Distributor")
            {
                Distselected = lstDist[lstDistValue.FindIndex(a => a.Contains(spDist.SelectedItem.ToString()))];
                funNextData(pageNo, Distselected);
            }
            spDist.ItemSelected += (sender1, e1) =>
            {
                if (spDist.SelectedItem.ToString() == "No Distributor")
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetTitle("O R O");
                    builder.SetMessage("Sorry,No Distributor.");
                    builder.SetNegativeButton("Ok", (object sender, DialogClickEventArgs e) => {
                        builder.Show().Cancel();
                        Intent intent = new Intent(this, typeof(NavMainAct));
                        intent.PutExtra("UName", UserName);
                        intent.PutExtra("Passwd", Password);
                        intent.PutExtra("hRequest", BaseUrl);
                        intent.PutExtra("hRequest1", UserNameParam);
                        intent.PutExtra("hRequest11", RegistrationCredentials);
                        intent.PutExtra("CID", CID);
                        intent.PutExtra("IMEINO", IMEINO);
                        intent.PutExtra("Stock", stock);
                        intent.PutExtra("IsWhite", IsWhite);
                        StartActivity(intent);
                    });
                    builder.SetCancelable(true);

                    AlertDialog alert1 = builder.Create();
                    alert1.Show();
                }
                else
                {
                    string DistBefore = Distselected;
                    Distselected = lstDist[lstDistValue.FindIndex(a => a.Contains(spDist.SelectedItem.ToString()))];
                    if (Distselected != DistBefore) pageNo = 1;
                    funNextData(pageNo, Distselected);
                }
                
            };

            DisplayMetrics display = Resources.DisplayMetrics;
            int wt = display.WidthPixels;
            int ht = display.HeightPixels;
            ImageButton iBSCart = FindViewById<ImageButton>(Resource.Id.iBSCart);
            iBSCart.Click += AddToCart;
            ImageButton iBS = FindViewById<ImageButton>(Resource.Id.iBS);

            iBS.Click += (object senderSCart, EventArgs eSCart) => {
                cntPcs = 0;
                cntWt = 0;

                if(ObjClsCat.Count > 0)
                {
                    Android.Widget.TableLayout TD = new TableLayout(this);
                    TD.SetBackgroundColor(Color.White);

                    TableRow trH = new TableRow(this);
                    LinearLayout lH1 = new LinearLayout(this);
                    trH.SetBackgroundColor(Color.DarkGray);
                    trH.SetPadding(0, 15, 0, 15);
                    TextView Tde = new TextView(this);
                    Tde.SetTextColor(Color.Black);
                    Tde.Text = "Design#";
                    Tde.SetWidth((int)(wt * 0.20));
                    Tde.TextSize = 12;
                    lH1.AddView(Tde);
                    TextView Tpcs = new TextView(this);
                    Tpcs.SetTextColor(Color.Black);
                    Tpcs.SetWidth((int)(wt * 0.09));
                    Tpcs.TextSize = 12;
                    Tpcs.Text = "PCs";
                    lH1.AddView(Tpcs);

                    TextView TWT = new TextView(this);
                    TWT.SetTextColor(Color.Black);
                    TWT.SetWidth((int)(wt * 0.07));
                    TWT.TextSize = 12;
                    TWT.Text = "Wt";
                    lH1.AddView(TWT);
                    TextView Size = new TextView(this);
                    Size.SetTextColor(Color.Black);
                    Size.SetWidth((int)(wt * 0.1));
                    Size.TextSize = 12;
                    Size.Text = "Size";
                    lH1.AddView(Size);
                    TextView KT = new TextView(this);
                    KT.SetTextColor(Color.Black);
                    KT.SetWidth((int)(wt * 0.07));
                    KT.TextSize = 12;
                    KT.Text = "KT";
                    lH1.AddView(KT);
                    TextView SIDT = new TextView(this);
                    SIDT.SetTextColor(Color.Black);
                    SIDT.SetWidth((int)(wt * 0.2));
                    SIDT.TextSize = 12;
                    SIDT.Text = "Status";
                    lH1.AddView(SIDT);

                    TextView IDT = new TextView(this);
                    IDT.SetTextColor(Color.Black);
                    IDT.SetWidth((int)(wt * 0.05));
                    IDT.TextSize = 12;
                    IDT.Gravity = GravityFlags.Center;
                    IDT.Text = "Del";
                    lH1.AddView(IDT);
                    trH.AddView(lH1);
                    TD.AddView(trH);
                    LinearLayout.LayoutParams paramskk = (LinearLayout.LayoutParams)IDT.LayoutParameters;
                    paramskk.Weight = 1;
                    TableRow CRow = new TableRow(this);

                    ScrollView scc = new ScrollView(this);
                    scc.SetMinimumHeight(ht/4);
                    scc.SetMinimumWidth(wt/4);
                    TableLayout TDYnamic = new TableLayout(this);
                    TDYnamic.SetMinimumHeight(ht / 4);
                    TDYnamic.SetMinimumWidth(wt / 4);
                    foreach (var ct in ObjClsCat)
                    {
                        TableRow TR1 = new TableRow(this);
                        TR1.Id = ct.id;
                        TR1.SetBackgroundColor(Color.DarkGray);


                        TextView TRI = new TextView(this);
                        TRI.SetBackgroundColor(Color.White);
                        TRI.SetTextColor(Color.Black);
                        TRI.TextSize = 12;
                        TRI.SetHeight(70);
                        TRI.Gravity = GravityFlags.CenterVertical;
                        TRI.Id = ct.id + 1000;
                        TRI.Text = ct.designno.ToString();
                        TRI.SetWidth((int)(wt * 0.20));
                        TR1.AddView(TRI);

                        TextView TPcs2 = new TextView(this);
                        TPcs2.SetTextColor(Color.Black);
                        TPcs2.TextSize = 12;
                        TPcs2.SetHeight(70);
                        TPcs2.SetWidth((int)(wt * 0.09));
                        TPcs2.Gravity = GravityFlags.CenterVertical;
                        TPcs2.SetBackgroundColor(Color.White);
                        TPcs2.Text = ct.pieces.ToString();
                        cntPcs = cntPcs + Convert.ToInt32(TPcs2.Text);
                        TPcs2.SetPadding(0, 0, 25, 0);
                        TR1.AddView(TPcs2);

                        TextView TWt2 = new TextView(this);
                        TWt2.SetTextColor(Color.Black);
                        TWt2.TextSize = 12;
                        TWt2.SetHeight(70);
                        TWt2.SetWidth((int)(wt * 0.07));
                        TWt2.Gravity = GravityFlags.CenterVertical;
                        TWt2.SetBackgroundColor(Color.White);
                        TWt2.Text = ct.towt.ToString();
                        cntWt = cntWt + float.Parse(TWt2.Text);
                        TR1.AddView(TWt2);

                        TextView TSize2 = new TextView(this);
                        TSize2.SetTextColor(Color.Black);
                        TSize2.TextSize = 12;
                        TSize2.SetHeight(70);
                        TSize2.SetWidth((int)(wt * 0.1));
                        TSize2.Gravity = GravityFlags.CenterVertical;
                        TSize2.SetBackgroundColor(Color.White);
                        TSize2.Text = ct.Size.ToString();
                        TR1.AddView(TSize2);

                        TextView TKT2 = new TextView(this);
                        TKT2.SetTextColor(Color.Black);
                        TKT2.TextSize = 12;
                        TKT2.SetHeight(70);
                        TKT2.SetWidth((int)(wt * 0.07));
                        TKT2.Gravity = GravityFlags.CenterVertical;
                        TKT2.SetBackgroundColor(Color.White);
                        TKT2.Text = ct.caratid.ToString();
                        TR1.AddView(TKT2);

                        TableRow.LayoutParams paramdelf = (TableRow.LayoutParams)TKT2.LayoutParameters;
                        paramdelf.BottomMargin = 1;

                        TextView ITI = new TextView(this);
                        ITI.Id = ct.id + 3000;
                        ITI.SetTextColor(Color.Black);
                        ITI.TextSize = 12;
                        ITI.SetHeight(70);
                        ITI.SetWidth((int)(wt * 0.21));
                        ITI.Gravity = GravityFlags.CenterVertical;
                        ITI.SetBackgroundColor(Color.White);
                        TR1.AddView(ITI);


                        LinearLayout l1 = new LinearLayout(this);
                        ImageButton IBs = new ImageButton(this);
                        IBs.Id = ct.id;
                        l1.SetBackgroundColor(Color.White);
                        IBs.SetImageResource(Resource.Drawable.trash);
                        IBs.SetBackgroundColor(Color.Transparent);

                        l1.AddView(IBs);
                        TR1.AddView(l1);
                        TableRow.LayoutParams params1 = (TableRow.LayoutParams)l1.LayoutParameters;
                        params1.Weight = 5;
                        TableRow.LayoutParams params2 = (TableRow.LayoutParams)l1.LayoutParameters;
                        params2.Height = 70;
                        IBs.Click += delegate
                        {
                            LinearLayout rs = (LinearLayout)IBs.Parent;
                            TableRow rt = (TableRow)rs.Parent;
                            rt.RemoveAllViews();
                            if (ObjClsCat.Count != 0)
                            {
                                foreach (var ten in ObjClsCat)
                                {
                                    if (ten.id == IBs.Id)
                                    {
                                        ObjClsCat.Remove(ten);

                                        cntWt -= ten.towt;
                                        TLWt1.Text = "#Wt:" + cntWt.ToString();

                                        cntPcs -= ten.pieces;
                                        TLPcs1.Text = "#Pcs:" + cntPcs.ToString();
                                        TLD1.Text = ObjClsCat.Count.ToString();
                                        TextView txCnt = FindViewById<TextView>(Resource.Id.txCnt);
                                        txCnt.Text = "(" + ObjClsCat.Count + ")";
                                        if (ObjClsCat.Count == 0)
                                        {
                                            this.txCnt.Visibility = ViewStates.Gone;
                                            btnImgChk01.Visibility = ViewStates.Gone;
                                        }
                                        break;
                                    }
                                }
                            }
                        };
                        TR1.Click += (senderRCL, eRCL) => {
                            TableRow RowCLick = (TableRow)senderRCL;
                            foreach (var clsCatalog001 in ObjClsCat)
                            {
                                if (clsCatalog001.id == RowCLick.Id)
                                {
                                    Android.Widget.TableLayout TD1 = new TableLayout(this);
                                    TD1.SetBackgroundColor(Color.White);

                                    TableRow TRL = new TableRow(this);
                                    TRL.SetBackgroundColor(Color.DarkGray);
                                    LinearLayout Ll = new LinearLayout(this);
                                    Ll.SetPadding(0, 0, 0, 0);
                                    TextView tvP = new TextView(this);
                                    tvP.Text = "Pieces";
                                    tvP.SetBackgroundColor(Color.White);
                                    tvP.SetWidth((int)(wt * 0.25));
                                    tvP.TextSize = 12;
                                    tvP.SetTextColor(Color.Black);
                                    tvP.Gravity = GravityFlags.Center;
                                    tvP.SetHeight((int)(ht * 0.05));
                                    Ll.AddView(tvP);
                                    TRL.AddView(Ll);
                                    TableRow.LayoutParams paramsL = (TableRow.LayoutParams)Ll.LayoutParameters;
                                    paramsL.BottomMargin = 1;
                                    LinearLayout Ll1 = new LinearLayout(this);
                                    EditText et01 = new EditText(this);
                                    et01.Text = clsCatalog001.pieces.ToString();
                                    et01.SetWidth((int)(wt * 0.2));
                                    et01.SetHeight((int)(ht * 0.05));
                                    et01.TextSize = 12;
                                    et01.SetBackgroundColor(Color.White);
                                    et01.Enabled = false;
                                    et01.SetTextColor(Color.Black);
                                    Ll1.AddView(et01);
                                    TRL.AddView(Ll1);
                                    TableRow.LayoutParams paramsL1 = (TableRow.LayoutParams)Ll1.LayoutParameters;
                                    paramsL1.RightMargin = 1;
                                    LinearLayout Ll2 = new LinearLayout(this);
                                    TextView tvP2 = new TextView(this);
                                    tvP2.Text = "Wt";
                                    tvP2.SetWidth((int)(wt * 0.22));
                                    tvP2.SetHeight((int)(ht * 0.05));
                                    tvP2.TextSize = 12;
                                    tvP2.Gravity = GravityFlags.Center;
                                    tvP2.SetTextColor(Color.Black);
                                    tvP2.SetBackgroundColor(Color.White);
                                    Ll2.AddView(tvP2);
                                    TRL.AddView(Ll2);
                                    LinearLayout Ll3 = new LinearLayout(this);
                                    Ll3.SetBackgroundColor(Color.White);

                                    EditText et02 = new EditText(this);
                                    et02.Text = clsCatalog001.towt.ToString();
                                    et02.SetWidth((int)(wt * 0.22));
                                    et02.SetHeight((int)(ht * 0.05));
                                    et02.TextSize = 12;
                                    et02.Enabled = false;
                                    et02.SetBackgroundColor(Color.White);
                                    et02.SetTextColor(Color.Black);
                                    Ll3.AddView(et02);
                                    TRL.AddView(Ll3);

                                    TD1.AddView(TRL);
                                    TableRow TRL2 = new TableRow(this);
                                    TRL2.SetBackgroundColor(Color.DarkGray);
                                    LinearLayout Ll4 = new LinearLayout(this);
                                    Ll4.SetPadding(0, 0, 0, 0);
                                    Ll4.SetBackgroundColor(Color.White);
                                    TextView tvP4 = new TextView(this);
                                    tvP4.Text = "Size";
                                    tvP4.TextSize = 12;
                                    tvP4.Gravity = GravityFlags.Center;
                                    tvP4.SetBackgroundColor(Color.White);
                                    tvP4.SetTextColor(Color.Black);
                                    tvP4.SetWidth((int)(wt * 0.2));
                                    tvP4.SetHeight((int)(ht * 0.05));
                                    Ll4.AddView(tvP4);
                                    TRL2.AddView(Ll4);
                                    TableRow.LayoutParams params3 = (TableRow.LayoutParams)Ll4.LayoutParameters;
                                    params3.BottomMargin = 1;
                                    LinearLayout Ll5 = new LinearLayout(this);
                                    Ll5.SetBackgroundColor(Color.White);
                                    Spinner sp01 = new Spinner(this);
                                    FunSize(sp01);
                                    sp01.SetSelection(clsCatalog001.sizeID);
                                    sp01.Enabled = false;
                                    Ll5.AddView(sp01);
                                    TRL2.AddView(Ll5);
                                    LinearLayout Ll6 = new LinearLayout(this);
                                    Ll6.SetPadding(0, 0, 0, 0);
                                    Ll6.SetBackgroundColor(Color.White);
                                    TextView tvP6 = new TextView(this);
                                    tvP6.Text = "Karat";
                                    tvP6.SetWidth((int)(wt * 0.2));
                                    tvP6.SetHeight((int)(ht * 0.05));
                                    tvP6.TextSize = 12;
                                    tvP6.Gravity = GravityFlags.Center;
                                    tvP6.SetBackgroundColor(Color.White);
                                    tvP6.SetTextColor(Color.Black);
                                    Ll6.AddView(tvP6);
                                    TRL2.AddView(Ll6);
                                    TableRow.LayoutParams params5 = (TableRow.LayoutParams)Ll6.LayoutParameters;
                                    params5.LeftMargin = 1;
                                    TableRow.LayoutParams paramsk5 = new TableRow.LayoutParams((int)(wt * 0.2), (int)(ht * 0.05));
                                    Ll5.LayoutParameters = paramsk5;
                                    LinearLayout Ll7 = new LinearLayout(this);
                                    Ll7.SetBackgroundColor(Color.White);
                                    Spinner sp02 = new Spinner(this);
                                    sp02.Enabled = false;
                                    FunCarat(sp02);
                                    sp02.SetSelection(clsCatalog001.caratID);
                                    Ll7.AddView(sp02);
                                    TRL2.AddView(Ll7);
                                    Ll7.LayoutParameters = paramsk5;
                                    TD1.AddView(TRL2);

                                    TableRow CRow2 = new TableRow(this);
                                    ImageButton IBP2 = new ImageButton(this);
                                    IBP2.SetImageResource(Resource.Drawable.continue2);
                                    IBP2.SetBackgroundColor(Color.White);
                                    CRow2.AddView(IBP2);
                                    TD1.AddView(CRow2);
                                    CRow2.SetGravity(GravityFlags.Center);
                                    ab.SetView(TD1);
                                    AlertDialog alertSm = ab.Create();
                                    alertSm.Show();

                                    IBP2.Click += (object sendIAC, EventArgs eIAC) =>
                                    {
                                        if (et01.Text == "" || et02.Text == "" || sp01.SelectedItem.ToString() == "--Select--" || sp02.SelectedItem.ToString() == "--Select--")
                                        {
                                            AlertDialog.Builder abMsg = new AlertDialog.Builder(this);
                                            abMsg.SetTitle("O R O");
                                            abMsg.SetMessage("Sorry,Please Insert all element");
                                            AlertDialog alertMsg = abMsg.Create();
                                            alertMsg.Show();
                                        }
                                        else
                                        {
                                            TPcs2.Text = et01.Text;
                                            TWt2.Text = et02.Text;
                                            TSize2.Text = sp01.SelectedItem.ToString();
                                            TKT2.Text = sp02.SelectedItem.ToString();

                                            cntPcs -= Convert.ToInt32(TPcs2.Text);
                                            cntWt = cntWt - Convert.ToSingle(TWt2.Text);

                                            cntPcs = cntPcs + Convert.ToInt32(TPcs2.Text);
                                            TLPcs1.Text = "#Pcs:" + cntPcs.ToString();
                                            cntWt = cntWt + Convert.ToSingle(TWt2.Text);
                                            TLWt1.Text = "#Wt:" + cntWt.ToString();
                                            if (clsCatalog001.id == RowCLick.Id)
                                            {
                                                clsCatalog001.towt = Convert.ToSingle(TWt2.Text);
                                                clsCatalog001.pieces = Convert.ToInt32(TPcs2.Text);
                                                clsCatalog001.sizeID = Convert.ToInt32(sp01.SelectedItemId.ToString());
                                                clsCatalog001.Size = Convert.ToString(sp01.SelectedItem);
                                                clsCatalog001.caratid = Convert.ToInt32(sp02.SelectedItem.ToString());
                                                clsCatalog001.caratID = Convert.ToInt32(sp02.SelectedItemId.ToString());
                                            }
                                            alertSm.Dismiss();
                                        }
                                    };

                                }
                            }
                        };
                        TDYnamic.AddView(TR1);
                    }
                    scc.AddView(TDYnamic);
                    CRow.AddView(scc);
                    
                    scc.LayoutParameters.Height = ht - (ht / 3);
                    TD.AddView(CRow);
                    TableRow TRF = new TableRow(this);
                    LinearLayout LrF = new LinearLayout(this);

                    TRF.SetBackgroundColor(Color.Rgb(244, 235, 211));

                    TLD1 = new TextView(this);
                    TLD1.SetTextColor(Color.Black);
                    TLD1.Text = "D:#" + ObjClsCat.Count.ToString();
                    TLD1.SetWidth((int)(wt * 0.33));
                    TLD1.Gravity = GravityFlags.Center;
                    TLD1.TextSize = 12;
                    LrF.AddView(TLD1);

                    TLPcs1 = new TextView(this);
                    TLPcs1.SetTextColor(Color.Black);
                    TLPcs1.Text = "PCs:#" + cntPcs.ToString();
                    TLPcs1.SetWidth((int)(wt * 0.33));
                    TLPcs1.Gravity = GravityFlags.Left;
                    TLPcs1.TextSize = 12;
                    LrF.AddView(TLPcs1);

                    TLWt1 = new TextView(this);
                    TLWt1.SetTextColor(Color.Black);
                    TLWt1.Text = "Wt:#" + cntWt.ToString();
                    TLWt1.SetWidth((int)(wt * 0.33));
                    TLWt1.Gravity = GravityFlags.Left;
                    TLWt1.TextSize = 12;
                    LrF.AddView(TLWt1);
                    TRF.AddView(LrF);
                    TD.AddView(TRF);

                    TableLayout.LayoutParams params98 = (TableLayout.LayoutParams)TRF.LayoutParameters;
                    params98.TopMargin = 10;

                    TableRow TRSend = new TableRow(this);
                    ImageButton iBSend = new ImageButton(this);

                    iBSend.SetImageResource(Resource.Drawable.continue2);
                    iBSend.SetBackgroundColor(Color.White);
                    TRSend.AddView(iBSend);
                    TD.AddView(TRSend);
                    TRSend.SetGravity(GravityFlags.Center);


                    ab.SetView(TD);
                    AlertDialog alert1 = ab.Create();
                    alert1.Show();

                    iBSend.Click += delegate (object sendISC, EventArgs eISC) {
                        if (ObjClsCat.Count == 0)
                        {
                            AlertDialog alertz = new AlertDialog.Builder(this).Create();
                            alertz.SetTitle("G A I N S");
                            alertz.SetMessage("Please, Select Item in Cart");
                            alertz.Show();
                            return;
                        }
                       
                        foreach (var obj21 in ObjClsCat)
                        {
                            ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
                            
                            string savedOrder;
                            try
                            {
                                savedOrder = objApi.SaveOrderStock("RIC011398", obj21.pieces.ToString(), obj21.OrderID, obj21.towt.ToString());
                            }
                            catch (Exception ex)
                            {
                                AlertDialog alertz = new AlertDialog.Builder(this).Create();
                                alertz.SetTitle("O R O");
                                alertz.SetMessage(ex.Message);
                                alertz.Show();
                                break;
                            }
                            if (savedOrder != "Error")
                            {
                                
                                TableRow TT = TDYnamic.FindViewById<TableRow>(obj21.id);
                                TextView SAver = (TextView)TT.GetChildAt(5);
                                SAver.Text = savedOrder;
                                SAver.SetTextColor(Android.Graphics.Color.Green);
                                Obj2ClsCat2.Add(obj21);
                            }
                        }
                        foreach(var ot1 in Obj2ClsCat2)
                        {
                            ObjClsCat.Remove(ot1);
                            UpCartChk();
                        }
                        funNextData(pageNo + 1, qryStr);
                    };
                }
                else
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetTitle("O R O");
                    builder.SetMessage("Sorry,No Item in Cart");

                    AlertDialog alert1 = builder.Create();
                    alert1.Show();
                }

            };
        }
        public void funNextData(int pageNo, string qry)
        {
            if (qry == null)
            {
                qry = "";
            }
            qryStr = qry;
            if (pageNo <= MaxPageNo)
            {
                WebRequest req = null;
                req = HttpWebRequest.Create(BaseUrl + "apistockdisplay.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&PageLength=1" +
                "&PageNo=" + pageNo + "&CID=" + qry);
                req.Proxy = null;
                req.ContentType = "xml";
                req.Method = "GET";
                req.Proxy = null;
                XmlDocument xmlResultDoc = new XmlDocument();
                try
                {
                    using (var response = req.GetResponse() as HttpWebResponse)
                    {
                        using (var reader = new StreamReader(response.GetResponseStream()))
                        {
                            string strresult = reader.ReadToEnd();
                            xmlResultDoc.LoadXml(strresult);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AlertDialog alertz = new AlertDialog.Builder(this).Create();
                    alertz.SetTitle("O R O");
                    alertz.SetMessage(ex.Message);
                    alertz.Show();
                    return;
                }
                XmlNode nodeReq12 = null;
                XmlNode nodeReq123 = null;
                if (xmlResultDoc.HasChildNodes)
                {
                    for (int i = 0; i < (xmlResultDoc.ChildNodes.Count > 10 ? 10 : xmlResultDoc.ChildNodes.Count); i++)
                    {
                        if (xmlResultDoc.ChildNodes[i].Name == "clogin")
                        {
                            nodeReq12 = xmlResultDoc.ChildNodes[i];
                            for (int j = 0; j < (nodeReq12.ChildNodes.Count > 100 ? 100 : nodeReq12.ChildNodes.Count); j++)
                            {
                                if (nodeReq12.ChildNodes[j].Name == "Designdetails" || nodeReq12.ChildNodes[j].Name == "Design")
                                {
                                    nodeReq123 = nodeReq12.ChildNodes[j];
                                    for (int k = 0; k < (nodeReq123.ChildNodes.Count > 100 ? 100 : nodeReq123.ChildNodes.Count); k++)
                                    {
                                        if (nodeReq123.ChildNodes[k].Name == "designid")
                                        {
                                            _designid = nodeReq123.ChildNodes[k].InnerText;
                                        }
                                        if (nodeReq123.ChildNodes[k].Name == "designno")
                                        {
                                            _designno = nodeReq123.ChildNodes[k].InnerText;
                                        }
                                        if (nodeReq123.ChildNodes[k].Name == "pieces")
                                        {
                                            _pieces = nodeReq123.ChildNodes[k].InnerText;
                                        }
                                        if (nodeReq123.ChildNodes[k].Name == "towt")
                                        {
                                            _towt = nodeReq123.ChildNodes[k].InnerText;
                                        }
                                        if (nodeReq123.ChildNodes[k].Name == "pricecode")
                                        {
                                            _pricecode = nodeReq123.ChildNodes[k].InnerText;
                                        }
                                        if (nodeReq123.ChildNodes[k].Name == "OrderId")
                                        {
                                            _OrderId = nodeReq123.ChildNodes[k].InnerText;
                                        }
                                        if (nodeReq123.ChildNodes[k].Name == "isWish")
                                        {
                                            _isWish = nodeReq123.ChildNodes[k].InnerText;
                                        }
                                        if (nodeReq123.ChildNodes[k].Name == "NoOfPages" || nodeReq123.ChildNodes[k].Name == "TotPage")
                                        {
                                            MaxPageNo = Convert.ToInt32(nodeReq123.ChildNodes[k].InnerText);
                                        }
                                    }
                                    DisplayMetrics display = Resources.DisplayMetrics;
                                    int wt = display.WidthPixels;
                                    TextView txt01 = FindViewById<TextView>(Resource.Id.txt01);
                                    txt01.Text = _designno;
                                    TextView txt05 = FindViewById<TextView>(Resource.Id.txt05);
                                    txt05.Text = _pricecode;

                                    TextView txt07 = FindViewById<TextView>(Resource.Id.txt07);
                                    txt07.Text = _pieces;

                                    TextView txt09 = FindViewById<TextView>(Resource.Id.txt09);
                                    txt09.Text = _towt;
                                    TableRow TP = FindViewById<TableRow>(Resource.Id.tablerow5);
                                    int leftp = TP.Top;
                                    GestureWeb wvG1 = new GestureWeb(this);

                                    TableRow tablerow1 = FindViewById<TableRow>(Resource.Id.tablerow1);
                                    float wtDp = wt / display.Density;
                                    decimal decWtDp =decimal.Parse(wtDp.ToString());
                                    int imgSize = 0;
                                    decimal d = Math.Round(decWtDp, 0);
                                    imgSize = int.Parse(d.ToString());
                                    wvG1.LoadUrl(BaseUrl+"GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&HEIGHT=" + imgSize + "&WIDTH=" + imgSize + "&DESIGNNO=" +_designno );

                                    tablerow1.RemoveAllViews();
                                    wvG1.ClearView();
                                    tablerow1.AddView(wvG1);
                                    wvG1.LayoutParameters.Width = wt;
                                    wvG1.LayoutParameters.Height = wt;
                                    TableRow.LayoutParams params1 = (TableRow.LayoutParams)wvG1.LayoutParameters;
                                    params1.Span = 6;
                                    UpCartChk();
                                }
                            }
                        }
                    }
                }
            }
        }
        

        public void FunDistributor(Spinner sp)
        {
            Spinner spItemDie = sp;
            string URLonly = UserNameParam + UserName + "&PASSWORD=" + Password;
            URLonly = URLonly.Replace("%26", "&");
            WebRequest req = HttpWebRequest.Create(BaseUrl + "apidistributorlist.aspx?" + URLonly);
            req.Method = "GET";
            if (req.UseDefaultCredentials)
            {
                req.Credentials = CredentialCache.DefaultCredentials;
            }
            req.ContentType = "text";
            req.Proxy = null;
            XmlDocument xmlResultDoc = new XmlDocument();
            Thread.CurrentThread.Priority = ThreadPriority.Highest;
            try
            {
                using (var response = req.GetResponse() as HttpWebResponse)
                {
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        string strresult = reader.ReadToEnd();
                        xmlResultDoc.LoadXml(strresult);
                    }
                    response.Dispose();
                }
            }
            catch (Exception ex)
            {
                AlertDialog alertz = new AlertDialog.Builder(this).Create();
                alertz.SetTitle("O R O");
                alertz.SetMessage(ex.Message);
                alertz.Show();
            }
            XmlNode nodeReq12 = null;
            XmlNode nodeReq123 = null;
            for (int i = 0; i < xmlResultDoc.ChildNodes.Count; i++)
            {
                nodeReq12 = xmlResultDoc.ChildNodes[i];
                for (int j = 0; j < nodeReq12.ChildNodes.Count; j++)
                {
                    nodeReq123 = nodeReq12.ChildNodes[j];
                    if (nodeReq123.Name.Trim().ToLower() == "status")
                    {
                        lstDistValue.Add("No Distributor");
                        break;
                    }
                    else
                    {
                        for (int k = 0; k < nodeReq123.ChildNodes.Count; k++)
                        {
                            switch (nodeReq123.ChildNodes[k].Name)
                            {
                                case "CID":
                                    lstDist.Add(nodeReq123.ChildNodes[k].InnerText);
                                    break;
                                case "Name":
                                    lstDistValue.Add(nodeReq123.ChildNodes[k].InnerText);
                                    break;
                            }
                        }
                    }
                }
            }
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(BaseContext, Resource.Layout.myspinner_item, lstDistValue);
            spItemDie.Adapter = adapter;
            spItemDie.ItemSelected += onItemSelected;
        }

        public void FunSize(Spinner sp)
        {
            Spinner spItemDie = sp;
            List<string> lstItems = new List<string>();
            List<int> lstItemsID = new List<int>();
            ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
            lstItems = objApi.getOrderTypeVal("msize");
            lstItemsID = objApi.getOrderTypeids("msize");
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(BaseContext, Resource.Layout.myspinner_item1, lstItems);
            spItemDie.Adapter = adapter;
            spItemDie.ItemSelected += onItemSelected;
        }
        private int getIndex(Spinner spinner, string myString)
        {
            int index = 0;
            for (int i = 0; i < spinner.Count; i++)
            {
                if (spinner.GetItemAtPosition(i).Equals(myString))
                {
                    index = i;
                }
            }
            return index;
        }
        public void FunCarat(Spinner sp)
        {
            Spinner spItemDie = sp;
            List<string> lstItems = new List<string>();
            List<int> lstItemsID = new List<int>();
            ApiValues objApi = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
            lstItems = objApi.getOrderTypeVal("carat");
            lstItemsID = objApi.getOrderTypeids("carat");
            spItemDie.ItemSelected += onItemSelected;
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(BaseContext, Resource.Layout.myspinner_item1, lstItems);
            spItemDie.Adapter = adapter;
            spItemDie.ItemSelected += onItemSelected;
        }

        public bool OnDown(MotionEvent e)
        {
            return true;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            var deltaX = e1.GetX() - e2.GetX();
            if (deltaX > 0)
            {
                if (pageNo != MaxPageNo)
                {
                    pageNo = pageNo + 1;
                    funNextData(pageNo, qryStr);
                }

            }
            else
            {
                if (pageNo > 1)
                {
                    pageNo = pageNo - 1;
                    funNextData(pageNo, qryStr);
                }
            }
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
            this._g1.OnTouchEvent(e);
            return false;
        }

        public void getMasterDtls(string strtype)
        {
            WebRequest req = null;
            req = HttpWebRequest.Create(BaseUrl + "GetMasterDetails.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&MASTER=" + strtype);
            req.ContentType = "xml";
            req.Method = "GET";
            req.Proxy = null;
            XmlDocument xmlResultDoc = new XmlDocument();
            using (var response = req.GetResponse() as HttpWebResponse)
            {
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    string strresult = reader.ReadToEnd();
                    xmlResultDoc.LoadXml(strresult);
                }
            }
            XmlNode nodeReq12 = null;
            XmlNode nodeOrderType = null;
            if (xmlResultDoc.HasChildNodes)
            {
                for (int i = 0; i < xmlResultDoc.ChildNodes.Count; i++)
                {
                    if (xmlResultDoc.ChildNodes[i].Name == "clogin")
                    {
                        nodeReq12 = xmlResultDoc.ChildNodes[i];
                        for (int j = 0; j < nodeReq12.ChildNodes.Count; j++)
                        {
                            if (nodeReq12.ChildNodes[j].LocalName == "ordertype" || nodeReq12.ChildNodes[j].LocalName == "mordertype")
                            {
                                if (lstOrderID.Count == 0)
                                {
                                    lstOrderID.Add(" ");
                                    lstOrderValue.Add(" ");
                                }
                                nodeOrderType = nodeReq12.ChildNodes[j];
                                if(nodeOrderType != null)
                                {
                                    if (nodeOrderType.ChildNodes[1].InnerText != "")
                                    {
                                        lstOrderID.Add(nodeOrderType.ChildNodes[1].InnerText);
                                    }
                                    if (nodeOrderType.ChildNodes[0].InnerText != "")
                                    {
                                        lstOrderValue.Add(nodeOrderType.ChildNodes[0].InnerText);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        
        private void AddToCart(object sender, EventArgs e)
        {
            TextView tvb2 = FindViewById<TextView>(Resource.Id.txt01);
            if (tvb2.Text != "Desing No")
            {
                if (ObjClsCat.Count > 0)
                {
                    ClsCatalog2 ctg = ObjClsCat.Find(c => _OrderId == c.OrderID);
                    if (ctg != null)
                    {
                        AlertDialog alertz = new AlertDialog.Builder(this).Create();
                        alertz.SetTitle("G A I N S");
                        alertz.SetMessage("Oreder Already in Cart.");
                        alertz.Show();
                    }
                    else if (_designno != string.Empty && _pieces != string.Empty && _towt != string.Empty)
                    {
                        Spinner sp = new Spinner(this);
                        FunSize(sp);
                        int pos = getIndex(sp, "2-4");
                        Spinner sp1 = new Spinner(this);
                        FunCarat(sp1);
                        int pos1 = getIndex(sp1, "22");
                        ObjClsCat.Add(new ClsCatalog2(ObjClsCat.Max(c => c.id) + 1, _designno, Convert.ToInt32(_pieces),
                        Convert.ToSingle(_towt), 22, "2-4", pos1, pos, _OrderId));
                        txCnt = FindViewById<TextView>(Resource.Id.txCnt);
                        txCnt.Text = "(" + Convert.ToString(ObjClsCat.Count) + ")";
                        txCnt.Visibility = ViewStates.Visible;
                        btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnSavedChk);
                        btnImgChk01.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    Spinner sp = new Spinner(this);
                    FunSize(sp);
                    int pos = getIndex(sp, "2-4");
                    Spinner sp1 = new Spinner(this);
                    FunCarat(sp1);
                    int pos1 = getIndex(sp1, "22");
                    ObjClsCat.Add(new ClsCatalog2(ObjClsCat.Count + 1, _designno, Convert.ToInt32(_pieces),
                        Convert.ToSingle(_towt), 22, "2-4", pos1, pos, _OrderId));
                    txCnt = FindViewById<TextView>(Resource.Id.txCnt);
                    txCnt.Text = "(" + Convert.ToString(ObjClsCat.Count) + ")";
                    txCnt.Visibility = ViewStates.Visible;
                    btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnSavedChk);
                    btnImgChk01.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                AlertDialog.Builder ab = new AlertDialog.Builder(this);
                ab.SetTitle("O R O");
                ab.SetMessage("Sorry,No Item to insert in Cart");
                AlertDialog alert1 = ab.Create();
                alert1.Show();
            }
        }
        public void UpCartChk()
        {
            if (ObjClsCat.Count > 0)
            {
                foreach (ClsCatalog2 gt in ObjClsCat)
                {
                    if(gt.designno== _designno)
                    {
                        btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnSavedChk);
                        btnImgChk01.Visibility = ViewStates.Visible;
                        break;
                    }
                     else
                    {
                        btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnSavedChk);
                        btnImgChk01.Visibility = ViewStates.Gone;
                    }


                }
                txCnt = FindViewById<TextView>(Resource.Id.txCnt);
                txCnt.Text = "(" + Convert.ToString(ObjClsCat.Count) + ")";
                txCnt.Visibility = ViewStates.Visible;
            }
            else
            {
                txCnt = FindViewById<TextView>(Resource.Id.txCnt);
                txCnt.Text = "(" + Convert.ToString(ObjClsCat.Count) + ")";
                txCnt.Visibility = ViewStates.Gone;
                btnImgChk01 = FindViewById<ImageButton>(Resource.Id.btnSavedChk);
                btnImgChk01.Visibility = ViewStates.Gone;
            }
        }
        public static Bitmap getBitmapFromURL(string src)
        {
            try
            {

                var StopWatch = Stopwatch.StartNew();
                WebClient webClient = new WebClient();
                var bytes = webClient.DownloadData(src);
                StopWatch.Stop();
                 StopWatch = Stopwatch.StartNew();
                return BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            }

            catch (System.IO.IOException e)
            {
                e.Message.ToString();
                return null;
            }

        }
        public void onItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Android.Widget.Spinner spinner = (Android.Widget.Spinner)sender;
            ((Android.Widget.TextView)spinner.GetChildAt(0)).SetTextColor(Color.Black);
            ((Android.Widget.TextView)spinner.GetChildAt(0)).SetBackgroundColor(Color.Transparent);
        }
        public override void OnBackPressed()
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream memStream = new MemoryStream();
            binaryFormatter.Serialize(memStream, ObjClsCat);
            stock = memStream.ToArray();

            Intent intent = new Intent(this, typeof(NavMainAct));
            intent.PutExtra("UName", UserName);
            intent.PutExtra("Passwd", Password);
            intent.PutExtra("hRequest", BaseUrl);
            intent.PutExtra("hRequest1", UserNameParam);
            intent.PutExtra("hRequest11", RegistrationCredentials);
            intent.PutExtra("CID", CID);
            intent.PutExtra("IMEINO", IMEINO);
            intent.PutExtra("Stock", stock);
            intent.PutExtra("IsWhite", IsWhite);
            StartActivity(intent);
        }
    }
}
