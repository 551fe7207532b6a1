/*
 * Wraps an HTML fragment in the Windows "HTML Format" clipboard text. The header offsets count
 * UTF-8 bytes from the start of the text.
 */
using System.Text;

namespace FindWindow.Utility
{
    class ClipboardHTMLFormat
    {
        public static string GetHtmlDataString(string html)
        {
            const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";
            const string start = "<html><body>\r\n<!--StartFragment-->";
            const string end = "<!--EndFragment-->\r\n</body></html>";

            int startHtml = string.Format(header, 0, 0, 0, 0).Length;
            int startFragment = startHtml + Encoding.UTF8.GetByteCount(start);
            int endFragment = startFragment + Encoding.UTF8.GetByteCount(html);
            int endHtml = endFragment + Encoding.UTF8.GetByteCount(end);
            return string.Format(header, startHtml, endHtml, startFragment, endFragment) + start + html + end;
        }
    }
}
