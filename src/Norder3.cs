/*
 * Landscape Android screen for placing an order: the user picks a distributor or retailer,
 * attaches a photo from the camera or the gallery, enters pieces, weight, karat and remarks, and
 * submits everything to a web service. OnCreate reads the credentials and server prefix from the
 * launching Intent. It then loads the party list from the server into two lists matched by index,
 * which back an autocomplete box, and wires the camera, gallery and create buttons. Chosen photos
 * come back through OnActivityResult, which scales them to fit imageView1. CreateOrder checks the
 * login profile and the inputs, then calls SaveOrder, which re-encodes the shown image to a fixed
 * file, uploads it with query parameters and reads the XML reply. ClearAll resets the form and is
 * the common fallback when a step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Net;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Java.IO;
using Android.Provider;
using Android.Media;
using Android.Net;
using Android.Telephony.Gsm;
using Android.Views.Animations;
using Android.Hardware;
using Android.Util;
using Java.Security;
using Javax.Crypto;

namespace ZenmeLix
{
    [Activity(Label = "New Order", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public class Norder3 : Android.App.Activity
    {
        #region Variables

        /// <summary>
        /// Filled from the Intent extras in OnCreate. Every request URL is built as BaseUrl + page
        /// + "?" + UserNameParam + escaped UserName + "&amp;PASSWORD=" + escaped Password, so
        /// UserNameParam sits directly before the user name value.
        /// </summary>
        string UserName = string.Empty;
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        string CID = string.Empty;

        /// <summary>
        /// The capture target for the camera. TakeAPicture creates it, OnActivityResult decodes it,
        /// and SaveOrder deletes it after a successful upload.
        /// </summary>
        public Java.IO.File _file;
        /// <summary>
        /// A subfolder of the public DCIM directory. It is set only when a camera app exists,
        /// because CreateDirectoryForPictures runs only then.
        /// </summary>
        public Java.IO.File _dir;
        public static Bitmap bitmap;

        /// <summary>
        /// Code value (not display name) of the chosen party. It is set for the default entry in
        /// OnCreate, reset and re-resolved from Dist's text in CreateOrder, and read by SaveOrder.
        /// </summary>
        string Distselected = "";

        /// <summary>
        /// Display names and codes of the parties, matched by index in CreateOrder. Each list skips
        /// empty text on its own, so the index match holds when every record has both a non-empty
        /// name and a non-empty code.
        /// </summary>
        List<string> Distitems = new List<string>();
        List<string> Distitemvaluess = new List<string>();

        /// <summary>
        /// Login cid and chain of the current user, read from ValidateUser.aspx on each submit.
        /// SaveOrder uses them to decide which side of the order is RETCID and which is DISTCID.
        /// </summary>
        string LogCId = "";
        string LogCType = "";
        /// <summary>
        /// Party code that is preselected in the autocomplete box when it appears among the loaded
        /// records.
        /// </summary>
        string DefaultCID = "RIC011398";

        /// <summary>
        /// Form-state flags. Valid decides whether Dismiss clears the inputs, and both flags are
        /// reset by ClearAll.
        /// </summary>
        bool SaveClick = false;
        /// <summary>
        /// Path of the temporary image written just before upload. It is emptied on each activity
        /// result and by ClearAll.
        /// </summary>
        string Filepath = string.Empty;
        bool Valid = true;

        /// <summary>
        /// Mirrors _file.Path for the current camera capture and is checked together with _file
        /// before that file is used or deleted.
        /// </summary>
        public string strFileName = string.Empty;

        AutoCompleteTextView Dist;
        ImageButton SaveBtn;
        ImageButton button;
        EditText comments;

        /// <summary>
        /// One alert dialog shared by every error and validation message. Each SetMessage replaces
        /// the previous text before Show.
        /// </summary>
        private Android.App.AlertDialog als;


        #endregion



        #region Events

        /// <summary>
        /// Builds the screen, wires the handlers and fills the party list with a blocking request.
        /// The request runs here on the UI thread, so the screen waits for the reply or the
        /// failure.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            #region GetValues

            // Extra keys must match those set by the launching activity. A missing key leaves the
            // field null, and the concatenations below then treat it as empty text.
            UserName = Intent.GetStringExtra("UName");
            Password = Intent.GetStringExtra("Passwd");
            BaseUrl = Intent.GetStringExtra("hRequest");
            UserNameParam = Intent.GetStringExtra("hRequest1");
            CID = Intent.GetStringExtra("CID");

            #endregion

            // The layout must be set before any FindViewById call below, or every lookup returns
            // null.
            SetContentView(Resource.Layout.Norder3);

            // Created once and reused. Messages are set per use.
            als = new Android.App.AlertDialog.Builder(this).Create();
            als.SetTitle("ORO");

            TableRow Takepic = FindViewById<TableRow>(Resource.Id.imagewprp);
            TableRow Selectpic = FindViewById<TableRow>(Resource.Id.chooseimage);
            TableRow Createrow = FindViewById<TableRow>(Resource.Id.ncreaterp);

            SaveBtn = FindViewById<ImageButton>(Resource.Id.ncreate);

            if (SaveBtn != null)
            {
                SaveBtn.SetImageResource(Resource.Drawable.create_order);
            }

            // Camera hooks are attached only when some app can handle an image-capture Intent.
            // Without one, the camera button and row get no handler and _dir stays null.
            if (IsThereAnAppToTakePictures())
            {
                CreateDirectoryForPictures();

                button = FindViewById<ImageButton>(Resource.Id.imagewp);

                if (button != null)
                {
                    button.SetImageResource(Resource.Drawable.camera);
                }
                button.Click += TakeAPicture;

                Takepic.Click += TakeAPicture;
            }

            // Gallery hooks are attached whenever the upload button exists, and also cover the
            // surrounding row.
            ImageButton Upload = FindViewById<ImageButton>(Resource.Id.browseimage);
            if (Upload != null)
            {
                Upload.SetImageResource(Resource.Drawable.upload);

                Upload.Click += SelectImage;
                Selectpic.Click += SelectImage;
            }


            TextView Pagelbl = FindViewById<TextView>(Resource.Id.pgLbl);

            // The row, the button and the page label all start the same submit handler.
            Createrow.Click += CreateOrder;
            SaveBtn.Click +=  CreateOrder;
            Pagelbl.Click +=CreateOrder;

            Dist = FindViewById<AutoCompleteTextView>(Resource.Id.distname);
            Dist.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            Dist.SetTextColor(Android.Graphics.Color.Black);

            comments = FindViewById<EditText>(Resource.Id.remarks);
            if (comments != null)
            {
                comments.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
                comments.SetTextColor(Android.Graphics.Color.Black);
            }
            ////Distributors

            WebRequest request = WebRequest.Create(BaseUrl + "Validate_Dist_Ret.aspx?"+UserNameParam+System.Uri.EscapeDataString(UserName) + "&PASSWORD=" + System.Uri.EscapeDataString(Password) + "&MASTER=ordertype");

            // Asks Validate_Dist_Ret.aspx for the MASTER=ordertype list using the current
            // credentials. With no proxy the request goes straight to BaseUrl.
            request.ContentType = "xml";
            request.Method = "GET";
            request.Proxy = null;
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities named in
            // the reply.
            XmlDoc.XmlResolver = null;
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)  //response from requestType1
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        string strXML = sr.ReadToEnd();
                        XmlDoc.LoadXml(strXML);
                    }
                }
            }
            catch (Exception ex)
            {
                // On a network or parse failure the message is shown and XmlDoc stays empty. The
                // lists then stay empty and the box offers no suggestions.
                als.SetMessage(ex.Message);
                als.Show();
            }
            XmlNode NodeFromXMLAttr = null;
            XmlNode NodeFromXML = null;

            // Record index of DefaultCID within the records node, or -1 when it is absent.
            int selected = -1;

            // Expected shape: a root named clogin whose first child holds the records, and in each
            // record child 0 is the code and child 1 is the display name. For example, a record
            // with children "A1" and "North Shop" adds "North Shop" to Distitems and "A1" to
            // Distitemvaluess.
            if (XmlDoc.HasChildNodes)
            {
                for (int i = 0; i < XmlDoc.ChildNodes.Count; i++)
                {
                    if (XmlDoc.ChildNodes[i].Name == "clogin")
                    {
                        NodeFromXMLAttr = XmlDoc.ChildNodes[i].ChildNodes[0];
                        for (int k = 0; k < NodeFromXMLAttr.ChildNodes.Count; k++)
                        {
                            NodeFromXML = NodeFromXMLAttr.ChildNodes[k];
                            if (NodeFromXML != null)
                            {
                                if (NodeFromXML.ChildNodes[1].InnerText.ToString() != "")
                                {
                                    Distitems.Add(NodeFromXML.ChildNodes[1].InnerText.ToString());
                                }
                                if (NodeFromXML.ChildNodes[0].InnerText.ToString() != "")
                                {
                                    Distitemvaluess.Add(NodeFromXML.ChildNodes[0].InnerText.ToString());


                                    // The comparison uses the trimmed code. selected is the record
                                    // index and later indexes Distitems, so it points at the right
                                    // name only when no earlier record was skipped for an empty
                                    // name.
                                    if (NodeFromXML.ChildNodes[0].InnerText.ToString().Trim() == DefaultCID)
                                    {
                                        selected = k;
                                        Distselected = NodeFromXML.ChildNodes[0].InnerText.ToString().Trim();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The adapter filters Distitems by the typed prefix and shows matches one per line.
            ArrayAdapter<string> ArrayAdapter = new ArrayAdapter<string>(this.BaseContext, Android.Resource.Layout.SimpleDropDownItem1Line, Distitems);
            Dist.Adapter = ArrayAdapter;

            //to show retailer name selected by default
            if (selected != -1)
            {
                // Pre-fills the box with the default party's name so the user can submit without
                // choosing.
                Dist.SetText(Distitems[selected].ToString(), TextView.BufferType.Normal);
            }

        }

        #endregion


        #region Methods

        //images

        bool IsThereAnAppToTakePictures()
        {
            // Queries the package manager for activities that accept the capture action through
            // the default category. The result is true when at least one exists.
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            IList<ResolveInfo> availableActivities = PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            return availableActivities != null && availableActivities.Count > 0;
        }

        void CreateDirectoryForPictures()
        {
            // Mkdirs also creates any missing parent folders. Its result is not checked, so a
            // failed create shows up only later when files are written.
            _dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim), "OROImages");
            if (!_dir.Exists())
            {
                _dir.Mkdirs();
            }
        }

        /// <summary>
        /// Re-enables SaveBtn, which CreateOrder disables on every submit, then opens a chooser for
        /// any image type. OnActivityResult treats any request code other than 1 (here 0) as a
        /// gallery pick.
        /// </summary>
        void SelectImage(object sender, EventArgs eventArgs)
        {
            try
            {
                SaveBtn.Enabled = true;
                Intent intent = new Intent();
                intent.SetType("image/*");
                intent.SetAction(Intent.ActionGetContent);
                StartActivityForResult(Intent.CreateChooser(intent, "Select photo"), 0);
            }
            catch (Exception ex)
            {
                // Any failure while starting the chooser resets the whole form.
                ClearAll();
            }
        }

        /// <summary>
        /// Prepares a fresh capture file and launches the camera app with request code 1, which
        /// OnActivityResult uses to pick the camera path.
        /// </summary>
        void TakeAPicture(object sender, EventArgs eventArgs)
        {
            try
            {
                SaveBtn.Enabled = true;
                Intent intent = new Intent(MediaStore.ActionImageCapture);

                // Deletes everything already in the folder first, so at most one capture is kept
                // there between orders.
                foreach (var files in _dir.ListFiles())
                {
                    if (files.Exists())
                        files.Delete();
                }

                // A new GUID per capture gives each photo a distinct name even though the folder
                // was just emptied.
                _file = new Java.IO.File(_dir, String.Format("myPhoto_{0}.jpg", Guid.NewGuid()));

                strFileName = _file.Path;

                // ExtraOutput makes the camera app write the full-size image to _file. The
                // returned Intent is then not needed to find the photo.
                intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(_file));
                StartActivityForResult(intent, 1);
            }
            catch (Exception ex)
            {
                ClearAll();
            }
        }

        /// <summary>
        /// Divides by the screen density and truncates. For example, 300 px at density 2.0 gives
        /// 150, and 301 px gives 150 as well.
        /// </summary>
        private int ConvertPixelsToDp(float pixelValue)
        {
            int dp = (int)(pixelValue / Resources.DisplayMetrics.Density);
            return dp;
        }

        //for images

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            // Fits a returned photo into imageView1 within the area from the view's top edge to
            // the bottom of the display, across the full display width.
            base.OnActivityResult(requestCode, resultCode, data);
            var imageView = FindViewById<ImageView>(Resource.Id.imageView1);

            int minheight = Dist.Layout.Height;
            minheight = minheight + comments.Layout.Height;
            minheight = minheight + button.Height + SaveBtn.Height;
            // Offsets are summed up the view tree by the helpers below. On failure a helper
            // returns -1 after clearing the form.
            int imgleft = getRelativeLeft(imageView);
            int imgtop = getRelativeTop(imageView);


            Android.Views.Display display = WindowManager.DefaultDisplay;
            // For example, a 1280x720 display with the view at top 200 gives an area of 520 high
            // by 1280 wide.
            int height = display.Height - imgtop;
            int width = display.Width;

            // Cleared so no path from an earlier order is kept once a new image arrives.
            Filepath = "";

            // A cancelled or failed pick leaves the current image as it is.
            if (resultCode == Android.App.Result.Ok)
            {
                if (requestCode == 1)   //files of type .jpg
                {
                    try
                    {
                        if (_file != null && strFileName != null)
                        {
                            // Asks the media scanner to index the new photo so it appears in
                            // gallery apps.
                            Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(_file);
                            mediaScanIntent.SetData(contentUri);
                            this.SendBroadcast(mediaScanIntent);

                            // Decodes the file at full resolution before it is scaled down below.
                            Bitmap OB = BitmapFactory.DecodeFile(_file.CanonicalPath);

                            int bw = OB.Width;
                            int bh = OB.Height;

                            float heightscalefactor = 0;
                            float widthscalefactor = 0;
                            heightscalefactor = bh;
                            widthscalefactor = bw;

                            // Aspect ratios of the photo: heightconverter = bh/bw and
                            // widthconverter = bw/bh.
                            float heightconverter = heightscalefactor / widthscalefactor;
                            float widthconverter = widthscalefactor / heightscalefactor;

                            int w = width;
                            int h = height;


                            heightscalefactor = h;
                            widthscalefactor = w;

                            // In a tall area, a tall photo takes the full width with its height
                            // set by the ratio, while a wide photo keeps its original height and
                            // so its original width. In a wide area, both cases take the full area
                            // height with the width set by the ratio. When height equals width
                            // neither branch runs, and the photo is stretched to fill the whole
                            // area.
                            if (height > width)
                            {
                                if (bh > bw)
                                {
                                    widthscalefactor = width;
                                    heightscalefactor = (int)(widthscalefactor * heightconverter);
                                }
                                else // bw>bh
                                {
                                    heightscalefactor = bh;
                                    widthscalefactor = (int)(heightscalefactor * widthconverter);

                                }
                            }
                            else if (height < width)
                            {
                                if (bh < bw)
                                {
                                    // For example, a 4000x3000 photo in a 520x1280 area gets
                                    // height 520 and width (int)(520 * 1.3333) = 693.
                                    heightscalefactor = height;
                                    widthscalefactor = (int)(heightscalefactor * widthconverter);
                                }
                                else
                                {
                                    heightscalefactor = height;
                                    widthscalefactor = (int)(heightscalefactor * widthconverter);

                                }
                            }


                            int x = (int)widthscalefactor;
                            int y = (int)heightscalefactor;

                            // The view is resized to the exact target, then given a copy of the
                            // photo scaled to that size with filtering turned on for smoother
                            // results.
                            imageView.LayoutParameters.Width = x;
                            imageView.LayoutParameters.Height = y;

                            imageView.SetImageBitmap(Bitmap.CreateScaledBitmap(OB, x, y, true));
                        }
                    }
                    catch(Exception ex)
                    {
                        // Any decode or sizing failure, such as a file that can't be read, clears
                        // the form.
                        ClearAll();
                    }
                }
                else //to capture images from gallery
                {
                    try
                    {
                        // Turns the returned content URI into a file path by reading the
                        // MediaStore DATA column of the first cursor row. The cursor is closed
                        // before decoding.
                        Android.Net.Uri imageUri = data.Data;
                        string[] filePathColumn = { MediaStore.Images.Media.InterfaceConsts.Data };
                        ICursor cursor =
                            ContentResolver.Query(imageUri, filePathColumn, null, null, null);

                        cursor.MoveToFirst();

                        int columnIndex = cursor.GetColumnIndex(filePathColumn[0]);
                        string picturePath = cursor.GetString(columnIndex);
                        cursor.Close();
                        Bitmap OB = BitmapFactory.DecodeFile(picturePath);


                        // method to take care of the heightframe increasing in height than the displayframe

                        int bw = OB.Width;
                        int bh = OB.Height;

                        float heightscalefactor = 0;
                        float widthscalefactor = 0;
                        heightscalefactor = bh;
                        widthscalefactor = bw;

                        float heightconverter = heightscalefactor / widthscalefactor;
                        float widthconverter = widthscalefactor / heightscalefactor;

                        int w = width;
                        int h = height;


                        heightscalefactor = h;
                        widthscalefactor = w;

                        // Same sizing rules as the camera branch, applied to the gallery image.
                        if (height > width)
                        {
                            if (bh > bw)
                            {
                                widthscalefactor = width;
                                heightscalefactor = (int)(widthscalefactor * heightconverter);
                            }
                            else // bw>bh
                            {
                                heightscalefactor = bh;
                                widthscalefactor = (int)(heightscalefactor * widthconverter);

                            }
                        }
                        else if (height < width)
                        {
                            if (bh < bw)
                            {
                                heightscalefactor = height;
                                widthscalefactor = (int)(heightscalefactor * widthconverter);
                            }
                            else
                            {
                                heightscalefactor = height;
                                widthscalefactor = (int)(heightscalefactor * widthconverter);

                            }
                        }

                        int x = (int)widthscalefactor;
                        int  y = (int)heightscalefactor;

                        imageView.LayoutParameters.Width = x; 
                        imageView.LayoutParameters.Height = y;

                        imageView.SetImageBitmap(Bitmap.CreateScaledBitmap(OB, x, y, true));
                    }
                    catch(Exception ex)
                    {
                        // A missing URI, an empty cursor or a failed decode all end here and reset
                        // the form.
                        ClearAll();
                    }
                }
            }

        }


        /// <summary>
        /// Sums Left offsets from this view up to the child of the root view. For example, a view
        /// at Left 10 inside a parent at Left 40 whose parent is the root returns 50.
        /// </summary>
        private int getRelativeLeft(View myView)
        {
            try
            {
                if (myView.Parent == myView.RootView)
                    return myView.Left;
                else
                    return myView.Left + getRelativeLeft((View)myView.Parent);
            }
            catch (Exception ex)
            {
                ClearAll();
                return -1;
            }
        }

        /// <summary>
        /// Same walk as getRelativeLeft using Top offsets. OnActivityResult uses the result to find
        /// the space left below the view's top edge.
        /// </summary>
        private int getRelativeTop(View myView)
        {
            try
            {
                if (myView.Parent == myView.RootView)
                    return myView.Top;
                else
                    return myView.Top + getRelativeTop((View)myView.Parent);
            }
            catch (Exception ex)
            {
                ClearAll();
                return -1;
            }
        }


        /// <summary>
        /// Returns bm scaled to exactly newWidth by newHeight with filtering. Note that the
        /// parameter order is height before width. On any exception the form is cleared and null is
        /// returned.
        /// </summary>
        public Bitmap getResizedBitmap(Bitmap bm, int newHeight, int newWidth)
        {
            try
            {
                int width = bm.Width;
                int height = bm.Height;

                float heightscalefactor = 0;
                float widthscalefactor = 0;
                float nh = 0;
                float nw = 0;
                heightscalefactor = height;
                widthscalefactor = width;
                nh = newHeight;
                nw = newWidth;

                float heightconverter = heightscalefactor / widthscalefactor;
                float widthconverter = widthscalefactor / heightscalefactor;

                if (newHeight > newWidth)
                {
                    nw = heightscalefactor * widthconverter;
                }

                if (newWidth > newHeight)
                {
                    nh = nw * heightconverter;
                }

                width = (int)nw;
                height = (int)nh;

                // create a matrix for the manipulation
                float scaleWidth = ((float)width) / bm.Width;
                float scaleHeight = ((float)height) / bm.Height;
                // resize the bit map
                Matrix matrix = new Matrix();
                matrix.PostScale(scaleWidth, scaleHeight);
                Bitmap resizedBitmap = Bitmap.CreateScaledBitmap(bm, newWidth, newHeight, true);
                return resizedBitmap;
            }
            catch(Exception ex)
            {
                ClearAll();
                return null;
            }
        }


        /// <summary>
        /// Decodes fileName fully and writes it as PNG to DCIM/Camera/image01.jpg under public
        /// storage, recording that path in Filepath. It then decodes the file again with a
        /// power-of-two sample size chosen from the written copy's bounds.
        /// </summary>
        public Bitmap LoadAndResizeBitmap(string fileName, int width, int height)
        {

            Java.IO.File sdImageMainDirectory = Android.OS.Environment.GetExternalStoragePublicDirectory("");

            Bitmap ob = null;
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = false };
            ob = BitmapFactory.DecodeFile(fileName, options);

            string teste = sdImageMainDirectory.AbsolutePath + "/DCIM/Camera/image01.jpg";

            Filepath = teste;

            try
            {
                Stream fileStream = System.IO.File.Open(teste, FileMode.Create);
                // PNG is lossless, so the quality argument 0 is ignored. Write failures are
                // swallowed, and the bounds read below may then come from an older or missing
                // file.
                ob.Compress(Bitmap.CompressFormat.Png, 0, fileStream);
                fileStream.Flush();
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception)
            {
            }

            // InJustDecodeBounds makes DecodeFile fill only OutWidth and OutHeight without
            // allocating pixels. The flag is switched off before the real decode.
            BitmapFactory.Options outOb = new BitmapFactory.Options { InPurgeable = true, InJustDecodeBounds = true, InScaled = true };
            
            BitmapFactory.DecodeFile(teste, outOb);

            int outHeight = outOb.OutHeight;
            int outWidth = outOb.OutWidth;

            // Next we calculate the ratio that we need to resize the image by
            // in order to fit the requested dimensions.
            outOb.InSampleSize = calculateInSampleSize(outOb, width, height);

            // Now we will load the image and have BitmapFactory resize it for us.
            outOb.InJustDecodeBounds = false;
            Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, outOb);

            return resizedBitmap;
        }

        /// <summary>
        /// Picks the largest power of two that still leaves both halved dimensions above the
        /// request. For example, 4000x3000 with a 1280x720 request: at 1, 1500&gt;720 and
        /// 2000&gt;1280, so it doubles to 2. At 2, 1000 is not above 1280, so the result is 2 and
        /// the image decodes at 2000x1500. Images already within the request return 1.
        /// </summary>
        public static int calculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw width and height of image
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {
                int halfHeight = height / 2;
                int halfWidth = width / 2;

                // Calculate the largest inSampleSize value that is a power of 2 and keeps both
                // height and width larger than the requested height and width.
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }


        /// <summary>
        /// Runs one submit: it refreshes the login profile, checks the party, image and fields,
        /// calls SaveOrder and shows the server's answer. Each validation failure shows a message
        /// and returns early.
        /// </summary>
        void CreateOrder(object sender, EventArgs eventArgs)
        {
            // Blocks repeat taps of the button. Only SelectImage and TakeAPicture turn it back on.
            // The row and label handlers are not blocked.
            SaveBtn.Enabled = false;
            Valid = true;
            SaveClick = true;
            try
            {

                // Cleared so values from a previous submit can't carry over into this order.
                LogCId = "";
                LogCType = "";
                Distselected = "";


                // The login is checked again on every submit to get the user's cid and chain type.
                // This is a blocking call on the UI thread.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + "ValidateUser.aspx?" + UserNameParam + System.Uri.EscapeDataString(UserName) + "&PASSWORD=" + System.Uri.EscapeDataString(Password));

                String resultData = string.Empty;


                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        resultData = sr.ReadToEnd();

                    }

                }

                string XmlString = resultData.ToString();


                if (XmlString.Trim() != "")
                {
                    XmlDocument Xmldoc = new XmlDocument();
                    Xmldoc.XmlResolver = null;
                    Xmldoc.LoadXml(XmlString);
                    XmlNodeList Xmlnode = null;
                    // Reads the cid and chain children of the first profile element under the
                    // clogin root.
                    Xmlnode = Xmldoc.SelectNodes("clogin/profile");

                    if (Xmlnode != null)
                    {
                        LogCId = Xmlnode.Item(0)["cid"].InnerText.Trim();
                        LogCType = Xmlnode.Item(0)["chain"].InnerText.Trim();
                    }

                }

                // Empty text and the placeholder "Client" both count as no selection.
                if (Dist.Text.Trim() == "" || Dist.Text.Trim() == "Client")
                {
                    Valid = false;
                    Dist.Text = "";
                    als.SetMessage("Please Select Distributor/Retailer");
                    als.Show();
                    return;
                }
                try
                {
                    // Matches the exact name first, then the first name that contains the typed
                    // text. For example, with ["North Shop", "South Shop"], typing "South" finds
                    // index 1. If nothing matches, index -1 throws, Distselected stays empty, and
                    // the invalid-party message follows.
                    int distIndex = Distitems.IndexOf(Dist.Text);
                    Distselected = Distitemvaluess[distIndex >= 0 ? distIndex : Distitems.FindIndex(a => a.Contains(Dist.Text))].ToString();

                }
                catch (Exception ex)
                {
                }
                if (Distselected != "")
                {
                    var imageView = FindViewById<ImageView>(Resource.Id.imageView1);
                   
                    // An order needs a shown image, because SaveOrder uploads what the view
                    // displays.
                    if (imageView.Drawable == null)
                    {
                        Valid = false; 
                        als.SetMessage("No Image is selected");
                        als.Show();
                        return;
                    }

                    // The same code is passed as both the Size and the Refcode argument of
                    // SaveOrder.
                    string Refcode = "2-5";

                    var Remarks = FindViewById<EditText>(Resource.Id.remarks);
                    var Pcs = FindViewById<EditText>(Resource.Id.piece);
                    var Weight = FindViewById<EditText>(Resource.Id.weight);
                    var Carat = FindViewById<EditText>(Resource.Id.carat);

                    string Pcsvalue = string.Empty;
                    string Wtvalue = string.Empty;
                    string Caratvalue = string.Empty;

                    // Empty pieces default to "1". Any other text must parse as an int and is sent
                    // exactly as typed.
                    if (Pcs.Text == "")
                    {
                        Pcsvalue = "1";
                    }
                    else
                    {
                        int val = 0;
                        if (int.TryParse(Pcs.Text, out val))
                        {
                            Pcsvalue = Pcs.Text;
                        }
                        else
                        {
                            als.SetMessage("Pieces must be a number.");
                            als.Show();
                            return;
                        }
                    }

                    // Weight follows the pieces rule, so only whole numbers pass. For example,
                    // "2.5" is rejected.
                    if (Weight.Text == "")
                    {
                        Wtvalue = "1";
                    }
                    else
                    {
                        int val = 0;
                        if (int.TryParse(Weight.Text, out val))
                        {
                            Wtvalue = Weight.Text;
                        }
                        else
                        {
                            als.SetMessage("Weight must be a number.");
                            als.Show();
                            return;
                        }
                    }

                    // Only these four exact strings are accepted. Anything else resets the field
                    // to "22" and stops the submit so the user can confirm.
                    if(Carat.Text == "18" || Carat.Text == "22" || Carat.Text == "23" || Carat.Text == "24")
                    {
                        Caratvalue = Carat.Text;
                    }
                    else
                    {
                        als.SetMessage("Karat must be either 18,22,23 or 24.");
                        als.Show();
                        Carat.Text = "22";
                        return;
                    }

                    string ChkComments = Remarks.Text.Trim();
                    // SaveOrder reads the LogCId and Distselected fields for the party codes, so
                    // both must be set before this call, as they are above.
                    string resulttxt = SaveOrder(LogCId, Distselected, Caratvalue, Pcsvalue, "Stock", "", ChkComments, Refcode, Refcode, Wtvalue);
                    // The result dialog clears the whole form when OK is tapped. Pieces and weight
                    // are emptied at once.
                    Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(new ContextThemeWrapper(this,Resource.Style.MyAlertDialogTheme));
                    builder.SetPositiveButton("OK", (sender1, e) =>
                    {
                        ClearAll();
                    });
                    
                    Android.App.AlertDialog alsSaved = builder.Create();
                    alsSaved.SetTitle("O R O");
                    alsSaved.SetMessage(resulttxt);
                    alsSaved.Show();
                    Pcs.Text = ""; Weight.Text = "";
                }
                else
                {
                    Valid = false;
                    Dist.Text = "";
                    als.SetMessage("Please Select Valid Distributor/Retailer");
                    als.Show();
                }
            }
            catch (Exception ex)
            {
                // Network, XML or lookup failures not caught above reset the form and show the
                // exception text.
                ClearAll();
                SaveClick = false;
                als.SetMessage(ex.Message);
                als.Show();
            }
        }

        /// <summary>
        /// Clears the image and inputs only when the last submit was valid, and always leaves both
        /// flags false.
        /// </summary>
        public void Dismiss(object sender, EventArgs eventArgs)
        {
            if (Valid)
            {
                var imageView = FindViewById<ImageView>(Resource.Id.imageView1);
                imageView.SetImageBitmap(null);
                imageView.SetImageDrawable(null);
                imageView.SetImageResource(0);
                imageView.DestroyDrawingCache();
                var title = FindViewById<EditText>(Resource.Id.remarks);
                title.Text = "";


                var Pcs = FindViewById<EditText>(Resource.Id.piece);
                var Weight = FindViewById<EditText>(Resource.Id.weight);
                Pcs.Text = ""; Weight.Text = "";

                Dist.Text = "";

                Filepath = "";
            }
            Valid = false;
            SaveClick = false;
        }



        /// <summary>
        /// Builds the order query, uploads the shown image as a file to RorderA.aspx and turns the
        /// XML reply into a message for the user. It returns an empty string when the reply has no
        /// Success element.
        /// </summary>
        public string SaveOrder(string LogCID, string SelectCID, string CaratTxt, string Pcs, string OTEXT, string DesignCode, string ChkComments, string Size, string Refcode, string Wt)
        {
        
            string resultMessage = string.Empty;

            DateTime dtOrderDate = DateTime.Now;
            DateTime dtOrderDueDate = dtOrderDate.AddDays(3);

            // Dates use the invariant day/abbreviated-month/four-digit-year format, so month names
            // don't change with device language. The due date is always three days after the order
            // date.
            string hrequest = BaseUrl + "RorderA.aspx?" + UserNameParam + System.Uri.EscapeDataString(UserName) + "&PASSWORD=" + System.Uri.EscapeDataString(Password) + "&OrderDate=" + dtOrderDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "&DueDate=" + dtOrderDueDate.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "&Actives=0&Wt="+Wt;

            // A user whose chain is "retailer" (any case) is the retailer and the chosen party is
            // the distributor. For any other chain the roles swap. With no login cid, the chosen
            // party is sent as the distributor and RETCID is empty.
            if (LogCId != "")
            {
                if (LogCType.ToLower() == "retailer")
                {
                    hrequest += "&RETCID=" + LogCId.Trim();
                    hrequest += "&DISTCID=" + Distselected.Trim();
                }
                else
                {
                    hrequest += "&RETCID=" + Distselected.Trim();
                    hrequest += "&DISTCID=" + LogCId.Trim();
                }
            }
            else
            {
                hrequest += "&RETCID=";
                hrequest += "&DISTCID=" + Distselected.Trim();
            }

            // Optional parameters are added only when non-empty. Of these, only the comments are
            // URL-escaped.
            if (CaratTxt != "")
            {
                hrequest += "&CaratTxt=" + CaratTxt;
            }

            if (Pcs != "")
            {
                hrequest += "&Pcs=" + Pcs;
            }

            if (OTEXT != "")
            {
                hrequest += "&OTEXT=" + OTEXT;
            }

            if (DesignCode != "")
            {
                hrequest += "&DesignCode=" + DesignCode;
            }

            if (ChkComments != "")
            {
                hrequest += "&ChkComments=" + System.Uri.EscapeDataString(ChkComments);
            }

            if (Size != "")
            {
                hrequest += "&Size=" + Size;
            }

            if (Refcode != "")
            {
                hrequest += "&Refcode=" + Refcode;
            }

            // The server is always told the fixed name image01.jpg, whatever the local file is
            // called.
            hrequest += "&FileName=image01.jpg";

            try
            {
                using (WebClient client = new WebClient())
                {
                    // The uploaded image comes from the view's drawing cache, which holds the
                    // scaled picture on screen rather than the original file.
                    var imageView = FindViewById<ImageView>(Resource.Id.imageView1);
                    imageView.DrawingCacheEnabled = true;
                    imageView.BuildDrawingCache(true);

                    Java.IO.File sdImageMainDirectory1 = Android.OS.Environment.GetExternalStoragePublicDirectory("");

                    Bitmap OB = imageView.GetDrawingCache(false);

                    // A fixed path, so each order overwrites the previous temporary image.
                    Filepath = sdImageMainDirectory1.AbsolutePath + "/DCIM/Camera/image01.jpg";



                    try
                    {
                        System.IO.Stream stream = System.IO.File.Open(Filepath, FileMode.Create);

                        // JPEG at quality 50 keeps the upload small. If writing fails, the form is
                        // cleared and execution still continues to the upload below.
                        OB.Compress(Bitmap.CompressFormat.Jpeg, 50, stream);
                        stream.Flush();

                        stream.Close();
                        stream.Dispose();

                    }
                    catch (Exception ex)
                    {
                        ClearAll();
                        SaveClick = false;
                    }

                    // UploadFile sends the file as a multipart POST to the URL with the query
                    // built above, and blocks until the reply arrives. The reply bytes are read as
                    // ASCII.
                    byte[] result11 = client.UploadFile(hrequest, "POST", Filepath);
                    string s = string.Empty;
                    s = System.Text.Encoding.ASCII.GetString(result11);

                    // The temporary upload file and any camera capture are removed once the server
                    // has replied.
                    System.IO.File.Delete(Filepath);
                    if (_file != null && strFileName != null)
                    {
                        if (System.IO.File.Exists(_file.Path))
                        {
                            System.IO.File.Delete(_file.Path);

                        }
                    }

                    // Expects a cOrder root holding a Success element with OrderId and CheckCode
                    // attributes. Html.FromHtml(...).ToString() strips the paragraph tags and
                    // leaves plain text for the dialog.
                    if (s != "")
                    {
                        var XmlDoc = new XmlDocument();
                        XmlDoc.XmlResolver = null;
                        XmlDoc.LoadXml(s);
                        XmlNode NodeFromXMLAttr = null;
                        XmlNode NodeFromXML = null;

                        if (XmlDoc == null)
                        {
                            resultMessage = "Error in saving Order, Please try later !";
                        }
                        else
                        {
                            if (XmlDoc.HasChildNodes)
                            {
                                for (int i = 0; i < XmlDoc.ChildNodes.Count; i++)
                                {
                                    if (XmlDoc.ChildNodes[i].Name == "cOrder")
                                    {
                                        NodeFromXMLAttr = XmlDoc.ChildNodes[i];
                                        for (int k = 0; k < NodeFromXMLAttr.ChildNodes.Count; k++)
                                        {
                                            NodeFromXML = NodeFromXMLAttr.ChildNodes[k];
                                            if (NodeFromXML.Name == "Success")
                                            {
                                                string orderId = NodeFromXML.Attributes["OrderId"].Value;
                                                string checkCode = NodeFromXML.Attributes["CheckCode"].Value;
                                                resultMessage = Html.FromHtml("<p> Order Created Successfully</p><p>OrderId :" + orderId + "</p><p> Checkcode : " + checkCode + "</p>").ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in writing, uploading or parsing yields the generic retry message
                // and resets the form.
                ClearAll();
                SaveClick = false;
                resultMessage = "Error in saving Order, Please try later !";
            }
            return resultMessage;
        }

        /// <summary>
        /// Writes one timestamped line to Notes/log.txt under public storage, creating the folder
        /// if it is missing. FileWriter without an append flag truncates the file, so only the
        /// latest entry is kept.
        /// </summary>
        public void ErrorDisplay(string Content)
        {
            Java.IO.File sdCard = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(""), "Notes");
            if (!sdCard.Exists())
            {
                sdCard.Mkdirs();
            }
            //file path
            Java.IO.File file = new Java.IO.File(sdCard, "log.txt");
            FileWriter writer = new FileWriter(file);
            writer.Append(DateTime.Now.ToString() + " : " + Content);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Resets the image view, its drawing cache and the remarks, pieces, weight and party
        /// fields, and clears both flags. It does not re-enable SaveBtn or reset the karat field.
        /// </summary>
        public void ClearAll()
        {
            var imageView = FindViewById<ImageView>(Resource.Id.imageView1);
            imageView.SetImageBitmap(null);
            imageView.SetImageDrawable(null);
            imageView.SetImageResource(0);
            imageView.DestroyDrawingCache();

            var title = FindViewById<EditText>(Resource.Id.remarks);
            title.Text = "";

            var Pcs = FindViewById<EditText>(Resource.Id.piece);
            var Weight = FindViewById<EditText>(Resource.Id.weight);
            Pcs.Text = ""; Weight.Text = "";

            Dist.Text = "";

            Filepath = "";

            Valid = false;
            SaveClick = false;
        }


        #endregion
    }
}
