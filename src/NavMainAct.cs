using Android.App;

namespace ZenmeLix
{
    public class NavMainAct : Activity
    {
    }
}
