using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace ZenmeLix
{
    [Activity(Label = "ORO")]
    public class NavMainAct : Activity
    {
        string UserName = string.Empty;
        string pwd1 = string.Empty;
        string hrequestn = string.Empty;
        string hrequestnn = string.Empty;
        string hrequestnn1 = string.Empty;
        string CID = string.Empty;
        string IMEINO = string.Empty;
        string IsWhite = string.Empty;
        string Filter = string.Empty;
        byte[] CartList;
        byte[] StockList;
        string[] mPlanetTitles;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            UserName = this.Intent.GetStringExtra("UName");
            pwd1 = this.Intent.GetStringExtra("Passwd");
            hrequestn = this.Intent.GetStringExtra("hRequest");
            hrequestnn = this.Intent.GetStringExtra("hRequest1");
            hrequestnn1 = this.Intent.GetStringExtra("hRequest11");
            CID = this.Intent.GetStringExtra("CID");
            IMEINO = this.Intent.GetStringExtra("IMEINO");
            IsWhite = this.Intent.GetStringExtra("IsWhite");
            Filter = this.Intent.GetStringExtra("Filter");
            CartList = this.Intent.GetByteArrayExtra("CartList");
            StockList = this.Intent.GetByteArrayExtra("Stock");
            SetContentView(Resource.Layout.NavMain);
            mPlanetTitles = Resources.GetStringArray(Resource.Array.planets_array);
            var mDrawerList = FindViewById<ListView>(Resource.Id.left_drawer);
            mDrawerList.Adapter = new ArrayAdapter<string>(this, Resource.Layout.DrawerListItem, mPlanetTitles);
            mDrawerList.ItemClick += (sender, e) => SelectItem(e.Position);
            SelectItem(0);
        }

        private void SelectItem(int position)
        {
            switch (mPlanetTitles[position])
            {
                case "NCatalog2":
                    OpenScreen(typeof(NCatalog2));
                    break;
                case "Stock":
                    OpenScreen(typeof(Stock));
                    break;
                case "Wish_List":
                    OpenScreen(typeof(Wish_List));
                    break;
                case "Norder3":
                    OpenScreen(typeof(Norder3));
                    break;
                case "OrderList":
                    OpenScreen(typeof(OrderList));
                    break;
                case "ViewPerson":
                    OpenScreen(typeof(PersonList));
                    break;
                case "ClientList":
                    OpenScreen(typeof(CPerson));
                    break;
                case "LatestAppVersion":
                    OpenScreen(typeof(LatestAppVersion));
                    break;
                case "Gains":
                    ShowFragment(new OrderGrid(), 0);
                    break;
                default:
                    ShowFragment(new MenuFragment(), position);
                    break;
            }
        }

        private void ShowFragment(Fragment fragment, int menuNumber)
        {
            Bundle args = new Bundle();
            args.PutInt("menu_number", menuNumber);
            args.PutStringArrayList("menu_stringParam", new List<string> { UserName, pwd1, hrequestn, hrequestnn, CID });
            fragment.Arguments = args;
            FragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
        }

        private void OpenScreen(Type screen)
        {
            Intent intent = new Intent(this, screen);
            intent.PutExtra("UName", UserName);
            intent.PutExtra("Passwd", pwd1);
            intent.PutExtra("hRequest", hrequestn);
            intent.PutExtra("hRequest1", hrequestnn);
            intent.PutExtra("hRequest11", hrequestnn1);
            intent.PutExtra("CID", CID);
            intent.PutExtra("IMEINO", IMEINO);
            intent.PutExtra("IsWhite", IsWhite);
            intent.PutExtra("Filter", Filter);
            intent.PutExtra("CName", UserName);
            if (CartList != null)
                intent.PutExtra("CartList", CartList);
            if (StockList != null)
                intent.PutExtra("Stock", StockList);
            StartActivity(intent);
        }
    }
}
