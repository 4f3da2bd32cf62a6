using Android.App;

namespace ZenmeLix
{
    public class OrderList : Activity
    {
    }
}
