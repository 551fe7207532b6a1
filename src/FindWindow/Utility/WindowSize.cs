/*
 * Width and height of a window in pixels.
 */
namespace FindWindow.Utility
{
    public class WindowSize
    {
        public int width;
        public int height;
    }
}
