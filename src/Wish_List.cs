/*
 * Shows the signed-in user's wish lists as a paged, sortable table and lets the user open or
 * delete a list. OnCreate reads the credentials and server address from the launching intent,
 * sizes the columns and rows from the screen, builds the header and loads the list through
 * GetResponse. GetResponse sends a GET request, parses the XML reply into xmld and passes it to
 * FilterXml, which copies every wish list into the DataTable newdt and a snapshot in dsData.
 * ReadDataset then draws one page of newdt. Header clicks re-sort that table in Sort, and each
 * row's delete button goes through DelWishlist back to GetResponse, which reloads the list once
 * the delete succeeds.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Timers;
using Android.Graphics;

namespace ZenmeLix
{
    [Activity(Label = "Wish_List",ScreenOrientation =Android.Content.PM.ScreenOrientation.Portrait, Theme ="@style/MyTextStyle")]
    public class Wish_List : Activity
    {
        /// <summary>
        /// Credentials and server details come from the launching intent. They are put into every
        /// request URL and passed on to Act_Catelog1 when a row is opened.
        /// </summary>
        private string UserName = string.Empty;
        private string Password = string.Empty;
        private string BaseUrl = string.Empty;
        /// <summary>
        /// Query fragment placed straight before the escaped user name, so it must end with the
        /// parameter name and its equals sign.
        /// </summary>
        private string UserNameParam = string.Empty;
        private string CID = string.Empty;
        private string IMEINO = string.Empty;
        /// <summary>
        /// Holds the most recent server reply. FilterXml and OpenCatelog read it after GetResponse
        /// has loaded it.
        /// </summary>
        private XmlDocument xmld = new XmlDocument();
        private string strVal = string.Empty;
        /// <summary>
        /// Static, so the snapshots and the current table are shared by every instance of this
        /// activity. Sort reads the last table added to dsData.
        /// </summary>
        private static DataSet dsData = new DataSet();
        private static DataTable newdt=null;
        private static DataView dv = new DataView();
        /// <summary>
        /// Extra query parameters added after the credentials on every request. Sort sets it to the
        /// sort and page parameters, and the spinner sets it to the page parameter only.
        /// </summary>
        private string tstring = "";
        /// <summary>
        /// Empty at first, so the first Sort call sets it to "ASC". After that it switches between
        /// ASC and DESC on every header click, whatever column is clicked.
        /// </summary>
        private string SortType = "";
        private string SortName = "";
        /// <summary>
        /// Selected page number, kept as text so it can go straight into the PageNo parameter.
        /// </summary>
        private string pos = "1";
        private string IsWhite = string.Empty;


        //--------pagination-------
        private XmlNode xmlN2;
        private XmlNode xmlN3;
        private int pageCnt;
        private int totalPages;
        private int count;
        private TableRow trsp;
        private Spinner spinner;
        private int wishListId;
        /// <summary>
        /// Number of rows on one page, computed once in OnCreate from the screen height.
        /// </summary>
        private static int PageCount;
        private int index;

        AlertDialog.Builder ab;
        AlertDialog ad01;
        /// <summary>
        /// Column widths in pixels for the Sr#, WishList, WishDate, #D and Delete columns, plus the
        /// nominal row height in dp used to work out PageCount.
        /// </summary>
        int wsrn, wwl, wwd, wdno, wdel, rht;
        /// <summary>
        /// Pixel height for each data row, set so that PageCount rows fill the screen below the
        /// header.
        /// </summary>
        int tempht;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Page labels for the spinner. The ItemSelected handler indexes this list by the
            // selected position.
            List<string> itemsize = new List<string>();

            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            CID = Intent.GetStringExtra("CID");
            IsWhite = Intent.GetStringExtra("IsWhite");
            IMEINO= Intent.GetStringExtra("IMEINO");
            SetContentView(Resource.Layout.Catelog);
            tstring = "";

            tstring = tstring.Replace("%26", "&");

            DisplayMetrics metrics = Resources.DisplayMetrics;
            // Removes 60 pixels for screen chrome, then converts to dp. For example, 1920 px at
            // density 3 gives 1860 / 3 = 620 dp, so PageCount = 620 / 60 = 10 rows.
            decimal height_ = metrics.HeightPixels- 60;
            decimal density = Convert.ToDecimal(this.ApplicationContext.Resources.DisplayMetrics.Density);
            int height = (int)Math.Round(height_ / density, 0);
            // The five column shares add up to 100% of the screen width. On a 1080 px screen they
            // give 108, 367, 302, 140 and 162 px.
            wsrn = (int)(metrics.WidthPixels * .10);
            wwl = (int)(metrics.WidthPixels * .34);
            wwd =(int)(metrics.WidthPixels * .28);
            wdno = (int)(metrics.WidthPixels * .13);
            wdel = (int)(metrics.WidthPixels * .15);
            rht = 60;
            PageCount = height/ rht;

          
            float dryPixel = this.ApplicationContext.Resources.DisplayMetrics.Density;
            DisplayMetrics metricss = this.ApplicationContext.Resources.DisplayMetrics;
            // Removes 130 dp (converted to pixels) for the header, then divides the rest by
            // PageCount. With 1920 px, density 3 and 10 rows: (1920 - 390) / 10 = 153 px per row.
            decimal temp = Convert.ToDecimal(metricss.HeightPixels - (130 * dryPixel));
            temp =Convert.ToDecimal(temp / Convert.ToDecimal(PageCount));

            tempht= (int)Math.Round(temp);

            TableLayout tblVew = FindViewById<TableLayout>(Resource.Id.tblVew);
            tblVew.SetBackgroundColor(Color.Rgb(244, 235, 211));

            trsp = new TableRow(this);
            trsp.SetPadding(5, 0, 0, 0);

            TableLayout ab02 = new TableLayout(this);
            TableRow tr05 = new TableRow(this);

            TableLayout ab03 = new TableLayout(this);
            TableRow tr006 = new TableRow(this);
            tr006.SetPadding(5, 0, 0, 0);
            TextView lblsort = new TextView(this);
            lblsort.Text = "Wish List";
            lblsort.SetTextColor(Color.Black);
            lblsort.SetTypeface(null, TypefaceStyle.Bold);
            tr006.AddView(lblsort);
            ab03.AddView(tr006);
            tr006.SetGravity(GravityFlags.Left);
            tr05.AddView(ab03);
            // The width can only be set after ab03 has been added to tr05, because
            // LayoutParameters stays unset until the view has a parent.
            ab03.LayoutParameters.Width = (int)(metrics.WidthPixels * .75);
            ab02.AddView(tr05);
            trsp.AddView(ab02);

            spinner = new Spinner(this);

            TableRow tr1 = new TableRow(this);
            tr1.SetBackgroundColor(Color.Rgb(71, 41, 37));

            tr1.SetPadding(7, 15, 0, 15);
            tr1.SetBackgroundResource(Resource.Drawable.listheadnew);

            TableLayout tl = new TableLayout(this);
            TableRow tr = new TableRow(this);
            TextView tv00Sr = new TextView(this);
            tv00Sr.Text = "Sr#";
            tv00Sr.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            tv00Sr.SetTextColor(Color.Black);
            tv00Sr.SetWidth(wsrn);
            tv00Sr.SetPadding(0, 0, 0, 0);
           
            tr.AddView(tv00Sr);

            TextView tv00WLName = new TextView(this);
            tv00WLName.Text = "WishList";
            tv00WLName.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            tv00WLName.SetTextColor(Color.Black);
            tv00WLName.SetWidth(wwl);
            tv00WLName.SetPadding(1, 0, 0, 0);
            tr.AddView(tv00WLName);

            TextView tv00WLDate = new TextView(this);
            tv00WLDate.Text = "WishDate";
            tv00WLDate.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            tv00WLDate.SetTextColor(Color.Black);
            tv00WLDate.SetWidth(wwd);
            tv00WLDate.SetPadding(2, 0, 0, 0);
            tr.AddView(tv00WLDate);
            // Only the WishDate and #D headers are sortable. Their names are matched against newdt
            // columns in Sort.
            tv00WLDate.Click += delegate (object Senderr, EventArgs ee) {
                Sort("WlDate");
            };


            TextView tv00TotalD = new TextView(this);
            tv00TotalD.Text = "#D";
            tv00TotalD.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            tv00TotalD.SetTextColor(Color.Black);
            tv00TotalD.SetWidth(wdno);
        tv00TotalD.SetPadding(2, 0, 0, 0);
            tr.AddView(tv00TotalD);
            tv00TotalD.Click += delegate (object Senderr, EventArgs ee)
            {
                Sort("TotalD");
            };

            TextView tv6 = new TextView(this);
            tv6.Text = "Delete";
            tv6.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            tv6.SetTextColor(Color.Black);
            tv6.SetWidth(wdel);
            
            tv6.SetPadding(0, 0, 0, 0);
            tr.AddView(tv6);
           

            tblVew.AddView(trsp);
            tl.AddView(tr);
            tr1.AddView(tl);
            tblVew.AddView(tr1);
            // Read after tv6 has been added to its row, so the cast to TableRow.LayoutParams finds
            // row params. The header is half a data row high, for example 153 / 2 = 76 px.
            TableRow.LayoutParams trd = (TableRow.LayoutParams)tv6.LayoutParameters;
            trd.Height = tempht/2;

            // The first load sends no extra parameters, so the server returns its default page and
            // ordering.
            GetResponse(tstring, "L");

            // totalPages is reset to 1 after the load, so the loop below adds only the single
            // label "1" to the spinner.
            totalPages = 1;
           
            pageCnt = 1;
            while (pageCnt <= totalPages)
            {
                itemsize.Add(pageCnt.ToString());
                pageCnt++;
            }
             ArrayAdapter<string> dataAdapter = new ArrayAdapter<string>(BaseContext, Resource.Layout.spinnerlayout, itemsize);
            spinner.Adapter = dataAdapter;

            // trsp is a child of tblVew by now, so its params are TableLayout.LayoutParams and the
            // margin applies.
            TableLayout.LayoutParams p = (TableLayout.LayoutParams)trsp.LayoutParameters;
            p.SetMargins(0, 2, 0, 2);
            // Choosing a page replaces any sort parameters in tstring with only PageNo, then asks
            // the server for that page.
            spinner.ItemSelected += delegate (object sendersp, AdapterView.ItemSelectedEventArgs esp)
            {
                if (spinner.SelectedItemPosition >= 0)
                {
                    pos = itemsize[spinner.SelectedItemPosition];
                    tstring = "";
                    tstring = tstring + "&PageNo=" + pos;
                    ( (TextView)spinner.GetChildAt(0)).SetTextColor(Color.Black);
                    GetResponse(tstring, "L");
                 }
            };

        }
        /// <summary>
        /// strtype "L" loads the list and "D" deletes one entry. Any other value leaves the page
        /// name empty. sstring is added after the credentials, so it must start with "&amp;".
        /// </summary>
        public void GetResponse(string sstring,string strtype)
        {
            string tempStr="";
            if (strtype == "L")
            {
                tempStr = "apishowwishlist.aspx?";
            }
            if (strtype == "D")
            {
                tempStr = "apideletewishlist.aspx?";
            }

            // The user name and password are escaped so that characters such as "&" or "=" cannot
            // split the query.
            var httpWebRequest = WebRequest.Create(BaseUrl + tempStr + UserNameParam + System.Uri.EscapeDataString(UserName) + "&PASSWORD=" + System.Uri.EscapeDataString(Password) + sstring);
            httpWebRequest.ContentType = "xml";
            httpWebRequest.Method = "GET";
            httpWebRequest.Proxy = null;
            // Default credentials are attached only when the request object is already flagged to
            // use them.
            if (httpWebRequest.UseDefaultCredentials)
            {
                httpWebRequest.Credentials = CredentialCache.DefaultCredentials;
            }
            try
            {
                using (var httpResponse = httpWebRequest.GetResponse() as HttpWebResponse)
                using (var reader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var strResponse = reader.ReadToEnd();
                    // Removes the doubly escaped non-breaking-space text from the reply before it
                    // is parsed as XML.
                    strResponse = strResponse.Replace("&amp;nbsp;", "");
                    xmld.LoadXml(strResponse);
                    // A list reply is redrawn from xmld. After a delete, the list is fetched again
                    // using the current tstring, so the sort and page parameters carry over.
                    if (strtype == "L")
                    {
                        FilterXml();
                    }
                    else
                    {
                        GetResponse(tstring, "L");

                        // ab is created in FilterXml, which has already run once any delete button
                        // exists.
                        ab.Create();

                        ad01 = new AlertDialog.Builder(this).Create();
                        ad01.SetMessage("Record Deleted Successfully");
                        ad01.Show();
                   
                    }
                }
            }
            catch (Exception ex)
            {
                ad01 = new AlertDialog.Builder(this).Create();
                ad01.SetMessage(ex.Message);
                ad01.Show();
            }
        }
        /// <summary>
        /// Looks for a "clogin" root in xmld and shows its first child as a design card in a
        /// dialog. The card has arrow, click and home buttons, design number, PC, pieces and weight
        /// taken from child positions 0, 4, 2 and 3, and an image downloaded for the current
        /// wishListId.
        /// </summary>
        public void OpenCatelog()
        {
            ab = new AlertDialog.Builder(this);

            if (xmld.HasChildNodes)
            {
                for (int loop_index = 0; (loop_index < xmld.ChildNodes.Count); loop_index++)
                {
                    if (xmld.ChildNodes[loop_index].Name == "clogin")
                    {
                        xmlN2 = xmld.ChildNodes[loop_index].ChildNodes[0];

                        TableLayout tblData1 = new TableLayout(this);
                        tblData1.RemoveAllViews();

                        TableRow tr011 = new TableRow(this);
                        tr011.SetBackgroundColor(Color.Rgb(244, 235, 211));
                        tr011.SetPadding(2, 0, 2, 0);

                       
                        ImageButton btn011R = new ImageButton(this);
                        btn011R.SetImageResource(Resource.Drawable.leftarrow);
                        btn011R.SetBackgroundColor(Color.Transparent);
                        tr011.AddView(btn011R);
                        ImageButton btn011 = new ImageButton(this);
                        btn011.SetImageResource(Resource.Drawable.rightarrow);
                        btn011.SetBackgroundColor(Color.Transparent);
                        
                        tr011.AddView(btn011);
                       
                        ImageButton btn012 = new ImageButton(this);
                        btn012.SetImageResource(Resource.Drawable.clickimage);
                        btn012.SetBackgroundColor(Color.Transparent);
                       
                        tr011.AddView(btn012);
                        ImageButton btn013 = new ImageButton(this);
                        btn013.SetImageResource(Resource.Drawable.home);
                        btn013.SetBackgroundColor(Color.Transparent);

                        tr011.AddView(btn013);
                        // These sizes are set after each button is added to tr011, because
                        // LayoutParameters are unset until then.
                        btn011R.LayoutParameters.Height = 35;
                        btn011R.LayoutParameters.Width = 35;
                        btn011.LayoutParameters.Height = 35;
                        btn011.LayoutParameters.Width = 35;
                        btn012.LayoutParameters.Height = 35;
                        btn012.LayoutParameters.Width = 35;
                        btn013.LayoutParameters.Height = 35;
                        btn013.LayoutParameters.Width = 35;

                        tblData1.AddView(tr011);
                        TableLayout tbl1 = new TableLayout(this);
                        tbl1.SetBackgroundColor(Color.Rgb(71, 41, 37));
                        TableRow tr011t01 = new TableRow(this);
                        tr011t01.SetPadding(2, 0, 2, 0);
                        TextView tv011t01 = new TextView(this);
                        tv011t01.Text = "Design#";
                        tv011t01.TextSize = 10;
                        tr011t01.AddView(tv011t01);
                        TextView tv011t02 = new TextView(this);
                        // Fields are read by position, so the reply must keep this child order.
                        tv011t02.Text = xmlN2.ChildNodes[0].InnerText;
                        tv011t02.TextSize = 10;
                        tv011t02.SetPadding(15, 0, 0, 0);
                        tr011t01.AddView(tv011t02);
                        TextView tv011t03 = new TextView(this);
                        tv011t03.Text = "PC";
                        tv011t03.TextSize = 10;
                        tr011t01.AddView(tv011t03);
                        TextView tv011t04 = new TextView(this);
                        tv011t04.Text = xmlN2.ChildNodes[4].InnerText;
                        tv011t04.TextSize = 10;
                        tv011t04.SetPadding(15, 0, 0, 0);
                        tr011t01.AddView(tv011t04);
                        
                        tbl1.AddView(tr011t01);

                        TableRow tr011t02 = new TableRow(this);
                        tr011t02.SetPadding(2, 0, 2, 0);
                        TextView tv011t05 = new TextView(this);
                        tv011t05.Text = "Pieces";
                        tv011t05.TextSize = 10;
                        tr011t02.AddView(tv011t05);
                        TextView tv011t06 = new TextView(this);
                        tv011t06.Text = xmlN2.ChildNodes[2].InnerText;
                        tv011t06.TextSize = 10;
                        tv011t06.SetPadding(15, 0, 0, 0);
                        tr011t02.AddView(tv011t06);
                        TextView tv011t07 = new TextView(this);
                        tv011t07.Text = "Wt";
                        tv011t07.TextSize = 10;
                        tr011t02.AddView(tv011t07);
                        TextView tv011t08 = new TextView(this);
                        tv011t08.Text = xmlN2.ChildNodes[3].InnerText;
                        tv011t08.TextSize = 10;
                        tv011t08.SetPadding(15, 0, 0, 0);
                        tr011t02.AddView(tv011t08);

                        TableLayout tbl2 = new TableLayout(this);
                        TableRow tr011t03 = new TableRow(this);
                        tr011t03.SetBackgroundColor(Color.Rgb(255, 255, 255));
                        ImageView img011 = new ImageView(this);
                        // Requests a 300 x 300 image for the wish list currently stored in
                        // wishListId. The download runs inline before the dialog is shown.
                        Bitmap bitmap = getBitmapFromURL((BaseUrl + "GetDesignImage.aspx?" + UserNameParam + System.Uri.EscapeDataString(UserName) + "&PASSWORD=" + System.Uri.EscapeDataString(Password) + "&HEIGHT=300&WIDTH=300&WLID=" + wishListId));

                        img011.SetImageBitmap(bitmap);
                        tr011t03.AddView(img011);
                        tbl2.AddView(tr011t03);

                        tbl1.AddView(tr011t02);
                        tbl1.AddView(tbl2);
                        tblData1.AddView(tbl1);

                        // The view is cleared before the new card is set, because ab is a builder
                        // that may already hold a view.
                        ab.SetView((View)null);
                        ab.SetView(tblData1);
                        ad01 = ab.Create();
                        ad01.Show();
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds newdt from the "Wishlist" element of xmld and adds a copy of it to dsData. It
        /// then draws the first page through ReadDataset. The rows shown on screen come from
        /// ReadDataset, which works from newdt.
        /// </summary>
        public void FilterXml()
        {


            ab = new AlertDialog.Builder(this);
            newdt = new DataTable();
            newdt.Columns.Add(new DataColumn("WLID", typeof(string)));
            newdt.Columns.Add(new DataColumn("Sr", typeof(string)));
            newdt.Columns.Add(new DataColumn("WLName", typeof(string)));
            newdt.Columns.Add(new DataColumn("WLDate", typeof(string)));
            // TotalD is typed as int, so the node text is converted when it is assigned. This
            // makes sorting on #D numeric, so 10 sorts after 9.
            newdt.Columns.Add(new DataColumn("TotalD", typeof(int)));
            newdt.Columns.Add(new DataColumn("IsViewed", typeof(string)));
            TableLayout tblData = FindViewById<TableLayout>(Resource.Id.tblData);

            if (xmld.HasChildNodes)
            {
                // The old rows are cleared only when the reply has nodes. An empty reply leaves
                // the previous table visible.
                tblData.RemoveAllViews();

                for (var loop_index = 0; (loop_index < xmld.ChildNodes.Count); loop_index++)
                {
                    if (xmld.ChildNodes[loop_index].Name=="Wishlist")
                    {
                        // Reads at most 100 wish lists. A reply with 250 children adds rows 0 to
                        // 99 only.
                        for (int loop_index1 = 0; loop_index1 < (xmld.ChildNodes[loop_index].ChildNodes.Count>100 ? 100 : xmld.ChildNodes[loop_index].ChildNodes.Count); loop_index1++)
                        {
                            DataRow dr = newdt.NewRow();
                            count = xmld.ChildNodes[loop_index].ChildNodes.Count;
                            TableRow tr0 = new TableRow(this);
                            tr0.Id = (int)loop_index1;
                            tr0.SetBackgroundColor(Color.Rgb(71, 41, 37));
                            tr0.SetPadding(23, 6, 0, 6);


                            ImageButton ibtn = new ImageButton(this);
                            ibtn.SetImageResource(Resource.Drawable.clickimage);
                            if ((loop_index1 % 2) == 0)
                            {
                                tr0.SetBackgroundColor(Color.WhiteSmoke);
                                ibtn.SetBackgroundColor(Color.Transparent);
                            }
                            else
                            {
                                tr0.SetBackgroundColor(Color.Rgb(218, 218, 218));
                                ibtn.SetBackgroundColor(Color.Transparent);
                            }

                            xmlN2 = xmld.ChildNodes[loop_index].ChildNodes[(int)loop_index1];
                            TextView tv00 = new TextView(this);
                            // Child 0 is the wish list id. It is kept in a hidden column so click
                            // handlers can read it back from the row.
                            tv00.Text = xmlN2.ChildNodes[0].InnerText;
                            tv00.Visibility = ViewStates.Gone; ;
                            tr0.AddView(tv00);
                            dr["WLID"] = xmlN2.ChildNodes[0].InnerText;
                            TextView tv01 = new TextView(this);
                            tv01.Text = (loop_index1 + 1).ToString();
                            tv01.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                            tv01.SetTextColor(Color.Black);
                            tv01.SetWidth(wsrn);
                            tr0.AddView(tv01);
                            // Sr is the 1-based position in the reply and is stored as text.
                            dr["Sr"] = ((int)(loop_index1 + 1)).ToString();
                            TableRow.LayoutParams trs = (TableRow.LayoutParams)tv01.LayoutParameters;
                            trs.Column = 1;
                            // Opens the wish list's designs in Act_Catelog1 when the #D text is
                            // "0", passing the credentials, CID, IMEINO and the id from the hidden
                            // view. Otherwise it shows "No Design".
                            tr0.Click += delegate (object sender, EventArgs e)
                            {

                                    if (xmlN2.ChildNodes[3].InnerText == "0")
                                    {
                                        wishListId = Convert.ToInt32(tv00.Text);

                                        Intent BuyerIntent = new Intent(this, typeof(Act_Catelog1));
                                        BuyerIntent.PutExtra("UName", UserName);
                                        BuyerIntent.PutExtra("Passwd", Password);
                                        BuyerIntent.PutExtra("hRequest", BaseUrl);
                                        BuyerIntent.PutExtra("hRequest1", UserNameParam);
                                        BuyerIntent.PutExtra("WLID", wishListId.ToString());
                                        BuyerIntent.PutExtra("CID", CID);
                                        BuyerIntent.PutExtra("IMEINO", IMEINO);
                                        BuyerIntent.PutExtra("IsWhite", "1");
                                        StartActivity(BuyerIntent);
                                    }
                                    else
                                    {
                                        ad01 = new AlertDialog.Builder(this).Create();
                                        ad01.SetMessage("No Design");
                                        ad01.Show();
                                    }
                            };

                            TextView tv02 = new TextView(this);
                            tv02.Text = xmlN2.ChildNodes[1].InnerText;
                            tv02.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                            tv02.SetTextColor(Color.Black);
                            tv02.SetWidth(wwl);
                            tr0.AddView(tv02);
                            dr["WLName"] = xmlN2.ChildNodes[1].InnerText;
                            TableRow.LayoutParams trs1 = (TableRow.LayoutParams)tv02.LayoutParameters;
                            trs1.Column = 2;
                            TextView tv03 = new TextView(this);
                            tv03.Text = xmlN2.ChildNodes[2].InnerText;
                            tv03.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                            tv03.SetTextColor(Color.Black);
                            tv03.SetWidth(wwd);
                            tr0.AddView(tv03);
                            dr["WLDate"] = xmlN2.ChildNodes[2].InnerText;
                            TableRow.LayoutParams trs2 = (TableRow.LayoutParams)tv03.LayoutParameters;
                            trs2.Column = 3;
                            TextView tv04 = new TextView(this);
                            tv04.Text = xmlN2.ChildNodes[3].InnerText;
                            tv04.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                            tv04.SetTextColor(Color.Black);
                            tv04.SetWidth(wdno);
                            tv04.SetPadding(8, 0, 0, 0);
                            tr0.AddView(tv04);
                            // The #D value comes from child 3. The order is id, name, date, then
                            // count.
                            dr["TotalD"] = xmlN2.ChildNodes[3].InnerText;
                            TableRow.LayoutParams trs3 = (TableRow.LayoutParams)tv04.LayoutParameters;
                            trs3.Column = 4;
                            ibtn.SetBackgroundColor(Color.Transparent);
                            tr0.AddView(ibtn);
                            ibtn.LayoutParameters.Height = 30;
                            ibtn.LayoutParameters.Width = 30;

                            TableRow.LayoutParams trs4 = (TableRow.LayoutParams)ibtn.LayoutParameters;
                            trs4.Column = 5;
                            trs4.Height = tempht;

                            // The button Id is the row index. The delete handler uses it to find
                            // its row inside tblData.
                            ibtn.Id = (int)loop_index1;
                            EventHandler handler = null;
                            ImageButton ibtnsp = ibtn;
                            handler = (object senderbtn, EventArgs ebtn) =>
                                    {
                                        ImageButton bsp = (ImageButton)senderbtn;
                                        TableRow trsp = (TableRow)tblData.GetChildAt(bsp.Id);
                                        TextView tvsp = (TextView)trsp.GetChildAt(0);
                                        DelWishlist(Convert.ToInt32(tvsp.Text));
                                    };

                            ibtnsp.Click += handler;

                            newdt.Rows.Add(dr);
                            tr0.SetVerticalGravity(GravityFlags.CenterVertical);
                        }
                    }
                }
                // Each load adds another snapshot to dsData. Sort works on the newest one.
                dsData.Tables.Add(newdt.Copy());
                ReadDataset(0);
            }
        }
        /// <summary>
        /// Switches the direction and sorts the newest snapshot locally by the given column. It
        /// also records the sort in tstring so that later requests, such as the reload after a
        /// delete, send SortName, SortType and the current page.
        /// </summary>
        public void Sort(string sortname)
        {
            
            if (SortType == "ASC")
            {
                SortType = "DESC";
            }
            else
            {
                SortType = "ASC";
            }
            SortName = sortname;
            tstring = "";

            // For example, a first click on WishDate on page 1 gives
            // "&SortName=WlDate&SortType=ASC&PageNo=1".
            tstring = "&SortName=" + SortName + "&SortType=" + SortType + "&PageNo=" + pos;

            // Before any list has loaded there is nothing to sort. tstring has still been updated.
            if (dsData.Tables.Count == 0)
            {
                return;
            }
            dv = dsData.Tables[dsData.Tables.Count - 1].DefaultView;
            // DataColumnCollection finds names without regard to case, so "WlDate" resolves to the
            // WLDate column. ColumnName then gives its exact spelling, producing a sort string
            // like "WLDate DESC".
            dv.Sort = dv.Table.Columns[sortname].ColumnName + " " + SortType;
            // newdt is replaced by the sorted copy, so ReadDataset and later page draws show the
            // new order.
            newdt = dv.ToTable();
            ReadDataset(index);
        }
        
        public void ShowCatelog(int WLID)
        {

        }
        public void DelWishlist(int WLID)
        {
            // Adds the id to the current parameters. For example, tstring "&PageNo=2" and WLID 17
            // send "&PageNo=2&WLID=17" to the delete page.
            GetResponse(tstring+"&WLID="+WLID, "D");
        }
        /// <summary>
        /// Downloads the image bytes and decodes them into a Bitmap. An IOException returns null.
        /// Exceptions of any other type propagate to the caller.
        /// </summary>
        public static Bitmap getBitmapFromURL(string src)
        {
            try
            {
                WebClient wc = new WebClient();
                byte[] data = wc.DownloadData(src);
                Bitmap myBitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                return myBitmap;
            }
            catch (System.IO.IOException e)
            {
                e.Message.ToString();
                return null;
            }
        }
        /// <summary>
        /// Clears tblData and draws up to PageCount rows of newdt, starting at Sindex. It stops
        /// early at the end of the table, so an empty newdt leaves the table empty.
        /// </summary>
        public void ReadDataset(int Sindex)
        {
            TableLayout tblData = FindViewById<TableLayout>(Resource.Id.tblData);
            tblData.RemoveAllViews();
            for (int loop_index1 = Sindex; loop_index1 < Sindex + PageCount; loop_index1++)
            {
                if (loop_index1 >= newdt.Rows.Count)
                { break; }
                count = newdt.Rows.Count;

                TableRow tr0 = new TableRow(this);
                tr0.Id = (int)loop_index1;
                tr0.SetBackgroundColor(Color.Rgb(71, 41, 37));
                tr0.SetPadding(23, 6, 0, 6);


                ImageButton ibtn = new ImageButton(this);
                ibtn.SetImageResource(Resource.Drawable.clickimage);
                // Row shading alternates by absolute row index: even rows are WhiteSmoke and odd
                // rows are light grey.
                if ((loop_index1 % 2) == 0)
                {
                    tr0.SetBackgroundColor(Color.WhiteSmoke);
                    ibtn.SetBackgroundColor(Color.Transparent);
                }
                else
                {
                    tr0.SetBackgroundColor(Color.Rgb(218, 218, 218));
                    ibtn.SetBackgroundColor(Color.Transparent);
                }




                // Computes the page count by rounding up. 25 rows at 10 per page gives 2 + 1 = 3
                // pages, and 20 rows gives exactly 2.
                if (((newdt.Rows).Count % PageCount) == 0)
                {
                    totalPages = (newdt.Rows).Count / PageCount;
                }
                else
                {
                    totalPages = (newdt.Rows).Count / PageCount + 1;
                }
                TextView tv00 = new TextView(this);
                tv00.Text = newdt.Rows[(int)loop_index1]["WLID"].ToString();
                tv00.Visibility = ViewStates.Gone; ;
                tr0.AddView(tv00);

                TextView tv01 = new TextView(this);
                tv01.Text = newdt.Rows[(int)loop_index1]["Sr"].ToString();
                tv01.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                tv01.SetTextColor(Color.Black);
                tv01.SetWidth(wsrn);
                tr0.AddView(tv01);
                TableRow.LayoutParams trs = (TableRow.LayoutParams)tv01.LayoutParameters;
                trs.Column = 1;
                // Unlike the row click built in FilterXml, this one opens Act_Catelog1 without
                // checking #D. It reads the id from the row's hidden first view.
                tr0.Click += delegate (object sender, EventArgs e)
                {

                    wishListId = Convert.ToInt32(tv00.Text);

                    Intent BuyerIntent = new Intent(this, typeof(Act_Catelog1));
                    BuyerIntent.PutExtra("UName", UserName);
                    BuyerIntent.PutExtra("Passwd", Password);
                    BuyerIntent.PutExtra("hRequest", BaseUrl);
                    BuyerIntent.PutExtra("hRequest1", UserNameParam);
                    BuyerIntent.PutExtra("WLID", wishListId.ToString());
                    BuyerIntent.PutExtra("CID", CID);
                    BuyerIntent.PutExtra("IMEINO", IMEINO);
                    BuyerIntent.PutExtra("IsWhite", "1");
                    StartActivity(BuyerIntent);
                };

                TextView tv02 = new TextView(this);
                tv02.Text = newdt.Rows[(int)loop_index1]["WLName"].ToString();
                tv02.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                tv02.SetTextColor(Color.Black);
                tv02.SetWidth(wwl);
                tr0.AddView(tv02);
                TableRow.LayoutParams trs1 = (TableRow.LayoutParams)tv02.LayoutParameters;
                trs1.Column = 2;
                TextView tv03 = new TextView(this);
                tv03.Text = newdt.Rows[(int)loop_index1]["WLDate"].ToString();
                tv03.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                tv03.SetTextColor(Color.Black);
                tv03.SetWidth(wwd);
                tr0.AddView(tv03);
                TableRow.LayoutParams trs2 = (TableRow.LayoutParams)tv03.LayoutParameters;
                trs2.Column = 3;
                TextView tv04 = new TextView(this);
                tv04.Text = newdt.Rows[(int)loop_index1]["TotalD"].ToString();
                tv04.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
                tv04.SetTextColor(Color.Black);
                tv04.SetWidth(wdno);
                tv04.SetPadding(8, 0, 0, 0);
                tr0.AddView(tv04);
                TableRow.LayoutParams trs3 = (TableRow.LayoutParams)tv04.LayoutParameters;
                trs3.Column = 4;
                tr0.AddView(ibtn);
                ibtn.LayoutParameters.Height = 30;
                ibtn.LayoutParameters.Width = 30;
                TableRow.LayoutParams trs4 = (TableRow.LayoutParams)ibtn.LayoutParameters;
                trs4.Column = 5;
                trs4.Height = tempht;
                // The Id is the absolute row index. The handler looks up tblData's child at that
                // position, which matches the row when Sindex is 0.
                ibtn.Id = (int)loop_index1;
                EventHandler handler = null;
                ImageButton ibtnsp = ibtn;
                handler = (object senderbtn, EventArgs ebtn) =>
                {
                    ImageButton bsp = (ImageButton)senderbtn;
                    TableRow trsp = (TableRow)tblData.GetChildAt(bsp.Id);
                    // Child 0 is the hidden view holding the id, so the delete uses that id rather
                    // than the displayed Sr number.
                    TextView tvsp = (TextView)trsp.GetChildAt(0);
                    DelWishlist(Convert.ToInt32(tvsp.Text));
                };

                ibtnsp.Click += handler;
                tblData.AddView(tr0);
                tr0.SetVerticalGravity(GravityFlags.CenterVertical);

            }
        }
    }
}
