/*
 * Wraps a set of HTTP GET pages under one base URL and turns their XML replies into lists, a
 * DataSet or a single result string. The constructor stores the credentials, the base URL and the
 * user-name parameter prefix, and every public method adds these to its query string, sends the
 * request synchronously and reads the whole body before parsing it. Each method issues its own
 * request and parses only its own reply, so there is no required call order after construction.
 * The shared mutable state is the Random instance and the RandVal field, both written only by
 * SaveOrder. Network, HTTP-status, XML and number-format exceptions are not caught here and reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Xml;

namespace ZenmeLix
{
    /// <summary>
    /// Holds one set of credentials and endpoint settings per instance; each request-building
    /// method reads these fields and none of them changes the credentials afterwards.
    /// </summary>
    public class ApiValues
    {
        /// <summary>
        /// Written by each SaveOrder call with the random value sent as RAND; it stays set on the
        /// instance after the call returns.
        /// </summary>
        string RandVal;
        String UserName = string.Empty;
        String Password = string.Empty;
        /// <summary>
        /// Page names are appended directly after this value with no separator, so it must already
        /// end where a page name can follow.
        /// </summary>
        String BaseUrl = string.Empty;
        /// <summary>
        /// Inserted raw, not encoded, right after the '?' and right before the encoded user name,
        /// so it has to contain the parameter key and its '=' itself.
        /// </summary>
        String UserNameParam = string.Empty;
        /// <summary>
        /// Created once per instance with the default time-based seed and used only by SaveOrder to
        /// draw RAND values.
        /// </summary>
        Random r = new Random();

        /// <summary>
        /// Stores the four values as given, with no checks; a null user name or password is later
        /// sent as an empty value by EncodeQueryValue.
        /// </summary>
        public ApiValues(String userName, String password, String baseUrl, string userNameParam)
        {
            this.UserName = userName;
            this.Password = password;
            this.BaseUrl = baseUrl;
            this.UserNameParam = userNameParam;

        }

        /// <summary>
        /// Percent-encodes one query value with Uri.EscapeDataString so characters such as '&amp;',
        /// '=' or spaces cannot split or end the parameter; for example "a b&amp;c" becomes
        /// "a%20b%26c". A null value becomes an empty string, so the key is still sent, only with
        /// nothing after the '='.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return Uri.EscapeDataString(value);
        }
        #region getMaster
        /// <summary>
        /// Returns display strings for a dropdown-style list chosen by type. "pageno" builds the
        /// strings "1" to "99" locally with no request. The listed master names fetch
        /// GetMasterDetails and take each matching row's second child text. Any type containing
        /// "distributor" fetches Validate_Dist_Ret instead. Any other type returns an empty list
        /// without a request.
        /// </summary>
        public List<string> getOrderTypeVal(String type)
        {
            List<String> orderTypelist = new List<string>();
            if (type == "pageno")
            {
                // The bound is exclusive, so the list holds exactly 99 entries, "1" through "99",
                // and nothing else is added on this path.
                for (int p = 1; p < 100; p++)
                {
                    orderTypelist.Add(p.ToString());
                }
            }
            else
            {
                #region "MasterList"
                // Only these exact, case-sensitive values reach the server; the type is appended
                // to the query without encoding.
                if (type == "mordertype" || type == "mcarat" || type == "msize" || type == "carat" || type == "ordertype" || type == "mrhcolor" || type == "mencolor" || type == "mmetal" || type =="mbrand")
                {
                    WebRequest request = WebRequest.Create(BaseUrl + "GetMasterDetails.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&MASTER=" + type);
                    request.ContentType = "xml";
                    request.Method = "GET";

                    // For an HTTP request GetResponse throws a WebException on a non-success
                    // status, so only successful bodies reach the parser, and the using blocks
                    // dispose the response and reader on every exit.
                    using (var response = request.GetResponse() as HttpWebResponse)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            String output = reader.ReadToEnd();
                            XmlDocument xdoc = new XmlDocument();
                            // With no resolver, DTDs and external entities named in the reply are
                            // not fetched while the body is loaded.
                            xdoc.XmlResolver = null;
                            // LoadXml throws an XmlException on a malformed or empty body, and
                            // nothing here catches it.
                            xdoc.LoadXml(output);
                            XmlNode cloginNode = null;
                            XmlNode orderNode = null;
                            if (xdoc.HasChildNodes)
                            {
                                
                                // Top-level ChildNodes can also hold the XML declaration and
                                // comments, so the loop finds the root element by its name instead
                                // of taking the first node.
                                for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                                {
                                    if (xdoc.ChildNodes[i].Name == "clogin")
                                    {
                                        // Puts an empty entry first, before any rows from this
                                        // root, so the list starts with a blank choice;
                                        // getOrderTypeids adds a 0 at the same place.
                                        orderTypelist.Add("");
                                        cloginNode = xdoc.ChildNodes[i];
                                        for (int k = 0; k < cloginNode.ChildNodes.Count; k++)
                                        {
                                            // Every name here is matched exactly except the brand
                                            // element, which is lower-cased first, so "MBrand" and
                                            // "mbrand" both pass; "carat" is accepted here
                                            // alongside "mcarat".
                                            if (cloginNode.ChildNodes[k].LocalName =="mordertype" || cloginNode.ChildNodes[k].LocalName == "ordertype" || cloginNode.ChildNodes[k].LocalName== "mcarat" || cloginNode.ChildNodes[k].LocalName == "carat"|| cloginNode.ChildNodes[k].LocalName == "msize" || cloginNode.ChildNodes[k].LocalName == "mrhcolor" || cloginNode.ChildNodes[k].LocalName == "mencolor" || cloginNode.ChildNodes[k].LocalName == "mmetal"|| cloginNode.ChildNodes[k].LocalName.ToLower() =="mbrand")
                                            {
                                                orderNode = cloginNode.ChildNodes[k];
                                                if (orderNode != null)
                                                {
                                                    // Each matched element is expected to have at least
                                                    // two child nodes; the text of the second one
                                                    // becomes the entry, and rows whose text is empty
                                                    // add nothing.
                                                    if (orderNode.ChildNodes[1].InnerText != "")
                                                    {
                                                        if (cloginNode.ChildNodes[k].LocalName == "mmetal")
                                                        {

                                                            // Metal rows pass only when their trimmed,
                                                            // lower-cased text is "gold" or "platinum", yet the
                                                            // original text is added untrimmed, so " Gold " is
                                                            // kept as " Gold ".
                                                            if (orderNode.ChildNodes[1].InnerText.Trim().ToLower() == "gold" || orderNode.ChildNodes[1].InnerText.Trim().ToLower() == "platinum")
                                                            {
                                                                orderTypelist.Add(orderNode.ChildNodes[1].InnerText);
                                                            }


                                                        }
                                                        else
                                                        {
                                                            
                                                            orderTypelist.Add(orderNode.ChildNodes[1].InnerText);
                                                        }

                                                    }
                                                }
                                            }
                                            
                                        }
                                        
                                        

                                    }
                                }
                            }
                          
                            
                        }
                    }

                }
                // This check runs independently of the master-name check above; none of those
                // names contains "distributor", so at most one of the two requests is made for a
                // given type.
                if (type.Contains("distributor"))
                {
                    // The MASTER value is fixed to ordertype here whatever type was passed; only
                    // the type's exact value decides which child text is collected below.
                    var httpWebRequestg1 = WebRequest.Create(BaseUrl + "Validate_Dist_Ret.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&MASTER=ordertype");
                    httpWebRequestg1.ContentType = "xml";
                    httpWebRequestg1.Method = "GET";
                    String outputnew1 = string.Empty;
                    using (var response1 = httpWebRequestg1.GetResponse() as HttpWebResponse)
                    {
                        using (StreamReader reader = new StreamReader(response1.GetResponseStream()))
                        {
                            outputnew1 = reader.ReadToEnd();
                            XmlDocument xdocnew1 = new XmlDocument();
                            xdocnew1.XmlResolver = null;
                            xdocnew1.LoadXml(outputnew1);
                            XmlNode xnode11 = null;
                            XmlNode xnode12 = null;
                            if (xdocnew1.HasChildNodes)
                            {

                                for (int i1 = 0; i1 < xdocnew1.ChildNodes.Count; i1++)
                                {
                                    if (xdocnew1.ChildNodes[i1].Name == "clogin")
                                    {
                                        // Distributor rows sit one level deeper than master rows:
                                        // the loop reads the children of the root's first child,
                                        // not the root's own children.
                                        xnode11 = xdocnew1.ChildNodes[i1].ChildNodes[0];
                                        for (int j1 = 0; j1 < xnode11.ChildNodes.Count; j1++)
                                        {
                                            if (xnode11.ChildNodes[j1].LocalName == "distributor")
                                            {
                                                xnode12 = xnode11.ChildNodes[j1];
                                                if (xnode12 != null)
                                                {

                                                    // "distributorList" collects the second child text
                                                    // and "distributorIds" the first; both add a row
                                                    // only when both texts are non-empty, so for the
                                                    // same reply the two lists have the same length and
                                                    // order. Other types containing "distributor" still
                                                    // make the request but add nothing. Unlike the
                                                    // master branch, no blank entry comes first.
                                                    if (type == "distributorList")
                                                    {
                                                        if (xnode12.ChildNodes[1].InnerText != "" && xnode12.ChildNodes[0].InnerText != "")
                                                        {
                                                            orderTypelist.Add(xnode12.ChildNodes[1].InnerText);
                                                        }
                                                    }
                                                    if (type == "distributorIds")
                                                    {
                                                        if (xnode12.ChildNodes[1].InnerText != "" && xnode12.ChildNodes[0].InnerText != "")
                                                        {
                                                            orderTypelist.Add(xnode12.ChildNodes[0].InnerText);
                                                        }
                                                    }
                                                }
                                            }
                                          
                                        }
                                    }


                                }
                            }
                        }

                    }
                }


                #endregion
            }
           
            // The list is empty when no branch matched or when the reply had no root element named
            // clogin.
            return orderTypelist;
        }
        #endregion
        #region "Get master Ids"
        /// <summary>
        /// Fetches GetMasterDetails for the given master type and returns the numeric id of each
        /// matching row, read from its first child. Unlike getOrderTypeVal it sends any type to the
        /// server without filtering, and keeps every metal row instead of only gold and platinum.
        /// </summary>
        public List<int> getOrderTypeids(String type)
        {
            List<Int32> masterIdList = new List<int>();
            #region "Master List"
            // The type is appended to the query without encoding.
            WebRequest request = WebRequest.Create(BaseUrl + "GetMasterDetails.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&MASTER=" + type);
            request.ContentType = "xml";
            request.Method = "GET";

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    String output = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(output);
                    XmlNode cloginNode = null;
                    XmlNode orderNode = null;

                    if (xdoc.HasChildNodes)
                    {

                        for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                        {
                            if (xdoc.ChildNodes[i].Name == "clogin")
                            {
                                // Adds a leading 0 for each clogin root, in the same place where
                                // getOrderTypeVal adds its blank entry.
                                masterIdList.Add(0);
                                cloginNode = xdoc.ChildNodes[i];

                                for (int j = 0; j < cloginNode.ChildNodes.Count; j++)
                                {
                                    // The accepted names differ slightly from getOrderTypeVal:
                                    // "carat" is not listed here, and both the metal and brand
                                    // names are compared after lower-casing.
                                    if (cloginNode.ChildNodes[j].LocalName == "mordertype" || cloginNode.ChildNodes[j].LocalName == "ordertype"|| cloginNode.ChildNodes[j].LocalName =="mcarat" || cloginNode.ChildNodes[j].LocalName == "msize" || cloginNode.ChildNodes[j].LocalName == "mrhcolor" || cloginNode.ChildNodes[j].LocalName == "mencolor" || cloginNode.ChildNodes[j].LocalName.ToLower() == "mmetal"         ||cloginNode.ChildNodes[j].LocalName.ToLower()=="mbrand")
                                    {

                                        orderNode = cloginNode.ChildNodes[j];
                                        if (orderNode != null)
                                        {
                                            // Rows with empty id text are skipped; other text goes
                                            // through int.Parse, so "12" becomes 12, while text
                                            // such as "12a" throws a FormatException and a value
                                            // beyond the Int32 range throws an OverflowException.
                                            if (orderNode.ChildNodes[0].InnerText != "")
                                            {
                                                masterIdList.Add(int.Parse(orderNode.ChildNodes[0].InnerText));
                                            }
                                        }
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            return masterIdList;
        }


        #endregion

       
        #region "SaveNewWishListData"
        /// <summary>
        /// Saves a design to a wish list.
        /// </summary>
        /// <param name="WLID">The wish list id.</param>
        /// <param name="DesignNo">The design number.</param>
        /// <returns>The value that returned from the URL</returns>
        public String SaveNewWishListData(string WLID, string DesignNo)
        {
            // DesignNo must not be null, because Trim is called on it before the request is built.
            string result = string.Empty;

            string parameter = "";
            if (WLID != null)
            {
                parameter = parameter + "&WLID=" + WLID.Trim();
            }
           
            if (DesignNo.Trim() != "")
            {
                parameter = parameter + "&DesignNo=" + DesignNo.Trim();
            }
            // The values sent are the encoded, untrimmed arguments; a null WLID is sent as an
            // empty WLID value.
            string requrl = BaseUrl + "apisavewishlistdesign.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&DesignNo=" + EncodeQueryValue(DesignNo) + "&WLID=" + EncodeQueryValue(WLID);
            WebRequest request = WebRequest.Create(requrl);
            request.ContentType = "xml";
            request.Method = "GET";

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    String output = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(output);
                    XmlNode xnode = null;
                    XmlNode xnodetmp = null;
                    if (xdoc == null)
                    {
                        result = "Error";
                    }
                    else if (xdoc.HasChildNodes)
                    {
                        // Looks for a Show root with a Msg child or an Error root with a Design
                        // child; if several children match, the last one in document order sets
                        // the result, and when none match the result stays an empty string.
                        for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                        {
                            if (xdoc.ChildNodes[i].Name == "Show")
                            {
                                xnode = xdoc.ChildNodes[i];

                                for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                {
                                    xnodetmp = xnode.ChildNodes[j];

                                    if (xnodetmp.Name == "Msg")
                                    {
                                        String str = xnodetmp.InnerText.ToString();
                                        // Html.FromHtml turns markup in the message into styled
                                        // text, and ToString keeps only the plain characters, so
                                        // "<b>Saved</b>" becomes "Saved".
                                        result = Android.Text.Html.FromHtml(str).ToString();

                                    }


                                }

                            }

                            // On an Error reply the caller gets the Design text alone, with no
                            // prefix, so it arrives in the same form as a Show message.
                            if (xdoc.ChildNodes[i].Name == "Error")
                            {
                                xnode = xdoc.ChildNodes[i];

                                for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                {
                                    xnodetmp = xnode.ChildNodes[j];

                                    if (xnodetmp.Name == "Design")
                                    {
                                        String str = xnodetmp.InnerText.ToString();
                                        result = Android.Text.Html.FromHtml(str).ToString();

                                    }


                                }

                            }


                        }
                    }

                }
            }

            return result;
        }
        #endregion

        #region "SaveNewWishList"
        /// <summary>
        /// Saves the new wish list.
        /// </summary>
        /// <param name="WLName">Name of the wl.</param>
        /// <returns>The value that returned from the URL</returns>
        public String SaveNewWishList(string WLName)
        {
            // The wish-list date is taken from the device's local clock when the method runs.
            DateTime dt = System.DateTime.Now;
            string result = string.Empty;

            string parameter = "";
            // WLName must not be null, because Trim is called on it.
            if (WLName.Trim() != "")
            {
                parameter = parameter + "&WLName=" + WLName.Trim();
            }
            // The date is formatted with the invariant culture as a two-digit day, an English
            // three-letter month and a four-digit year separated by slashes, whatever the device
            // culture is, and it is appended without encoding.
            string requrl = BaseUrl + "apisavewishlist.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&WLDate=" + dt.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "&WLName=" + EncodeQueryValue(WLName);
            WebRequest request = WebRequest.Create(requrl);
            request.ContentType = "xml";
            request.Method = "GET";

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    String output = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(output);
                    XmlNode xnode = null;
                    XmlNode xnodetmp = null;
                    if (xdoc == null)
                    {
                        result = "Error";
                    }
                    else if (xdoc.HasChildNodes)
                    {
                        for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                        {
                            // A WishList root with a WLID child yields the new id as plain text;
                            // this is the success path.
                            if (xdoc.ChildNodes[i].Name == "WishList")
                            {
                                xnode = xdoc.ChildNodes[i];

                                for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                {
                                    xnodetmp = xnode.ChildNodes[j];

                                    if (xnodetmp.Name == "WLID")
                                    {
                                        String str = xnodetmp.InnerText.ToString();
                                        result = Android.Text.Html.FromHtml(str).ToString();

                                    }


                                }

                            }

                            // Inside an Error root, a WLID or WLDate child sets a result prefixed
                            // with "Error To Save:"; when both appear, the one later in document
                            // order wins.
                            if (xdoc.ChildNodes[i].Name == "Error")
                            {
                                xnode = xdoc.ChildNodes[i];

                                for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                {
                                    xnodetmp = xnode.ChildNodes[j];

                                    if (xnodetmp.Name == "WLID")
                                    {
                                        String str = xnodetmp.InnerText.ToString();
                                        result = "Error To Save:"+Android.Text.Html.FromHtml(str).ToString();

                                    }
                                    if (xnodetmp.Name == "WLDate")
                                    {
                                        String str = xnodetmp.InnerText.ToString();
                                        result = "Error To Save:" + Android.Text.Html.FromHtml(str).ToString();

                                    }


                                }

                            }


                        }
                    }




                }
            }

            return result;
        }
        #endregion

        #region "SaveOrderStock"
        /// <summary>
        /// Saves a stock order.
        /// </summary>
        /// <returns>The value that returned from the URL</returns>
        public String SaveOrderStock(string DISTCID, string Pcs, string OrderId, string Wt)
        {
            string result = string.Empty;
            string reqparameters = string.Empty; ;

            if (DISTCID != "")
            {
                reqparameters = reqparameters + "&DISTCID=" + DISTCID;
            }

            if (Pcs != "")
            {
                reqparameters = reqparameters + "&Pcs=" + Pcs;
            }

            if (OrderId != "")
            {
                reqparameters = reqparameters + "&OrderId=" + OrderId;
            }

            if (Wt != "")
            {
                reqparameters = reqparameters + "&Wt=" + Wt;
            }

            string requrl = BaseUrl + "apistockorder.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&DISTCID=" + EncodeQueryValue(DISTCID) + "&Pcs=" + EncodeQueryValue(Pcs) + "&OrderId=" + EncodeQueryValue(OrderId) + "&Wt=" + EncodeQueryValue(Wt);
            WebRequest request = WebRequest.Create(requrl);
            request.ContentType = "xml";
            request.Method = "GET";

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    String output = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(output);
                    XmlNode xnode = null;
                    XmlNode xnodetmp = null;
                    if (xdoc == null)
                    {
                        result = "Error";
                    }
                    else if (xdoc.HasChildNodes)
                    {
                        for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                        {
                            if (xdoc.ChildNodes[i].Name == "cOrder")
                            {
                                xnode = xdoc.ChildNodes[i];

                                for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                {
                                    xnodetmp = xnode.ChildNodes[j];
                                    if (xnodetmp.Name == "Success")
                                    {

                                        // The indexer returns null for an attribute that is not
                                        // there, so a Success element missing either OrderId or
                                        // CheckCode throws a NullReferenceException here.
                                        String orderid = ((xnodetmp.Attributes["OrderId"]).Value).ToString();
                                        String checkCode = (xnodetmp.Attributes["CheckCode"].Value).ToString();
                                        // The order id passes through Html.FromHtml, so any markup
                                        // in it is reduced to plain text before it is returned.
                                        result = Android.Text.Html.FromHtml(orderid??"").ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region "SaveOrder"
        /// <summary>
        /// Saves a new order.
        /// </summary>
        /// <returns>The value that returned from the URL</returns>
        public String SaveOrder(string RETCID, string DISTCID,  string CaratTxt, string Pcs, string OTEXT, string DesignCode, string ChkComments, string Size, string Refcode,string Wt)
        {
            // Random.Next has an exclusive upper bound, so RAND is a number from 10 to 99998, and
            // a new one is drawn and stored in RandVal on each call.
            RandVal = Convert.ToString(r.Next(10, 99999));
            string result = string.Empty;
            DateTime dt = System.DateTime.Now;
            // The due date is always three calendar days after the local current date; AddDays
            // carries the date over month and year ends.
            DateTime dt3 = dt.AddDays(3);

            // Actives is always 0 and Wt is always sent, while the other fields below are appended
            // only when they are not the empty string.
            string requrl = BaseUrl + "RorderA.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&OrderDate=" + dt.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "&DueDate=" + dt3.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "&Actives=0&Wt=" + EncodeQueryValue(Wt) + "&RAND=" + RandVal;

            // Only an exact empty string leaves a field out: a null argument passes the check and
            // EncodeQueryValue turns it into an empty value, so null RETCID still appends
            // "&RETCID=".
            if (RETCID != "")
            {
                requrl = requrl + "&RETCID=" + EncodeQueryValue(RETCID);
            }

            if (DISTCID != "")
            {
                requrl = requrl + "&DISTCID=" + EncodeQueryValue(DISTCID);
            }
            if (CaratTxt != "")
            {
                requrl = requrl + "&CaratTxt=" + EncodeQueryValue(CaratTxt);
            }
            if (Pcs != "")
            {
                requrl = requrl + "&Pcs=" + EncodeQueryValue(Pcs);
            }
            if (OTEXT != "")
            {
                requrl = requrl + "&OTEXT=" + EncodeQueryValue(OTEXT);
            }
            if (DesignCode != "")
            {
                requrl = requrl + "&DesignCode=" + EncodeQueryValue(DesignCode);
            }
            if (ChkComments != "")
            {
                requrl = requrl + "&ChkComments=" + EncodeQueryValue(ChkComments);
            }
            if (Size != "")
            {
                requrl = requrl + "&Size=" + EncodeQueryValue(Size);
            }
            if (Refcode != "")
            {
                requrl = requrl + "&Refcode=" + EncodeQueryValue(Refcode);
            }

       
            WebRequest request = WebRequest.Create(requrl);
            request.ContentType = "xml";
            request.Method = "GET";

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    String output = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(output);
                    XmlNode xnode = null;
                    XmlNode xnodetmp = null;
                    if (xdoc == null)
                    {
                        result = "Error";
                    }
                    else if (xdoc.HasChildNodes)
                    {
                        for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                        {
                            // Reads the reply the same way as SaveOrderStock: the OrderId
                            // attribute of the last Success element under cOrder becomes the
                            // result, and a missing OrderId or CheckCode attribute throws.
                            if (xdoc.ChildNodes[i].Name == "cOrder")
                            {
                                xnode = xdoc.ChildNodes[i];

                                for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                {
                                    xnodetmp = xnode.ChildNodes[j];
                                    if (xnodetmp.Name == "Success")
                                    {

                                        String orderid = ((xnodetmp.Attributes["OrderId"]).Value).ToString();
                                        String checkCode = (xnodetmp.Attributes["CheckCode"].Value).ToString();
                                        result = Android.Text.Html.FromHtml( orderid??"").ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion
        #region "Get Certificat stamps"
        /// <summary>
        /// Returns certificate stamp texts, read as the fourth child of each carat row. Only the
        /// four listed types trigger a request. For mordertype or msize the request is made, but
        /// only carat elements are read, so the list holds just the placeholder unless the reply
        /// happens to contain carat rows.
        /// </summary>
        public List<string> getCStamp(String type)
        {
            List<String> stampList = new List<string>();
            if (type == "mordertype" || type == "mcarat" || type == "msize" || type == "carat")
            {
                WebRequest request = WebRequest.Create(BaseUrl + "GetMasterDetails.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&MASTER=" + type);
                request.ContentType = "xml";
                request.Method = "GET";

                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        String output = reader.ReadToEnd();
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.XmlResolver = null;
                        xdoc.LoadXml(output);
                        XmlNode cloginNode = null;
                        XmlNode orderNode = null;
                        if (xdoc.HasChildNodes)
                        {

                            for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                            {
                                if (xdoc.ChildNodes[i].Name == "clogin")
                                {
                                    // The placeholder is added once for each clogin root, before
                                    // its rows, so it always comes first in the list.
                                    stampList.Add("--Select--");
                                    cloginNode = xdoc.ChildNodes[i];
                                    for (int k = 0; k < cloginNode.ChildNodes.Count; k++)
                                    {
                                        if (cloginNode.ChildNodes[k].LocalName == "mcarat" || cloginNode.ChildNodes[k].LocalName == "carat")
                                        {
                                            orderNode = cloginNode.ChildNodes[k];
                                            if (orderNode != null)
                                            {
                                                // Carat rows are expected to have at least four
                                                // child nodes, and rows whose fourth child has empty
                                                // text are skipped.
                                                if (orderNode.ChildNodes[3].InnerText != "")
                                                {
                                                    stampList.Add(orderNode.ChildNodes[3].InnerText);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return stampList;
        }
        #endregion

        #region "Get Datasets for all List"
        /// <summary>
        /// Fetches GetMasterDetails_N for the given type and copies each recognised section of the
        /// reply into its own string-typed DataTable. Up to ten tables are possible: Size, Carat,
        /// RhColor, EnColor, OType, Brand, Metal, ODate, Setting and ISDCode. A table is added only
        /// when its path matched at least one node, so callers must look tables up by name and
        /// allow for missing ones; the DataSet may even be empty.
        /// </summary>
        public DataSet GetMasters(String type)
        {
            DataSet dsLists = new DataSet();
            DataTable dtSize = new DataTable();
            DataTable dtCarat = new DataTable();
            DataTable dtOlist = new DataTable();
            DataTable dtRlist = new DataTable();
            DataTable dtElist = new DataTable();
            DataTable dtBlist = new DataTable();
            DataTable dtDlist = new DataTable();
            DataTable dtMlist = new DataTable();
            DataTable dtSettinglist = new DataTable();
            DataTable dtIsdcode = new DataTable();

            dtSize.Columns.Add(new DataColumn("id", typeof(string)));
            dtSize.Columns.Add(new DataColumn("size", typeof(string)));

            dtCarat.Columns.Add(new DataColumn("id", typeof(string)));
            dtCarat.Columns.Add(new DataColumn("carat", typeof(string)));
            dtCarat.Columns.Add(new DataColumn("MetalID", typeof(string)));
            dtCarat.Columns.Add(new DataColumn("Stamp", typeof(string)));
            dtCarat.Columns.Add(new DataColumn("CPurityPer", typeof(string)));
            dtCarat.Columns.Add(new DataColumn("CPer", typeof(string)));
            dtCarat.Columns.Add(new DataColumn("IsDefault", typeof(string)));

            dtRlist.Columns.Add(new DataColumn("id", typeof(string)));
            dtRlist.Columns.Add(new DataColumn("rhcolor", typeof(string)));

            dtElist.Columns.Add(new DataColumn("id", typeof(string)));
            dtElist.Columns.Add(new DataColumn("encolor", typeof(string)));

            dtOlist.Columns.Add(new DataColumn("id", typeof(string)));
            dtOlist.Columns.Add(new DataColumn("ordertype", typeof(string)));

            dtBlist.Columns.Add(new DataColumn("id",typeof(string)));
            dtBlist.Columns.Add(new DataColumn("BrandName",typeof(string)));

            dtDlist.Columns.Add(new DataColumn("Odate", typeof(string)));
            dtDlist.Columns.Add(new DataColumn("Duedate", typeof(string)));
            dtDlist.Columns.Add(new DataColumn("iDueDateAfter", typeof(string)));

            dtMlist.Columns.Add(new DataColumn("id", typeof(string)));
            dtMlist.Columns.Add(new DataColumn("metalname", typeof(string)));

            dtSettinglist.Columns.Add(new DataColumn("setting", typeof(string)));
            dtIsdcode.Columns.Add(new DataColumn("CountryId", typeof(string)));
            dtIsdcode.Columns.Add(new DataColumn("ISDCode", typeof(string)));

            String setparams = string.Empty;
            // The check ignores case, so any type containing "msetting" in any casing adds the
            // fixed SettingId parameter to the request.
            if (type.ToUpper().Contains("MSETTING"))
            {
                setparams = "&SettingId=5037";
            }
                WebRequest request = WebRequest.Create(BaseUrl + "GetMasterDetails_N.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&MASTER=" + type+ setparams);
                request.ContentType = "xml";
                request.Method = "GET";
                // When the request is set to use default credentials, the credential cache's
                // default credentials are attached explicitly before sending.
                if (request.UseDefaultCredentials)
                {
                    request.Credentials = CredentialCache.DefaultCredentials;
                }

            // The current priority is saved, the thread is raised to Highest for the request and
            // the parsing, and the saved value is put back once the using blocks are done.
            System.Threading.ThreadPriority priority = System.Threading.Thread.CurrentThread.Priority;
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
            using (var response = request.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        String output = reader.ReadToEnd();
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.XmlResolver = null;
                        xdoc.LoadXml(output);
                        if (xdoc.HasChildNodes)
                        {
                            for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                            {



                                // A well-formed document has exactly one root element, so this
                                // body runs at most once and each table is added to the DataSet at
                                // most once.
                                if (xdoc.ChildNodes[i].Name == "clogin")
                                {
                                        
                                    #region "MasterList"
                                    XmlNodeList msizenode1 = null;
                                    // The paths are case-sensitive and relative to the document,
                                    // so they only match beneath a root named clogin; note that
                                    // the brand path uses "MBrand" while the other row names start
                                    // with a lowercase m.
                                    msizenode1 = xdoc.SelectNodes("clogin/Size/msize");
                                    if (msizenode1 != null && msizenode1.Count>0)
                                    {
                                        
                                            DataRow dr;

                                            foreach (XmlNode node in msizenode1)
                                            {
                                            dr = dtSize.NewRow();
                                            // Each row element must contain the named child
                                            // elements, because a missing child gives null and
                                            // throws; a blank id is stored as "0".
                                            dr["id"] = ((node["id"]).InnerText.Trim() != "" ? (node["id"]).InnerText.Trim() : "0");
                                            dr["size"] = (node["size"]).InnerText.Trim();
                                            dtSize.Rows.Add(dr);
                                            }

                                            dtSize.TableName = "Size";
                                            dsLists.Tables.Add(dtSize);

                                    }
                                    XmlNodeList caratnode1 = null;
                                    caratnode1 = xdoc.SelectNodes("clogin/Carat/mcarat");
                                    if (caratnode1 != null && caratnode1.Count > 0)
                                    {
                                        foreach (XmlNode node1 in caratnode1)
                                        {

                                            DataRow dr1 = dtCarat.NewRow();
                                            dr1["id"] = ((node1["id"]).InnerText.Trim() != "" ? (node1["id"]).InnerText.Trim() : "0");
                                            dr1["carat"] = (node1["carat"]).InnerText.Trim();
                                            // MetalID, CPurityPer and CPer fall back to "0" when
                                            // blank, while carat, Stamp and IsDefault are stored
                                            // trimmed and may be empty.
                                            dr1["MetalID"] = ((node1["MetalID"]).InnerText.Trim() != "" ? ((node1["MetalID"]).InnerText.Trim()).ToString() : "0");
                                            dr1["Stamp"] = (node1["Stamp"]).InnerText.Trim();
                                            dr1["CPurityPer"] = ((node1["CPurityPer"]).InnerText.Trim() != "" ? ((node1["CPurityPer"]).InnerText.Trim()).ToString() : "0");
                                            dr1["CPer"] = ((node1["CPer"]).InnerText.Trim() != "" ? ((node1["CPer"]).InnerText.Trim()).ToString() : "0");
                                            dr1["IsDefault"] = (node1["IsDefault"]).InnerText.Trim();
                                            dtCarat.Rows.Add(dr1);
                                        }

                                        dtCarat.TableName = "Carat";
                                        dsLists.Tables.Add(dtCarat);
                                    }


                                    XmlNodeList rhcolor1 = null;
                                    rhcolor1 = xdoc.SelectNodes("clogin/Rhcolor/mrhcolor");
                                    if (rhcolor1 != null && rhcolor1.Count > 0)
                                    {
                                        DataRow dr2;
                                        // RhColor, EnColor, Brand and Metal each start with a
                                        // placeholder row whose id is "0" and whose name is empty;
                                        // Size, Carat, OType, ODate, Setting and ISDCode have no
                                        // such row.
                                        dr2 = dtRlist.NewRow();
                                        dr2["id"] = "0";
                                        dr2["rhcolor"] = "";
                                        dtRlist.Rows.Add(dr2);
                                        foreach (XmlNode node in rhcolor1)
                                        {
                                            dr2 = dtRlist.NewRow();
                                            dr2["id"] = ((node["id"]).InnerText.Trim() != "" ? (node["id"]).InnerText.Trim() : "0");
                                            dr2["rhcolor"] = (node["rhcolor"]).InnerText.Trim();
                                            dtRlist.Rows.Add(dr2);
                                        }
                                        dtRlist.TableName = "RhColor";
                                        dsLists.Tables.Add(dtRlist);

                                    }
                                    XmlNodeList mencolornode1 = null;
                                    mencolornode1 = xdoc.SelectNodes("clogin/EnamelColor/mencolor");
                                    if (mencolornode1 != null && mencolornode1.Count > 0)
                                    {
                                        DataRow dr3;
                                        dr3 = dtElist.NewRow();
                                        dr3["id"] = "0";
                                        dr3["encolor"] = "";
                                        dtElist.Rows.Add(dr3);
                                        foreach (XmlNode node in mencolornode1)
                                        {
                                            dr3 = dtElist.NewRow();
                                            dr3["id"] = ((node["id"]).InnerText.Trim() != "" ? (node["id"]).InnerText.Trim() : "0");
                                            dr3["encolor"] = (node["encolor"]).InnerText.Trim();
                                            dtElist.Rows.Add(dr3);
                                        }
                                        dtElist.TableName = "EnColor";
                                        dsLists.Tables.Add(dtElist);

                                    }
                                    XmlNodeList ordertypenode = null;
                                    ordertypenode = xdoc.SelectNodes("clogin/OrderType/mordertype");
                                    if (ordertypenode != null && ordertypenode.Count > 0)
                                    {
                                        DataRow dr4;
                                        foreach (XmlNode node in ordertypenode)
                                        {
                                            // An order type whose trimmed text is exactly "2+2" is
                                            // left out of the table; all other order types are
                                            // kept.
                                            if ((node["ordertype"].InnerText.Trim()) != "2+2")
                                            {
                                                dr4 = dtOlist.NewRow();
                                                dr4["id"] = ((node["id"]).InnerText.Trim() != "" ? (node["id"]).InnerText.Trim() : "0");
                                                dr4["ordertype"] = (node["ordertype"]).InnerText.Trim();
                                                dtOlist.Rows.Add(dr4);
                                            }
                                        }

                                        dtOlist.TableName = "OType";
                                        dsLists.Tables.Add(dtOlist);

                                    }
                                    XmlNodeList mbrandnode = null;
                                    mbrandnode = xdoc.SelectNodes("clogin/Brand/MBrand");
                                    if (mbrandnode != null && mbrandnode.Count > 0)
                                    {
                                        DataRow drBrand;
                                        drBrand = dtBlist.NewRow();
                                        drBrand["id"] = "0";
                                        drBrand["BrandName"] = "";
                                        dtBlist.Rows.Add(drBrand);
                                        foreach (XmlNode node1 in mbrandnode)
                                        {
                                            drBrand = dtBlist.NewRow();
                                            drBrand["id"] = ((node1["id"]).InnerText.Trim() != "" ? (node1["id"]).InnerText.Trim() : "0");
                                            drBrand["BrandName"] = (node1["BrandName"]).InnerText.Trim();
                                            dtBlist.Rows.Add(drBrand);
                                        }

                                        dtBlist.TableName = "Brand";
                                        dsLists.Tables.Add(dtBlist);
                                    }
                                    XmlNodeList metalnode = null;
                                    metalnode = xdoc.SelectNodes("clogin/Metal/mmetal");
                                    if (metalnode != null && metalnode.Count > 0)
                                    {
                                        DataRow drM;
                                        drM = dtMlist.NewRow();
                                        drM["id"] = "0";
                                        drM["metalname"] = "";
                                        dtMlist.Rows.Add(drM);
                                        foreach (XmlNode node in metalnode)
                                        {
                                            drM = dtMlist.NewRow();
                                            drM["id"] = ((node["id"]).InnerText.Trim() != "" ? (node["id"]).InnerText.Trim() : "0");
                                            drM["metalname"] = (node["metalname"]).InnerText.Trim();
                                            dtMlist.Rows.Add(drM);
                                        }

                                        dtMlist.TableName = "Metal";
                                        dsLists.Tables.Add(dtMlist);
                                    }



                                    XmlNodeList holiday1 = null;
                                    // Each holiday element becomes one ODate row holding its
                                    // Odate, Duedate and iDueDateAfter text, trimmed, with no
                                    // default values filled in.
                                    holiday1 = xdoc.SelectNodes("clogin/OrderDate/holiday");
                                    if (holiday1 != null && holiday1.Count > 0)
                                    {
                                        DataRow dr5;
                                        foreach (XmlNode node in holiday1)
                                        {
                                            dr5 = dtDlist.NewRow();
                                            dr5["Odate"] = (node["Odate"].InnerText.Trim() != "" ? node["Odate"].InnerText.Trim() : "");
                                            dr5["Duedate"] = node["Duedate"].InnerText.Trim();
                                            dr5["iDueDateAfter"] = node["iDueDateAfter"].InnerText.Trim();
                                            dtDlist.Rows.Add(dr5);

                                        }

                                        dtDlist.TableName = "ODate";
                                        dsLists.Tables.Add(dtDlist);
                                    }

                                    XmlNodeList setting = null;
                                    // Setting rows hold only the trimmed setting text, with no id
                                    // column.
                                    setting = xdoc.SelectNodes("clogin/Setting/msetting");
                                    if ((setting != null) && (setting.Count > 0))
                                    {
                                        DataRow dr6;
                                        foreach (XmlNode node in setting)
                                        {
                                            dr6 = dtSettinglist.NewRow();
                                            dr6["setting"] = (node["setting"]).InnerText.Trim();
                                            dtSettinglist.Rows.Add(dr6);
                                        }
                                        dtSettinglist.TableName = "Setting";
                                        dsLists.Tables.Add(dtSettinglist);
                                    }

                                    XmlNodeList disdcode = null;
                                    disdcode = xdoc.SelectNodes("clogin/ICode/mICode");
                                    if ((disdcode != null) && (disdcode.Count > 0))
                                    {
                                        DataRow dr7;
                                        foreach (XmlNode node in disdcode)
                                        {
                                            dr7 = dtIsdcode.NewRow();
                                            // A blank CountryId is stored as "0", the same rule as
                                            // the id columns of the other tables.
                                            dr7["CountryId"] =( (node["CountryId"]).InnerText.Trim()!=""?(node["CountryId"]).InnerText.Trim():"0");
                                            dr7["ISDCode"] = (node["ISDCode"]).InnerText.Trim();
                                            dtIsdcode.Rows.Add(dr7);
                                        }
                                        dtIsdcode.TableName = "ISDCode";
                                        dsLists.Tables.Add(dtIsdcode);
                                    }
                                    #endregion


                                }

                            }
                        }

                    }
                }
            // Puts back the priority saved before the request, so the caller's thread keeps its
            // original priority after a normal return.
            System.Threading.Thread.CurrentThread.Priority = priority;
                
           
            return dsLists;
        }
        #endregion
        #region "DeleteDesignWishList"

        /// <summary>
        /// Removes a design from a wish list using the same reply handling as SaveNewWishListData,
        /// except that here the design number is sent under the uppercase key DESIGNNO. DesignNo
        /// must not be null, because Trim is called on it, and a null WLID is sent as an empty
        /// value.
        /// </summary>
        public String DeleteDesignWishList(string WLID, string DesignNo)
        {
            string result = string.Empty;

            string parameter = "";
            if (WLID != null)
            {
                parameter = parameter + "&WLID=" + WLID.Trim();
            }

            if (DesignNo.Trim() != "")
            {
                parameter = parameter + "&DesignNo=" + DesignNo.Trim();
            }
            string requrl = BaseUrl + "apideletedesignwishlist.aspx?" + UserNameParam + EncodeQueryValue(UserName) + "&PASSWORD=" + EncodeQueryValue(Password) + "&DESIGNNO=" + EncodeQueryValue(DesignNo) + "&WLID=" + EncodeQueryValue(WLID);
            WebRequest request = WebRequest.Create(requrl);
            request.ContentType = "xml";
            request.Method = "GET";

            using (var response = request.GetResponse() as HttpWebResponse)
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    String output = reader.ReadToEnd();
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(output);
                    XmlNode xnode = null;
                    XmlNode xnodetmp = null;
                    if (xdoc == null)
                    {
                        result = "Error";
                    }
                    else if (xdoc.HasChildNodes)
                    {
                        for (int i = 0; i < xdoc.ChildNodes.Count; i++)
                        {
                            // A Show root with a Msg child gives the message as plain text; when
                            // several children match, the last one in document order wins.
                            if (xdoc.ChildNodes[i].Name == "Show")
                            {
                                xnode = xdoc.ChildNodes[i];

                                for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                {
                                    xnodetmp = xnode.ChildNodes[j];

                                    if (xnodetmp.Name == "Msg")
                                    {
                                        String str = xnodetmp.InnerText.ToString();
                                        result = Android.Text.Html.FromHtml(str).ToString();

                                    }


                                }

                            }

                            // An Error root first sets the result to "Error" and then replaces it
                            // with the Design text if such a child exists, so an Error reply
                            // without a Design child still returns "Error" rather than an empty
                            // string.
                            if (xdoc.ChildNodes[i].Name == "Error")
                            {
                                result = "Error";
                                xnode = xdoc.ChildNodes[i];
                                 
                                    for (int j = 0; j < xnode.ChildNodes.Count; j++)
                                    {
                                        xnodetmp = xnode.ChildNodes[j];

                                        if (xnodetmp.Name == "Design")
                                        {
                                            String str = xnodetmp.InnerText.ToString();
                                            result = Android.Text.Html.FromHtml(str).ToString();
                                        
                                        }


                                    }

                            }


                        }
                    }

                }
            }

            // An empty string means the reply had neither a Show root nor an Error root at the top
            // level.
            return result;
        }




        #endregion
    }
}
