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
        string Password = string.Empty;
        string BaseUrl = string.Empty;
        string UserNameParam = string.Empty;
        string RegistrationCredentials = string.Empty;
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
            Password = this.Intent.GetStringExtra("Passwd");
            BaseUrl = this.Intent.GetStringExtra("hRequest");
            UserNameParam = this.Intent.GetStringExtra("hRequest1");
            RegistrationCredentials = this.Intent.GetStringExtra("hRequest11");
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
            args.PutStringArrayList("menu_stringParam", new List<string> { UserName, Password, BaseUrl, UserNameParam, CID });
            fragment.Arguments = args;
            FragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
        }

        private void OpenScreen(Type screen)
        {
            Intent intent = new Intent(this, screen);
            intent.PutExtra("UName", UserName);
            intent.PutExtra("Passwd", Password);
            intent.PutExtra("hRequest", BaseUrl);
            intent.PutExtra("hRequest1", UserNameParam);
            intent.PutExtra("hRequest11", RegistrationCredentials);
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
