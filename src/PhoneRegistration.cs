/*
 * Takes a mobile number and asks the server to register the device under it, carrying login values
 * passed in from the previous screen. On each tap with a non-empty number, it sends a GET request
 * with the device IMEI and the number, then reads flags from the reply's Error element. If the
 * reply marks an OTP as sent, it opens phoneVerification and forwards every carried value.
 * Otherwise it shows an alert, which offers to open AddPerson when the reply contains a phonefound
 * element. The fields hold the intent values so that both the click handler and OpenAddPerson can
 * forward them.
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
    [Activity(Label = "Registration", Theme = "@style/CustomTheme",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PhoneRegistration : Activity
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
        /// <summary>
        /// IsWhite starts from the intent and is replaced when a reply contains an iswhite element.
        /// It is then forwarded to the next screen.
        /// </summary>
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
            SetContentView(Resource.Layout.PhoneRegistration);
            var tbl = FindViewById<TableLayout>(Resource.Id.NrPHLay);
            var TWbTitle = FindViewById<TableRow>(Resource.Id.WTitle);
            var trow1 = FindViewById<TableRow>(Resource.Id.nrpRow1);
            var trow2 = FindViewById<TableRow>(Resource.Id.nrpRow3);
            Android.Views.Display Mywindow;
            Mywindow = this.WindowManager.DefaultDisplay;
            int RDHeight = Mywindow.Height;
            int RDWidth = Mywindow.Width;
            // Widgets are sized to two thirds of the screen width. For a 1080-pixel screen,
            // TWWidth is 720, the phone label gets at least 700 and the number box 670.
            int TWWidth = RDWidth - (RDWidth / 3);
            tbl.SetMinimumWidth(TWWidth);
            tbl.SetGravity(GravityFlags.RelativeHorizontalGravityMask);
            // This changes the LayoutParams already inflated from the layout, so the table must
            // come with layout parameters from the XML.
            tbl.LayoutParameters.Width = TWWidth;
            trow1.SetMinimumWidth(TWWidth);
            trow2.SetMinimumWidth(TWWidth);
            var btnRegister = FindViewById<Button>(Resource.Id.btnGetOTP);
            var txtMob = FindViewById<EditText>(Resource.Id.txtMobNo);
            var lblPhone = FindViewById<TextView>(Resource.Id.lblPhone);
            lblPhone.SetMinimumWidth(TWWidth - 20);
            txtMob.SetMaxWidth(TWWidth - 50);
            txtMob.LayoutParameters.Width = TWWidth - 50;
            btnRegister.Click += delegate
            {
                // An empty box makes the tap do nothing. The text is not trimmed, so a box holding
                // only spaces still sends a request.
                if (txtMob.Text != "")
                {
                    // otpsend is cleared on every tap, so only the current reply can trigger
                    // navigation. otpStatus is not cleared and keeps the last status text seen.
                    otpsend = string.Empty;
                    // The number is escaped but IMEINO is appended as-is. BaseUrl must end where
                    // the page name can follow directly.
                    string hRequest = BaseUrl + "apiRegisterCPerson.aspx?IMEI=" + IMEINO + "&Mobile=" + Uri.EscapeDataString(txtMob.Text.ToString());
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
                        // The network or parse error message is shown with an OK button whose
                        // handler does nothing. The return skips parsing, so no navigation
                        // happens.
                        Android.App.AlertDialog verdialog = new Android.App.AlertDialog.Builder(this).Create();
                        verdialog.SetTitle("ORO");
                        verdialog.SetMessage(ex.Message);
                        verdialog.SetButton("OK", OpenMsgPopUp);
                        verdialog.Show();
                        return;
                    }

                    XmlNode checknode = null;
                    // flgV starts as "33" and becomes "44" only when a phonefound element appears.
                    // It selects which buttons the failure alert gets.
                    string flgV = "33";
                    for (int i = 0; i < xmlDoc.ChildNodes.Count; i++)
                    {
                        // Only top-level Error elements are read. Their child names are lowercased
                        // before matching, so "OTPSent" and "otpsent" both count.
                        if (xmlDoc.ChildNodes[i].Name == "Error")
                        {
                            checknode = xmlDoc.ChildNodes[i];
                            for (int icount = 0; icount < checknode.ChildNodes.Count; icount++)
                            {
                                string tstName = checknode.ChildNodes[icount].Name.ToString();
                                switch (tstName.ToLower())
                                {
                                    case "otpsent":
                                        // Having an otpsent element at all sets the flag, whatever
                                        // its text.
                                        otpsend = "1";
                                        break;
                                    case "status":
                                        otpStatus = checknode.ChildNodes[icount].InnerText;
                                        break;
                                    case "iswhite":
                                        IsWhite = checknode.ChildNodes[icount].InnerText.ToString();
                                        break;
                                    case "phonefound":
                                        // This fixed message replaces otpStatus regardless of the
                                        // element's text. A status element later in the same reply
                                        // overwrites it again, because children are processed in
                                        // order.
                                        otpStatus = "Not a registered mobile no.\nDo you wish to register your profile ?";
                                        flgV = "44";
                                        break;
                                }
                            }

                        }
                    }
                    // A sent OTP takes priority: if a reply has both otpsent and phonefound, the
                    // user goes to verification and no alert is shown.
                    if (otpsend == "1")
                    {
                        Intent intentVer = new Intent(this, typeof(phoneVerification));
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
                    else
                    {
                        Android.App.AlertDialog verdialog = new Android.App.AlertDialog.Builder(this).Create();
                        verdialog.SetTitle("ORO");
                        if (flgV == "33")
                        {
                            // With no status element in this reply, the message is whatever
                            // otpStatus held from an earlier tap, or empty on the first.
                            verdialog.SetMessage(otpStatus);
                            verdialog.SetButton("OK", OpenMsgPopUp);
                        }
                        else if (flgV == "44")
                        {
                            verdialog.SetMessage(otpStatus);
                            // Both buttons share one handler, which tells them apart by the button
                            // index.
                            verdialog.SetButton("Add Profile", OpenAddPerson);
                            verdialog.SetButton2("Cancel", OpenAddPerson);
                        }
                        verdialog.Show();
                    }
                }
            };
        }

        private void OpenAddPerson(object sender, DialogClickEventArgs e)
        {
            // -1 is Android's positive-button index, so only "Add Profile" opens AddPerson.
            // "Cancel" (-2) just lets the dialog close.
            if (e.Which == -1)
            {
                Intent intentVer = new Intent(this, typeof(AddPerson));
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

        /// <summary>
        /// This handler is intentionally empty, so pressing the button simply dismisses the alert.
        /// </summary>
        private void OpenMsgPopUp(object sender, DialogClickEventArgs e)
        {
        }
    }
}
