using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System.Data;


namespace ZenmeLix
{
    [Activity(Label = "Register", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AddPerson : Activity, DatePickerDialog.IOnDateSetListener
    {
        int DefCodeInd;
        EditText txtDOB;
        AutoCompleteTextView txtCity;
        string UserName = string.Empty;
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        string RegistrationCredentials = string.Empty;
        string CID = string.Empty;
        string IMEINO = string.Empty;
        string IsWhite = string.Empty;

        List<string> CityIds = new List<string>();
        List<string> CityNames = new List<string>();
        List<string> CodeIds = new List<string>();
        List<string> CodeName = new List<string>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            RegistrationCredentials = Intent.GetStringExtra("hRequest11");
            CID = Intent.GetStringExtra("CID");
            IMEINO = Intent.GetStringExtra("IMEINO");
            IsWhite = Intent.GetStringExtra("IsWhite");

            SetContentView(Resource.Layout.Add);

            Button btnRegSave = this.FindViewById<Button>(Resource.Id.btnRegisterSave);
            EditText txtComp = this.FindViewById<EditText>(Resource.Id.txtCompAdd); 
            EditText txtFN = this.FindViewById<EditText>(Resource.Id.txtFNAdd);
            EditText txtLN = this.FindViewById<EditText>(Resource.Id.txtLNAdd);
            EditText txtDesig = this.FindViewById<EditText>(Resource.Id.txtDesigAdd);
            EditText txtMbl = this.FindViewById<EditText>(Resource.Id.txtMobileAdd);
            EditText txtEmail = this.FindViewById<EditText>(Resource.Id.txtEmailAdd);
            TextView tvstdCode = this.FindViewById<TextView>(Resource.Id.tvstdCode);
            txtCity = this.FindViewById<AutoCompleteTextView>(Resource.Id.txtAddCity);
            txtDOB = this.FindViewById<EditText>(Resource.Id.txtDOB);
            Spinner drpCode = FindViewById<Spinner>(Resource.Id.drpCode);

            DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            int widthInPixels = displayMetrics.WidthPixels;
           
            int DropWidth = drpCode.LayoutParameters.Width;
            int stdCodeWidth = tvstdCode.LayoutParameters.Width;


            // Subtracts the spinner and code-label widths, scaled by density, from the screen
            // width. For example, 1080 px wide, density 3, spinner 100 and label 40 gives 1080 -
            // 300 - 120 = 660.
            txtMbl.LayoutParameters.Width = widthInPixels - (int)(DropWidth * displayMetrics.Density) - (int)(stdCodeWidth * displayMetrics.Density);
            ApiValues bsm = new ApiValues(UserName, Password, BaseUrl, UserNameParam);
            try
            {
                DataSet ds = bsm.GetMasters("ISDCODE");
                FillMList(ds, "ISDCode", CodeName, CodeIds);
            }
            catch (Exception ex)
            {
                Android.App.AlertDialog Dalert = new AlertDialog.Builder(this).Create();
                Dalert.SetTitle("Northwind");
                Dalert.SetMessage(ex.Message);
                Dalert.Show();
                // Returning here skips the spinner, city list and save handler setup, leaving the
                // form inert.
                return;
            }


            ArrayAdapter<string> Codedata = new ArrayAdapter<string>(this.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, CodeName);
            drpCode.Adapter = Codedata;
            drpCode.ItemSelected += onItemSelected;
            // DefCodeInd is set inside FillMList, so the masters call must run before this line.
            // If no row matches the default code, it stays 0 and the first item is selected.
            drpCode.SetSelection(DefCodeInd);
            ImageButton popupCalendar1 = FindViewById<ImageButton>(Resource.Id.btnpopupCalendar1);

            if (popupCalendar1 != null)
            {
                popupCalendar1.SetImageResource(Resource.Drawable.calnd);
                //This is going to set a click listener on popupCalendar1 Button.
                popupCalendar1.Click += delegate
                {
                    // The picker opens on today's date and reports back through OnDateSet.
                    DatePickerDialogFragment frag = new DatePickerDialogFragment(this, DateTime.Now, this);
                    frag.Show(FragmentManager, null);
                };
            }


            //get city
            WebRequest req = WebRequest.Create(BaseUrl + "GetMasterDetails.aspx?" + UserNameParam + Uri.EscapeDataString(UserName ?? "") + "&PASSWORD=" + Uri.EscapeDataString(Password ?? "") + "&MASTER=city");
            req.ContentType = "xml";
            req.Method = "GET";
            // A null proxy sends the request directly, without the system proxy.
            req.Proxy = null;
            XmlDocument xmld = new XmlDocument();
            xmld = new XmlDocument();
            try
            {
                // GetResponse blocks the calling thread until the server answers, so OnCreate does
                // not finish before then.
                using (HttpWebResponse res = req.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader rdr = new StreamReader(res.GetResponseStream()))
                    {
                        string response = rdr.ReadToEnd();
                        xmld.LoadXml(response);
                    }
                }
            }
            catch (Exception ex)
            {
                Android.App.AlertDialog Dalert = new AlertDialog.Builder(this).Create();
                Dalert.SetTitle("Northwind");
                Dalert.SetMessage(ex.Message);
                Dalert.Show();
                // Same early exit: a failed city load attaches no save handler.
                return;
            }

            XmlNode xmlN2 = null;
            XmlNode xmlNn = null;
            int cityi = -1;
            if (xmld.HasChildNodes)
            {
                for (int i = 0; i < xmld.ChildNodes.Count; i++)
                {
                    // XML names are case-sensitive, so only a root named exactly "clogin" is read.
                    if (xmld.ChildNodes[i].Name == "clogin")
                    {
                        xmlN2 = xmld.ChildNodes[i];
                        for (int k = 0; k < xmlN2.ChildNodes.Count; k++)
                        {
                            xmlNn = xmlN2.ChildNodes[k];
                            if (xmlNn != null)
                            {
                                //The following statements are for populating the city data into the UI
                                if (xmlNn.ChildNodes[1].InnerText != "")
                                    CityNames.Add(xmlNn.ChildNodes[1].InnerText);

                                // This uses the same test as the name list above, so CityIds and
                                // CityNames stay index-aligned; the lookup in the save handler
                                // depends on that alignment.
                                if (xmlNn.ChildNodes[1].InnerText != "")
                                    CityIds.Add(xmlNn.ChildNodes[0].InnerText);


                            }
                        }
                    }
                }
            }

            ArrayAdapter<string> cityAdapter = new ArrayAdapter<string>(this.BaseContext, Android.Resource.Layout.SimpleDropDownItem1Line, CityNames);
            this.txtCity.Adapter = cityAdapter;

            if (cityi != -1)
                this.txtCity.SetText(CityNames[cityi], TextView.BufferType.Normal);


            #region register User


            btnRegSave.Click += delegate
            {

                // Only these five fields are required; email, city and date of birth are optional.
                // The test runs before trimming, so spaces alone pass it.
                if (txtComp.Text != "" && txtFN.Text != "" && txtLN.Text != "" && txtDesig.Text != "" && txtMbl.Text != "")
                {

                    {
                        string status = string.Empty;
                        string did = "RIC011398";
                        string txtCompname = string.Empty;
                        string txtMblno = string.Empty;
                        string txtDesigname = string.Empty;
                        string txtFNa = string.Empty;
                        string txtLNa = string.Empty;
                        string txtEmaila = string.Empty;
                        string txtCityna = string.Empty;
                        string txtDOBna = string.Empty;
                        string isdid = string.Empty;
                        txtCompname = txtComp.Text.Trim();
                        txtDesigname = txtDesig.Text.Trim();
                        // This sends the displayed code text from column 1, not its id. It is
                        // appended to the URL without escaping.
                        isdid = drpCode.SelectedItem.ToString();
                        txtMblno = txtMbl.Text.Trim();
                        txtFNa = txtFN.Text.Trim();
                        txtLNa = txtLN.Text.Trim();
                        txtEmaila = txtEmail.Text.Trim();
                        txtCityna = "0";
                        try
                        {
                            // FindIndex returns -1 when the city box is empty or no name contains
                            // the typed text; indexing with -1 throws, the catch swallows it and
                            // CityId stays "0". Matching is a substring test, so the first name
                            // containing the text wins, e.g. typing "pur" picks the first listed
                            // city whose name contains "pur".
                            txtCityna = CityIds[CityNames.FindIndex(a => txtCity.Text != "" && a.Contains(txtCity.Text))];
                            
                        }
                        catch(Exception)
                        {  }
                        txtDOBna = txtDOB.Text.Trim();
                        // Ensures the server always receives a DOB value.
                        txtDOBna = txtDOBna.Trim() != "" ? txtDOBna : "01/Jan/1900";

                        // RegistrationCredentials is inserted as it stands, so it must already be
                        // a formatted query fragment. CityId, DID and ISD are not escaped; the
                        // other user fields are.
                        string req4 = BaseUrl + "APIClientRegistration.aspx?" + RegistrationCredentials + "&CompanyName=" + Uri.EscapeDataString(txtCompname)
                            + "&MobileNo=" + Uri.EscapeDataString(txtMblno) + "&CType=10&DID=" + did + "&Designation="
                            + Uri.EscapeDataString(txtDesigname) + "&FN=" + Uri.EscapeDataString(txtFNa) + "&LN=" + Uri.EscapeDataString(txtLNa) + "&Email=" + Uri.EscapeDataString(txtEmaila) + "&CityId=" + txtCityna + "&DOB=" + Uri.EscapeDataString(txtDOBna) + "&ISD=" + isdid;

                        WebRequest regReq = WebRequest.Create(req4);
                        regReq.Method = "GET";
                        if (regReq.UseDefaultCredentials)
                        {
                            regReq.Credentials = CredentialCache.DefaultCredentials;
                        }
                        regReq.ContentType = "text";
                        regReq.Proxy = null;
                        XmlDocument xmld1 = new XmlDocument();
                        xmld1 = new XmlDocument();
                        // Raises the priority of the thread running the click handler. It is not
                        // restored afterwards.
                        Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
                        try
                        {
                            using (HttpWebResponse res = regReq.GetResponse() as HttpWebResponse)
                            {
                                using (StreamReader rdr = new StreamReader(res.GetResponseStream()))
                                {
                                    string response = rdr.ReadToEnd();
                                    xmld1.LoadXml(response);
                                }
                                res.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            Android.App.AlertDialog Dalert = new AlertDialog.Builder(this).Create();
                            Dalert.SetTitle("Northwind");
                            Dalert.SetMessage(ex.Message);
                            Dalert.Show();
                            return;
                        }
                        xmlN2 = null;
                        xmlNn = null;
                        status = string.Empty;
                        if (xmld1.HasChildNodes)
                        {
                            for (int i = 0; i < xmld1.ChildNodes.Count; i++)
                            {
                                if (xmld1.ChildNodes[i].Name == "Data")
                                {
                                    xmlN2 = xmld1.ChildNodes[i];
                                    for (int j = 0; j < xmlN2.ChildNodes.Count; j++)
                                    {
                                        xmlNn = xmlN2.ChildNodes[j];
                                        if (xmlNn.Name == "status")
                                        {
                                            status = xmlNn.InnerText;
                                        }
                                    }
                                }
                            }
                        }
                        // An empty or missing status shows nothing.
                        if (status != "")
                        {
                            string message = string.Empty;
                            string[] statusParts = null;
                            Android.App.AlertDialog Dalert = new AlertDialog.Builder(this).Create();
                            Dalert.SetTitle("Northwind");

                            // A status of the form "text@text" is shown as two lines. A status
                            // without '@' is shown as it stands.
                            if (status.Contains("@"))
                            {
                                statusParts = status.Split('@');
                                // Split on a string containing '@' always yields at least two
                                // non-null parts, so indexes 0 and 1 exist. Any parts after the
                                // second are dropped.
                                if (statusParts[0] != null && statusParts[1] != null)
                                {
                                    if (statusParts[0] != "" || statusParts[1] != "")
                                    {
                                        message = statusParts[0] + "\n" + statusParts[1];
                                    }
                                }

                                // When the code appears anywhere in the status, the built message
                                // is not shown; a second request registers the contact person
                                // instead.
                                if (status.Contains("M1586"))
                                {
                                    string apistatus2 = string.Empty;
                                    string IMEI = IMEINO;
                                    // The code and the number are joined with no separator, e.g.
                                    // "91" + "9876543210" gives "919876543210".
                                    string apiMobileNo = isdid + txtMblno;


                                    req4 = BaseUrl + "apiRegisterCPerson.aspx?IMEI=" + IMEI + "&Mobile=" + Uri.EscapeDataString(apiMobileNo);
                                    regReq = WebRequest.Create(req4);
                                    regReq.Method = "GET";
                                    if (regReq.UseDefaultCredentials)
                                    {
                                        regReq.Credentials = CredentialCache.DefaultCredentials;
                                    }
                                    regReq.ContentType = "text";
                                    regReq.Proxy = null;
                                    xmld1 = new XmlDocument();
                                    xmld1 = new XmlDocument();
                                    Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
                                    try
                                    {
                                        using (HttpWebResponse res = regReq.GetResponse() as HttpWebResponse)
                                        {
                                            using (StreamReader rdr = new StreamReader(res.GetResponseStream()))
                                            {
                                                string response = rdr.ReadToEnd();
                                                xmld1.LoadXml(response);

                                            }
                                            res.Dispose();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Reuses the dialog created above, so its title is already
                                        // set.
                                        Dalert.SetMessage(ex.Message);
                                        Dalert.Show();
                                        return;
                                    }
                                    xmlN2 = null;
                                    xmlNn = null;
                                    apistatus2 = string.Empty;
                                    string otpsent = string.Empty;
                                    // The reply is read under the root "Error" element. The mere
                                    // presence of an OTPsent child, whatever its content, counts
                                    // as the OTP having been sent.
                                    for (int kk = 0; kk < xmld1.ChildNodes.Count; kk++)
                                    {
                                        if (xmld1.ChildNodes[kk].Name == "Error")
                                        {
                                            xmlN2 = xmld1.ChildNodes[kk];
                                            for (int j = 0; j < xmlN2.ChildNodes.Count; j++)
                                            {
                                                string nodeName = xmlN2.ChildNodes[j].Name;
                                                switch (nodeName)
                                                {
                                                    case "OTPsent":
                                                        otpsent = "1";
                                                        break;
                                                    case "Status":
                                                        apistatus2 = xmlN2.ChildNodes[j].InnerText;
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    if (otpsent == "1")
                                    {
                                        // Forwards the same extras this activity received, under
                                        // the same keys.
                                        Intent Smstime = new Intent(this, typeof(phoneVerification));
                                        Smstime.PutExtra("UName", UserName);
                                        Smstime.PutExtra("Passwd", Password);
                                        Smstime.PutExtra("hRequest", BaseUrl);
                                        Smstime.PutExtra("hRequest1", UserNameParam);
                                        Smstime.PutExtra("hRequest11", RegistrationCredentials);
                                        Smstime.PutExtra("CID", CID);
                                        Smstime.PutExtra("IMEINO", IMEINO);
                                        Smstime.PutExtra("IsWhite", IsWhite);
                                        StartActivity(Smstime);
                                    }
                                    else
                                    {
                                        Dalert.SetMessage(apistatus2);
                                        Dalert.Show();
                                    }

                                }
                                else
                                {
                                    Dalert.SetMessage(message);
                                    Dalert.Show();
                                }
                            }
                            else
                            {
                                Dalert.SetMessage(status);
                                Dalert.Show();
                            }
                        }

                    }
                }
            };
            #endregion
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {

            // DatePicker months are zero-based, so 0 becomes January.
            System.DateTime myDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            // This format matches the "01/Jan/1900" fallback that is sent when no date is chosen.
            // The month abbreviation follows the current culture.
            txtDOB.Text = myDate.ToString("dd/MMM/yyyy");
        }

        #region validating and creating CS
        /// <summary>
        /// Looks up account values by IMEI and overwrites the matching fields; a field whose
        /// element is absent keeps its value. Network and XML errors are not caught here and
        /// propagate to the caller.
        /// </summary>
        public void validateIMEI(string IMEINO)
        {
            string end1 = BaseUrl + "apiimeivalidator.aspx?IMEI=" + IMEINO;
            WebRequest req = WebRequest.Create(end1);
            req.Method = "GET";
            if (req.UseDefaultCredentials)
            {
                req.Credentials = CredentialCache.DefaultCredentials;
            }
            req.ContentType = "text";
            req.Proxy = null;
            XmlDocument xmld = new XmlDocument();
            Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
            using (HttpWebResponse res = req.GetResponse() as HttpWebResponse)
            {
                using (StreamReader rdr = new StreamReader(res.GetResponseStream()))
                {
                    string response = rdr.ReadToEnd();
                    xmld.LoadXml(response);

                }
                res.Dispose();
            }

            XmlNode xmlN2 = null;

            if (xmld.HasChildNodes)
            {
                for (int i = 0; i < xmld.ChildNodes.Count; i++)
                {
                    // This check is case-sensitive: it matches "cLogin" here, while the city list
                    // matches "clogin".
                    if (xmld.ChildNodes[i].Name == "cLogin")
                    {
                        xmlN2 = xmld.ChildNodes[i];
                        for (int j = 0; j < xmlN2.ChildNodes.Count; j++)
                        {
                            string s = xmlN2.ChildNodes[j].Name;
                            switch (s)
                            {
                                case "UserName":
                                    UserName = xmlN2.ChildNodes[j].InnerText;
                                    break;
                                case "Password":
                                    Password = xmlN2.ChildNodes[j].InnerText;
                                    break;
                                case "CID":
                                    CID = xmlN2.ChildNodes[j].InnerText;
                                    break;
                                case "IsWhite":
                                    IsWhite = xmlN2.ChildNodes[j].InnerText;
                                    break;
                            }
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Clears both lists and refills them in parallel from the ISDCode table, with column 0 as
        /// id and column 1 as name. If either list is null, the rows are not added. A missing or
        /// empty table leaves both lists empty.
        /// </summary>
        public void FillMList(DataSet ds, string Type, List<string> itemnames, List<string> itemIds)
        {
            DataTable dt = new DataTable();
            string defcode = "";
            dt = ds.Tables["ISDCode"];
            defcode = "91";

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
                        if (defcode.Trim() != "")
                        {
                            // The default is compared with column 1, the display text, not the id.
                            // If several rows match, the last one wins.
                            if (defcode.Trim() == dt.Rows[i][1].ToString())
                            {
                                DefCodeInd = i;
                            }
                        }
                    }


                }
            }
        }
        #endregion

        /// <summary>
        /// Recolours the view showing the selected item to black. Before layout, the child may be
        /// missing or not a TextView; that exception is swallowed.
        /// </summary>
        public void onItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            Android.Widget.Spinner spinner = (Android.Widget.Spinner)sender;
            try
            { ((TextView)spinner.GetChildAt(0)).SetTextColor(Android.Graphics.Color.Black); }
            catch (Exception)
            { }
        }
    }
}
