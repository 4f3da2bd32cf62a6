using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Threading;
using System.Net;
using System.IO;
using System.Xml;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZenmeLix
{
    [Serializable]
    class ClsCatalog1
    {

        #region Private Fields
        public ClsCatalog1(int _id, string _designno1, int _pieces1, float _towt1, int _caratid1, string _Size, int _cartID, int _sizeID)
        {
            this._id = _id;
            this._designno1 = _designno1;
            this._pieces1 = _pieces1;
            this._towt1 = _towt1;
            this._caratid1 = _caratid1;
            this._Size = _Size;
            this._cartID = _cartID;
            this._sizeID = _sizeID;
        }

        public ClsCatalog1(int _id, string _designno1, int _pieces1, float _towt1, int _caratid1, string _Size, int _cartID, int _sizeID, string _OrderID)
        {
            this._id = _id;
            this._designno1 = _designno1;
            this._pieces1 = _pieces1;
            this._towt1 = _towt1;
            this._caratid1 = _caratid1;
            this._Size = _Size;
            this._cartID = _cartID;
            this._sizeID = _sizeID;
            this._OrderID = _OrderID;
        }
        int _id;
        #endregion

        #region Public Properties

        public virtual string OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }

        public virtual int caratID
        {
            get { return _cartID; }
            set { _cartID = value; }
        }

        public virtual int sizeID
        {
            get { return _sizeID; }
            set { _sizeID = value; }
        }

        public virtual int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string designno
        {
            get { return _designno1; }
            set { _designno1 = value; }
        }

        public virtual int pieces
        {
            get { return _pieces1; }
            set { _pieces1 = value; }
        }

        public virtual float towt
        {
            get { return _towt1; }
            set { _towt1 = value; }
        }

        public virtual int caratid
        {
            get { return _caratid1; }
            set { _caratid1 = value; }
        }

        public virtual string Size
        {
            get { return _Size; }
            set { _Size = value; }
        }
        string _designno1 = string.Empty;
        int _pieces1 = 0;
        float _towt1 = 0;
        int _caratid1 = 0;
        int _cartID = 0;
        int _sizeID = 0;
        string _Size = string.Empty;
        #endregion

        string _OrderID = string.Empty;
    }

    [Serializable]
    class ClsCatalog2
    {

        #region Private Fields
        public ClsCatalog2(int _idS, string _designno1S, int _pieces1S, float _towt1S, int _caratid1S, string _SizeS, int _cartIDS, int _sizeIDS, string _OrderIDS)
        {
            this._idS = _idS;
            this._designno1S = _designno1S;
            this._pieces1S = _pieces1S;
            this._towt1S = _towt1S;
            this._caratid1S = _caratid1S;
            this._SizeS = _SizeS;
            this._cartIDS = _cartIDS;
            this._sizeIDS = _sizeIDS;
            this._OrderIDS = _OrderIDS;
        } int _idS;
        #endregion

        #region Public Properties

        public virtual string OrderID
        {
            get { return _OrderIDS; }
            set { _OrderIDS = value; }
        }

        public virtual int caratID
        {
            get { return _cartIDS; }
            set { _cartIDS = value; }
        }

        public virtual int sizeID
        {
            get { return _sizeIDS; }
            set { _sizeIDS = value; }
        }

        public virtual int id
        {
            get { return _idS; }
            set { _idS = value; }
        }

        public virtual string designno
        {
            get { return _designno1S; }
            set { _designno1S = value; }
        }

        public virtual int pieces
        {
            get { return _pieces1S; }
            set { _pieces1S = value; }
        }

        public virtual float towt
        {
            get { return _towt1S; }
            set { _towt1S = value; }
        }

        public virtual int caratid
        {
            get { return _caratid1S; }
            set { _caratid1S = value; }
        }

        public virtual string Size
        {
            get { return _SizeS; }
            set { _SizeS = value; }
        }
        string _designno1S = string.Empty;
        int _pieces1S = 0;
        float _towt1S = 0;
        int _caratid1S = 0;
        int _cartIDS = 0;
        int _sizeIDS = 0;
        string _SizeS = string.Empty;
        #endregion

        string _OrderIDS = string.Empty;
    }
   
    [Activity(Label = "Person List", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CPerson : Activity
    {
        private string UserName = string.Empty;
        private string Password = string.Empty;
        private string BaseUrl = string.Empty;
        private string UserNameParam = string.Empty;
        private string RegistrationCredentials = string.Empty;
        private string CID = string.Empty;
        private string IMEINO = string.Empty;
        private string otpsend = string.Empty;
        private string otpStatus = string.Empty;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            CID = Intent.GetStringExtra("CID");
            IMEINO = Intent.GetStringExtra("IMEINO");
            SetContentView(Resource.Layout.Person);

            EditText Department001 = FindViewById<EditText>(Resource.Id.TextView010);
            EditText Department0011 = FindViewById<EditText>(Resource.Id.TextView011);
            EditText Department0012 = FindViewById<EditText>(Resource.Id.TextView012);
            EditText Department0013 = FindViewById<EditText>(Resource.Id.TextView013);
            EditText Department0014 = FindViewById<EditText>(Resource.Id.TextView014);
            EditText Department0015 = FindViewById<EditText>(Resource.Id.TextView015);
            TextView Unit1 = FindViewById<TextView>(Resource.Id.txtcount);

            if (Unit1.Text == "")
            {
                Unit1.Text = "0";
            }

            EditText Department0016 = FindViewById<EditText>(Resource.Id.TextView016);
            EditText Department0018 = FindViewById<EditText>(Resource.Id.TextView018);
            EditText Department9 = FindViewById<EditText>(Resource.Id.TextView019);
            EditText Department001h = FindViewById<EditText>(Resource.Id.TextView020);
            EditText Department001h1 = FindViewById<EditText>(Resource.Id.TextView021);
            EditText Department001h12 = FindViewById<EditText>(Resource.Id.TextView022);
            TextView Unit2 = FindViewById<TextView>(Resource.Id.txtcount1);

            if (Unit2.Text == "")
            {
                Unit2.Text = "0";
            }

            EditText Department001h13 = FindViewById<EditText>(Resource.Id.TextView023);
            EditText Department001h14 = FindViewById<EditText>(Resource.Id.TextView024);
            EditText Department001h15 = FindViewById<EditText>(Resource.Id.TextView025);
            EditText Department001h16 = FindViewById<EditText>(Resource.Id.TextView026);
            EditText Department001h17 = FindViewById<EditText>(Resource.Id.TextView027);
            EditText Department001h18 = FindViewById<EditText>(Resource.Id.TextView028);
            TextView Unit3 = FindViewById<TextView>(Resource.Id.txtcount2);

            if (Unit3.Text == "")
            {
                Unit3.Text = "0";
            }

            EditText Department001h19 = FindViewById<EditText>(Resource.Id.TextView029);
            EditText Department001h20 = FindViewById<EditText>(Resource.Id.TextView030);
            EditText Department001h21 = FindViewById<EditText>(Resource.Id.TextView031);
            EditText Department001h22 = FindViewById<EditText>(Resource.Id.TextView032);
            EditText Department001h23 = FindViewById<EditText>(Resource.Id.TextView033);
            EditText Department001h24 = FindViewById<EditText>(Resource.Id.TextView034);
            TextView Unit4 = FindViewById<TextView>(Resource.Id.txtcount3);

            if (Unit4.Text == "")
            {
                Unit4.Text = "0";
            }

            EditText Department001h25 = FindViewById<EditText>(Resource.Id.TextView035);
            EditText Department001h26 = FindViewById<EditText>(Resource.Id.TextView036);
            EditText Department001h27 = FindViewById<EditText>(Resource.Id.TextView037);
            EditText Department001h28 = FindViewById<EditText>(Resource.Id.TextView038);
            EditText Department001h29 = FindViewById<EditText>(Resource.Id.TextView039);
            EditText Department001h30 = FindViewById<EditText>(Resource.Id.TextView040);
            TextView Unit5 = FindViewById<TextView>(Resource.Id.txtcount4);

            if (Unit5.Text == "")
            {
                Unit5.Text = "0";
            }


            String request10 = BaseUrl + "APIShowCpersons.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&CID=" + CID;

            WebRequest myRequest8 = WebRequest.Create(request10);
            myRequest8.Method = "GET";
            if (myRequest8.UseDefaultCredentials)
            {
                myRequest8.Credentials = CredentialCache.DefaultCredentials;
            }
            myRequest8.ContentType = "text";
            myRequest8.Proxy = null;
            XmlDocument xmlDoc8 = new XmlDocument();
            xmlDoc8.XmlResolver = null;
            Thread.CurrentThread.Priority = ThreadPriority.Highest;
            try
            {
                using (var response = myRequest8.GetResponse() as HttpWebResponse)
                using (var reader8 = new StreamReader(response.GetResponseStream()))
                {
                    string xml = reader8.ReadToEnd();
                    xmlDoc8.LoadXml(xml);
                }
            }
            catch (Exception ex)
            {
                AlertDialog dialog8 = new AlertDialog.Builder(this).Create();
                dialog8.SetTitle("ORO");
                dialog8.SetMessage(ex.Message);
                dialog8.Show();
                return;
            }
            XmlNode node8 = null;
            XmlNode inNode8 = null;
            if (xmlDoc8.HasChildNodes)
            {
                for (int i = 0; i < xmlDoc8.ChildNodes.Count; i++)
                {
                    if (xmlDoc8.ChildNodes[i].Name == "Data")
                    {
                        node8 = xmlDoc8.ChildNodes[i];
                        for (int j = 0; j < node8.ChildNodes.Count; j++)
                        {
                            inNode8 = node8.ChildNodes[j];
                            if (inNode8.Name == "Show")
                            {
                                if (j == 0)
                                {
                                    Unit1.Text = (inNode8.ChildNodes[0].InnerText).ToString();
                                    Department001.Text = (inNode8.ChildNodes[1].InnerText).ToString();
                                    Department0011.Text = (inNode8.ChildNodes[2].InnerText).ToString();
                                    Department0012.Text = (inNode8.ChildNodes[3].InnerText).ToString();
                                    Department0013.Text = (inNode8.ChildNodes[4].InnerText).ToString();
                                    Department0014.Text = (inNode8.ChildNodes[5].InnerText).ToString();
                                    Department0015.Text = (inNode8.ChildNodes[6].InnerText).ToString();
                                }
                                if (j == 1)
                                {
                                    Unit2.Text = (inNode8.ChildNodes[0].InnerText).ToString();
                                    Department0016.Text = (inNode8.ChildNodes[1].InnerText).ToString();
                                    Department0018.Text = (inNode8.ChildNodes[2].InnerText).ToString();
                                    Department9.Text = (inNode8.ChildNodes[3].InnerText).ToString();
                                    Department001h.Text = (inNode8.ChildNodes[4].InnerText).ToString();
                                    Department001h1.Text = (inNode8.ChildNodes[5].InnerText).ToString();
                                    Department001h12.Text = (inNode8.ChildNodes[6].InnerText).ToString();
                                }
                                if (j == 2)
                                {
                                    Unit3.Text = (inNode8.ChildNodes[0].InnerText).ToString();
                                    Department001h13.Text = (inNode8.ChildNodes[1].InnerText).ToString();
                                    Department001h14.Text = (inNode8.ChildNodes[2].InnerText).ToString();
                                    Department001h15.Text = (inNode8.ChildNodes[3].InnerText).ToString();
                                    Department001h16.Text = (inNode8.ChildNodes[4].InnerText).ToString();
                                    Department001h17.Text = (inNode8.ChildNodes[5].InnerText).ToString();
                                    Department001h18.Text = (inNode8.ChildNodes[6].InnerText).ToString();
                                }
                                if (j == 3)
                                {
                                    Unit4.Text = (inNode8.ChildNodes[0].InnerText).ToString();
                                    Department001h19.Text = (inNode8.ChildNodes[1].InnerText).ToString();
                                    Department001h20.Text = (inNode8.ChildNodes[2].InnerText).ToString();
                                    Department001h21.Text = (inNode8.ChildNodes[3].InnerText).ToString();
                                    Department001h22.Text = (inNode8.ChildNodes[4].InnerText).ToString();
                                    Department001h23.Text = (inNode8.ChildNodes[5].InnerText).ToString();
                                    Department001h24.Text = (inNode8.ChildNodes[6].InnerText).ToString();
                                }
                                if (j == 4)
                                {
                                    Unit5.Text = (inNode8.ChildNodes[0].InnerText).ToString();
                                    Department001h25.Text = (inNode8.ChildNodes[1].InnerText).ToString();
                                    Department001h26.Text = (inNode8.ChildNodes[2].InnerText).ToString();
                                    Department001h27.Text = (inNode8.ChildNodes[3].InnerText).ToString();
                                    Department001h28.Text = (inNode8.ChildNodes[4].InnerText).ToString();
                                    Department001h29.Text = (inNode8.ChildNodes[5].InnerText).ToString();
                                    Department001h30.Text = (inNode8.ChildNodes[6].InnerText).ToString();
                                }

                            }

                        }

                    }

                }

            }

        }

    }
}
