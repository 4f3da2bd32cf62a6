/*
 * Checks a verification code for this device with the server, then routes onward. On each tap with
 * a non-empty code, it sends a GET request with the IMEI and the escaped code. A cLogin element in
 * the reply may replace UserName, Password, CID and IsWhite. An Error element may update IsWhite
 * or mark the check as failed through retval. On failure an alert appears, and only its Cancel
 * button returns to PhoneRegistration. On success, a non-empty UserName opens NavMainAct; an empty
 * one starts this activity again. The back button sends the task to the background instead of
 * closing the screen.
 */
using System;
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

namespace ZenmeLix
{
    [Activity(Label = "Verification", Theme = "@style/CustomTheme", HardwareAccelerated = false)]
    public class phoneVerification : Activity
    {
        string UserName = string.Empty;
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        string RegistrationCredentials = string.Empty;
        string CID = string.Empty;
        string IMEINO = string.Empty;
        string otpsend = string.Empty;
        string otpStatus = string.Empty;
        string IsWhite = string.Empty;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            UserName = this.Intent.GetStringExtra("UName");
            Password = this.Intent.GetStringExtra("Passwd");
            BaseUrl = this.Intent.GetStringExtra("hRequest");
            UserNameParam = this.Intent.GetStringExtra("hRequest1");
            RegistrationCredentials = this.Intent.GetStringExtra("hRequest11");
            CID = this.Intent.GetStringExtra("CID");
            IMEINO = this.Intent.GetStringExtra("IMEINO");
            IsWhite = this.Intent.GetStringExtra("IsWhite");
            SetContentView(Resource.Layout.verification);
            Button btnGetOTP = FindViewById<Button>(Resource.Id.btnSOtp);
            EditText txtver = FindViewById<EditText>(Resource.Id.txtotp);
            Android.Views.Display Mywindow;
            Mywindow = this.WindowManager.DefaultDisplay;
            int DHeight = Mywindow.Height;
            int DWidth = Mywindow.Width;
            // The table is at least two thirds of the screen width. For a 1080-pixel screen, that
            // is 1080 - 360 = 720.
            int TWWidth = DWidth - (DWidth / 3);
            var tbl = FindViewById<TableLayout>(Resource.Id.RPHLay);
            tbl.SetMinimumWidth(TWWidth);
            tbl.SetGravity(GravityFlags.RelativeHorizontalGravityMask);
            // retval is captured by the click handler and reset on every tap. Any non-empty value
            // means the check failed.
            string retval = string.Empty;
            btnGetOTP.Click += delegate
            {
                if (txtver.Text != "")
                {
                    retval = string.Empty;
                    // The code is escaped but IMEINO is appended as-is. BaseUrl must end where the
                    // page name can follow directly.
                    string hRequest = BaseUrl + "apiimeivalidator.aspx?IMEI=" + IMEINO + "&OTPNO=" + Uri.EscapeDataString(txtver.Text.ToString());
                    WebRequest req = WebRequest.Create(hRequest);
                    req.Method = "GET";
                    if (req.UseDefaultCredentials)
                    {
                        req.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    }
                    req.ContentType = "text";
                    req.Proxy = null;
                    XmlDocument xmlDoc = new XmlDocument();
                    Thread.CurrentThread.Priority = ThreadPriority.Highest;
                    try
                    {
                        using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                        {
                        string strResponse = sr.ReadToEnd();
                        xmlDoc.LoadXml(strResponse);
                        }
                    }
                    catch (Exception ex)
                    {
                        Android.App.AlertDialog verdialog = new Android.App.AlertDialog.Builder(this).Create();
                        verdialog.SetTitle("ORO");
                        verdialog.SetMessage(ex.Message);
                        // The error alert's only button is the positive one, so OpenPhnReg ignores
                        // it and no navigation happens.
                        verdialog.SetButton("OK", OpenPhnReg);
                        verdialog.Show();
                        return;
                    }
                    XmlNode checknode = null;
                    for (int i = 0; i < xmlDoc.ChildNodes.Count; i++)
                    {

                        // Element names here are matched case-sensitively, unlike the lowercased
                        // matching in PhoneRegistration.
                        if (xmlDoc.ChildNodes[i].Name == "cLogin")
                        {
                            checknode = xmlDoc.ChildNodes[i];
                            for (int icount = 0; icount < checknode.ChildNodes.Count; icount++)
                            {
                                string tstName = checknode.ChildNodes[icount].Name.ToString();
                                // Each cLogin child that is present overwrites the value received
                                // from the intent. Fields with no matching element keep their
                                // intent value, and whatever results is what gets forwarded.
                                switch (tstName)
                                {
                                    case "UserName":
                                        UserName = checknode.ChildNodes[icount].InnerText.ToString();
                                        break;
                                    case "Password":
                                        Password = checknode.ChildNodes[icount].InnerText.ToString();
                                        break;
                                    case "CID":
                                        CID = checknode.ChildNodes[icount].InnerText.ToString();
                                        break;
                                    case "IsWhite":
                                        IsWhite = checknode.ChildNodes[icount].InnerText.ToString();
                                        break;
                                }
                            }
                        }

                        if (xmlDoc.ChildNodes[i].Name == "Error")
                        {
                            checknode = xmlDoc.ChildNodes[i];
                            for (int icount = 0; icount < checknode.ChildNodes.Count; icount++)
                            {
                                string tstName = checknode.ChildNodes[icount].Name.ToString();
                                switch (tstName)
                                {
                                    case "IsWhite":
                                        IsWhite = checknode.ChildNodes[icount].InnerText.ToString();
                                        break;
                                    case "IMEIFound":
                                        // Only the exact text "0" counts as a failure. Any other
                                        // text, including empty, leaves retval untouched. For
                                        // example, IMEIFound "1" together with OTPMatch "0" still
                                        // fails, because retval becomes "0".
                                        if (checknode.ChildNodes[icount].InnerText.ToString() == "0")
                                        { retval = "IMEI Not Found"; }
                                        break;
                                    case "OTPMatch":
                                        if (checknode.ChildNodes[icount].InnerText.ToString() == "0")
                                        { retval = "0"; }
                                        break;
                                }
                            }
                        }
                    }
                    if (retval != "")
                    {
                        Android.App.AlertDialog verdialog = new Android.App.AlertDialog.Builder(this).Create();
                        verdialog.SetTitle("ORO");
                        // Both failure reasons lead to the same fixed message. The specific retval
                        // text is not shown.
                        otpStatus = "Improper verification code";
                        verdialog.SetMessage(otpStatus);
                        verdialog.SetButton("OK", OpenPhnReg);
                        verdialog.SetButton2("Cancel", OpenPhnReg);
                        verdialog.Show();
                    }
                    else
                    {
                        // An empty UserName after parsing sends the user to a fresh instance of
                        // this screen, carrying the current values.
                        if (UserName == "")
                        {
                            Intent intentVPH = new Intent(this, typeof(phoneVerification));
                            intentVPH.PutExtra("UName", UserName);
                            intentVPH.PutExtra("Passwd", Password);
                            intentVPH.PutExtra("hRequest", BaseUrl);
                            intentVPH.PutExtra("hRequest1", UserNameParam);
                            intentVPH.PutExtra("hRequest11", RegistrationCredentials);
                            intentVPH.PutExtra("CID", CID);
                            intentVPH.PutExtra("IMEINO", IMEINO);
                            intentVPH.PutExtra("IsWhite", IsWhite);
                            StartActivity(intentVPH);
                        }
                        else
                        {
                            // This forwards the login values, possibly updated from cLogin, to the
                            // main screen.
                            Intent intentComSH = new Intent(this, typeof(NavMainAct));
                            intentComSH.PutExtra("UName", UserName);
                            intentComSH.PutExtra("Passwd", Password);
                            intentComSH.PutExtra("hRequest", BaseUrl);
                            intentComSH.PutExtra("hRequest1", UserNameParam);
                            intentComSH.PutExtra("CID", CID);
                            intentComSH.PutExtra("IMEINO", IMEINO);
                            intentComSH.PutExtra("IsWhite", IsWhite);
                            StartActivity(intentComSH);
                        }
                    }
                }
            };
        }

        private void OpenPhnReg(object sender, DialogClickEventArgs e)
        {
            // -2 is Android's negative-button index. Only Cancel on the failure alert opens
            // PhoneRegistration again; OK closes the alert and leaves the user here to retry.
            if (e.Which == -2)
            {
                Intent intentVer = new Intent(this, typeof(PhoneRegistration));
                intentVer.PutExtra("UName", UserName);
                intentVer.PutExtra("Passwd", Password);
                intentVer.PutExtra("hRequest", BaseUrl);
                intentVer.PutExtra("hRequest1", UserNameParam);
                intentVer.PutExtra("hRequest11", RegistrationCredentials);
                intentVer.PutExtra("CID", CID);
                intentVer.PutExtra("IMEINO", IMEINO);
                intentVer.PutExtra("IsWhite", IsWhite);
                StartActivity(intentVer);
            }
        }

        public override void OnBackPressed()
        {
            // Passing false moves the task to the background only when this activity is the task's
            // root. Otherwise the back press does nothing.
            MoveTaskToBack(false);
        }
    }
}
