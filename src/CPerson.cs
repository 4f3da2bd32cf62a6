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

            EditText txtName1 = FindViewById<EditText>(Resource.Id.TextView010);
            EditText txtDesignation1 = FindViewById<EditText>(Resource.Id.TextView011);
            EditText txtMobile1 = FindViewById<EditText>(Resource.Id.TextView012);
            EditText txtIsd1 = FindViewById<EditText>(Resource.Id.TextView013);
            EditText txtEmail1 = FindViewById<EditText>(Resource.Id.TextView014);
            EditText txtCity1 = FindViewById<EditText>(Resource.Id.TextView015);
            TextView Unit1 = FindViewById<TextView>(Resource.Id.txtcount);

            if (Unit1.Text == "")
            {
                Unit1.Text = "0";
            }

            EditText txtName2 = FindViewById<EditText>(Resource.Id.TextView016);
            EditText txtDesignation2 = FindViewById<EditText>(Resource.Id.TextView018);
            EditText txtMobile2 = FindViewById<EditText>(Resource.Id.TextView019);
            EditText txtIsd2 = FindViewById<EditText>(Resource.Id.TextView020);
            EditText txtEmail2 = FindViewById<EditText>(Resource.Id.TextView021);
            EditText txtCity2 = FindViewById<EditText>(Resource.Id.TextView022);
            TextView Unit2 = FindViewById<TextView>(Resource.Id.txtcount1);

            if (Unit2.Text == "")
            {
                Unit2.Text = "0";
            }

            EditText txtName3 = FindViewById<EditText>(Resource.Id.TextView023);
            EditText txtDesignation3 = FindViewById<EditText>(Resource.Id.TextView024);
            EditText txtMobile3 = FindViewById<EditText>(Resource.Id.TextView025);
            EditText txtIsd3 = FindViewById<EditText>(Resource.Id.TextView026);
            EditText txtEmail3 = FindViewById<EditText>(Resource.Id.TextView027);
            EditText txtCity3 = FindViewById<EditText>(Resource.Id.TextView028);
            TextView Unit3 = FindViewById<TextView>(Resource.Id.txtcount2);

            if (Unit3.Text == "")
            {
                Unit3.Text = "0";
            }

            EditText txtName4 = FindViewById<EditText>(Resource.Id.TextView029);
            EditText txtDesignation4 = FindViewById<EditText>(Resource.Id.TextView030);
            EditText txtMobile4 = FindViewById<EditText>(Resource.Id.TextView031);
            EditText txtIsd4 = FindViewById<EditText>(Resource.Id.TextView032);
            EditText txtEmail4 = FindViewById<EditText>(Resource.Id.TextView033);
            EditText txtCity4 = FindViewById<EditText>(Resource.Id.TextView034);
            TextView Unit4 = FindViewById<TextView>(Resource.Id.txtcount3);

            if (Unit4.Text == "")
            {
                Unit4.Text = "0";
            }

            EditText txtName5 = FindViewById<EditText>(Resource.Id.TextView035);
            EditText txtDesignation5 = FindViewById<EditText>(Resource.Id.TextView036);
            EditText txtMobile5 = FindViewById<EditText>(Resource.Id.TextView037);
            EditText txtIsd5 = FindViewById<EditText>(Resource.Id.TextView038);
            EditText txtEmail5 = FindViewById<EditText>(Resource.Id.TextView039);
            EditText txtCity5 = FindViewById<EditText>(Resource.Id.TextView040);
            TextView Unit5 = FindViewById<TextView>(Resource.Id.txtcount4);

            if (Unit5.Text == "")
            {
                Unit5.Text = "0";
            }


            String request = BaseUrl + "APIShowCpersons.aspx?" + UserNameParam + Uri.EscapeDataString(UserName) + "&PASSWORD=" + Uri.EscapeDataString(Password) + "&CID=" + CID;

            WebRequest myRequest = WebRequest.Create(request);
            myRequest.Method = "GET";
            if (myRequest.UseDefaultCredentials)
            {
                myRequest.Credentials = CredentialCache.DefaultCredentials;
            }
            myRequest.ContentType = "text";
            myRequest.Proxy = null;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            Thread.CurrentThread.Priority = ThreadPriority.Highest;
            try
            {
                using (var response = myRequest.GetResponse() as HttpWebResponse)
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    string xml = reader.ReadToEnd();
                    xmlDoc.LoadXml(xml);
                }
            }
            catch (Exception ex)
            {
                AlertDialog dialog = new AlertDialog.Builder(this).Create();
                dialog.SetTitle("ORO");
                dialog.SetMessage(ex.Message);
                dialog.Show();
                return;
            }
            XmlNode node = null;
            XmlNode inNode = null;
            if (xmlDoc.HasChildNodes)
            {
                for (int i = 0; i < xmlDoc.ChildNodes.Count; i++)
                {
                    if (xmlDoc.ChildNodes[i].Name == "Data")
                    {
                        node = xmlDoc.ChildNodes[i];
                        for (int j = 0; j < node.ChildNodes.Count; j++)
                        {
                            inNode = node.ChildNodes[j];
                            if (inNode.Name == "Show")
                            {
                                if (j == 0)
                                {
                                    Unit1.Text = inNode.ChildNodes[0].InnerText;
                                    txtName1.Text = inNode.ChildNodes[1].InnerText;
                                    txtDesignation1.Text = inNode.ChildNodes[2].InnerText;
                                    txtMobile1.Text = inNode.ChildNodes[3].InnerText;
                                    txtIsd1.Text = inNode.ChildNodes[4].InnerText;
                                    txtEmail1.Text = inNode.ChildNodes[5].InnerText;
                                    txtCity1.Text = inNode.ChildNodes[6].InnerText;
                                }
                                if (j == 1)
                                {
                                    Unit2.Text = inNode.ChildNodes[0].InnerText;
                                    txtName2.Text = inNode.ChildNodes[1].InnerText;
                                    txtDesignation2.Text = inNode.ChildNodes[2].InnerText;
                                    txtMobile2.Text = inNode.ChildNodes[3].InnerText;
                                    txtIsd2.Text = inNode.ChildNodes[4].InnerText;
                                    txtEmail2.Text = inNode.ChildNodes[5].InnerText;
                                    txtCity2.Text = inNode.ChildNodes[6].InnerText;
                                }
                                if (j == 2)
                                {
                                    Unit3.Text = inNode.ChildNodes[0].InnerText;
                                    txtName3.Text = inNode.ChildNodes[1].InnerText;
                                    txtDesignation3.Text = inNode.ChildNodes[2].InnerText;
                                    txtMobile3.Text = inNode.ChildNodes[3].InnerText;
                                    txtIsd3.Text = inNode.ChildNodes[4].InnerText;
                                    txtEmail3.Text = inNode.ChildNodes[5].InnerText;
                                    txtCity3.Text = inNode.ChildNodes[6].InnerText;
                                }
                                if (j == 3)
                                {
                                    Unit4.Text = inNode.ChildNodes[0].InnerText;
                                    txtName4.Text = inNode.ChildNodes[1].InnerText;
                                    txtDesignation4.Text = inNode.ChildNodes[2].InnerText;
                                    txtMobile4.Text = inNode.ChildNodes[3].InnerText;
                                    txtIsd4.Text = inNode.ChildNodes[4].InnerText;
                                    txtEmail4.Text = inNode.ChildNodes[5].InnerText;
                                    txtCity4.Text = inNode.ChildNodes[6].InnerText;
                                }
                                if (j == 4)
                                {
                                    Unit5.Text = inNode.ChildNodes[0].InnerText;
                                    txtName5.Text = inNode.ChildNodes[1].InnerText;
                                    txtDesignation5.Text = inNode.ChildNodes[2].InnerText;
                                    txtMobile5.Text = inNode.ChildNodes[3].InnerText;
                                    txtIsd5.Text = inNode.ChildNodes[4].InnerText;
                                    txtEmail5.Text = inNode.ChildNodes[5].InnerText;
                                    txtCity5.Text = inNode.ChildNodes[6].InnerText;
                                }

                            }

                        }

                    }

                }

            }

        }

    }
}
