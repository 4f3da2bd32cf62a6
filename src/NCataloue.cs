using Android.App;

namespace ZenmeLix
{
    public class NCataloue : Activity
    {
    }
}
