/*
 * Fetches a list of persons for the company given in the launching intent and shows each person as
 * a card in the RealPlaceHolder table. OnCreate reads the login values from the intent and sets
 * the title. It then sends a GET request to the server, loads the reply as XML, and walks it to
 * build the cards. If the request or the XML parsing throws, an alert shows the exception message
 * and OnCreate returns with the table left empty. Each card is a nested TableLayout with five
 * label/value rows: name, designation, mobile, email and DOB. The values come from fixed child
 * positions of each Show element.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Net.Mail;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using System.Net.Http;
using Android.Text;
using Android.Text.Method;
using Android.Text.Util;


namespace ZenmeLix
{
    [Activity(Label = "Person List",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PersonList : Activity
    {
        /// <summary>
        /// OnCreate fills UserName, Password, BaseUrl, UserNameParam and CID from intent extras,
        /// and these feed only the listing request built there.
        /// </summary>
        string UserName = string.Empty;
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        string RegistrationCredentials = string.Empty;
        string CID = string.Empty;
        string IMEINO = string.Empty;
        string otpsend = string.Empty;
        string otpStatus = string.Empty;
        /// <summary>
        /// CName is the text of the txtName title view. It is set before the request, so the title
        /// still shows when the request fails.
        /// </summary>
        string CName = string.Empty;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The UName and Passwd extras must be present. GetStringExtra returns null for a
            // missing key, and Uri.EscapeDataString throws on null when the URL is built, which
            // happens outside the try block.
            UserName = this.Intent.GetStringExtra("UName");
            Password = this.Intent.GetStringExtra("Passwd");
            BaseUrl = this.Intent.GetStringExtra("hRequest");
            UserNameParam = this.Intent.GetStringExtra("hRequest1");
            CID = this.Intent.GetStringExtra("CID");
            IMEINO = this.Intent.GetStringExtra("IMEINO");
            CName = this.Intent.GetStringExtra("CName");
            SetContentView(Resource.Layout.PersonListLayout);

            var holder = FindViewById<TableLayout>(Resource.Id.RealPlaceHolder);
            var PTitle = FindViewById<TextView>(Resource.Id.txtName);
            PTitle.Text = CName;
            // UserNameParam is inserted verbatim right after the '?' and before the escaped user
            // name, so it must carry that parameter's key and '='. BaseUrl must end where the page
            // name can follow directly. For example, base B, UserNameParam "U=", user "a b",
            // password "p&q" and CID "7" give B +
            // "APIShowCpersons.aspx?U=a%20b&PASSWORD=p%26q&CID=7". CID is appended as-is, unlike
            // the two escaped values.
            string hRequest = BaseUrl + "APIShowCpersons.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&" + "PASSWORD=" + Uri.EscapeDataString(Password) + "&CID=" + CID;
            WebRequest req = WebRequest.Create(hRequest);
            req.Method = "GET";
            if (req.UseDefaultCredentials)
            {
                req.Credentials = System.Net.CredentialCache.DefaultCredentials;
            }
            req.ContentType = "text";
            // A null Proxy makes the request go straight to the host, ignoring any system proxy
            // setting.
            req.Proxy = null;
            XmlDocument xmlDoc = new XmlDocument();
            Thread.CurrentThread.Priority = ThreadPriority.Highest;

            try
            {
                // Any exception goes to the same handler. That covers GetResponse throwing a
                // WebException (connection failures and non-success HTTP statuses) and LoadXml
                // throwing an XmlException on a body that isn't well-formed XML. The using blocks
                // dispose the reader and the response before parsing results are used.
                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                string strResponse = sr.ReadToEnd();
                xmlDoc.LoadXml(strResponse);
                }
            }
            catch (Exception ex)
            {
                // The alert only reports the exception text. The return skips all row building, so
                // the screen keeps just the title and an empty table.
                Android.App.AlertDialog msgdialog = new Android.App.AlertDialog.Builder(this).Create();
                msgdialog.SetTitle("ORO");
                msgdialog.SetMessage(ex.Message);
                msgdialog.Show();
                return;
            }
            XmlNode checknode = null;
            XmlNode personNode = null;
            Android.Views.Display Display;
            Display = this.WindowManager.DefaultDisplay;
            // The usable width is the screen width minus 10, split one quarter for labels and
            // three quarters for values. For a 1080-pixel screen, DWidth is 1070, R1Width is 267
            // and R2Width is 267*3 = 801. The division happens before the multiply, so up to 3
            // pixels are lost to rounding.
            int DWidth = Display.Width - 10;
            int R1Width = DWidth / 4;
            int R2Width = (DWidth / 4) * 3;

            if (xmlDoc.HasChildNodes)
            {
                for (int i = 0; i < xmlDoc.ChildNodes.Count; i++)
                {
                    // Only top-level nodes named exactly "Data" are read, and the name match is
                    // case-sensitive. Inside Data, only children named "Show" produce a card, and
                    // other children are skipped.
                    if (xmlDoc.ChildNodes[i].Name == "Data")
                    {
                        checknode = xmlDoc.ChildNodes[i];
                        for (int icount = 0; icount < checknode.ChildNodes.Count; icount++)
                        {
                            // Each Show element must have at least eight child nodes. The card
                            // reads positions 1, 2, 3, 5 and 7, and a missing position yields a
                            // null node whose InnerText throws outside any try block. Positions 0,
                            // 4 and 6 are not displayed.
                            personNode = checknode.ChildNodes[icount];
                            if (personNode.Name == "Show")
                            {

                                TableRow tblrow = new TableRow(this);
                                // Lparms (weight 0.3) is shared by every label cell and Lparms1
                                // (weight 5) by every value cell. tblprmsTR below is shared by the
                                // outer row and the inner rows. The same LayoutParams objects are
                                // reused across all cells of a card.
                                TableRow.LayoutParams Lparms = new TableRow.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent, (float)0.3);
                                TableRow.LayoutParams Lparms1 = new TableRow.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent, 5);
                                // The row Id is the index among all children of Data, not a count
                                // of Show elements. Ids therefore skip numbers when non-Show
                                // children sit in between.
                                tblrow.Id = icount;
                                tblrow.SetBackgroundColor(Android.Graphics.Color.White);
                                tblrow.SetPadding(0, 1, 0, 1);
                                TableRow.LayoutParams tblprmsTR = new TableRow.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                                tblrow.LayoutParameters = tblprmsTR;
                                // The inner table's grey background with one pixel of bottom
                                // padding shows as a thin grey line under the card's last row. The
                                // white rows cover the rest.
                                TableLayout tbl = new TableLayout(this);
                                tbl.StretchAllColumns = true;
                                tbl.SetPadding(0, 0, 0, 1);
                                tbl.SetBackgroundColor(Android.Graphics.Color.Rgb(226, 226, 226));
                                TableRow tblrow1 = new TableRow(this);
                                tblrow1.SetBackgroundColor(Android.Graphics.Color.White);
                                tblrow1.LayoutParameters = tblprmsTR;
                                tblrow1.SetPadding(0, 1, 0, 1);

                                TextView FirstctView = new TextView(this);
                                FirstctView.SetTextColor(Android.Graphics.Color.Black);
                                FirstctView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                FirstctView.SetPadding(5, 0, 0, 0);
                                FirstctView.SetBackgroundColor(Android.Graphics.Color.White);
                                FirstctView.Text = "Name ";
                                FirstctView.LayoutParameters = Lparms;
                                FirstctView.SetWidth(R1Width);
                                tblrow1.AddView(FirstctView);

                                TextView FirstctView1 = new TextView(this);
                                FirstctView1.SetTextColor(Android.Graphics.Color.Black);
                                FirstctView1.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                FirstctView1.SetPadding(5, 0, 0, 0);
                                FirstctView1.SetBackgroundColor(Android.Graphics.Color.White);
                                // The second child of Show is shown as the name.
                                FirstctView1.Text = personNode.ChildNodes[1].InnerText;
                                FirstctView1.LayoutParameters = Lparms1;
                                FirstctView1.SetWidth(R2Width);
                                tblrow1.AddView(FirstctView1);
                                tbl.AddView(tblrow1);

                                TableRow tblrow2 = new TableRow(this);
                                tblrow2.SetBackgroundColor(Android.Graphics.Color.White);
                                tblrow2.LayoutParameters = tblprmsTR;
                                tblrow2.SetPadding(0, 1, 0, 1);

                                TextView SctView = new TextView(this);
                                SctView.SetTextColor(Android.Graphics.Color.Black);
                                SctView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                SctView.SetPadding(5, 0, 0, 0);
                                SctView.SetBackgroundColor(Android.Graphics.Color.White);
                                SctView.Text = "Designation ";
                                SctView.LayoutParameters = Lparms;
                                SctView.SetWidth(R1Width);
                                tblrow2.AddView(SctView);
                                TextView SctView2 = new TextView(this);
                                SctView2.SetTextColor(Android.Graphics.Color.Black);
                                SctView2.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                SctView2.SetPadding(5, 0, 0, 0);
                                SctView2.SetBackgroundColor(Android.Graphics.Color.White);
                                // The third child of Show is shown as the designation.
                                SctView2.Text = personNode.ChildNodes[2].InnerText;
                                SctView2.LayoutParameters = Lparms1;
                                SctView2.SetWidth(R2Width);
                                tblrow2.AddView(SctView2);
                                tbl.AddView(tblrow2);

                                TableRow tblrow3 = new TableRow(this);
                                tblrow3.SetBackgroundColor(Android.Graphics.Color.White);
                                tblrow3.LayoutParameters = tblprmsTR;
                                tblrow3.SetPadding(0, 1, 0, 1);
                                TextView TMobView = new TextView(this);
                                TMobView.SetTextColor(Android.Graphics.Color.Black);
                                TMobView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                TMobView.SetPadding(5, 0, 0, 0);
                                TMobView.SetBackgroundColor(Android.Graphics.Color.White);
                                TMobView.Text = "Mobile ";
                                TMobView.LayoutParameters = Lparms;
                                TMobView.SetWidth(R1Width);
                                tblrow3.AddView(TMobView);
                                TextView TMobView1 = new TextView(this);
                                TMobView1.SetTextColor(Android.Graphics.Color.Rgb(0, 0, 241));
                                TMobView1.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                TMobView1.SetPadding(5, 0, 0, 0);
                                TMobView1.SetBackgroundColor(Android.Graphics.Color.White);
                                // The number becomes a link because AutoLinkMask is set before
                                // Text is assigned below. Android applies the mask when the text
                                // is set, and LinksClickable lets a tap on the number open a
                                // dialer.
                                TMobView1.AutoLinkMask = MatchOptions.PhoneNumbers; //anyphone no
                                Linkify.AddLinks(TMobView1, MatchOptions.PhoneNumbers);
                                TMobView1.SetTextColor(Android.Graphics.Color.Rgb(0, 0, 241));
                                TMobView1.Text = personNode.ChildNodes[3].InnerText;
                                TMobView1.LinksClickable = true;
                                TMobView1.LayoutParameters = Lparms1;
                                TMobView1.SetWidth(R2Width);
                                tblrow3.AddView(TMobView1);
                                tbl.AddView(tblrow3);

                                TableRow tblrow4 = new TableRow(this);
                                tblrow4.SetBackgroundColor(Android.Graphics.Color.White);
                                tblrow4.LayoutParameters = tblprmsTR;
                                tblrow4.SetPadding(0, 1, 0, 1);
                                TextView TMailView = new TextView(this);
                                TMailView.SetTextColor(Android.Graphics.Color.Black);
                                TMailView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                TMailView.SetPadding(5, 0, 0, 0);
                                TMailView.SetBackgroundColor(Android.Graphics.Color.White);
                                TMailView.Text = "Email ";
                                TMailView.LayoutParameters = Lparms;
                                TMailView.SetWidth(R1Width);
                                tblrow4.AddView(TMailView);
                                TextView TMailView1 = new TextView(this);
                                TMailView1.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                TMailView1.SetPadding(5, 0, 0, 0);
                                TMailView1.AutoLinkMask = MatchOptions.EmailAddresses; //any email address
                                TMailView1.LinksClickable = true;
                                TMailView1.SetBackgroundColor(Android.Graphics.Color.White);
                                Linkify.AddLinks(TMailView1, MatchOptions.EmailAddresses);
                                TMailView1.LayoutParameters = Lparms1;
                                TMailView1.SetWidth(R2Width);
                                TMailView1.LinksClickable = true;
                                TMailView1.SetTextColor(Android.Graphics.Color.Rgb(0, 0, 241));
                                // The sixth child of Show is the email. It is linked through the
                                // EmailAddresses auto-link mask set above, when this text is
                                // assigned.
                                TMailView1.Text = personNode.ChildNodes[5].InnerText;
                                tblrow4.AddView(TMailView1);
                                tbl.AddView(tblrow4);

                                TableRow tblrow6 = new TableRow(this);
                                tblrow6.SetBackgroundColor(Android.Graphics.Color.White);
                                tblrow6.LayoutParameters = tblprmsTR;
                                tblrow6.SetPadding(0, 1, 0, 1);
                                TextView TDateView = new TextView(this);
                                TDateView.SetTextColor(Android.Graphics.Color.Black);
                                TDateView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                TDateView.SetPadding(5, 0, 0, 0);
                                TDateView.SetBackgroundColor(Android.Graphics.Color.White);
                                TDateView.Text = "DOB ";
                                TDateView.LayoutParameters = Lparms;
                                TDateView.SetWidth(R1Width);
                                tblrow6.AddView(TDateView);
                                TextView TDateView1 = new TextView(this);
                                TDateView1.SetTextColor(Android.Graphics.Color.Black);
                                TDateView1.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                TDateView1.SetPadding(5, 0, 0, 0);
                                TDateView1.SetBackgroundColor(Android.Graphics.Color.White);
                                // The eighth child is the DOB, trimmed. A value exactly equal to
                                // "01/Jan/1900" is shown as an empty cell, and any other text is
                                // shown unchanged. For example, " 01/Jan/1900 " becomes blank
                                // after trimming.
                                string txtDate = personNode.ChildNodes[7].InnerText.Trim();
                                if (txtDate.Trim() == "01/Jan/1900")
                                { txtDate = ""; }
                                TDateView1.Text = txtDate;
                                TDateView1.LayoutParameters = Lparms1;
                                TDateView1.SetWidth(R2Width);
                                tblrow6.AddView(TDateView1);
                                tbl.AddView(tblrow6);
                                // The card is wrapped in the outer row and appended to the holder.
                                // Cards therefore appear in the same order as the Show elements in
                                // the reply.
                                tblrow.AddView(tbl);
                                holder.AddView(tblrow);
                            }
                        }
                    }
                }

            }
        }
    }
}
