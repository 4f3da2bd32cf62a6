#pragma warning disable 1591

namespace ZenmeLix
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues()
		{
		}
		public Resource()
		{
		}
		public class Animation
		{
			// aapt resource value: 0x7f040000
			public const int slide_in_left = 2130968576;

			// aapt resource value: 0x7f040001
			public const int slide_in_right = 2130968577;

			// aapt resource value: 0x7f040002
			public const int slide_out_left = 2130968578;

			// aapt resource value: 0x7f040003
			public const int slide_out_right = 2130968579;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public class Array
		{
			// aapt resource value: 0x7f060000
			public const int MenuArray = 2131099648;
			// aapt resource value: 0x7f060001
			public const int menu_array = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int planets_array = 2131099650;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			// aapt resource value: 0x7f080002
			public const int CTH = 2131230722;

			// aapt resource value: 0x7f080003
			public const int CTH1 = 2131230723;

			// aapt resource value: 0x7f080000
			public const int custom_theme_color = 2131230720;

			// aapt resource value: 0x7f080001
			public const int custom_theme_color1 = 2131230721;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Drawable
		{
			// aapt resource value: 0x7f020000
			public const int action_other = 2130837504;

			// aapt resource value: 0x7f020001
			public const int action_search = 2130837505;

			// aapt resource value: 0x7f020002
			public const int back = 2130837506;

			// aapt resource value: 0x7f020003
			public const int BG = 2130837507;

			// aapt resource value: 0x7f020004
			public const int bg01 = 2130837508;

			// aapt resource value: 0x7f020005
			public const int BG01png = 2130837509;

			// aapt resource value: 0x7f020006
			public const int BG02 = 2130837510;

			// aapt resource value: 0x7f020007
			public const int BG03 = 2130837511;

			// aapt resource value: 0x7f020008
			public const int BG03png = 2130837512;

			// aapt resource value: 0x7f020009
			public const int BG05 = 2130837513;

			// aapt resource value: 0x7f02000a
			public const int BGN001 = 2130837514;

			// aapt resource value: 0x7f02000b
			public const int BGN002 = 2130837515;

			// aapt resource value: 0x7f02000c
			public const int BGN003 = 2130837516;

			// aapt resource value: 0x7f02000d
			public const int BGN004 = 2130837517;

			// aapt resource value: 0x7f02000e
			public const int BlackBG = 2130837518;

			// aapt resource value: 0x7f02000f
			public const int BlueBG = 2130837519;

			// aapt resource value: 0x7f020010
			public const int border = 2130837520;

			// aapt resource value: 0x7f020011
			public const int btnAddPerson = 2130837521;

			// aapt resource value: 0x7f020012
			public const int buy = 2130837522;

			// aapt resource value: 0x7f020013
			public const int C = 2130837523;

			// aapt resource value: 0x7f020014
			public const int calander = 2130837524;

			// aapt resource value: 0x7f020015
			public const int Camera = 2130837525;

			// aapt resource value: 0x7f020016
			public const int camera01 = 2130837526;

			// aapt resource value: 0x7f020017
			public const int camera02 = 2130837527;

			// aapt resource value: 0x7f020018
			public const int Camera2 = 2130837528;

			// aapt resource value: 0x7f020019
			public const int Camera26060 = 2130837529;

			// aapt resource value: 0x7f02001a
			public const int Camera2_30 = 2130837530;

			// aapt resource value: 0x7f02001b
			public const int Camera_32 = 2130837531;

			// aapt resource value: 0x7f02001c
			public const int CameraNO = 2130837532;

			// aapt resource value: 0x7f02001d
			public const int CATALOG = 2130837533;

			// aapt resource value: 0x7f02001e
			public const int CF = 2130837534;

			// aapt resource value: 0x7f02001f
			public const int CheckMark = 2130837535;

			// aapt resource value: 0x7f020020
			public const int CheckMark2 = 2130837536;

			// aapt resource value: 0x7f020021
			public const int close1 = 2130837537;

			// aapt resource value: 0x7f020022
			public const int default001 = 2130837538;

			// aapt resource value: 0x7f020023
			public const int Default01 = 2130837539;

			// aapt resource value: 0x7f020024
			public const int Default02 = 2130837540;

			// aapt resource value: 0x7f020025
			public const int Default03 = 2130837541;

			// aapt resource value: 0x7f020026
			public const int delete = 2130837542;

			// aapt resource value: 0x7f020027
			public const int drawer_shadow_dark = 2130837543;

			// aapt resource value: 0x7f020028
			public const int drawer_shadow_light = 2130837544;

			// aapt resource value: 0x7f020029
			public const int dropdown = 2130837545;

			// aapt resource value: 0x7f02002a
			public const int filter = 2130837546;

			// aapt resource value: 0x7f02002b
			public const int filter1 = 2130837547;

			// aapt resource value: 0x7f02002c
			public const int filterN = 2130837548;

			// aapt resource value: 0x7f02002d
			public const int G = 2130837549;

			// aapt resource value: 0x7f02002e
			public const int gainslogo = 2130837550;

			// aapt resource value: 0x7f02002f
			public const int gainslogo01 = 2130837551;

			// aapt resource value: 0x7f020030
			public const int greyback = 2130837552;

			// aapt resource value: 0x7f020031
			public const int Grid1 = 2130837553;

			// aapt resource value: 0x7f020032
			public const int Grid2 = 2130837554;

			// aapt resource value: 0x7f020033
			public const int ic_drawer_dark = 2130837555;

			// aapt resource value: 0x7f020034
			public const int ic_drawer_light = 2130837556;

			// aapt resource value: 0x7f020035
			public const int Icon = 2130837557;

			// aapt resource value: 0x7f020036
			public const int images = 2130837558;

			// aapt resource value: 0x7f020037
			public const int like = 2130837559;

			// aapt resource value: 0x7f020038
			public const int LIVESTOCK = 2130837560;

			// aapt resource value: 0x7f020039
			public const int M = 2130837561;

			// aapt resource value: 0x7f02003a
			public const int M_wish = 2130837562;

			// aapt resource value: 0x7f02003b
			public const int NEWORDER = 2130837563;

			// aapt resource value: 0x7f02003c
			public const int next = 2130837564;

			// aapt resource value: 0x7f02003d
			public const int O = 2130837565;

			// aapt resource value: 0x7f02003e
			public const int ORO_Logo = 2130837566;

			// aapt resource value: 0x7f02003f
			public const int OROLogo = 2130837567;

			// aapt resource value: 0x7f020040
			public const int P = 2130837568;

			// aapt resource value: 0x7f020041
			public const int photo = 2130837569;

			// aapt resource value: 0x7f020042
			public const int photo6060 = 2130837570;

			// aapt resource value: 0x7f020043
			public const int photo_30 = 2130837571;

			// aapt resource value: 0x7f020044
			public const int photoNO = 2130837572;

			// aapt resource value: 0x7f020045
			public const int prev = 2130837573;

			// aapt resource value: 0x7f020046
			public const int PROFILE = 2130837574;

			// aapt resource value: 0x7f020047
			public const int RectBorder = 2130837575;

			// aapt resource value: 0x7f020048
			public const int rLeft = 2130837576;

			// aapt resource value: 0x7f020049
			public const int rRight = 2130837577;

			// aapt resource value: 0x7f02004a
			public const int save = 2130837578;

			// aapt resource value: 0x7f02004b
			public const int save2 = 2130837579;

			// aapt resource value: 0x7f02004c
			public const int save26060 = 2130837580;

			// aapt resource value: 0x7f02004d
			public const int Save_23 = 2130837581;

			// aapt resource value: 0x7f02004e
			public const int Save_24 = 2130837582;

			// aapt resource value: 0x7f02004f
			public const int SaveN = 2130837583;

			// aapt resource value: 0x7f020050
			public const int SCamera01 = 2130837584;

			// aapt resource value: 0x7f020051
			public const int shopping_cart = 2130837585;

			// aapt resource value: 0x7f020052
			public const int VIEWORDER = 2130837586;

			// aapt resource value: 0x7f020053
			public const int W1 = 2130837587;

			// aapt resource value: 0x7f020054
			public const int wbg = 2130837588;

			// aapt resource value: 0x7f020055
			public const int wbg1 = 2130837589;

			// aapt resource value: 0x7f020056
			public const int wbg2 = 2130837590;

			// aapt resource value: 0x7f020057
			public const int wbg3 = 2130837591;

			// aapt resource value: 0x7f020058
			public const int WISHLIST = 2130837592;

			// aapt resource value: 0x7f020059
			public const int wishlist_blue = 2130837593;

			// aapt resource value: 0x7f02005a
			public const int wishlist_gray = 2130837594;

			// aapt resource value: 0x7f02005b
			public const int wishlist_N = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int Boarderstop = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int EHOME = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int Filter1 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int Filter2 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int Gbg = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int Go = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int ImgDel = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int RowButton = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int acl = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int b6new = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int back1 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int back2 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int calnd = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int camera = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int clickimage = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int continue2 = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int create_order = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int filternotuse = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int filteruse = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int home = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int leftarrow = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int listheadnew = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int ll_border = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int plusnew = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int red2 = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int rightarrow = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int sendbutton1 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int ti = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int trash = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int upload = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int wishzylist = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int wishzylist2 = 2130837627;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			// aapt resource value: 0x7f0a0013
			public const int DateBtn = 2131361811;

			// aapt resource value: 0x7f0a00d1
			public const int ImgDesign2 = 2131362001;

			// aapt resource value: 0x7f0a00c2
			public const int Layout1 = 2131361986;

			// aapt resource value: 0x7f0a00d9
			public const int Logo = 2131362009;

			// aapt resource value: 0x7f0a00b4
			public const int Norder2 = 2131361972;

			// aapt resource value: 0x7f0a00b6
			public const int OpenCam = 2131361974;

			// aapt resource value: 0x7f0a00b9
			public const int OpenGal = 2131361977;

			// aapt resource value: 0x7f0a00be
			public const int SaveBtn = 2131361982;

			// aapt resource value: 0x7f0a00d8
			public const int ScrollView1 = 2131362008;

			// aapt resource value: 0x7f0a0101
			public const int TR1 = 2131362049;

			// aapt resource value: 0x7f0a00d0
			public const int TRowImage = 2131362000;

			// aapt resource value: 0x7f0a006d
			public const int TableLayout2 = 2131361901;

			// aapt resource value: 0x7f0a00c3
			public const int TblDate = 2131361987;

			// aapt resource value: 0x7f0a00b5
			public const int TblRowCam = 2131361973;

			// aapt resource value: 0x7f0a00b8
			public const int TblRowGal = 2131361976;

			// aapt resource value: 0x7f0a00bd
			public const int TblRowSave = 2131361981;

			// aapt resource value: 0x7f0a00b7
			public const int TextCam = 2131361975;

			// aapt resource value: 0x7f0a00ba
			public const int TextGal = 2131361978;

			// aapt resource value: 0x7f0a00bf
			public const int TextSave = 2131361983;

			// aapt resource value: 0x7f0a00a4
			public const int aDistributor = 2131361956;

			// aapt resource value: 0x7f0a0106
			public const int action_slidingpane = 2131362054;

			// aapt resource value: 0x7f0a0105
			public const int action_websearch = 2131362053;

			// aapt resource value: 0x7f0a0090
			public const int btnAction1 = 2131361936;

			// aapt resource value: 0x7f0a0093
			public const int btnAction2 = 2131361939;

			// aapt resource value: 0x7f0a0097
			public const int btnAction3 = 2131361943;

			// aapt resource value: 0x7f0a0023
			public const int btnAdd = 2131361827;

			// aapt resource value: 0x7f0a0015
			public const int btnAddPerson = 2131361813;

			// aapt resource value: 0x7f0a0022
			public const int btnAddtoCart = 2131361826;

			// aapt resource value: 0x7f0a00a8
			public const int btnCamera = 2131361960;

			// aapt resource value: 0x7f0a0091
			public const int btnCancel1 = 2131361937;

			// aapt resource value: 0x7f0a0095
			public const int btnCancel2 = 2131361941;

			// aapt resource value: 0x7f0a0098
			public const int btnCancel3 = 2131361944;

			// aapt resource value: 0x7f0a0025
			public const int btnCart = 2131361829;

			// aapt resource value: 0x7f0a0027
			public const int btnCartCheck = 2131361831;

			// aapt resource value: 0x7f0a008b
			public const int btnCatalog = 2131361931;

			// aapt resource value: 0x7f0a0024
			public const int btnFilter = 2131361828;

			// aapt resource value: 0x7f0a001a
			public const int btnFilters = 2131361818;

			// aapt resource value: 0x7f0a009a
			public const int btnGrid1 = 2131361946;

			// aapt resource value: 0x7f0a0075
			public const int btnLogin = 2131361909;

			// aapt resource value: 0x7f0a00e9
			public const int btnPersonList = 2131362025;

			// aapt resource value: 0x7f0a007c
			public const int btnRegister = 2131361916;

			// aapt resource value: 0x7f0a00e3
			public const int btnSAddtoCart = 2131362019;

			// aapt resource value: 0x7f0a00e5
			public const int btnSCart = 2131362021;

			// aapt resource value: 0x7f0a00b3
			public const int btnSave = 2131361971;

			// aapt resource value: 0x7f0a001c
			public const int btnSort = 2131361820;

			// aapt resource value: 0x7f0a0094
			public const int btnSubSubmenu = 2131361940;

			// aapt resource value: 0x7f0a008d
			public const int btnSubmenu1 = 2131361933;

			// aapt resource value: 0x7f0a008e
			public const int btnSubmenu2 = 2131361934;

			// aapt resource value: 0x7f0a007f
			public const int btnVerify = 2131361919;

			// aapt resource value: 0x7f0a0089
			public const int btnViewDesign = 2131361929;

			// aapt resource value: 0x7f0a008a
			public const int btnViewOrder = 2131361930;

			// aapt resource value: 0x7f0a00e4
			public const int btnWishList = 2131362020;

			// aapt resource value: 0x7f0a0068
			public const int button1 = 2131361896;

			// aapt resource value: 0x7f0a0077
			public const int content_frame = 2131361911;

			// aapt resource value: 0x7f0a009d
			public const int dateDisplay = 2131361949;

			// aapt resource value: 0x7f0a00d4
			public const int datePicker1 = 2131362004;

			// aapt resource value: 0x7f0a0076
			public const int drawer_layout = 2131361910;

			// aapt resource value: 0x7f0a00b0
			public const int drpCarat = 2131361968;

			// aapt resource value: 0x7f0a000b
			public const int drpCode = 2131361803;

			// aapt resource value: 0x7f0a00cf
			public const int drpEnColor = 2131361999;

			// aapt resource value: 0x7f0a00a1
			public const int drpOrderType = 2131361953;

			// aapt resource value: 0x7f0a0019
			public const int drpPageNo = 2131361817;

			// aapt resource value: 0x7f0a00cc
			public const int drpRhcolor = 2131361996;

			// aapt resource value: 0x7f0a00ae
			public const int drpSize = 2131361966;

			// aapt resource value: 0x7f0a0081
			public const int imageButton1 = 2131361921;

			// aapt resource value: 0x7f0a0082
			public const int imageButton2 = 2131361922;

			// aapt resource value: 0x7f0a0084
			public const int imageButton3 = 2131361924;

			// aapt resource value: 0x7f0a0085
			public const int imageButton4 = 2131361925;

			// aapt resource value: 0x7f0a0086
			public const int imageButton5 = 2131361926;

			// aapt resource value: 0x7f0a0083
			public const int imageButton6 = 2131361923;

			// aapt resource value: 0x7f0a006c
			public const int imageView1 = 2131361900;

			// aapt resource value: 0x7f0a00c1
			public const int imgCam = 2131361985;

			// aapt resource value: 0x7f0a0069
			public const int imgDesign = 2131361897;

			// aapt resource value: 0x7f0a00a9
			public const int imgDesignView = 2131361961;

			// aapt resource value: 0x7f0a00f3
			public const int lblAddress = 2131362035;

			// aapt resource value: 0x7f0a00f2
			public const int lblAddressTitle = 2131362034;

			// aapt resource value: 0x7f0a00ea
			public const int lblCID = 2131362026;

			// aapt resource value: 0x7f0a00d7
			public const int lblCName = 2131362007;

			// aapt resource value: 0x7f0a00eb
			public const int lblCType = 2131362027;

			// aapt resource value: 0x7f0a00af
			public const int lblCarat = 2131361967;

			// aapt resource value: 0x7f0a00de
			public const int lblCheckCode = 2131362014;

			// aapt resource value: 0x7f0a00dd
			public const int lblChk = 2131362013;

			// aapt resource value: 0x7f0a00f5
			public const int lblCity = 2131362037;

			// aapt resource value: 0x7f0a00f4
			public const int lblCityTitle = 2131362036;

			// aapt resource value: 0x7f0a00b1
			public const int lblComments = 2131361969;

			// aapt resource value: 0x7f0a00ec
			public const int lblCompTitle = 2131362028;

			// aapt resource value: 0x7f0a00ed
			public const int lblCompany = 2131362029;

			// aapt resource value: 0x7f0a0026
			public const int lblCount = 2131361830;

			// aapt resource value: 0x7f0a00f9
			public const int lblCountry = 2131362041;

			// aapt resource value: 0x7f0a00f8
			public const int lblCountryTitle = 2131362040;

			// aapt resource value: 0x7f0a002b
			public const int lblDesign = 2131361835;

			// aapt resource value: 0x7f0a00a3
			public const int lblDist = 2131361955;

			// aapt resource value: 0x7f0a00ff
			public const int lblEmailId = 2131362047;

			// aapt resource value: 0x7f0a00fe
			public const int lblEmailIdTitle = 2131362046;

			// aapt resource value: 0x7f0a00ce
			public const int lblEn = 2131361998;

			// aapt resource value: 0x7f0a00fd
			public const int lblMobileNum = 2131362045;

			// aapt resource value: 0x7f0a00fc
			public const int lblMobileTitle = 2131362044;

			// aapt resource value: 0x7f0a00da
			public const int lblMsg = 2131362010;

			// aapt resource value: 0x7f0a00fb
			public const int lblName = 2131362043;

			// aapt resource value: 0x7f0a00fa
			public const int lblNameTitle = 2131362042;

			// aapt resource value: 0x7f0a00db
			public const int lblOrd = 2131362011;

			// aapt resource value: 0x7f0a00dc
			public const int lblOrdId = 2131362012;

			// aapt resource value: 0x7f0a001b
			public const int lblOrderType = 2131361819;

			// aapt resource value: 0x7f0a0018
			public const int lblPageNo = 2131361816;

			// aapt resource value: 0x7f0a002d
			public const int lblPc = 2131361837;

			// aapt resource value: 0x7f0a00aa
			public const int lblPcs = 2131361962;

			// aapt resource value: 0x7f0a00f1
			public const int lblPhoneNum = 2131362033;

			// aapt resource value: 0x7f0a00f0
			public const int lblPhoneNumTitle = 2131362032;

			// aapt resource value: 0x7f0a0030
			public const int lblPieces = 2131361840;

			// aapt resource value: 0x7f0a000a
			public const int lblPlus = 2131361802;

			// aapt resource value: 0x7f0a00cb
			public const int lblRh = 2131361995;

			// aapt resource value: 0x7f0a00ad
			public const int lblSize = 2131361965;

			// aapt resource value: 0x7f0a00f7
			public const int lblState = 2131362039;

			// aapt resource value: 0x7f0a00f6
			public const int lblStateTitle = 2131362038;

			// aapt resource value: 0x7f0a00ef
			public const int lblUrl = 2131362031;

			// aapt resource value: 0x7f0a00ee
			public const int lblUrlTitle = 2131362030;

			// aapt resource value: 0x7f0a0032
			public const int lblWt = 2131361842;

			// aapt resource value: 0x7f0a0078
			public const int left_drawer = 2131361912;

			// aapt resource value: 0x7f0a0066
			public const int linearLayout1 = 2131361894;

			// aapt resource value: 0x7f0a00c0
			public const int progressBar1 = 2131361984;

			// aapt resource value: 0x7f0a001d
			public const int scrlCat = 2131361821;

			// aapt resource value: 0x7f0a0104
			public const int scrv = 2131362052;

			// aapt resource value: 0x7f0a009e
			public const int setDate = 2131361950;

			// aapt resource value: 0x7f0a00a6
			public const int setdesign = 2131361958;

			// aapt resource value: 0x7f0a00e6
			public const int spinner1 = 2131362022;

			// aapt resource value: 0x7f0a009b
			public const int tRow1 = 2131361947;

			// aapt resource value: 0x7f0a0100
			public const int table1 = 2131362048;

			// aapt resource value: 0x7f0a000f
			public const int tableCity = 2131361807;

			// aapt resource value: 0x7f0a0011
			public const int tableDOB = 2131361809;

			// aapt resource value: 0x7f0a00d3
			public const int tableData = 2131362003;

			// aapt resource value: 0x7f0a000d
			public const int tableEmail = 2131361805;

			// aapt resource value: 0x7f0a006a
			public const int tableHeader = 2131361898;

			// aapt resource value: 0x7f0a0036
			public const int tableImgRw = 2131361846;

			// aapt resource value: 0x7f0a0005
			public const int tableLN = 2131361797;

			// aapt resource value: 0x7f0a001f
			public const int tableLayout1 = 2131361823;

			// aapt resource value: 0x7f0a0020
			public const int tableLayout1p1 = 2131361824;

			// aapt resource value: 0x7f0a0029
			public const int tableLayout1p2 = 2131361833;

			// aapt resource value: 0x7f0a0035
			public const int tableLayout1p4 = 2131361845;

			// aapt resource value: 0x7f0a0000
			public const int tableLayout2 = 2131361792;

			// aapt resource value: 0x7f0a007d
			public const int tableLayoutP = 2131361917;

			// aapt resource value: 0x7f0a0038
			public const int tableRow01 = 2131361848;

			// aapt resource value: 0x7f0a0052
			public const int tableRow010 = 2131361874;

			// aapt resource value: 0x7f0a005d
			public const int tableRow013 = 2131361885;

			// aapt resource value: 0x7f0a0041
			public const int tableRow04 = 2131361857;

			// aapt resource value: 0x7f0a0049
			public const int tableRow07 = 2131361865;

			// aapt resource value: 0x7f0a0017
			public const int tableRow1 = 2131361815;

			// aapt resource value: 0x7f0a0050
			public const int tableRow10 = 2131361872;

			// aapt resource value: 0x7f0a0054
			public const int tableRow11 = 2131361876;

			// aapt resource value: 0x7f0a0056
			public const int tableRow12 = 2131361878;

			// aapt resource value: 0x7f0a005b
			public const int tableRow13 = 2131361883;

			// aapt resource value: 0x7f0a005f
			public const int tableRow14 = 2131361887;

			// aapt resource value: 0x7f0a0061
			public const int tableRow15 = 2131361889;

			// aapt resource value: 0x7f0a00ac
			public const int tableRow16 = 2131361964;

			// aapt resource value: 0x7f0a00a2
			public const int tableRow17 = 2131361954;

			// aapt resource value: 0x7f0a00a5
			public const int tableRow18 = 2131361957;

			// aapt resource value: 0x7f0a00a0
			public const int tableRow19 = 2131361952;

			// aapt resource value: 0x7f0a0028
			public const int tableRow2 = 2131361832;

			// aapt resource value: 0x7f0a002f
			public const int tableRow3 = 2131361839;

			// aapt resource value: 0x7f0a003f
			public const int tableRow4 = 2131361855;

			// aapt resource value: 0x7f0a0079
			public const int tableRow41 = 2131361913;

			// aapt resource value: 0x7f0a0001
			public const int tableRow5 = 2131361793;

			// aapt resource value: 0x7f0a0021
			public const int tableRow5p1 = 2131361825;

			// aapt resource value: 0x7f0a002a
			public const int tableRow5p2 = 2131361834;

			// aapt resource value: 0x7f0a0034
			public const int tableRow5p4 = 2131361844;

			// aapt resource value: 0x7f0a0003
			public const int tableRow6 = 2131361795;

			// aapt resource value: 0x7f0a0007
			public const int tableRow7 = 2131361799;

			// aapt resource value: 0x7f0a0009
			public const int tableRow8 = 2131361801;

			// aapt resource value: 0x7f0a0014
			public const int tableRow9 = 2131361812;

			// aapt resource value: 0x7f0a00e2
			public const int tableRowS1 = 2131362018;

			// aapt resource value: 0x7f0a00e7
			public const int tableRowS2 = 2131362023;

			// aapt resource value: 0x7f0a00e8
			public const int tableRowS3 = 2131362024;

			// aapt resource value: 0x7f0a00e1
			public const int tableStock = 2131362017;

			// aapt resource value: 0x7f0a00c9
			public const int tblCar = 2131361993;

			// aapt resource value: 0x7f0a001e
			public const int tblCatalogue = 2131361822;

			// aapt resource value: 0x7f0a0016
			public const int tblCatalogueHead = 2131361814;

			// aapt resource value: 0x7f0a006b
			public const int tblImagrPopUp = 2131361899;

			// aapt resource value: 0x7f0a00d6
			public const int tblOrderView = 2131362006;

			// aapt resource value: 0x7f0a00c6
			public const int tblPcs = 2131361990;

			// aapt resource value: 0x7f0a00d2
			public const int tblPopUp = 2131362002;

			// aapt resource value: 0x7f0a00c8
			public const int tblSize = 2131361992;

			// aapt resource value: 0x7f0a00c7
			public const int tblWt = 2131361991;

			// aapt resource value: 0x7f0a00cd
			public const int tblen = 2131361997;

			// aapt resource value: 0x7f0a00ca
			public const int tblrh = 2131361994;

			// aapt resource value: 0x7f0a00df
			public const int text1 = 2131362015;

			// aapt resource value: 0x7f0a006e
			public const int textView1 = 2131361902;

			// aapt resource value: 0x7f0a007a
			public const int textView11 = 2131361914;

			// aapt resource value: 0x7f0a0103
			public const int textView13 = 2131362051;

			// aapt resource value: 0x7f0a009c
			public const int textView2 = 2131361948;

			// aapt resource value: 0x7f0a0072
			public const int textView3 = 2131361906;

			// aapt resource value: 0x7f0a0074
			public const int textView4 = 2131361908;

			// aapt resource value: 0x7f0a0102
			public const int textView8 = 2131362050;

			// aapt resource value: 0x7f0a00e0
			public const int textview = 2131362016;

			// aapt resource value: 0x7f0a008c
			public const int tlMainMenu = 2131361932;

			// aapt resource value: 0x7f0a0088
			public const int tlNavMenu = 2131361928;

			// aapt resource value: 0x7f0a0096
			public const int tlSubSubmenu = 2131361942;

			// aapt resource value: 0x7f0a008f
			public const int tlSubmenu1 = 2131361935;

			// aapt resource value: 0x7f0a0092
			public const int tlSubmenu2 = 2131361938;

			// aapt resource value: 0x7f0a0039
			public const int tvCP1 = 2131361849;

			// aapt resource value: 0x7f0a0042
			public const int tvCP2 = 2131361858;

			// aapt resource value: 0x7f0a004a
			public const int tvCP3 = 2131361866;

			// aapt resource value: 0x7f0a0053
			public const int tvCP4 = 2131361875;

			// aapt resource value: 0x7f0a005e
			public const int tvCP5 = 2131361886;

			// aapt resource value: 0x7f0a0010
			public const int txtCity = 2131361808;

			// aapt resource value: 0x7f0a003d
			public const int txtCity1 = 2131361853;

			// aapt resource value: 0x7f0a0046
			public const int txtCity2 = 2131361862;

			// aapt resource value: 0x7f0a004e
			public const int txtCity3 = 2131361870;

			// aapt resource value: 0x7f0a0059
			public const int txtCity4 = 2131361881;

			// aapt resource value: 0x7f0a0064
			public const int txtCity5 = 2131361892;

			// aapt resource value: 0x7f0a00bb
			public const int txtComment = 2131361979;

			// aapt resource value: 0x7f0a00b2
			public const int txtComments = 2131361970;

			// aapt resource value: 0x7f0a0002
			public const int txtCompany = 2131361794;

			// aapt resource value: 0x7f0a00c4
			public const int txtDDate = 2131361988;

			// aapt resource value: 0x7f0a0067
			public const int txtDNo = 2131361895;

			// aapt resource value: 0x7f0a0012
			public const int txtDOB = 2131361810;

			// aapt resource value: 0x7f0a003e
			public const int txtDOB1 = 2131361854;

			// aapt resource value: 0x7f0a0047
			public const int txtDOB2 = 2131361863;

			// aapt resource value: 0x7f0a004f
			public const int txtDOB3 = 2131361871;

			// aapt resource value: 0x7f0a005a
			public const int txtDOB4 = 2131361882;

			// aapt resource value: 0x7f0a0065
			public const int txtDOB5 = 2131361893;

			// aapt resource value: 0x7f0a009f
			public const int txtDate = 2131361951;

			// aapt resource value: 0x7f0a00c5
			public const int txtDesign = 2131361989;

			// aapt resource value: 0x7f0a00a7
			public const int txtDesignNo = 2131361959;

			// aapt resource value: 0x7f0a0008
			public const int txtDesignation = 2131361800;

			// aapt resource value: 0x7f0a003a
			public const int txtDesignation1 = 2131361850;

			// aapt resource value: 0x7f0a0043
			public const int txtDesignation2 = 2131361859;

			// aapt resource value: 0x7f0a004b
			public const int txtDesignation3 = 2131361867;

			// aapt resource value: 0x7f0a0055
			public const int txtDesignation4 = 2131361877;

			// aapt resource value: 0x7f0a0060
			public const int txtDesignation5 = 2131361888;

			// aapt resource value: 0x7f0a002c
			public const int txtDesing = 2131361836;

			// aapt resource value: 0x7f0a000e
			public const int txtEmail = 2131361806;

			// aapt resource value: 0x7f0a003c
			public const int txtEmail1 = 2131361852;

			// aapt resource value: 0x7f0a0045
			public const int txtEmail2 = 2131361861;

			// aapt resource value: 0x7f0a004d
			public const int txtEmail3 = 2131361869;

			// aapt resource value: 0x7f0a0058
			public const int txtEmail4 = 2131361880;

			// aapt resource value: 0x7f0a0063
			public const int txtEmail5 = 2131361891;

			// aapt resource value: 0x7f0a006f
			public const int txtError = 2131361903;

			// aapt resource value: 0x7f0a0004
			public const int txtFN = 2131361796;

			// aapt resource value: 0x7f0a0099
			public const int txtHeader = 2131361945;

			// aapt resource value: 0x7f0a00bc
			public const int txtKt = 2131361980;

			// aapt resource value: 0x7f0a0006
			public const int txtLN = 2131361798;

			// aapt resource value: 0x7f0a0070
			public const int txtLogin = 2131361904;

			// aapt resource value: 0x7f0a0071
			public const int txtLoginName = 2131361905;

			// aapt resource value: 0x7f0a000c
			public const int txtMobile = 2131361804;

			// aapt resource value: 0x7f0a003b
			public const int txtMobile1 = 2131361851;

			// aapt resource value: 0x7f0a0044
			public const int txtMobile2 = 2131361860;

			// aapt resource value: 0x7f0a004c
			public const int txtMobile3 = 2131361868;

			// aapt resource value: 0x7f0a0057
			public const int txtMobile4 = 2131361879;

			// aapt resource value: 0x7f0a0062
			public const int txtMobile5 = 2131361890;

			// aapt resource value: 0x7f0a007b
			public const int txtMobileNo = 2131361915;

			// aapt resource value: 0x7f0a0073
			public const int txtPassword = 2131361907;

			// aapt resource value: 0x7f0a002e
			public const int txtPc = 2131361838;

			// aapt resource value: 0x7f0a00ab
			public const int txtPcs = 2131361963;

			// aapt resource value: 0x7f0a0037
			public const int txtPerson1 = 2131361847;

			// aapt resource value: 0x7f0a0040
			public const int txtPerson2 = 2131361856;

			// aapt resource value: 0x7f0a0048
			public const int txtPerson3 = 2131361864;

			// aapt resource value: 0x7f0a0051
			public const int txtPerson4 = 2131361873;

			// aapt resource value: 0x7f0a005c
			public const int txtPerson5 = 2131361884;

			// aapt resource value: 0x7f0a0031
			public const int txtPieces = 2131361841;

			// aapt resource value: 0x7f0a007e
			public const int txtVericode = 2131361918;

			// aapt resource value: 0x7f0a0033
			public const int txtWt = 2131361843;

			// aapt resource value: 0x7f0a0087
			public const int viewFlipper = 2131361927;

			// aapt resource value: 0x7f0a0080
			public const int webView1 = 2131361920;

			// aapt resource value: 0x7f0a00d5
			public const int webviewOrd = 2131362005;
			
			// aapt resource value: 0x7f0a0107
			public const int Kar = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int NrPHLay = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int OrderPic = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int RPHLay = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int RealPlaceHolder = 2131362059;
			
			// aapt resource value: 0x7f0a010c
			public const int TextView010 = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int TextView011 = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int TextView012 = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int TextView013 = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int TextView014 = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int TextView015 = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int TextView016 = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int TextView018 = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int TextView019 = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int TextView020 = 2131362069;
			
			// aapt resource value: 0x7f0a0116
			public const int TextView021 = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int TextView022 = 2131362071;
			
			// aapt resource value: 0x7f0a0118
			public const int TextView023 = 2131362072;
			
			// aapt resource value: 0x7f0a0119
			public const int TextView024 = 2131362073;
			
			// aapt resource value: 0x7f0a011a
			public const int TextView025 = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int TextView026 = 2131362075;
			
			// aapt resource value: 0x7f0a011c
			public const int TextView027 = 2131362076;
			
			// aapt resource value: 0x7f0a011d
			public const int TextView028 = 2131362077;
			
			// aapt resource value: 0x7f0a011e
			public const int TextView029 = 2131362078;
			
			// aapt resource value: 0x7f0a011f
			public const int TextView030 = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int TextView031 = 2131362080;
			
			// aapt resource value: 0x7f0a0121
			public const int TextView032 = 2131362081;
			
			// aapt resource value: 0x7f0a0122
			public const int TextView033 = 2131362082;
			
			// aapt resource value: 0x7f0a0123
			public const int TextView034 = 2131362083;
			
			// aapt resource value: 0x7f0a0124
			public const int TextView035 = 2131362084;
			
			// aapt resource value: 0x7f0a0125
			public const int TextView036 = 2131362085;
			
			// aapt resource value: 0x7f0a0126
			public const int TextView037 = 2131362086;
			
			// aapt resource value: 0x7f0a0127
			public const int TextView038 = 2131362087;
			
			// aapt resource value: 0x7f0a0128
			public const int TextView039 = 2131362088;
			
			// aapt resource value: 0x7f0a0129
			public const int TextView040 = 2131362089;
			
			// aapt resource value: 0x7f0a012a
			public const int WTitle = 2131362090;
			
			// aapt resource value: 0x7f0a012b
			public const int browseimage = 2131362091;
			
			// aapt resource value: 0x7f0a012c
			public const int btnCreateOrd = 2131362092;
			
			// aapt resource value: 0x7f0a012d
			public const int btnDispImage = 2131362093;
			
			// aapt resource value: 0x7f0a012e
			public const int btnFromDate = 2131362094;
			
			// aapt resource value: 0x7f0a012f
			public const int btnGetOTP = 2131362095;
			
			// aapt resource value: 0x7f0a0130
			public const int btnImgChk = 2131362096;
			
			// aapt resource value: 0x7f0a0131
			public const int btnList = 2131362097;
			
			// aapt resource value: 0x7f0a0132
			public const int btnRegisterSave = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int btnSOtp = 2131362099;
			
			// aapt resource value: 0x7f0a0134
			public const int btnSavedChk = 2131362100;
			
			// aapt resource value: 0x7f0a0135
			public const int btnSubmit00 = 2131362101;
			
			// aapt resource value: 0x7f0a0136
			public const int btnUploadImg = 2131362102;
			
			// aapt resource value: 0x7f0a0137
			public const int btnpopupCalendar1 = 2131362103;
			
			// aapt resource value: 0x7f0a0138
			public const int btnprintImgs = 2131362104;
			
			// aapt resource value: 0x7f0a0139
			public const int carat = 2131362105;
			
			// aapt resource value: 0x7f0a013a
			public const int chooseimage = 2131362106;
			
			// aapt resource value: 0x7f0a013b
			public const int coupondropdown = 2131362107;
			
			// aapt resource value: 0x7f0a013c
			public const int distname = 2131362108;
			
			// aapt resource value: 0x7f0a013d
			public const int dpdate = 2131362109;
			
			// aapt resource value: 0x7f0a013e
			public const int drpcatpage = 2131362110;
			
			// aapt resource value: 0x7f0a013f
			public const int iBS = 2131362111;
			
			// aapt resource value: 0x7f0a0140
			public const int iBSCart = 2131362112;
			
			// aapt resource value: 0x7f0a0141
			public const int imageView2 = 2131362113;
			
			// aapt resource value: 0x7f0a0142
			public const int imagewp = 2131362114;
			
			// aapt resource value: 0x7f0a0143
			public const int imagewprp = 2131362115;
			
			// aapt resource value: 0x7f0a0144
			public const int imgLang = 2131362116;
			
			// aapt resource value: 0x7f0a0145
			public const int lbl = 2131362117;
			
			// aapt resource value: 0x7f0a0146
			public const int lblFromDate = 2131362118;
			
			// aapt resource value: 0x7f0a0147
			public const int lblOtp = 2131362119;
			
			// aapt resource value: 0x7f0a0148
			public const int lblPhone = 2131362120;
			
			// aapt resource value: 0x7f0a0149
			public const int ncreate = 2131362121;
			
			// aapt resource value: 0x7f0a014a
			public const int ncreaterp = 2131362122;
			
			// aapt resource value: 0x7f0a014b
			public const int nrpRow1 = 2131362123;
			
			// aapt resource value: 0x7f0a014c
			public const int nrpRow3 = 2131362124;
			
			// aapt resource value: 0x7f0a014d
			public const int pcs = 2131362125;
			
			// aapt resource value: 0x7f0a014e
			public const int pcs_click = 2131362126;
			
			// aapt resource value: 0x7f0a014f
			public const int pgLbl = 2131362127;
			
			// aapt resource value: 0x7f0a0150
			public const int piece = 2131362128;
			
			// aapt resource value: 0x7f0a0151
			public const int ptrn1 = 2131362129;
			
			// aapt resource value: 0x7f0a0152
			public const int ptrn2 = 2131362130;
			
			// aapt resource value: 0x7f0a0153
			public const int ptrn3 = 2131362131;
			
			// aapt resource value: 0x7f0a0154
			public const int ptrn4 = 2131362132;
			
			// aapt resource value: 0x7f0a0155
			public const int ratti = 2131362133;
			
			// aapt resource value: 0x7f0a0156
			public const int remarks = 2131362134;
			
			// aapt resource value: 0x7f0a0157
			public const int shop = 2131362135;
			
			// aapt resource value: 0x7f0a0158
			public const int spDist = 2131362136;
			
			// aapt resource value: 0x7f0a0159
			public const int spnOrdSize = 2131362137;
			
			// aapt resource value: 0x7f0a015a
			public const int spnOrdType = 2131362138;
			
			// aapt resource value: 0x7f0a015b
			public const int tableRow0 = 2131362139;
			
			// aapt resource value: 0x7f0a015c
			public const int tablerow1 = 2131362140;
			
			// aapt resource value: 0x7f0a015d
			public const int tablerow5 = 2131362141;
			
			// aapt resource value: 0x7f0a015e
			public const int tbcat = 2131362142;
			
			// aapt resource value: 0x7f0a015f
			public const int tbl = 2131362143;
			
			// aapt resource value: 0x7f0a0160
			public const int tbl001 = 2131362144;
			
			// aapt resource value: 0x7f0a0161
			public const int tblData = 2131362145;
			
			// aapt resource value: 0x7f0a0162
			public const int tblVew = 2131362146;
			
			// aapt resource value: 0x7f0a0163
			public const int tblayoutcat = 2131362147;
			
			// aapt resource value: 0x7f0a0164
			public const int tdv009 = 2131362148;
			
			// aapt resource value: 0x7f0a0165
			public const int tdv010 = 2131362149;
			
			// aapt resource value: 0x7f0a0166
			public const int tvstdCode = 2131362150;
			
			// aapt resource value: 0x7f0a0167
			public const int txCnt = 2131362151;
			
			// aapt resource value: 0x7f0a0168
			public const int txt01 = 2131362152;
			
			// aapt resource value: 0x7f0a0169
			public const int txt05 = 2131362153;
			
			// aapt resource value: 0x7f0a016a
			public const int txt07 = 2131362154;
			
			// aapt resource value: 0x7f0a016b
			public const int txt09 = 2131362155;
			
			// aapt resource value: 0x7f0a016c
			public const int txtAddCity = 2131362156;
			
			// aapt resource value: 0x7f0a016d
			public const int txtCompAdd = 2131362157;
			
			// aapt resource value: 0x7f0a016e
			public const int txtDesigAdd = 2131362158;
			
			// aapt resource value: 0x7f0a016f
			public const int txtDesign1 = 2131362159;
			
			// aapt resource value: 0x7f0a0170
			public const int txtEmailAdd = 2131362160;
			
			// aapt resource value: 0x7f0a0171
			public const int txtFNAdd = 2131362161;
			
			// aapt resource value: 0x7f0a0172
			public const int txtGoldPieces = 2131362162;
			
			// aapt resource value: 0x7f0a0173
			public const int txtHome = 2131362163;
			
			// aapt resource value: 0x7f0a0174
			public const int txtLNAdd = 2131362164;
			
			// aapt resource value: 0x7f0a0175
			public const int txtLblHome = 2131362165;
			
			// aapt resource value: 0x7f0a0176
			public const int txtMobNo = 2131362166;
			
			// aapt resource value: 0x7f0a0177
			public const int txtMobileAdd = 2131362167;
			
			// aapt resource value: 0x7f0a0178
			public const int txtName = 2131362168;
			
			// aapt resource value: 0x7f0a0179
			public const int txtNoeFromWeight = 2131362169;
			
			// aapt resource value: 0x7f0a017a
			public const int txtOrderDesignNo = 2131362170;
			
			// aapt resource value: 0x7f0a017b
			public const int txtcount = 2131362171;
			
			// aapt resource value: 0x7f0a017c
			public const int txtcount1 = 2131362172;
			
			// aapt resource value: 0x7f0a017d
			public const int txtcount2 = 2131362173;
			
			// aapt resource value: 0x7f0a017e
			public const int txtcount3 = 2131362174;
			
			// aapt resource value: 0x7f0a017f
			public const int txtcount4 = 2131362175;
			
			// aapt resource value: 0x7f0a0180
			public const int txtfilDdisttrib = 2131362176;
			
			// aapt resource value: 0x7f0a0181
			public const int txtotp = 2131362177;
			
			// aapt resource value: 0x7f0a0182
			public const int weight = 2131362178;
			
			// aapt resource value: 0x7f0a0183
			public const int wish = 2131362179;
			
			// aapt resource value: 0x7f0a0184
			public const int wt = 2131362180;
			
			// aapt resource value: 0x7f0a0185
			public const int wt_click = 2131362181;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			// aapt resource value: 0x7f030000
			public const int AddPerson = 2130903040;

			// aapt resource value: 0x7f030001
			public const int Catalogue = 2130903041;

			// aapt resource value: 0x7f030002
			public const int Catelog1 = 2130903042;

			// aapt resource value: 0x7f030003
			public const int CPerson = 2130903043;

			// aapt resource value: 0x7f030004
			public const int DesignView = 2130903044;

			// aapt resource value: 0x7f030005
			public const int DrawerListItem = 2130903045;

			// aapt resource value: 0x7f030006
			public const int ImagePopup = 2130903046;

			// aapt resource value: 0x7f030007
			public const int LatestNotification = 2130903047;

			// aapt resource value: 0x7f030008
			public const int Main = 2130903048;

			// aapt resource value: 0x7f030009
			public const int Main1 = 2130903049;

			// aapt resource value: 0x7f03000a
			public const int MobileRegistration = 2130903050;

			// aapt resource value: 0x7f03000b
			public const int MobVerification = 2130903051;

			// aapt resource value: 0x7f03000c
			public const int NavMain = 2130903052;

			// aapt resource value: 0x7f03000d
			public const int NavOld = 2130903053;

			// aapt resource value: 0x7f03000e
			public const int NCatalog2 = 2130903054;

			// aapt resource value: 0x7f03000f
			public const int NCatalogue = 2130903055;

			// aapt resource value: 0x7f030010
			public const int NewOrder = 2130903056;

			// aapt resource value: 0x7f030011
			public const int NewOrder2 = 2130903057;

			// aapt resource value: 0x7f030012
			public const int NOrder = 2130903058;

			// aapt resource value: 0x7f030013
			public const int NOrder4 = 2130903059;

			// aapt resource value: 0x7f030014
			public const int OL_PopUp = 2130903060;

			// aapt resource value: 0x7f030015
			public const int Order_List = 2130903061;

			// aapt resource value: 0x7f030016
			public const int OrderList = 2130903062;

			// aapt resource value: 0x7f030017
			public const int OrderView = 2130903063;

			// aapt resource value: 0x7f030018
			public const int OROMain = 2130903064;

			// aapt resource value: 0x7f030019
			public const int PersonList = 2130903065;

			// aapt resource value: 0x7f03001a
			public const int SaveMsgDialog = 2130903066;

			// aapt resource value: 0x7f03001b
			public const int spDistributor = 2130903067;

			// aapt resource value: 0x7f03001c
			public const int SpinnerCatelog = 2130903068;

			// aapt resource value: 0x7f03001d
			public const int SpinnerDistbtr = 2130903069;

			// aapt resource value: 0x7f03001e
			public const int SpinnerStyle = 2130903070;

			// aapt resource value: 0x7f03001f
			public const int SppinerCat2 = 2130903071;

			// aapt resource value: 0x7f030020
			public const int Stock = 2130903072;

			// aapt resource value: 0x7f030021
			public const int ViewProfile = 2130903073;

			// aapt resource value: 0x7f030022
			public const int ViewProfile1 = 2130903074;

			// aapt resource value: 0x7f030023
			public const int Welcome = 2130903075;

			// aapt resource value: 0x7f030024
			public const int WishList = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int Add = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int Catelog = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int FragCatlog1 = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int FrammeLayout = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int Gains_fragment = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int Home_fragment = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int Image = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int LinearLayout1 = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int Norder3 = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int OutSalesTR = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int Person = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int PersonListLayout = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int PhoneRegistration = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int Progress = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int catalog = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int customisespinner = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int dialog_signin = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int latestAppVersion = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int linearLayout = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int linearLayout2 = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int myspinner_item = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int myspinner_item1 = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int popup = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int spinnerlayout = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int verification = 2130903101;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			// aapt resource value: 0x7f090000
			public const int main = 2131296256;
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class String
		{
			// aapt resource value: 0x7f050000
			public const int ApplicationName = 2131034112;

			// aapt resource value: 0x7f050002
			public const int DrawerClose = 2131034114;

			// aapt resource value: 0x7f050001
			public const int DrawerOpen = 2131034113;

			// aapt resource value: 0x7f050008
			public const int Save = 2131034120;

			// aapt resource value: 0x7f050009
			public const int SelectImage = 2131034121;

			// aapt resource value: 0x7f050004
			public const int action_slidingpane = 2131034116;

			// aapt resource value: 0x7f050003
			public const int action_websearch = 2131034115;

			// aapt resource value: 0x7f050005
			public const int app_not_available = 2131034117;

			// aapt resource value: 0x7f050007
			public const int openCamera = 2131034119;

			// aapt resource value: 0x7f050006
			public const int sliding_pane_layout_summary = 2131034118;
			
			// aapt resource value: 0x7f05000a
			public const int hRequest = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int hRequest1 = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int hRequest11 = 2131034124;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f070004
			public const int AlertDialogCustom = 2131165188;
			
			// aapt resource value: 0x7f070002
			public const int CustomTheme = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int DefaultTheme = 2131165187;
			
			// aapt resource value: 0x7f070006
			public const int GNTHEME = 2131165190;
			
			// aapt resource value: 0x7f070001
			public const int MyTextStyle = 2131165185;
			
			// aapt resource value: 0x7f070005
			public const int NormalTheme = 2131165189;
			
			// aapt resource value: 0x7f070000
			public const int Theme_Splash = 2131165184;
			
			// aapt resource value: 0x7f070007
			public const int button_text = 2131165191;

			// aapt resource value: 0x7f070008
			public const int MyAlertDialogTheme = 2131165192;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
