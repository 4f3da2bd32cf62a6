/*
 * Builds the screen for one menu entry inside a single fragment. OnCreateView maps a menu index to
 * a name from a string-array resource and switches on that name to inflate a layout. Web screens
 * load a remote page in a WebView with the credentials packed into the query. The order form fills
 * spinners from lookups and saves an order. The catalog fetches pages of design records as XML and
 * renders them as table rows whose taps open order and zoom dialogs. Nested handlers read shared
 * fields (credentials, xmld1, qryStr, filter values) when they fire; camera capture hands off to
 * OnActivityResult through _file and _imageView.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Dialog = Android.App.Dialog;

namespace ZenmeLix
{
	public class MenuFragment : Fragment, DatePickerDialog.IOnDateSetListener
	{
		/// <summary>
		/// Bundle key for the integer index that OnCreateView uses to pick the menu name out of the
		/// planets_array resource.
		/// </summary>
		public static string ArgMenuNumber = "menu_number";
		/// <summary>
		/// Bundle key for the string list. OnCreateView reads its first five entries in a fixed
		/// order: user name, password, base URL, user-name parameter prefix and CID. A list with
		/// fewer than five entries makes the indexing throw.
		/// </summary>
		public static string ArgStringParam = "menu_stringParam";
		/// <summary>
		/// These five values are refilled from the argument list on each OnCreateView. The click
		/// handlers read them later, when they build request URLs, rather than copying them when
		/// the handlers are created.
		/// </summary>
		private string UserName = string.Empty;
		private string Password = string.Empty;
		private string BaseUrl = string.Empty;
		private string UserNameParam = string.Empty;
		/// <summary>
		/// Compared case-insensitively to one fixed value in the catalog order dialogs built by the
		/// sort and filter results. On a match the distributor lookup is skipped and this value
		/// itself is sent as the distributor.
		/// </summary>
		private string CID = string.Empty;

		/// <summary>
		/// Tail of filter and sort parameters, each starting with '&amp;'. Apply Filter and Apply
		/// Sort rebuild it, and the page spinner appends it unchanged, so the chosen filter and
		/// sort carry over when another page is picked.
		/// </summary>
		private string qryStr = string.Empty;

		/// <summary>
		/// Holds the most recently fetched catalog page or design-details response and is replaced
		/// on every fetch. Row and image tap handlers read it at tap time, so they index into
		/// whichever page was loaded last, not the page they were built for.
		/// </summary>
		private XmlDocument xmld1 = new XmlDocument();
		/// <summary>
		/// Receives the distributor lookup parsed on the native order screen.
		/// </summary>
		private XmlDocument xmld = new XmlDocument();
		/// <summary>
		/// Text colour for the labels, inputs and buttons of the generated sort and filter panels.
		/// </summary>
		Color txtColor = Color.Black;
		private const int DATE_DIALOG_ID = 0;
		private WebViewClient client;
		private DateTime date;
		private DateTime _date;
		/// <summary>
		/// Target file of the camera capture; it is set when the capture starts, and
		/// OnActivityResult returns early while it is still null.
		/// </summary>
		private Java.IO.File _file;
		private Java.IO.File _dir;
		/// <summary>
		/// Image view that shows a downloaded or captured picture; each screen that uses it rebinds
		/// it from its own layout before any click can fire.
		/// </summary>
		private ImageView _imageView;
		/// <summary>
		/// The last applied filter values. Apply Filter resets all five and then sets only the
		/// non-empty ones; Apply Sort replays them into qryStr.
		/// </summary>
		private string year = string.Empty;
		private string fromWt = string.Empty;
		private string toWt = string.Empty;
		private string pcs = string.Empty;

		private string dno = string.Empty;
		/// <summary>
		/// Last sort column and direction, stored in the form sent to the server.
		/// </summary>
		private string srtN;
		private string srtT;


		/// <summary>
		/// A static field, so one reference is shared by every instance. Each WebView case
		/// overwrites it with its own layout's bar, and HelloWebViewClient hides whichever bar was
		/// assigned last.
		/// </summary>
		public static ProgressBar progressbar;

		/// <summary>
		/// Reads the arguments, picks a case by menu name and returns the view that case built.
		/// Cases that only break, and names matching no case, return the linearLayout2 view
		/// inflated on the first line unchanged.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Fallback view; every case that builds a screen replaces it with its own layout.
			var rootView = inflater.Inflate(Resource.Layout.linearLayout2, container, false);

			int menuNumber = Arguments.GetInt(ArgMenuNumber);
			var stringParams = new List<string>();
			stringParams = Arguments.GetStringArrayList(ArgStringParam).ToList();
			UserName = stringParams[0];
			Password = stringParams[1];
			BaseUrl = stringParams[2];
			UserNameParam = stringParams[3];
			CID = stringParams[4];
			// Case labels below must equal this resource text exactly. For example, index 3
			// selects the fourth array entry, and if that text matches no label the default branch
			// returns the fallback layout.
			string menuName = Resources.GetStringArray(Resource.Array.planets_array)[menuNumber];



			// Sets the process-wide per-host connection limit for System.Net requests. The
			// WebRequest and WebClient downloads below all go through it.
			System.Net.ServicePointManager.DefaultConnectionLimit = 10;

			// Declared ahead of the switch because the NewOrder and Catalog01 lambdas capture
			// them. Through those closures they live on after OnCreateView returns, and some are
			// reassigned from inside dialogs.
			TextView txtDno = null;
			Spinner drpOrdType = null;
			List<int> itemvaluess = null;
			ApiValues apival1 = null;
			Spinner drpOrdsize = null;
			List<string> itemsize = null;
			List<int> itemsizevaluess = null;
			Spinner drpcar = null;
			List<int> itemcaratvaluess = null;
			AutoCompleteTextView Dist = null;
			List<string> Distitems = null;
			List<string> Distitemvaluess = null;
			TextView txtDesignNo1 = null;
			int totalPages = 0;
			TableLayout tbcat = null;
			Spinner drpPage = null;
			List<string> pageNumbers = null;

			switch (menuName)
			{
				case "Introold":
					rootView = inflater.Inflate(Resource.Layout.LinearLayout1, container, false);
					TextView txtHome = rootView.FindViewById<TextView>(Resource.Id.txtLblHome);
					// Html.FromHtml parses the markup and ToString keeps only the text, so the br
					// tags end up as line breaks in plain text.
					txtHome.Text = Html.FromHtml("<HL/><p>Welcome to Lumora world <Br> This App is especially build for Gold ..<br>.. <br>.. <br> thank you .</p>").ToString();
					txtHome.SetTextColor(Android.Graphics.Color.Black);
					txtHome.Enabled = false;
					break;
				case "Intro":
					rootView = inflater.Inflate(Resource.Layout.FrammeLayout, container, false);
					WebView wvIntro = rootView.FindViewById<WebView>(Resource.Id.webView1);
					string loadurlIntro = string.Empty;


					// The page lives on a fixed support host, and the tenant's BaseUrl is passed
					// as the VURL value. The parameter string built below is appended directly
					// after BaseUrl.
					loadurlIntro = "http://portal.example/apisupport2/intro.aspx?VURL=" + BaseUrl;
					// Example with prefix P, user U and password W: this gives
					// VURL1=PU&PASSWORD=W, then VURL1=PU%26PASSWORD=W so the inner ampersand stays
					// inside one value. Finally the encoded text is repeated with a plain '&'
					// between the two copies.
					string urlParamIntro = "VURL1=" + UserNameParam + this.UserName + "&PASSWORD=" + this.Password;
					urlParamIntro = urlParamIntro.Replace("&", "%26");
					urlParamIntro = urlParamIntro + "&" + urlParamIntro;

					// The wallpaper's desired minimum height is sent as ht, giving the remote page
					// a pixel height to lay itself out against.
					int ht = Activity.WallpaperDesiredMinimumHeight;
					urlParamIntro = urlParamIntro + "&ht=" + ht.ToString();

					// The remote page gets scripting, script-opened windows and DOM storage, and
					// loads images automatically.
					wvIntro.Settings.JavaScriptEnabled = true;
					wvIntro.Settings.LoadsImagesAutomatically = true;

					wvIntro.Settings.EnableSmoothTransition();
					wvIntro.Settings.JavaScriptCanOpenWindowsAutomatically = true;
					wvIntro.Settings.DomStorageEnabled = true;
					// Must be assigned before LoadUrl, so that HelloWebViewClient.OnPageFinished
					// hides this screen's bar and not one from an earlier screen.
					progressbar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar1);

					// This client keeps link navigation inside the WebView and hides the progress
					// bar when each page finishes.
					client = new HelloWebViewClient();
					wvIntro.SetWebViewClient(client);
					wvIntro.LoadUrl(loadurlIntro + urlParamIntro);

					break;

				// Same URL scheme and WebView settings as Intro, pointed at the design viewer
				// page.
				case "ViewDesign":
					rootView = inflater.Inflate(Resource.Layout.FrammeLayout, container, false);
					WebView wvViewDesign = rootView.FindViewById<WebView>(Resource.Id.webView1);
					string loadurlViewDesign = string.Empty;


					loadurlViewDesign = "http://portal.example/apisupport2/viewDesign.aspx?VURL=" + BaseUrl;
					string urlParamViewDesign = "VURL1=" + UserNameParam + this.UserName + "&PASSWORD=" + this.Password;
					urlParamViewDesign = urlParamViewDesign.Replace("&", "%26");
					urlParamViewDesign = urlParamViewDesign + "&" + urlParamViewDesign;

					int htViewDesign = Activity.WallpaperDesiredMinimumHeight;
					urlParamViewDesign = urlParamViewDesign + "&ht=" + htViewDesign.ToString();

					wvViewDesign.Settings.JavaScriptEnabled = true;
					wvViewDesign.Settings.LoadsImagesAutomatically = true;

					wvViewDesign.Settings.EnableSmoothTransition();
					wvViewDesign.Settings.JavaScriptCanOpenWindowsAutomatically = true;
					wvViewDesign.Settings.DomStorageEnabled = true;
					progressbar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar1);

					client = new HelloWebViewClient();
					wvViewDesign.SetWebViewClient(client);
					wvViewDesign.LoadUrl(loadurlViewDesign + urlParamViewDesign);
					break;
				// Native design lookup: the user types a design number and the button downloads
				// that design's image sized to the screen.
				case "ViewDesign01":
					rootView = inflater.Inflate(Resource.Layout.linearLayout2, container, false);
					txtDno = rootView.FindViewById<TextView>(Resource.Id.txtDesign1);
					txtDno.SetCursorVisible(true);
					_imageView = rootView.FindViewById<ImageView>(Resource.Id.imageView2);
					Button btnDispImageViewDesign = rootView.FindViewById<Button>(Resource.Id.btnDispImage);
					if (btnDispImageViewDesign != null)
						btnDispImageViewDesign.Click += (sender, e) =>
							{
								if (_imageView != null)
								{
									DisplayMetrics displaymetrics = Resources.DisplayMetrics;
									// The requested image is the screen size minus small margins.
									// For example, a 1080x1920 display asks for WIDTH=1077 and
									// HEIGHT=1870.
									int height = displaymetrics.HeightPixels - 50;
									int width = displaymetrics.WidthPixels - 3;
									// Blocking download on the click. If getBitmapFromURL returns
									// null after an I/O or web failure, SetImageBitmap clears the
									// view.
									Bitmap bitmap = getBitmapFromURL(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=" + height + "&WIDTH=" + width + "&DESIGNNO=" + Uri.EscapeDataString(txtDno.Text));

									_imageView.SetImageBitmap(bitmap);
								}

							};
					break;
				// Like Intro, but the WebView may also read local files and content URIs, for an
				// order form hosted remotely.
				case "NewOrder01":
					rootView = inflater.Inflate(Resource.Layout.FrammeLayout, container, false);
					WebView wvNorder = rootView.FindViewById<WebView>(Resource.Id.webView1);
					string loadurlNorder = string.Empty;


					loadurlNorder = "http://portal.example/apisupport2/NOrder.aspx?VURL=" + BaseUrl;
					string urlParamNorder = "VURL1=" + UserNameParam + this.UserName + "&PASSWORD=" + this.Password;
					urlParamNorder = urlParamNorder.Replace("&", "%26");
					urlParamNorder = urlParamNorder + "&" + urlParamNorder;

					int htNorder = Activity.WallpaperDesiredMinimumHeight;
					urlParamNorder = urlParamNorder + "&ht=" + htNorder.ToString();

					wvNorder.Settings.JavaScriptEnabled = true;
					wvNorder.Settings.LoadsImagesAutomatically = true;

					wvNorder.Settings.EnableSmoothTransition();
					wvNorder.Settings.JavaScriptCanOpenWindowsAutomatically = true;
					wvNorder.Settings.DomStorageEnabled = true;
					wvNorder.Settings.AllowFileAccess = true;
					wvNorder.Settings.AllowContentAccess = true;
					progressbar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar1);

					client = new HelloWebViewClient();
					wvNorder.SetWebViewClient(client);
					wvNorder.LoadUrl(loadurlNorder + urlParamNorder);

					break;
				// Native order form: date label, order type, size and carat spinners, a
				// distributor auto-complete, a design lookup, a camera capture and a create
				// button.
				case "NewOrder":
					DateTime myDate = DateTime.Now;
					rootView = inflater.Inflate(Resource.Layout.linearLayout, container, false);
					TextView txtFrom = rootView.FindViewById<TextView>(Resource.Id.lblFromDate);
					// Shows today's date until OnDateSet overwrites this label with the picked
					// date.
					txtFrom.Text = myDate.ToString("yyyy-MMM-dd");
					Button btnfromDate = rootView.FindViewById<Button>(Resource.Id.btnFromDate);
					btnfromDate.Click += delegate
					{
						// This fragment is passed as the listener, so the picked date arrives in
						// OnDateSet, which finds the label again through View.
						DatePickerDialogFragment frag = new DatePickerDialogFragment(Activity, DateTime.Now, this);
						frag.Show(base.FragmentManager, null);
					};

					drpOrdType = rootView.FindViewById<Spinner>(Resource.Id.spnOrdType);

					var items = new List<string>();
					itemvaluess = new List<int>();

					// The lookups and the distributor fetch share one try. Any exception shows its
					// message, and break leaves the switch, returning the view with the spinners
					// filled so far and no button handlers attached.
					try
					{
					apival1 = new ApiValues(this.UserName, this.Password, this.BaseUrl, this.UserNameParam);
					// getOrderTypeVal supplies display texts and getOrderTypeids the ids for the
					// same master. The create handler indexes the id list with the spinner
					// position, so the two lists are used as parallel.
					items = apival1.getOrderTypeVal("ordertype");
					itemvaluess = apival1.getOrderTypeids("ordertype");

					var adapter = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, items);
					drpOrdType.Adapter = adapter;
					// onItemSelected repaints the shown item black on each selection.
					drpOrdType.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
					drpOrdsize = rootView.FindViewById<Spinner>(Resource.Id.spnOrdSize);
					itemsize = new List<string>();
					itemsizevaluess = new List<int>();
					itemsize = apival1.getOrderTypeVal("msize");
					itemsizevaluess = apival1.getOrderTypeids("msize");

					var adaptersize = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, itemsize);
					drpOrdsize.Adapter = adaptersize;
					drpOrdsize.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);

					drpcar = rootView.FindViewById<Spinner>(Resource.Id.drpCarat);
					List<string> itemscarat = new List<string>();
					itemcaratvaluess = new List<int>();
					itemscarat = apival1.getOrderTypeVal("carat");
					itemcaratvaluess = apival1.getOrderTypeids("carat");

					drpcar.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
					var adapterCarat = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, itemscarat);
					drpcar.Adapter = adapterCarat;
					Dist = rootView.FindViewById<AutoCompleteTextView>(Resource.Id.txtfilDdisttrib);
					Distitems = new List<string>();
					Distitemvaluess = new List<string>();
					Dist.SetTextColor(Color.Black);
					// The distributor list is fetched directly rather than through ApiValues. The
					// request carries the escaped credentials and MASTER=ordertype, and the
					// response is parsed into xmld.
					WebRequest reqDist = WebRequest.Create(BaseUrl + "Validate_Dist_Ret.aspx?" + UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&MASTER=ordertype");
					reqDist.ContentType = "xml";
					reqDist.Method = "GET";
					// A null Proxy makes the request connect directly, without any system proxy.
					reqDist.Proxy = null;
					xmld1 = new XmlDocument();
					using (var resDist = reqDist.GetResponse() as HttpWebResponse)
					{
						using (StreamReader readerDist = new StreamReader(resDist.GetResponseStream()))
						{
							string responseFromServerDist = readerDist.ReadToEnd();
							// With no resolver, LoadXml does not fetch external DTDs or entities
							// named in the response.
							xmld.XmlResolver = null;
							xmld.LoadXml(responseFromServerDist);
						}
					}
					}
					catch (Exception ex)
					{
						AlertDialog dialogDist = new AlertDialog.Builder(Activity).Create();
						dialogDist.SetTitle("L U M O R A");
						dialogDist.SetMessage(ex.Message);
						dialogDist.Show();
						break;
					}

					XmlNode xmlnode = null;
					XmlNode xmlDist = null;

					// Expected shape: a top-level clogin element whose first child holds
					// distributor elements. Each distributor has its id at child 0 and its name at
					// child 1.
					if (xmld.HasChildNodes)
					{
						for (int nodeCount = 0; nodeCount < xmld.ChildNodes.Count; nodeCount++)
						{
							if (xmld.ChildNodes[nodeCount].Name == "clogin")
							{
								xmlnode = xmld.ChildNodes[nodeCount].ChildNodes[0];

								for (int childcount = 0; childcount < xmlnode.ChildNodes.Count; childcount++)
								{
									if (xmlnode.ChildNodes[childcount].LocalName == "distributor")
									{
										xmlDist = xmlnode.ChildNodes[childcount];
										if (xmlDist != null)
										{
											// A distributor is kept only when both its id and its
											// name are non-empty. The two checks are the same, so
											// a name and its id are always added together and stay
											// at the same index.
											if (xmlDist.ChildNodes[1].InnerText != "" && xmlDist.ChildNodes[0].InnerText != "")
											{
												Distitems.Add(xmlDist.ChildNodes[1].InnerText);
											}
											if (xmlDist.ChildNodes[1].InnerText != "" && xmlDist.ChildNodes[0].InnerText != "")
											{
												Distitemvaluess.Add(xmlDist.ChildNodes[0].InnerText);
											}
										}
									}
								}
							}
						}
					}
					// The auto-complete offers the names. At save time the typed text must match
					// one exactly so its index can pick the id.
					var Distadapter = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleListItem1, Distitems);
					Dist.Adapter = Distadapter;

					_imageView = rootView.FindViewById<ImageView>(Resource.Id.OrderPic);
					Button btnDispImage = rootView.FindViewById<Button>(Resource.Id.button1);
					Button btnUploadImage = rootView.FindViewById<Button>(Resource.Id.btnUploadImg);
					txtDesignNo1 = rootView.FindViewById<TextView>(Resource.Id.txtOrderDesignNo);
					Button btnCreateOrder = rootView.FindViewById<Button>(Resource.Id.btnCreateOrd);
					// The camera writes to a new JPEG with a GUID name in the public DCIM
					// directory. The result arrives in OnActivityResult, which does not check the
					// request code 0.
					if (btnUploadImage != null)
						btnUploadImage.Click += delegate
						{
							var intent = new Android.Content.Intent(MediaStore.ActionImageCapture);
							_dir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim);
							_file = new Java.IO.File(_dir, String.Format("myPhoto_{0}.jpg", Guid.NewGuid()));
							intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(_file));
							StartActivityForResult(intent, 0);
						};
					if (btnDispImage != null)
						btnDispImage.Click += (sender, e) =>
							{
								// The design number is required before anything is fetched; a
								// blank or whitespace-only entry just shows a prompt.
								if (txtDesignNo1.Text.Trim() == "")
								{
									AlertDialog dialog1 = new AlertDialog.Builder(Activity).Create();
									dialog1.SetTitle("L U M O R A");
									dialog1.SetMessage("Please Enter DesignNo.");
									dialog1.Show();
									return;
								}
								if (_imageView != null)
								{
									// Fixed 100x100 thumbnail for the form, unlike the
									// screen-sized image in ViewDesign01.
									Bitmap bitmap = getBitmapFromURL(BaseUrl + "GetDesignImage.aspx?" + UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=100&WIDTH=100&DESIGNNO=" + Uri.EscapeDataString(txtDesignNo1.Text));

									_imageView.SetImageBitmap(bitmap);
								}

								// The design-details request returns the fields that pre-fill
								// pieces, weight and carat below.
								WebRequest req1 = WebRequest.Create(BaseUrl + "GetDesignDtls.aspx?" + UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&MASTER=ordertype&DESIGNNO=" + Uri.EscapeDataString(txtDesignNo1.Text));
								req1.ContentType = "xml";
								req1.Method = "GET";
								req1.Proxy = null;
								req1.Proxy = null;
								xmld1 = new XmlDocument();
								try
								{
								using (var res1 = req1.GetResponse() as HttpWebResponse)
								{
									using (StreamReader reader1 = new StreamReader(res1.GetResponseStream()))
									{
										string strResponse = reader1.ReadToEnd();
										xmld1.XmlResolver = null;
										// On a network or parse failure the handler reports the
										// message and returns, leaving any fields filled earlier
										// unchanged.
										xmld1.LoadXml(strResponse);
									}
								}
								}
								catch (Exception ex)
								{
									AlertDialog dialogReq1 = new AlertDialog.Builder(Activity).Create();
									dialogReq1.SetTitle("L U M O R A");
									dialogReq1.SetMessage(ex.Message);
									dialogReq1.Show();
									return;
								}

								XmlNode xmlnode1 = null;
								XmlNode xmlDist1 = null;
								if (xmld1.HasChildNodes)
								{
									for (int nodeCount = 0; nodeCount < xmld1.ChildNodes.Count; nodeCount++)
									{
										if (xmld1.ChildNodes[nodeCount].Name == "clogin")
										{
											// Only the first child of clogin is read; its children
											// are the named design fields.
											xmlnode1 = xmld1.ChildNodes[nodeCount].ChildNodes[0];

											for (int childcount = 0; childcount < xmlnode1.ChildNodes.Count; childcount++)
											{
												// designid is captured but drives nothing. pieces
												// fills the pieces box, towt fills the from-weight
												// box, and caratid moves the carat spinner.
												switch (xmlnode1.ChildNodes[childcount].LocalName)
												{
													case "designid":
														xmlDist1 = xmlnode1.ChildNodes[childcount];
														break;
													case "pieces":
														xmlDist1 = xmlnode1.ChildNodes[childcount];
														if (xmlDist1 != null)
														{
															TextView txtFromPcs1 = rootView.FindViewById<TextView>(Resource.Id.txtGoldPieces);
															txtFromPcs1.Text = xmlDist1.InnerText;

														}
														break;
													case "towt":
														xmlDist1 = xmlnode1.ChildNodes[childcount];
														if (xmlDist1 != null)
														{
															TextView txtFromWt1 = rootView.FindViewById<TextView>(Resource.Id.txtNoeFromWeight);
															txtFromWt1.Text = xmlDist1.InnerText;
														}
														break;
													case "caratid":
														xmlDist1 = xmlnode1.ChildNodes[childcount];
														if (xmlDist1 != null)
														{
															// Compares every carat id with the caratid text. The
															// loop does not stop at a match, so with duplicate
															// ids the last matching position stays selected.
															// With no match the selection is left unchanged.
															for (int k = 0; k < drpcar.Adapter.Count; k++)
															{
																if (itemcaratvaluess[k].ToString() == xmlDist1.InnerText)
																{
																	drpcar.SetSelection(k);
																}
															}
														}
														break;
												}
											}
										}
									}
								}
							};
					if (btnCreateOrder != null)
					{
						// One dialog is created when the handler is attached and is reused for
						// every validation message this button shows.
						AlertDialog dialog = new AlertDialog.Builder(Activity).Create();
						dialog.SetTitle("L U M O R A");
						btnCreateOrder.Click += (sender, e) =>
							{
								// Position 0 counts as no choice for all three spinners, so each
								// lookup list is expected to begin with a placeholder entry.
								if (drpcar.SelectedItemPosition <= 0)
								{
									dialog.SetMessage("Please Select Carat");
									dialog.Show();
									return;
								}
								if (drpOrdsize.SelectedItemPosition <= 0)
								{
									dialog.SetMessage("Please Select Size");
									dialog.Show();
									return;
								}
								if (drpOrdType.SelectedItemPosition <= 0)
								{
									dialog.SetMessage("Please Select OrderType");
									dialog.Show();
									return;
								}
								// Case-sensitive exact match of the typed distributor against the
								// loaded names. A partial or differently cased entry is rejected.
								if (Dist.Text.Trim() == "" || Distitems.FindIndex(x => x == Dist.Text) < 0)
								{
									dialog.SetMessage("Please Selecte Distributor");
									dialog.Show();
									return;
								}

								string carat;
								// Spinner positions index the id lists directly. For example,
								// carat at position 2 sends itemcaratvaluess[2] as text; the size
								// is handled the same way.
								int caratId = itemcaratvaluess[drpcar.SelectedItemPosition];
								carat = caratId.ToString();

								string Sizevalue;
								int sizeId = itemsizevaluess[drpOrdsize.SelectedItemPosition];
								Sizevalue = sizeId.ToString();

								int ovalue = itemvaluess[drpOrdType.SelectedItemPosition];
								string ordValue;
								ordValue = ovalue.ToString();
								string distvalue = Distitemvaluess[Distitems.FindIndex(x => x == Dist.Text)];

								string strResponse;
								try
								{
								// SaveOrder receives the distributor id, carat id, pieces text,
								// order-type display text, design number and size id. The other
								// slots are empty and the last is "0". Its returned string is
								// shown as-is.
								strResponse = apival1.SaveOrder("", distvalue, carat, rootView.FindViewById<TextView>(Resource.Id.txtGoldPieces).Text, drpOrdType.SelectedItem.ToString(), txtDesignNo1.Text, "", Sizevalue, "", "0");
								}
								catch (Exception ex)
								{
									dialog.SetMessage(ex.Message);
									dialog.Show();
									return;
								}

								AlertDialog dialogAl = new AlertDialog.Builder(Activity).Create();
								dialogAl.SetTitle("L U M O R A");
								dialogAl.SetMessage(strResponse);
								dialogAl.Show();
							};
					}

					break;

				// Unlike the other web screens, '&' in BaseUrl itself is encoded and the
				// credentials are sent once, with no height. Prefix P, user U and password W give
				// VURL1=PU%26PASSWORD=W after the base URL.
				case "ViewOrder":
					rootView = inflater.Inflate(Resource.Layout.FrammeLayout, container, false);
					WebView wvLs = rootView.FindViewById<WebView>(Resource.Id.webView1);
					string loadurl = string.Empty;
					string urlParam = string.Empty;
					urlParam = this.UserNameParam + this.UserName + "&PASSWORD=" + this.Password;
					urlParam = urlParam.Replace("&", "%26");
					loadurl = "http://portal.example/apisupport2/OrdersSupport.aspx?VURL=" + BaseUrl.Replace("&", "%26") + "&VURL1=" + urlParam;
					wvLs.Settings.JavaScriptEnabled = true;
					wvLs.Settings.JavaScriptCanOpenWindowsAutomatically = true;
					wvLs.Settings.DomStorageEnabled = true;
					progressbar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar1);

					client = new HelloWebViewClient();
					wvLs.SetWebViewClient(client);
					wvLs.LoadUrl(loadurl);

					break;

				case "ViewPerson":
					break;

				case "Profile":
					break;
				case "ClientList":
					break;
				// Same URL scheme as Intro. Caching is turned off, so each visit reloads from the
				// network, and rendering is given high priority.
				case "Catalog":
					rootView = inflater.Inflate(Resource.Layout.FrammeLayout, container, false);
					WebView wvCl = rootView.FindViewById<WebView>(Resource.Id.webView1);
					wvCl.Settings.CacheMode = Android.Webkit.CacheModes.NoCache;
					wvCl.Settings.SetRenderPriority(Android.Webkit.WebSettings.RenderPriority.High);
					string loadurlCl = string.Empty;


					loadurlCl = "http://portal.example/apisupport2/catsupport.aspx?VURL=" + BaseUrl;
					string urlParamCl = "VURL1=" + UserNameParam + this.UserName + "&PASSWORD=" + this.Password;
					urlParamCl = urlParamCl.Replace("&", "%26");
					urlParamCl = urlParamCl + "&" + urlParamCl;

					int htCl = Activity.WallpaperDesiredMinimumHeight;
					urlParamCl = urlParamCl + "&ht=" + htCl.ToString();

					wvCl.Settings.JavaScriptEnabled = true;
					wvCl.Settings.LoadsImagesAutomatically = true;

					wvCl.Settings.EnableSmoothTransition();
					wvCl.Settings.JavaScriptCanOpenWindowsAutomatically = true;
					wvCl.Settings.DomStorageEnabled = true;
					progressbar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar1);

					client = new HelloWebViewClient();
					wvCl.SetWebViewClient(client);
					wvCl.LoadUrl(loadurlCl + urlParamCl);
					break;

				// Same setup as Catalog, against the second catalog page.
				case "Catalog2":
					rootView = inflater.Inflate(Resource.Layout.FrammeLayout, container, false);
					WebView wvCl2 = rootView.FindViewById<WebView>(Resource.Id.webView1);
					wvCl2.Settings.CacheMode = Android.Webkit.CacheModes.NoCache;
					wvCl2.Settings.SetRenderPriority(Android.Webkit.WebSettings.RenderPriority.High);
					string loadurlCl2 = string.Empty;


					loadurlCl2 = "http://portal.example/apisupport2/catsupport2.aspx?VURL=" + BaseUrl;
					string urlParamCl2 = "VURL1=" + UserNameParam + this.UserName + "&PASSWORD=" + this.Password;
					urlParamCl2 = urlParamCl2.Replace("&", "%26");
					urlParamCl2 = urlParamCl2 + "&" + urlParamCl2;

					int htCl2 = Activity.WallpaperDesiredMinimumHeight;
					urlParamCl2 = urlParamCl2 + "&ht=" + htCl2.ToString();

					wvCl2.Settings.JavaScriptEnabled = true;
					wvCl2.Settings.LoadsImagesAutomatically = true;

					wvCl2.Settings.EnableSmoothTransition();
					wvCl2.Settings.JavaScriptCanOpenWindowsAutomatically = true;
					wvCl2.Settings.DomStorageEnabled = true;
					progressbar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar1);

					client = new HelloWebViewClient();
					wvCl2.SetWebViewClient(client);
					wvCl2.LoadUrl(loadurlCl2 + urlParamCl2);
					break;

				// Native paged catalog. The fetch at the end of this case renders page 1.
				// btnSubmit00 swaps in a sort panel, btnprintImgs a filter panel, and drpPage
				// loads other pages. All of them render into tbcat and replace xmld1.
				case "Catalog01":
					totalPages = 0;
					rootView = inflater.Inflate(Resource.Layout.catalog, container, false);

					tbcat = rootView.FindViewById<TableLayout>(Resource.Id.tblayoutcat);

					drpPage = rootView.FindViewById<Spinner>(Resource.Id.drpcatpage);
					pageNumbers = new List<String>();
					Button btncatlg = rootView.FindViewById<Button>(Resource.Id.btnSubmit00);
					// Replaces tbcat's contents with a spacer, sort-column and direction spinners,
					// and an Apply Sort button. The results are rebuilt only when Apply Sort runs.
					btncatlg.Click += (sender, e) =>
					{
						tbcat.RemoveAllViews();
						TableRow trSortGap = new TableRow(Activity);
						TextView txtSortGap = new TextView(Activity);
						txtSortGap.SetHeight(1);
						trSortGap.AddView(txtSortGap);
						tbcat.AddView(trSortGap);
						TableRow trSortName = new TableRow(Activity);
						TextView lblSortName = new TextView(Activity);
						List<string> sortNames = new List<string>();
						sortNames.Add("designno");
						sortNames.Add("pieces");
						sortNames.Add("towt");
						sortNames.Add("width");
						sortNames.Add("carat");
						lblSortName.Text = "Sort";
						lblSortName.SetTextColor(txtColor);
						trSortName.AddView(lblSortName);
						Spinner srtName = new Spinner(Activity);
						var adapterSortName = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, sortNames);
						srtName.Adapter = adapterSortName;
						srtName.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
						trSortName.AddView(srtName);
						tbcat.AddView(trSortName);
						TableRow trSortType = new TableRow(Activity);
						TextView lblSortType = new TextView(Activity);
						List<string> sortTypes = new List<string>();
						sortTypes.Add("Asc");
						sortTypes.Add("Desc");
						lblSortType.Text = "Sort Type";
						lblSortType.SetTextColor(txtColor);
						trSortType.AddView(lblSortType);
						Spinner drpsrttype = new Spinner(Activity);
						var adapterSortType = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, sortTypes);
						drpsrttype.Adapter = adapterSortType;
						drpsrttype.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
						trSortType.AddView(drpsrttype);
						tbcat.AddView(trSortType);
						TableRow trApplySort = new TableRow(Activity);
						Button btnApplySort = new Button(Activity);
						btnApplySort.Text = "Apply Sort";
						btnApplySort.Click += (sender1, e1) =>
						{
							// Filter values come from the fields last set by Apply Filter, not
							// from visible inputs, so sorting keeps the current filter.
							qryStr = "";
							if (pcs != "")
							{
								qryStr = qryStr + "&PCS=" + pcs;
							}
							if (fromWt != "")
							{
								qryStr = qryStr + "&FMWT=" + fromWt;
							}
							if (toWt != "")
							{
								qryStr = qryStr + "&TOWT=" + toWt;
							}
							if (year != "")
							{
								qryStr = qryStr + "&YEAR=" + year;
							}
							if (dno != "")
							{
								qryStr = qryStr + "&DESIGN=" + Uri.EscapeDataString(dno);
							}
							// Two server column names differ from the labels: carat becomes
							// caratid and pieces becomes pices. For example, choosing pieces and
							// Desc appends &Sort=pices&SortType=Desc.
							if (srtName.GetItemAtPosition(srtName.SelectedItemPosition).ToString() != "")
							{
								srtN = srtName.GetItemAtPosition(srtName.SelectedItemPosition).ToString();
								if (srtN == "carat")
								{
									srtN = "caratid";
								}
								if (srtN == "pieces")
								{
									srtN = "pices";
								}
								qryStr = qryStr + "&Sort=" + srtN;
							}
							if (drpsrttype.GetItemAtPosition(drpsrttype.SelectedItemPosition).ToString() != "")
							{
								srtT = drpsrttype.GetItemAtPosition(drpsrttype.SelectedItemPosition).ToString();
								qryStr = qryStr + "&SortType=" + srtT;
							}
							// Always asks for page 1 with 10 items. Later paging goes through
							// drpPage, which appends the same qryStr.
							WebRequest reqSort = WebRequest.Create(this.BaseUrl + "GetDesignDtls.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&PageLength=10&PageNo=1" + qryStr);
							reqSort.Proxy = null;
							reqSort.ContentType = "xml";
							reqSort.Method = "GET";
							reqSort.Proxy = null;
							xmld1 = new XmlDocument();
							try
							{
							using (var resSort = reqSort.GetResponse() as HttpWebResponse)
							{
								using (StreamReader readerSort = new StreamReader(resSort.GetResponseStream()))
								{
									string responseSort = readerSort.ReadToEnd();
									xmld1.XmlResolver = null;
									xmld1.LoadXml(responseSort);
								}
							}
							}
							catch (Exception ex)
							{
								AlertDialog dialogSort = new AlertDialog.Builder(Activity).Create();
								dialogSort.SetTitle("L U M O R A");
								dialogSort.SetMessage(ex.Message);
								dialogSort.Show();
								return;
							}
							XmlNode xmlnodeSort = null;
							XmlNode xmlDistSort = null;
							// The table is cleared only after a successful fetch; the failure
							// branch above returns first and leaves the sort panel showing.
							tbcat.RemoveAllViews();
							// At most the first 10 top-level nodes are scanned, and at most 100
							// records are rendered from a clogin node.
							for (int s1 = 0; s1 < (xmld1.ChildNodes.Count > 10 ? 10 : xmld1.ChildNodes.Count); s1++)
							{
								if (xmld1.ChildNodes[s1].Name == "clogin")
								{
									xmlnodeSort = xmld1.ChildNodes[s1];
									for (int s2 = 0; s2 < (xmlnodeSort.ChildNodes.Count > 100 ? 100 : xmlnodeSort.ChildNodes.Count); s2++)
									{
										xmlDistSort = xmlnodeSort.ChildNodes[s2];
										TableRow trSort1 = new TableRow(Activity);
										TableLayout tblSortImage = new TableLayout(Activity);
										TableLayout tblSortDetails = new TableLayout(Activity);
										// Ids 10000, 10001 and so on let the tap handlers find the
										// row's position among tbcat's children.
										trSort1.Id = s2 + 10000;
										TableRow trSort2 = new TableRow(Activity);
										ImageView imgSort = new ImageView(Activity);
										// Row tap opens an order dialog for that record, using the
										// xmld1 present at tap time.
										trSort1.Click += (sender2, e2) =>
										{
											TableRow row = sender2 as TableRow;
											if (row != null)
											{
												View tbc1 = row.FindViewById(0);
											}
											// tbcat holds a record row and a divider row for each
											// record, so halving the child index gives the record
											// index. For example, the third record sits at child
											// 4, giving i1 = 2. The first child with the matching
											// id wins.
											int i1 = -1;
											for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
											{
												if (tbcat.GetChildAt(i2).Id == row.Id)
												{
													i1 = i2 / 2;
													break;
												}
											}

											XmlNode xmlDistSV1 = null;
											if (i1 >= 0)
											{
												// The record is read under the document's top-level
												// child at index 1. Its children 1, 2, 3 and 6 then
												// give design number, pieces, weight and carat
												// index.
												xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
											}
											AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

											TableLayout li = new TableLayout(Activity);
											TableRow li1 = new TableRow(Activity);
											TextView l1 = new TextView(Activity);
											l1.Text = "Design No.  ";
											li1.AddView(l1);
											TextView txtFilSVDno = new TextView(Activity);
											txtFilSVDno.Id = 1000024;
											txtFilSVDno.Text = xmlDistSV1.ChildNodes[1].InnerText;
											li1.AddView(txtFilSVDno);
											li.AddView(li1);
											TableRow li2 = new TableRow(Activity);
											TextView l2 = new TextView(Activity);
											l2.Text = "Pcs  ";
											li2.AddView(l2);
											TextView txtFilSVPcs = new TextView(Activity);
											txtFilSVPcs.Text = xmlDistSV1.ChildNodes[2].InnerText;
											txtFilSVPcs.Id = 1000025;
											li2.AddView(txtFilSVPcs);
											li.AddView(li2);
											TableRow li3 = new TableRow(Activity);
											TextView l3 = new TextView(Activity);
											l3.Text = "Wt  ";
											li3.AddView(l3);
											TextView txtFilSVWt = new TextView(Activity);
											txtFilSVWt.Text = xmlDistSV1.ChildNodes[3].InnerText;
											txtFilSVWt.Id = 1000026;
											li3.AddView(txtFilSVWt);
											li.AddView(li3);
											TableRow li4 = new TableRow(Activity);
											TextView l4 = new TextView(Activity);
											l4.Text = "Size  ";
											li4.AddView(l4);

											Spinner drpFilSVsize = new Spinner(Activity);
											drpFilSVsize.Id = 1000027;
											// Each tap builds a new ApiValues and refetches sizes,
											// carat stamps and distributors. Only the size lookup
											// is inside a try; other failures leave the handler as
											// exceptions.
											ApiValues apivalFilSV1 = new ApiValues(this.UserName, this.Password, this.BaseUrl, this.UserNameParam);
											try
											{
											itemsize = apivalFilSV1.getOrderTypeVal("msize");
											}
											catch (Exception ex)
											{
												AlertDialog dialogSize = new AlertDialog.Builder(Activity).Create();
												dialogSize.SetTitle("L U M O R A");
												dialogSize.SetMessage(ex.Message);
												dialogSize.Show();
												return;
											}
											itemsizevaluess = apivalFilSV1.getOrderTypeids("msize");

											// The record's child 6 is parsed as a position in this
											// list when saving. For example, 2 sends the third
											// carat stamp.
											List<string> itemCarat = apivalFilSV1.getCStamp("carat");

											var adapterSizeFilSV = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, itemsize);
											drpFilSVsize.Adapter = adapterSizeFilSV;
											drpFilSVsize.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
											li4.AddView(drpFilSVsize);
											li.AddView(li4);

											TableRow li5 = new TableRow(Activity);
											TextView l5 = new TextView(Activity);
											l5.Text = "Dist  ";
											li5.AddView(l5);
											AutoCompleteTextView txtFilSVDist = new AutoCompleteTextView(Activity);
											txtFilSVDist.Id = 1000028;
											// For the one CID value compared here, no distributor
											// list is loaded or attached. Any non-empty typed text
											// then passes, and the CID is sent as the distributor.
											if (CID.ToLower() != "torrevia")
											{
												Distitems = apivalFilSV1.getOrderTypeVal("distributorList");
												Distitemvaluess = apivalFilSV1.getOrderTypeVal("distributorIds");
											}
											else
											{
												Distitems = null;
												Distitemvaluess = null;
											}
											List<string> itemCarat1 = apivalFilSV1.getOrderTypeVal("carat");
											List<int> itemCarat12 = apivalFilSV1.getOrderTypeids("carat");

											// int.Parse throws on empty or non-numeric text, which
											// ends the tap before the dialog is shown.
											int carsel = int.Parse(xmlDistSV1.ChildNodes[6].InnerText);

											if (CID.ToLower() != "torrevia")
											{
												var Distadaptertmpl = new ArrayAdapter<String>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, Distitems);
												txtFilSVDist.Adapter = Distadaptertmpl;
											}
											li5.AddView(txtFilSVDist);
											li.AddView(li5);

											TableRow li6 = new TableRow(Activity);
											Button btnFilSVord = new Button(Activity);
											btnFilSVord.Text = "Create Order";
											btnFilSVord.Click += delegate
											{
												AlertDialog dialogext = new AlertDialog.Builder(Activity).Create();
												dialogext.SetTitle("L U M O R A");
												if (txtFilSVDno.Text == "")
												{
													dialogext.SetMessage("Please Select Design !");
													dialogext.Show();
													return;
												}
												if (txtFilSVPcs.Text == "")
												{
													dialogext.SetMessage("Please Put Pcs !");
													dialogext.Show();
													return;
												}
												if (txtFilSVWt.Text == "")
												{
													dialogext.SetMessage("Please Put Weight !");
													dialogext.Show();
													return;
												}
												// Position 0 of the size spinner counts as no
												// choice, as on the native order form.
												if (drpFilSVsize.SelectedItemPosition < 1)
												{
													dialogext.SetMessage("Please Select Size !");
													dialogext.Show();
													return;
												}

												// For other CIDs the typed name must exactly match a
												// loaded distributor, and its index picks the id
												// from the parallel id list.
												if (txtFilSVDist.Text == "" || (CID.ToLower() != "torrevia" && Distitems.FindIndex(x => x == txtFilSVDist.Text) < 0))
												{
													dialogext.SetMessage("Please Select Dist !");
													dialogext.Show();
													return;
												}

												string DST;
												if (CID.ToLower() == "torrevia")
													DST = CID;
												else
													DST = Distitemvaluess[(Distitems.FindIndex(x => x == txtFilSVDist.Text))];
												string Carat = itemCarat[carsel];
												// The size goes out as its display text here, while
												// the native order form sends the size id.
												string Size = drpFilSVsize.GetItemAtPosition(drpFilSVsize.SelectedItemPosition).ToString();
												string strResponse;
												try
												{
												strResponse = apivalFilSV1.SaveOrder("", DST, Carat, txtFilSVPcs.Text, "", txtFilSVDno.Text, "", Size, "", "0");
												}
												catch (Exception ex)
												{
													dialogext.SetMessage(ex.Message);
													dialogext.Show();
													return;
												}

												dialogext.SetMessage(strResponse);
												dialogext.Show();
											};
											li6.AddView(btnFilSVord);
											li.AddView(li6);
											builder.SetView(li);

											AlertDialog dialog1 = builder.Create();
											dialog1.Show();
										};
										// The thumbnail is downloaded on the spot for each row, so
										// up to 100 downloads finish before the table is shown.
										Bitmap bitmapSort = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=100&WIDTH=100&DESIGNNO=" + xmlDistSort.ChildNodes[1].InnerText);
										imgSort.SetImageBitmap(bitmapSort);
										// Image tap opens a scrollable dialog holding a larger
										// download of the same design.
										imgSort.Click += (sender2, e2) =>
										{
											AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

											ScrollView snc = new ScrollView(Activity);
											TableLayout li = new TableLayout(Activity);
											TableRow li1 = new TableRow(Activity);
											ImageView l1 = new ImageView(Activity);
											DisplayMetrics displaymetrics = Resources.DisplayMetrics;
											int width = displaymetrics.WidthPixels - 100;
											// The image is square in portrait and nearly full
											// height in landscape. For example, 1080x1920 gives
											// 980x980, and 1920x1080 gives 1820 wide by 1030 high.
											int height = displaymetrics.HeightPixels > displaymetrics.WidthPixels ? width : displaymetrics.HeightPixels - 50;
											ImageView row = sender2 as ImageView;
											TableRow tbrow = new TableRow(Activity);
											if (row != null)
											{
												// Climbs from the ImageView to the image TableRow,
												// then the image TableLayout, then the record
												// TableRow. That row's id is then looked up in tbcat
												// just as a row tap does.
												tbrow = row.Parent.Parent.Parent as TableRow;
												View tbc1 = tbrow.FindViewById(0);
											}
											int i1 = -1;
											for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
											{
												if (tbcat.GetChildAt(i2).Id == tbrow.Id)
												{
													i1 = i2 / 2;
													break;
												}
											}

											XmlNode xmlDistSV1 = null;
											if (i1 >= 0)
											{
												xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
											}

											Bitmap bitmap12 = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=" + height + "&WIDTH=" + width + "&DESIGNNO=" + xmlDistSV1.ChildNodes[1].InnerText);
											l1.SetImageBitmap(bitmap12);
											li1.AddView(l1);
											li.AddView(li1);
											snc.AddView(li);
											builder.SetView(snc);

											AlertDialog dialog2 = builder.Create();
											dialog2.Show();
										};
										trSort2.AddView(imgSort);
										tblSortImage.AddView(trSort2);
										TableRow trSort3 = new TableRow(Activity);
										TextView txtSort3 = new TextView(Activity);
										txtSort3.Text = "DesignNo : ";
										txtSort3.SetTextColor(Android.Graphics.Color.Black);
										trSort3.AddView(txtSort3);
										TextView txtSort3v = new TextView(Activity);
										txtSort3v.Text = xmlDistSort.ChildNodes[1].InnerText;
										txtSort3v.SetTextColor(Android.Graphics.Color.Black);
										trSort3.AddView(txtSort3v);
										tblSortDetails.AddView(trSort3);
										TableRow trSort4 = new TableRow(Activity);
										TextView txtSort4 = new TextView(Activity);
										txtSort4.Text = "Pcs    : ";
										txtSort4.SetTextColor(Android.Graphics.Color.Black);
										trSort4.AddView(txtSort4);
										TextView txtSort4v = new TextView(Activity);
										txtSort4v.Text = xmlDistSort.ChildNodes[2].InnerText;
										txtSort4v.SetTextColor(Android.Graphics.Color.Black);
										trSort4.AddView(txtSort4v);
										tblSortDetails.AddView(trSort4);
										TableRow trSort5 = new TableRow(Activity);
										TextView txtSort5 = new TextView(Activity);
										txtSort5.Text = "WT     :";
										txtSort5.SetTextColor(Android.Graphics.Color.Black);
										trSort5.AddView(txtSort5);
										TextView txtSort5v = new TextView(Activity);
										txtSort5v.Text = xmlDistSort.ChildNodes[3].InnerText;
										txtSort5v.SetTextColor(Android.Graphics.Color.Black);
										trSort5.AddView(txtSort5v);
										tblSortDetails.AddView(trSort5);
										// Image column on the left and the design, pieces and
										// weight column on the right form one record row.
										trSort1.AddView(tblSortImage);
										trSort1.AddView(tblSortDetails);
										TableRow dRowSort = new TableRow(Activity);
										dRowSort.SetMinimumHeight(1);
										dRowSort.SetBackgroundColor(Android.Graphics.Color.LightGray);
										dRowSort.HorizontalFadingEdgeEnabled = true;
										// Each record carries the total page count at child 9. It
										// is parsed for every row, but the page list is rebuilt
										// from the first record only.
										totalPages = int.Parse(xmlDistSort.ChildNodes[9].InnerText);
										tbcat.AddView(trSort1);
										tbcat.AddView(dRowSort);
										if (s2 == 0)
										{
											// Clearing before refilling stops the page list from
											// growing across reloads. For example, a total of 3
											// yields "1", "2", "3".
											pageNumbers.Clear();
											for (int pgSort = 0; pgSort < totalPages; pgSort++)
											{
												pageNumbers.Add((pgSort + 1).ToString());
											}
											var adapterPagesSort = new ArrayAdapter<String>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, pageNumbers);
											drpPage.Adapter = adapterPagesSort;
										}
									}
								}
							}
							rootView.RefreshDrawableState();
						};
						trApplySort.AddView(btnApplySort);
						tbcat.AddView(trApplySort);
					};
					Button btncatprint = rootView.FindViewById<Button>(Resource.Id.btnprintImgs);
					if (btncatprint != null)
						btncatprint.Click += (sender, e) =>
						{
							tbcat.RemoveAllViews();
							TableRow trFilGap0 = new TableRow(Activity);
							TextView txtFilGap0 = new TextView(Activity);
							txtFilGap0.SetHeight(1);
							trFilGap0.AddView(txtFilGap0);
							tbcat.AddView(trFilGap0);
							TableRow trFilPcs = new TableRow(Activity);
							TextView lblFilPcs = new TextView(Activity);
							lblFilPcs.Text = "PCS";
							lblFilPcs.SetTextColor(txtColor);
							trFilPcs.AddView(lblFilPcs);
							EditText txtFilEditPcs = new EditText(Activity);
							txtFilEditPcs.InputType = InputTypes.ClassNumber;
							txtFilEditPcs.SetCursorVisible(true);
							txtFilEditPcs.SetTextColor(txtColor);
							txtFilEditPcs.SetWidth(75);
							trFilPcs.AddView(txtFilEditPcs);
							tbcat.AddView(trFilPcs);
							TableRow trFilGap1 = new TableRow(Activity);
							TextView txtFilGap1 = new TextView(Activity);
							txtFilGap1.SetHeight(1);
							trFilGap1.AddView(txtFilGap1);
							tbcat.AddView(trFilGap1);
							TableRow trFilFromWt = new TableRow(Activity);
							TextView lblFilFromWt = new TextView(Activity);
							lblFilFromWt.Text = "From Wt";
							lblFilFromWt.SetTextColor(txtColor);
							trFilFromWt.AddView(lblFilFromWt);
							EditText txtFilEditWt = new EditText(Activity);
							txtFilEditWt.InputType = InputTypes.ClassNumber;
							txtFilEditWt.SetTextColor(txtColor);
							txtFilEditWt.SetCursorVisible(true);
							txtFilEditWt.SetWidth(75);
							trFilFromWt.AddView(txtFilEditWt);
							tbcat.AddView(trFilFromWt);
							TableRow trFilGap2 = new TableRow(Activity);
							TextView txtFilGap2 = new TextView(Activity);
							txtFilGap2.SetHeight(1);
							trFilGap2.AddView(txtFilGap2);
							tbcat.AddView(trFilGap2);
							TableRow trFilToWt = new TableRow(Activity);
							TextView lblFilToWt = new TextView(Activity);
							lblFilToWt.Text = "To Wt";
							lblFilToWt.SetTextColor(txtColor);
							trFilToWt.AddView(lblFilToWt);
							EditText txtFilEditWtTo = new EditText(Activity);
							txtFilEditWtTo.InputType = InputTypes.ClassNumber;
							txtFilEditWtTo.SetTextColor(txtColor);
							txtFilEditWtTo.SetWidth(75);
							trFilToWt.AddView(txtFilEditWtTo);
							tbcat.AddView(trFilToWt);
							TableRow trFilGap3 = new TableRow(Activity);
							TextView txtFilGap3 = new TextView(Activity);
							txtFilGap3.SetHeight(1);
							trFilGap3.AddView(txtFilGap3);
							tbcat.AddView(trFilGap3);
							TableRow trFilYear = new TableRow(Activity);
							TextView lblFilYear = new TextView(Activity);
							lblFilYear.Text = "Year ";
							lblFilYear.SetTextColor(txtColor);
							trFilYear.AddView(lblFilYear);
							EditText txtfilEditYr = new EditText(Activity);
							txtfilEditYr.InputType = InputTypes.ClassNumber;
							txtfilEditYr.SetTextColor(txtColor);
							txtfilEditYr.SetWidth(75);
							trFilYear.AddView(txtfilEditYr);
							tbcat.AddView(trFilYear);
							TableRow trFilGap4 = new TableRow(Activity);
							TextView txtFilGap4 = new TextView(Activity);
							txtFilGap4.SetHeight(1);
							trFilGap4.AddView(txtFilGap4);
							tbcat.AddView(trFilGap4);
							TableRow trFilDno = new TableRow(Activity);
							TextView lblFilDno = new TextView(Activity);
							lblFilDno.Text = "Design No ";
							lblFilDno.SetTextColor(txtColor);
							trFilDno.AddView(lblFilDno);
							EditText txtfilEditDNo = new EditText(Activity);
							txtfilEditDNo.InputType = InputTypes.ClassText;
							txtfilEditDNo.SetTextColor(txtColor);
							txtfilEditDNo.SetWidth(75);
							trFilDno.AddView(txtfilEditDNo);
							tbcat.AddView(trFilDno);
							TableRow trFilGap5 = new TableRow(Activity);
							TextView txtFilGap5 = new TextView(Activity);
							txtFilGap5.SetHeight(1);
							trFilGap5.AddView(txtFilGap5);
							tbcat.AddView(trFilGap5);
							TableRow trApplyFilter = new TableRow(Activity);
							Button btnApplyFilter = new Button(Activity);
							btnApplyFilter.Text = "Apply Filter";
							btnApplyFilter.SetTextColor(txtColor);
							btnApplyFilter.Click += (sender1, e1) =>
							{
								qryStr = "";
								// All five filter fields are reset first, so an empty box drops
								// its earlier filter. Only the design number is URL-escaped. For
								// example, pieces 2 and to-weight 15 give &PCS=2&TOWT=15.
								pcs = fromWt = toWt = year = dno = "";
								if (txtFilEditPcs.Text.Trim() != "")
								{
									pcs = txtFilEditPcs.Text.Trim();
									qryStr = qryStr + "&PCS=" + pcs;
								}
								if (txtFilEditWt.Text.Trim() != "")
								{
									fromWt = txtFilEditWt.Text.Trim();
									qryStr = qryStr + "&FMWT=" + fromWt;
								}
								if (txtFilEditWtTo.Text.Trim() != "")
								{
									toWt = txtFilEditWtTo.Text.Trim();
									qryStr = qryStr + "&TOWT=" + toWt;
								}
								if (txtfilEditYr.Text.Trim() != "")
								{
									year = txtfilEditYr.Text.Trim();
									qryStr = qryStr + "&YEAR=" + year;
								}
								if (txtfilEditDNo.Text.Trim() != "")
								{
									dno = txtfilEditDNo.Text.Trim();
									qryStr = qryStr + "&DESIGN=" + Uri.EscapeDataString(dno);
								}
								// Filtering restarts at page 1 with no sort parameters; the
								// previous sort is not applied again until Apply Sort runs.
								WebRequest reqFilter = WebRequest.Create(this.BaseUrl + "GetDesignDtls.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&PageLength=10&PageNo=1" + qryStr);
								reqFilter.Proxy = null;
								reqFilter.ContentType = "xml";
								reqFilter.Method = "GET";
								reqFilter.Proxy = null;
								xmld1 = new XmlDocument();
								try
								{
								using (var resFilter = reqFilter.GetResponse() as HttpWebResponse)
								{
									using (StreamReader readerFilter = new StreamReader(resFilter.GetResponseStream()))
									{
										string responseFilter = readerFilter.ReadToEnd();
										xmld1.XmlResolver = null;
										xmld1.LoadXml(responseFilter);
									}
								}
								}
								catch (Exception ex)
								{
									AlertDialog dialogFilter = new AlertDialog.Builder(Activity).Create();
									dialogFilter.SetTitle("L U M O R A");
									dialogFilter.SetMessage(ex.Message);
									dialogFilter.Show();
									return;
								}
								XmlNode xmlnodeFilter = null;
								XmlNode xmlDistFilter = null;
								// Results replace the filter panel only after a successful fetch;
								// on failure the panel stays for another try.
								tbcat.RemoveAllViews();
								for (int f1 = 0; f1 < (xmld1.ChildNodes.Count > 10 ? 10 : xmld1.ChildNodes.Count); f1++)
								{
									if (xmld1.ChildNodes[f1].Name == "clogin")
									{
										xmlnodeFilter = xmld1.ChildNodes[f1];
										for (int f2 = 0; f2 < (xmlnodeFilter.ChildNodes.Count > 100 ? 100 : xmlnodeFilter.ChildNodes.Count); f2++)
										{
											xmlDistFilter = xmlnodeFilter.ChildNodes[f2];
											TableRow trFil1 = new TableRow(Activity);
											TableLayout tblFilImage = new TableLayout(Activity);
											TableLayout tblFilDetails = new TableLayout(Activity);
											trFil1.Id = f2 + 10000;
											TableRow trFil2 = new TableRow(Activity);
											ImageView imgFil = new ImageView(Activity);
											// Same order dialog as for sorted results, including
											// the CID branch for the distributor.
											trFil1.Click += (sender2, e2) =>
											{
												TableRow row = sender2 as TableRow;
												if (row != null)
												{
													View tbc1 = row.FindViewById(0);
												}
												int i1 = -1;
												for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
												{
													if (tbcat.GetChildAt(i2).Id == row.Id)
													{
														i1 = i2 / 2;
														break;
													}
												}

												XmlNode xmlDistSV1 = null;
												if (i1 >= 0)
												{
													xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
												}
												AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

												TableLayout li = new TableLayout(Activity);
												TableRow li1 = new TableRow(Activity);
												TextView l1 = new TextView(Activity);
												l1.Text = "Design No.  ";
												li1.AddView(l1);
												TextView txtFilSVDno = new TextView(Activity);
												txtFilSVDno.Id = 1000024;
												txtFilSVDno.Text = xmlDistSV1.ChildNodes[1].InnerText;
												li1.AddView(txtFilSVDno);
												li.AddView(li1);
												TableRow li2 = new TableRow(Activity);
												TextView l2 = new TextView(Activity);
												l2.Text = "Pcs  ";
												li2.AddView(l2);
												TextView txtFilSVPcs = new TextView(Activity);
												txtFilSVPcs.Text = xmlDistSV1.ChildNodes[2].InnerText;
												txtFilSVPcs.Id = 1000025;
												li2.AddView(txtFilSVPcs);
												li.AddView(li2);
												TableRow li3 = new TableRow(Activity);
												TextView l3 = new TextView(Activity);
												l3.Text = "Wt  ";
												li3.AddView(l3);
												TextView txtFilSVWt = new TextView(Activity);
												txtFilSVWt.Text = xmlDistSV1.ChildNodes[3].InnerText;
												txtFilSVWt.Id = 1000026;
												li3.AddView(txtFilSVWt);
												li.AddView(li3);
												TableRow li4 = new TableRow(Activity);
												TextView l4 = new TextView(Activity);
												l4.Text = "Size  ";
												li4.AddView(l4);

												Spinner drpFilSVsize = new Spinner(Activity);
												drpFilSVsize.Id = 1000027;
												ApiValues apivalFilSV1 = new ApiValues(this.UserName, this.Password, this.BaseUrl, this.UserNameParam);
												try
												{
												itemsize = apivalFilSV1.getOrderTypeVal("msize");
												}
												catch (Exception ex)
												{
													AlertDialog dialogSize = new AlertDialog.Builder(Activity).Create();
													dialogSize.SetTitle("L U M O R A");
													dialogSize.SetMessage(ex.Message);
													dialogSize.Show();
													return;
												}
												itemsizevaluess = apivalFilSV1.getOrderTypeids("msize");

												List<string> itemCarat = apivalFilSV1.getCStamp("carat");

												var adapterSizeFilSV = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, itemsize);
												drpFilSVsize.Adapter = adapterSizeFilSV;
												drpFilSVsize.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
												li4.AddView(drpFilSVsize);
												li.AddView(li4);

												TableRow li5 = new TableRow(Activity);
												TextView l5 = new TextView(Activity);
												l5.Text = "Dist  ";
												li5.AddView(l5);
												AutoCompleteTextView txtFilSVDist = new AutoCompleteTextView(Activity);
												txtFilSVDist.Id = 1000028;
												if (CID.ToLower() != "torrevia")
												{
													Distitems = apivalFilSV1.getOrderTypeVal("distributorList");
													Distitemvaluess = apivalFilSV1.getOrderTypeVal("distributorIds");
												}
												else
												{
													Distitems = null;
													Distitemvaluess = null;
												}
												List<string> itemCarat1 = apivalFilSV1.getOrderTypeVal("carat");
												List<int> itemCarat12 = apivalFilSV1.getOrderTypeids("carat");

												int carsel = int.Parse(xmlDistSV1.ChildNodes[6].InnerText);

												if (CID.ToLower() != "torrevia")
												{
													var Distadaptertmpl = new ArrayAdapter<String>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, Distitems);
													txtFilSVDist.Adapter = Distadaptertmpl;
												}
												li5.AddView(txtFilSVDist);
												li.AddView(li5);

												TableRow li6 = new TableRow(Activity);
												Button btnFilSVord = new Button(Activity);
												btnFilSVord.Text = "Create Order";
												btnFilSVord.Click += delegate
												{
													AlertDialog dialogext = new AlertDialog.Builder(Activity).Create();
													dialogext.SetTitle("L U M O R A");
													if (txtFilSVDno.Text == "")
													{
														dialogext.SetMessage("Please Select Design !");
														dialogext.Show();
														return;
													}
													if (txtFilSVPcs.Text == "")
													{
														dialogext.SetMessage("Please Put Pcs !");
														dialogext.Show();
														return;
													}
													if (txtFilSVWt.Text == "")
													{
														dialogext.SetMessage("Please Put Weight !");
														dialogext.Show();
														return;
													}
													if (drpFilSVsize.SelectedItemPosition < 1)
													{
														dialogext.SetMessage("Please Select Size !");
														dialogext.Show();
														return;
													}

													if (txtFilSVDist.Text == "" || (CID.ToLower() != "torrevia" && Distitems.FindIndex(x => x == txtFilSVDist.Text) < 0))
													{
														dialogext.SetMessage("Please Select Dist !");
														dialogext.Show();
														return;
													}

													string DST;
													if (CID.ToLower() == "torrevia")
														DST = CID;
													else
														DST = Distitemvaluess[(Distitems.FindIndex(x => x == txtFilSVDist.Text))];
													string Carat = itemCarat[carsel];
													string Size = drpFilSVsize.GetItemAtPosition(drpFilSVsize.SelectedItemPosition).ToString();
													string strResponse;
													try
													{
													strResponse = apivalFilSV1.SaveOrder("", DST, Carat, txtFilSVPcs.Text, "", txtFilSVDno.Text, "", Size, "", "0");
													}
													catch (Exception ex)
													{
														dialogext.SetMessage(ex.Message);
														dialogext.Show();
														return;
													}

													dialogext.SetMessage(strResponse);
													dialogext.Show();
												};
												li6.AddView(btnFilSVord);
												li.AddView(li6);
												builder.SetView(li);

												AlertDialog dialog1 = builder.Create();
												dialog1.Show();
											};
											// The design number is appended unescaped to the image
											// URL, while in the dialogs it comes from the same
											// record child 1.
											Bitmap bitmapFil = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=100&WIDTH=100&DESIGNNO=" + xmlDistFilter.ChildNodes[1].InnerText);
											imgFil.SetImageBitmap(bitmapFil);
											imgFil.Click += (sender2, e2) =>
											{
												AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

												ScrollView snc = new ScrollView(Activity);
												TableLayout li = new TableLayout(Activity);
												TableRow li1 = new TableRow(Activity);
												ImageView l1 = new ImageView(Activity);
												DisplayMetrics displaymetrics = Resources.DisplayMetrics;
												int width = displaymetrics.WidthPixels - 100;
												int height = displaymetrics.HeightPixels > displaymetrics.WidthPixels ? width : displaymetrics.HeightPixels - 50;
												ImageView row = sender2 as ImageView;
												TableRow tbrow = new TableRow(Activity);
												if (row != null)
												{
													tbrow = row.Parent.Parent.Parent as TableRow;
													View tbc1 = tbrow.FindViewById(0);
												}
												int i1 = -1;
												for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
												{
													if (tbcat.GetChildAt(i2).Id == tbrow.Id)
													{
														i1 = i2 / 2;
														break;
													}
												}

												XmlNode xmlDistSV1 = null;
												if (i1 >= 0)
												{
													xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
												}

												Bitmap bitmap12 = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=" + height + "&WIDTH=" + width + "&DESIGNNO=" + xmlDistSV1.ChildNodes[1].InnerText);
												l1.SetImageBitmap(bitmap12);
												li1.AddView(l1);
												li.AddView(li1);
												snc.AddView(li);
												builder.SetView(snc);

												AlertDialog dialog2 = builder.Create();
												dialog2.Show();
											};
											trFil2.AddView(imgFil);
											tblFilImage.AddView(trFil2);
											TableRow trFil3 = new TableRow(Activity);
											TextView txtFil3 = new TextView(Activity);
											txtFil3.Text = "DesignNo : ";
											txtFil3.SetTextColor(Android.Graphics.Color.Black);
											trFil3.AddView(txtFil3);
											TextView txtFil3v = new TextView(Activity);
											txtFil3v.Text = xmlDistFilter.ChildNodes[1].InnerText;
											txtFil3v.SetTextColor(Android.Graphics.Color.Black);
											trFil3.AddView(txtFil3v);
											tblFilDetails.AddView(trFil3);
											TableRow trFil4 = new TableRow(Activity);
											TextView txtFil4 = new TextView(Activity);
											txtFil4.Text = "Pcs    : ";
											txtFil4.SetTextColor(Android.Graphics.Color.Black);
											trFil4.AddView(txtFil4);
											TextView txtFil4v = new TextView(Activity);
											txtFil4v.Text = xmlDistFilter.ChildNodes[2].InnerText;
											txtFil4v.SetTextColor(Android.Graphics.Color.Black);
											trFil4.AddView(txtFil4v);
											tblFilDetails.AddView(trFil4);
											TableRow trFil5 = new TableRow(Activity);
											TextView txtFil5 = new TextView(Activity);
											txtFil5.Text = "WT     :";
											txtFil5.SetTextColor(Android.Graphics.Color.Black);
											trFil5.AddView(txtFil5);
											TextView txtFil5v = new TextView(Activity);
											txtFil5v.Text = xmlDistFilter.ChildNodes[3].InnerText;
											txtFil5v.SetTextColor(Android.Graphics.Color.Black);
											trFil5.AddView(txtFil5v);
											tblFilDetails.AddView(trFil5);
											trFil1.AddView(tblFilImage);
											trFil1.AddView(tblFilDetails);
											TableRow dRowFil = new TableRow(Activity);
											dRowFil.SetMinimumHeight(1);
											dRowFil.SetBackgroundColor(Android.Graphics.Color.LightGray);
											dRowFil.HorizontalFadingEdgeEnabled = true;
											// Page count for the filtered result; only the first
											// record's value rebuilds the spinner.
											totalPages = int.Parse(xmlDistFilter.ChildNodes[9].InnerText);
											tbcat.AddView(trFil1);
											tbcat.AddView(dRowFil);
											if (f2 == 0)
											{
												pageNumbers.Clear();
												for (int pgFil = 0; pgFil < totalPages; pgFil++)
												{
													pageNumbers.Add((pgFil + 1).ToString());
												}
												var adapterPagesFil = new ArrayAdapter<String>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, pageNumbers);
												drpPage.Adapter = adapterPagesFil;
											}
										}
									}
								}
								rootView.RefreshDrawableState();
							};
							trApplyFilter.AddView(btnApplyFilter);
							tbcat.AddView(trApplyFilter);
						};
					// Loads the chosen page with the current qryStr and redraws tbcat. The page
					// list itself is not rebuilt here.
					drpPage.ItemSelected += (sender, e) =>
					{
						// -1 means nothing is selected, so nothing is fetched.
						if (drpPage.SelectedItemPosition >= 0)
						{
							string pageNo = pageNumbers[drpPage.SelectedItemPosition];
							// PageNo takes the spinner's text, which is the one-based page number.
							WebRequest reqPage = WebRequest.Create(this.BaseUrl + "GetDesignDtls.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&PageLength=10&PageNo=" + pageNo + qryStr);
							reqPage.Proxy = null;
							reqPage.ContentType = "xml";
							reqPage.Method = "GET";
							reqPage.Proxy = null;
							xmld1 = new XmlDocument();
							try
							{
							using (var resPage = reqPage.GetResponse() as HttpWebResponse)
							{
								using (StreamReader readerPage = new StreamReader(resPage.GetResponseStream()))
								{
									string responsePage = readerPage.ReadToEnd();
									xmld1.XmlResolver = null;
									xmld1.LoadXml(responsePage);
								}
							}
							}
							catch (Exception ex)
							{
								AlertDialog dialogPage = new AlertDialog.Builder(Activity).Create();
								dialogPage.SetTitle("L U M O R A");
								dialogPage.SetMessage(ex.Message);
								dialogPage.Show();
								// A failed page load empties the table, unlike sort and filter,
								// which keep their panels.
								tbcat.RemoveAllViews();
								return;
							}
							XmlNode xmlnodePage = null;
							XmlNode xmlDistPage = null;
							if (xmld1.HasChildNodes)
							{
								// The table is cleared only when the new document has nodes.
								tbcat.RemoveAllViews();
								for (int q1 = 0; q1 < (xmld1.ChildNodes.Count > 10 ? 10 : xmld1.ChildNodes.Count); q1++)
								{
									if (xmld1.ChildNodes[q1].Name == "clogin")
									{
										xmlnodePage = xmld1.ChildNodes[q1];
										for (int q2 = 0; q2 < (xmlnodePage.ChildNodes.Count > 100 ? 100 : xmlnodePage.ChildNodes.Count); q2++)
										{
											xmlDistPage = xmlnodePage.ChildNodes[q2];
											TableRow trPage1 = new TableRow(Activity);
											trPage1.Id = q2 + 10000;
											TableLayout tblPageImage = new TableLayout(Activity);
											TableLayout tblPageDetails = new TableLayout(Activity);
											TableRow trPage2 = new TableRow(Activity);
											ImageView imgPage = new ImageView(Activity);
											trPage1.Click += (sender1, e1) =>
											{
												TableRow row = sender1 as TableRow;
												if (row != null)
												{
													View tbc1 = row.FindViewById(0);
												}
												int i1 = -1;
												for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
												{
													if (tbcat.GetChildAt(i2).Id == row.Id)
													{
														i1 = i2 / 2;
														break;
													}
												}

												XmlNode xmlDistSV1 = null;
												if (i1 >= 0)
												{
													xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
												}
												AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

												TableLayout li = new TableLayout(Activity);
												TableRow li1 = new TableRow(Activity);
												TextView l1 = new TextView(Activity);
												l1.Text = "Design No.  ";
												li1.AddView(l1);
												TextView txtFilSVDno = new TextView(Activity);
												txtFilSVDno.Id = 1000024;
												txtFilSVDno.Text = xmlDistSV1.ChildNodes[1].InnerText;
												li1.AddView(txtFilSVDno);
												li.AddView(li1);
												TableRow li2 = new TableRow(Activity);
												TextView l2 = new TextView(Activity);
												l2.Text = "Pcs  ";
												li2.AddView(l2);
												TextView txtFilSVPcs = new TextView(Activity);
												txtFilSVPcs.Text = xmlDistSV1.ChildNodes[2].InnerText;
												txtFilSVPcs.Id = 1000025;
												li2.AddView(txtFilSVPcs);
												li.AddView(li2);
												TableRow li3 = new TableRow(Activity);
												TextView l3 = new TextView(Activity);
												l3.Text = "Wt  ";
												li3.AddView(l3);
												TextView txtFilSVWt = new TextView(Activity);
												txtFilSVWt.Text = xmlDistSV1.ChildNodes[3].InnerText;
												txtFilSVWt.Id = 1000026;
												li3.AddView(txtFilSVWt);
												li.AddView(li3);
												TableRow li4 = new TableRow(Activity);
												TextView l4 = new TextView(Activity);
												l4.Text = "Size  ";
												li4.AddView(l4);

												Spinner drpFilSVsize = new Spinner(Activity);
												drpFilSVsize.Id = 1000027;
												ApiValues apivalFilSV1 = new ApiValues(this.UserName, this.Password, this.BaseUrl, this.UserNameParam);
												try
												{
												itemsize = apivalFilSV1.getOrderTypeVal("msize");
												}
												catch (Exception ex)
												{
													AlertDialog dialogSize = new AlertDialog.Builder(Activity).Create();
													dialogSize.SetTitle("L U M O R A");
													dialogSize.SetMessage(ex.Message);
													dialogSize.Show();
													return;
												}
												itemsizevaluess = apivalFilSV1.getOrderTypeids("msize");

												List<string> itemCarat = apivalFilSV1.getCStamp("carat");

												var adapterSizeFilSV = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, itemsize);
												drpFilSVsize.Adapter = adapterSizeFilSV;
												// Dialogs opened from paged results use
												// onItemSelected01, which paints the shown size
												// white instead of black.
												drpFilSVsize.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected01);
												li4.AddView(drpFilSVsize);
												li.AddView(li4);

												TableRow li5 = new TableRow(Activity);
												TextView l5 = new TextView(Activity);
												l5.Text = "Dist  ";
												li5.AddView(l5);
												AutoCompleteTextView txtFilSVDist = new AutoCompleteTextView(Activity);
												txtFilSVDist.Id = 1000028;
												// Distributors are always loaded here, with no CID
												// branch, so the typed name must match a loaded
												// distributor and its id is sent.
												Distitems = apivalFilSV1.getOrderTypeVal("distributorList");
												Distitemvaluess = apivalFilSV1.getOrderTypeVal("distributorIds");
												List<string> itemCarat1 = apivalFilSV1.getOrderTypeVal("carat");
												List<int> itemCarat12 = apivalFilSV1.getOrderTypeids("carat");

												int carsel = int.Parse(xmlDistSV1.ChildNodes[6].InnerText);

												var Distadaptertmpl = new ArrayAdapter<String>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, Distitems);
												txtFilSVDist.Adapter = Distadaptertmpl;
												li5.AddView(txtFilSVDist);
												li.AddView(li5);

												TableRow li6 = new TableRow(Activity);
												Button btnFilSVord = new Button(Activity);
												btnFilSVord.Text = "Create Order";
												btnFilSVord.Click += delegate
												{
													AlertDialog dialogext = new AlertDialog.Builder(Activity).Create();
													dialogext.SetTitle("L U M O R A");
													if (txtFilSVDno.Text == "")
													{
														dialogext.SetMessage("Please Select Design !");
														dialogext.Show();
														return;
													}
													if (txtFilSVPcs.Text == "")
													{
														dialogext.SetMessage("Please Put Pcs !");
														dialogext.Show();
														return;
													}
													if (txtFilSVWt.Text == "")
													{
														dialogext.SetMessage("Please Put Weight !");
														dialogext.Show();
														return;
													}
													if (drpFilSVsize.SelectedItemPosition < 1)
													{
														dialogext.SetMessage("Please Select Size !");
														dialogext.Show();
														return;
													}

													if (txtFilSVDist.Text == "" || Distitems.FindIndex(x => x == txtFilSVDist.Text) < 0)
													{
														dialogext.SetMessage("Please Select Dist !");
														dialogext.Show();
														return;
													}

													string DST = Distitemvaluess[(Distitems.FindIndex(x => x == txtFilSVDist.Text))];
													string Carat = itemCarat[carsel];
													string Size = drpFilSVsize.GetItemAtPosition(drpFilSVsize.SelectedItemPosition).ToString();
													string strResponse;
													try
													{
													strResponse = apivalFilSV1.SaveOrder("", DST, Carat, txtFilSVPcs.Text, "", txtFilSVDno.Text, "", Size, "", "0");
													}
													catch (Exception ex)
													{
														dialogext.SetMessage(ex.Message);
														dialogext.Show();
														return;
													}

													dialogext.SetMessage(strResponse);
													dialogext.Show();
												};
												li6.AddView(btnFilSVord);
												li.AddView(li6);
												builder.SetView(li);

												AlertDialog dialog1 = builder.Create();
												dialog1.Show();
											};
											Bitmap bitmapPage = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=100&WIDTH=100&DESIGNNO=" + xmlDistPage.ChildNodes[1].InnerText);
											imgPage.SetImageBitmap(bitmapPage);
											trPage2.AddView(imgPage);
											// This zoom dialog places the image without a
											// ScrollView, unlike the other result tables.
											imgPage.Click += (sender1, e1) =>
											{
												AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

												TableLayout li = new TableLayout(Activity);
												TableRow li1 = new TableRow(Activity);
												ImageView l1 = new ImageView(Activity);
												DisplayMetrics displaymetrics = Resources.DisplayMetrics;
												int width = displaymetrics.WidthPixels - 100;
												int height = displaymetrics.HeightPixels > displaymetrics.WidthPixels ? width : displaymetrics.HeightPixels - 50;
												ImageView row = sender1 as ImageView;
												TableRow tbrow = new TableRow(Activity);
												if (row != null)
												{
													tbrow = row.Parent.Parent.Parent as TableRow;
													View tbc1 = tbrow.FindViewById(0);
												}
												int i1 = -1;
												for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
												{
													if (tbcat.GetChildAt(i2).Id == tbrow.Id)
													{
														i1 = i2 / 2;
														break;
													}
												}

												XmlNode xmlDistSV1 = null;
												if (i1 >= 0)
												{
													xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
												}

												Bitmap bitmap12 = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=" + height + "&WIDTH=" + width + "&DESIGNNO=" + xmlDistSV1.ChildNodes[1].InnerText);
												l1.SetImageBitmap(bitmap12);
												li1.AddView(l1);
												li.AddView(li1);
												builder.SetView(li);

												AlertDialog dialog2 = builder.Create();
												dialog2.Show();
											};
											tblPageImage.AddView(trPage2);
											TableRow trPage3 = new TableRow(Activity);
											TextView txtPage3 = new TextView(Activity);
											txtPage3.Text = "DesignNo : ";
											txtPage3.SetTextColor(Android.Graphics.Color.Black);
											trPage3.AddView(txtPage3);
											TextView txtPage3v = new TextView(Activity);
											txtPage3v.Text = xmlDistPage.ChildNodes[1].InnerText;
											txtPage3v.SetTextColor(Android.Graphics.Color.Black);
											trPage3.AddView(txtPage3v);
											tblPageDetails.AddView(trPage3);
											TableRow trPage4 = new TableRow(Activity);
											TextView txtPage4 = new TextView(Activity);
											txtPage4.Text = "Pcs    : ";
											txtPage4.SetTextColor(Android.Graphics.Color.Black);
											trPage4.AddView(txtPage4);
											TextView txtPage4v = new TextView(Activity);
											txtPage4v.Text = xmlDistPage.ChildNodes[2].InnerText;
											txtPage4v.SetTextColor(Android.Graphics.Color.Black);
											trPage4.AddView(txtPage4v);
											tblPageDetails.AddView(trPage4);
											TableRow trPage5 = new TableRow(Activity);
											TextView txtPage5 = new TextView(Activity);
											txtPage5.Text = "WT     :";
											txtPage5.SetTextColor(Android.Graphics.Color.Black);
											trPage5.AddView(txtPage5);
											TextView txtPage5v = new TextView(Activity);
											txtPage5v.Text = xmlDistPage.ChildNodes[3].InnerText;
											txtPage5v.SetTextColor(Android.Graphics.Color.Black);
											trPage5.AddView(txtPage5v);
											tblPageDetails.AddView(trPage5);
											trPage1.AddView(tblPageImage);
											trPage1.AddView(tblPageDetails);
											TableRow dRowPage = new TableRow(Activity);
											dRowPage.SetMinimumHeight(1);
											dRowPage.SetBackgroundColor(Android.Graphics.Color.LightGray);
											dRowPage.HorizontalFadingEdgeEnabled = true;
											tbcat.AddView(trPage1);
											tbcat.AddView(dRowPage);
										}
									}
								}
								rootView.RefreshDrawableState();
							}
						}
					};

					// The initial fetch runs during OnCreateView for page 1 with 10 items and no
					// filter or sort. On failure the message is shown, and break returns the view
					// with its buttons wired but the table empty.
					WebRequest reqSV = WebRequest.Create(this.BaseUrl + "GetDesignDtls.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&PageLength=10&PageNo=1");
					reqSV.Proxy = null;

					reqSV.ContentType = "xml";
					reqSV.Method = "GET";
					reqSV.Proxy = null;
					xmld1 = new XmlDocument();
					try
					{
					using (var resSV = reqSV.GetResponse() as HttpWebResponse)
					{
						using (StreamReader readerSV = new StreamReader(resSV.GetResponseStream()))
						{
							string responseFromServerSV = readerSV.ReadToEnd();
							xmld1.XmlResolver = null;
							xmld1.LoadXml(responseFromServerSV);
						}
					}
					}
					catch (Exception ex)
					{
						AlertDialog dialogSV = new AlertDialog.Builder(Activity).Create();
						dialogSV.SetTitle("L U M O R A");
						dialogSV.SetMessage(ex.Message);
						dialogSV.Show();
						break;
					}



					XmlNode xmlnodeSV = null;
					XmlNode xmlDistSV = null;

					if (xmld1.HasChildNodes)
					{
						// Same 10-node and 100-record caps as the other renderers. Rows are
						// appended after anything already in tbcat, which is empty at this point.
						for (Int32 i = 0; i < (xmld1.ChildNodes.Count > 10 ? 10 : xmld1.ChildNodes.Count); i++)
						{
							if (xmld1.ChildNodes[i].Name == "clogin")
							{
								xmlnodeSV = xmld1.ChildNodes[i];


								for (Int32 j = 0; j < (xmlnodeSV.ChildNodes.Count > 100 ? 100 : xmlnodeSV.ChildNodes.Count); j++)
								{
									xmlDistSV = xmlnodeSV.ChildNodes[j];
									TableRow tr1 = new TableRow(Activity);
									TableLayout tr4 = new TableLayout(Activity);
									TableLayout tr6 = new TableLayout(Activity);
									tr1.Id = j + 10000;
									TableRow tr2 = new TableRow(Activity);
									ImageView img = new ImageView(Activity);
									tr1.Click += (sender, e) =>
									{
										TableRow row = sender as TableRow;
										if (row != null)
										{
											View tbc1 = row.FindViewById(0);
										}
										int i1 = -1;
										for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
										{
											if (tbcat.GetChildAt(i2).Id == row.Id)
											{
												i1 = i2 / 2;
												break;
											}
										}

										XmlNode xmlDistSV1 = null;
										if (i1 >= 0)
										{
											xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
										}
										AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

										TableLayout li = new TableLayout(Activity);
										TableRow li1 = new TableRow(Activity);
										TextView l1 = new TextView(Activity);
										l1.Text = "Design No.  ";
										li1.AddView(l1);
										TextView txtFilSVDno = new TextView(Activity);
										txtFilSVDno.Id = 1000024;
										txtFilSVDno.Text = xmlDistSV1.ChildNodes[1].InnerText;
										li1.AddView(txtFilSVDno);
										li.AddView(li1);
										TableRow li2 = new TableRow(Activity);
										TextView l2 = new TextView(Activity);
										l2.Text = "Pcs  ";
										li2.AddView(l2);
										TextView txtFilSVPcs = new TextView(Activity);
										txtFilSVPcs.Text = xmlDistSV1.ChildNodes[2].InnerText;
										txtFilSVPcs.Id = 1000025;
										li2.AddView(txtFilSVPcs);
										li.AddView(li2);
										TableRow li3 = new TableRow(Activity);
										TextView l3 = new TextView(Activity);
										l3.Text = "Wt  ";
										li3.AddView(l3);
										TextView txtFilSVWt = new TextView(Activity);
										txtFilSVWt.Text = xmlDistSV1.ChildNodes[3].InnerText;
										txtFilSVWt.Id = 1000026;
										li3.AddView(txtFilSVWt);
										li.AddView(li3);
										TableRow li4 = new TableRow(Activity);
										TextView l4 = new TextView(Activity);
										l4.Text = "Size  ";
										li4.AddView(l4);

										Spinner drpFilSVsize = new Spinner(Activity);
										drpFilSVsize.Id = 1000027;
										ApiValues apivalFilSV1 = new ApiValues(this.UserName, this.Password, this.BaseUrl, this.UserNameParam);
										try
										{
										itemsize = apivalFilSV1.getOrderTypeVal("msize");
										}
										catch (Exception ex)
										{
											AlertDialog dialogSize = new AlertDialog.Builder(Activity).Create();
											dialogSize.SetTitle("L U M O R A");
											dialogSize.SetMessage(ex.Message);
											dialogSize.Show();
											return;
										}
										itemsizevaluess = apivalFilSV1.getOrderTypeids("msize");


										List<string> itemCarat = apivalFilSV1.getCStamp("carat");

										var adapterSizeFilSV = new ArrayAdapter<string>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, itemsize);
										drpFilSVsize.Adapter = adapterSizeFilSV;
										drpFilSVsize.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(onItemSelected);
										li4.AddView(drpFilSVsize);
										li.AddView(li4);

										TableRow li5 = new TableRow(Activity);
										TextView l5 = new TextView(Activity);
										l5.Text = "Dist  ";
										li5.AddView(l5);
										AutoCompleteTextView txtFilSVDist = new AutoCompleteTextView(Activity);
										txtFilSVDist.Id = 1000028;
										// As with paged results, distributors are loaded
										// unconditionally here, so the CID value has no special
										// handling.
										Distitems = apivalFilSV1.getOrderTypeVal("distributorList");
										Distitemvaluess = apivalFilSV1.getOrderTypeVal("distributorIds");
										List<string> itemCarat1 = apivalFilSV1.getOrderTypeVal("carat");
										List<int> itemCarat12 = apivalFilSV1.getOrderTypeids("carat");

										int carsel = int.Parse(xmlDistSV1.ChildNodes[6].InnerText);

										var Distadaptertmpl = new ArrayAdapter<String>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, Distitems);
										txtFilSVDist.Adapter = Distadaptertmpl;
										// Only this dialog gives the distributor box a fixed
										// width.
										txtFilSVDist.SetWidth(150);
										li5.AddView(txtFilSVDist);
										li.AddView(li5);

										TableRow li6 = new TableRow(Activity);
										Button btnFilSVord = new Button(Activity);

										btnFilSVord.Text = "Create Order";
										btnFilSVord.Click += delegate
										{
											AlertDialog dialogext = new AlertDialog.Builder(Activity).Create();
											dialogext.SetTitle("L U M O R A");
											if (txtFilSVDno.Text == "")
											{
												dialogext.SetMessage("Please Select Design !");
												dialogext.Show();
												return;
											}
											if (txtFilSVPcs.Text == "")
											{
												dialogext.SetMessage("Please Put Pcs !");
												dialogext.Show();
												return;
											}
											if (txtFilSVWt.Text == "")
											{
												dialogext.SetMessage("Please Put Weight !");
												dialogext.Show();
												return;
											}
											if (drpFilSVsize.SelectedItemPosition < 1)
											{
												dialogext.SetMessage("Please Select Size !");
												dialogext.Show();
												return;
											}

											if (txtFilSVDist.Text == "" || Distitems.FindIndex(x => x == txtFilSVDist.Text) < 0)
											{
												dialogext.SetMessage("Please Select Dist !");
												dialogext.Show();
												return;
											}

											string DST = Distitemvaluess[(Distitems.FindIndex(x => x == txtFilSVDist.Text))];
											string Carat = itemCarat[carsel];
											string Size = drpFilSVsize.GetItemAtPosition(drpFilSVsize.SelectedItemPosition).ToString();
											string strResponse;
											try
											{
											strResponse = apivalFilSV1.SaveOrder("", DST, Carat, txtFilSVPcs.Text, "", txtFilSVDno.Text, "", Size, "", "0");
											}
											catch (Exception ex)
											{
												dialogext.SetMessage(ex.Message);
												dialogext.Show();
												return;
											}

											dialogext.SetMessage(strResponse);
											dialogext.Show();
										};
										li6.AddView(btnFilSVord);
										li.AddView(li6);
										builder.SetView(li);

										AlertDialog dialog1 = builder.Create();
										dialog1.Show();
									};

									Bitmap bitmap1 = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=100" + "&WIDTH=100" + "&DESIGNNO=" + xmlDistSV.ChildNodes[1].InnerText);
									img.SetImageBitmap(bitmap1);
									img.Click += (sender, e) =>
										{
											AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

											ScrollView snc = new ScrollView(Activity);
											TableLayout li = new TableLayout(Activity);
											TableRow li1 = new TableRow(Activity);
											ImageView l1 = new ImageView(Activity);
											DisplayMetrics displaymetrics = Resources.DisplayMetrics;
											int width = displaymetrics.WidthPixels - 100;
											int height = displaymetrics.HeightPixels > displaymetrics.WidthPixels ? width : displaymetrics.HeightPixels - 50;
											ImageView row = sender as ImageView;
											TableRow tbrow = new TableRow(Activity);
											if (row != null)
											{
												tbrow = row.Parent.Parent.Parent as TableRow;
												View tbc1 = tbrow.FindViewById(0);
											}
											int i1 = -1;
											for (int i2 = 0; i2 < tbcat.ChildCount; i2++)
											{
												if (tbcat.GetChildAt(i2).Id == tbrow.Id)
												{
													i1 = i2 / 2;
													break;
												}
											}

											XmlNode xmlDistSV1 = null;
											if (i1 >= 0)
											{
												xmlDistSV1 = xmld1.ChildNodes[1].ChildNodes[i1];
											}

											Bitmap bitmap12 = getBitmapFromURL(this.BaseUrl + "GetDesignImage.aspx?" + this.UserNameParam + Uri.EscapeDataString(this.UserName) + "&PASSWORD=" + Uri.EscapeDataString(this.Password) + "&HEIGHT=" + height + "&WIDTH=" + width + "&DESIGNNO=" + xmlDistSV1.ChildNodes[1].InnerText);
											l1.SetImageBitmap(bitmap12);
											li1.AddView(l1);
											li.AddView(li1);
											snc.AddView(li);
											builder.SetView(snc);

											AlertDialog dialog2 = builder.Create();
											dialog2.Show();

										};
									tr2.AddView(img);
									tr4.AddView(tr2);

									TableRow tr3 = new TableRow(Activity);
									TextView txt = new TextView(Activity);
									txt.Text = "DesignNo : ";
									txt.SetTextColor(Android.Graphics.Color.Black);
									tr3.AddView(txt);
									TextView txt1 = new TextView(Activity);
									txt1.Text = xmlDistSV.ChildNodes[1].InnerText;
									txt1.SetTextColor(Android.Graphics.Color.Black);
									// pageNumbers starts empty on this path and is filled from the
									// first record without clearing.
									totalPages = int.Parse(xmlDistSV.ChildNodes[9].InnerText);
									if (j == 0)
									{
										for (int pageIdx = 0; pageIdx < totalPages; pageIdx++)
										{
											pageNumbers.Add((pageIdx + 1).ToString());
										}
										var adapterp = new ArrayAdapter<String>(Activity.BaseContext, Android.Resource.Layout.SimpleSpinnerItem, pageNumbers);
										drpPage.Adapter = adapterp;
									}
									tr3.AddView(txt1);
									tr6.AddView(tr3);
									TableRow tr4_1 = new TableRow(Activity);
									TextView txt4_1 = new TextView(Activity);
									txt4_1.Text = "Pcs    : ";
									txt4_1.SetTextColor(Android.Graphics.Color.Black);
									tr4_1.AddView(txt4_1);
									TextView txt1_1 = new TextView(Activity);
									txt1_1.Text = xmlDistSV.ChildNodes[2].InnerText;
									txt1_1.SetTextColor(Android.Graphics.Color.Black);
									tr4_1.AddView(txt1_1);
									tr6.AddView(tr4_1);
									TableRow tr5 = new TableRow(Activity);
									TextView txt5 = new TextView(Activity);
									txt5.Text = "WT     :";
									txt5.SetTextColor(Android.Graphics.Color.Black);
									tr5.AddView(txt5);
									TextView txt1_5 = new TextView(Activity);
									txt1_5.Text = xmlDistSV.ChildNodes[3].InnerText;
									txt1_5.SetTextColor(Android.Graphics.Color.Black);
									tr5.AddView(txt1_5);
									tr6.AddView(tr5);
									tr1.AddView(tr4);
									tr1.AddView(tr6);
									TableRow dRow = new TableRow(Activity);
									dRow.HorizontalFadingEdgeEnabled = true;
									dRow.SetMinimumHeight(1);

									// Divider rows here are Gray, while the re-rendered tables use
									// LightGray.
									dRow.SetBackgroundColor(Android.Graphics.Color.Gray);
									tbcat.AddView(tr1);
									tbcat.AddView(dRow);
								}
							}
						}
					}

					break;

				default:
					break;

			}

			return rootView;
		}

		/// <summary>
		/// Receives the picked date. monthOfYear is zero-based, so 11 becomes December after the
		/// +1. The label is found through the fragment's current View, so it only updates while
		/// that view exists.
		/// </summary>
		public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
		{
			DateTime date = new DateTime(year, monthOfYear + 1, dayOfMonth);
			View.FindViewById<TextView>(Resource.Id.lblFromDate).Text = date.ToString("yyyy-MMM-dd");
		}
		/// <summary>
		/// WebView client shared by all web screens; it keeps navigation in-app and hides the
		/// shared progress bar.
		/// </summary>
		public class HelloWebViewClient : WebViewClient
		{
			/// <summary>
			/// Returning false lets the WebView load every followed link itself rather than passing
			/// it to another app.
			/// </summary>
			public override bool ShouldOverrideUrlLoading(WebView view, string url)
			{
				return false;
			}
			public override void OnLoadResource(WebView view, string url)
			{

			}
			/// <summary>
			/// Hides the static progress bar set by the case that created this client, or by a
			/// later one, since the field is shared.
			/// </summary>
			public override void OnPageFinished(WebView view, string url)
			{
				base.OnPageFinished(view, url);
				progressbar.Visibility = Android.Views.ViewStates.Gone;
			}
		}
		/// <summary>
		/// Downloads the whole response into memory and decodes it. IOException and WebException
		/// give null, while other exceptions reach the caller. DecodeByteArray also returns null
		/// for bytes that are not an image.
		/// </summary>
		public static Bitmap getBitmapFromURL(string src)
		{
			try
			{
				System.Net.WebClient wc = new System.Net.WebClient();
				byte[] bytes = wc.DownloadData(src);
				return BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
			}
			catch (IOException)
			{
				return null;
			}
			catch (WebException)
			{
				return null;
			}
		}

		/// <summary>
		/// Accepts any request code. A cancelled capture or a missing target file returns early.
		/// Otherwise it asks the media scanner to index the new photo, then shows a version bounded
		/// near 100x100 in _imageView.
		/// </summary>
		public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (resultCode != Result.Ok || _file == null)
				return;

			var mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
			var contentUri = Android.Net.Uri.FromFile(_file);
			mediaScanIntent.SetData(contentUri);
			Activity.SendBroadcast(mediaScanIntent);

			Bitmap bitmap = BitmapFactory.DecodeFile(_file.CanonicalPath);

			// The resized bitmap is handed to the view and then a confirmation dialog is shown.
			using (Bitmap resizedBitmap = LoadAndResizeBitmap(_file.Path, 100, 100))
			{
				_imageView.SetImageBitmap(resizedBitmap);
				AlertDialog dialog = new AlertDialog.Builder(Activity).Create();
				dialog.SetTitle("L U M O R A");
				dialog.SetMessage("setBitmap.");
				dialog.Show();
			}
		}
		/// <summary>
		/// Two-pass decode: the first pass reads only the image bounds, and the second decodes with
		/// a sample size taken from the shorter side. For example, a 4000x3000 photo with a 100
		/// target gives 3000/100 = 30. The decoder rounds that down to 16, for about 250x187.
		/// </summary>
		public static Bitmap LoadAndResizeBitmap(string fileName, int width, int height)
		{

			BitmapFactory.Options options = new BitmapFactory.Options { InPurgeable = true, InJustDecodeBounds = true };
			BitmapFactory.DecodeFile(fileName, options);

			int outHeight = options.OutHeight;
			int outWidth = options.OutWidth;
			int inSampleSize = 1;

			if (outHeight > height || outWidth > width)
			{
				// Integer division can give 0 for small images. For example, 150x80 with a 100
				// target gives 80/100 = 0, and a sample size of 0 or 1 decodes at full size.
				inSampleSize = outWidth > outHeight ? (outHeight / height) : (outWidth / width);
			}


			options.InSampleSize = inSampleSize;
			// Turning bounds-only off makes the second DecodeFile return real pixels.
			options.InJustDecodeBounds = false;

			Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

			return resizedBitmap;
		}
		/// <summary>
		/// Builds an alert dialog whose content is the inflated dialog_signin layout. It is
		/// declared without override, so it runs only when something calls it by name.
		/// </summary>
		public Dialog onCreateDialog(Bundle savedInstanceState)
		{
			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			LayoutInflater inflater = Activity.LayoutInflater;

			builder.SetView(inflater.Inflate(Resource.Layout.dialog_signin, null));
			return builder.Create();
		}
		/// <summary>
		/// Child 0 of a spinner is the view showing the current item. The cast relies on the item
		/// layout being a TextView, as SimpleSpinnerItem is, and here it is painted black.
		/// </summary>
		public void onItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			Spinner s = (Spinner)sender;
			((TextView)s.GetChildAt(0)).SetTextColor(Android.Graphics.Color.Black);
		}
		/// <summary>
		/// Same as onItemSelected but paints the shown item white; the size spinners in dialogs
		/// from paged results use it.
		/// </summary>
		public void onItemSelected01(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			Spinner s = (Spinner)sender;
			((TextView)s.GetChildAt(0)).SetTextColor(Android.Graphics.Color.White);
		}

		/// <summary>
		/// Marking the event unhandled lets the touch continue to the view's default processing.
		/// </summary>
		public void tTouch(object sender, View.TouchEventArgs args)
		{
			args.Handled = false;
		}
		/// <summary>
		/// Hides the shared progress bar, the same step HelloWebViewClient.OnPageFinished takes.
		/// </summary>
		public void onPageFinished(WebView view, string url)
		{
			progressbar.Visibility = Android.Views.ViewStates.Gone;
		}


	}
}
