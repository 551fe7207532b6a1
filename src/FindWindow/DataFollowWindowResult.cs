/*
 * What getFollowWindow reports for a recognised window: the handle to follow, the border width
 * and the app's sign.
 */
namespace FindWindow
{
    public class DataFollowWindowResult
    {
        public int handle;
        public int border;
        public windowSign sign;
    }
}
