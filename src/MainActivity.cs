using Android.App;
using Android.Content;
using Android.OS;
using Android.Telephony;

namespace ZenmeLix
{
    [Activity(Label = "ORO", MainLauncher = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var telephony = (TelephonyManager)GetSystemService(Context.TelephonyService);
            Intent intent = new Intent(this, typeof(PhoneRegistration));
            intent.PutExtra("hRequest", GetString(Resource.String.hRequest));
            intent.PutExtra("hRequest1", GetString(Resource.String.hRequest1));
            intent.PutExtra("hRequest11", GetString(Resource.String.hRequest11));
            intent.PutExtra("IMEINO", telephony.DeviceId);
            StartActivity(intent);
            Finish();
        }
    }
}
