/*
 * Places a string on the clipboard under a caller-chosen custom format, encoded as UTF-8, the
 * system default code page or UTF-16, and can also offer a plain and Unicode text copy. Before
 * each write, ClipboardHelper.GetClipboardWindow is checked. A positive handle means another
 * window holds the clipboard, so the Try writers return false after NotifyIfClipboardBlocked shows
 * a notice. Every write goes through Clipboard.SetDataObject with copy set, five attempts and 200
 * ms between them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Clipboard = System.Windows.Forms.Clipboard;

using FindWindow.Utility;
using Notifications.Wpf;
using ClipboardApi;
using UserNotifications;
using WindowHelpers;


namespace ClipboardWriting
{
    class ClipboardWriter
    {

        /// <summary>
        /// 设置剪切格式
        /// </summary>
        /// <param name="form">参数一</param>
        /// <returns></returns>
        public static bool TrySetClipboardUtf8(DataClipboardForm form, string plainText = "")
        {

            // Returns false before any work, so to the caller a blocked clipboard looks the same
            // as a failed write. Only the notification tells them apart.
            if (NotifyIfClipboardBlocked()) return false;

            try
            {
                if (form == null || form.data == null)
                {
                    return false;
                }
                // The payload is handed over as a MemoryStream of encoded bytes, so the receiving
                // program gets raw bytes under form.format rather than a .NET string. For example,
                // "é" becomes the two UTF-8 bytes C3 A9.
                byte[] text = Encoding.UTF8.GetBytes(form.data);
                MemoryStream textStream = new MemoryStream(text.Length);
                textStream.Write(text, 0, text.Length);

                DataObject data = new DataObject();
                // When plainText is null or empty, only the custom format is set. Otherwise the
                // same plainText is offered as both Text and UnicodeText, so ordinary paste
                // targets get readable text.
                if (plainText != null && plainText != "")
                {
                    data.SetData(DataFormats.Text, plainText); // 文本格式
                    data.SetData(DataFormats.UnicodeText, plainText); // Unicode格式
                }
                data.SetData(form.format, textStream);
                // Passing true keeps the data on the clipboard after this process exits.
                // SetDataObject retries five times, 200 ms apart, before throwing, and that
                // exception becomes false below.
                Clipboard.SetDataObject(data, true, 5, 200);
                return true;
            }
            catch (NullReferenceException)
            {
                // Every failure ends in false, the specific cases listed first as much as the
                // general one. Nothing is logged or rethrown.
                return false;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (EncoderFallbackException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        // 设置默认编码剪贴板，会乱码
        public static bool TrySetClipboardDefaultEncoding(DataClipboardForm form, string plainText = "")
        {
            if (NotifyIfClipboardBlocked()) return false;


            if (form == null || form.data == null)
            {
                return false;
            }


            // On .NET Framework, Encoding.Default is the system ANSI code page. Characters outside
            // that page are replaced, and the consumer must decode with the same page.
            byte[] text = Encoding.Default.GetBytes(form.data);
            MemoryStream textStream = new MemoryStream(text.Length);
            textStream.Write(text, 0, text.Length);
            // Encoding and stream setup run before the try, so any exception they raise reaches
            // the caller instead of turning into false.
            try
            {
                DataObject data = new DataObject();
                if (plainText != null && plainText != "")
                {
                    data.SetData(DataFormats.Text, plainText); // 文本格式
                    data.SetData(DataFormats.UnicodeText, plainText); // Unicode格式
                }
                data.SetData(form.format, textStream);

                Clipboard.SetDataObject(data, true, 5, 200);
                return true;
            }
            catch
            {
                return false;
            }

        }
        // 设置Unicode编码剪贴板
        public static bool TrySetClipboardUnicode(DataClipboardForm form, string plainText = "")
        {
            if (NotifyIfClipboardBlocked())  return false;

            if (form == null || form.data == null)
            {
                return false;
            }


            // Encoding.Unicode is UTF-16 little-endian with no byte-order mark, two bytes per
            // basic character, so "AB" becomes 41 00 42 00.
            byte[] text = Encoding.Unicode.GetBytes(form.data);
            MemoryStream textStream = new MemoryStream(text.Length);
            textStream.Write(text, 0, text.Length);
            try
            {
                DataObject data = new DataObject();
                if (plainText != null && plainText != "")
                {
                    data.SetData(DataFormats.Text, plainText); // 文本格式
                    data.SetData(DataFormats.UnicodeText, plainText); // Unicode格式
                }
                data.SetData(form.format, textStream);
                Clipboard.SetDataObject(data, true, 5, 200);
                return true;
            }
            catch
            {
                return false;
            }

        }

        // 设置普通文本剪贴板
        public static void SetClipboardUnicodeText(string text)
        {
            // Unlike the Try writers, this checks for a holding window silently and returns
            // without a notification or a result.
            if (ClipboardHelper.GetClipboardWindow() > 0)
            {
                return;
            }

            try
            {
                // Null or empty text writes nothing and leaves the clipboard as it was. Only
                // UnicodeText is set, and any failure is swallowed.
                if (text != null && text != "")
                {
                    DataObject data = new DataObject();
                    data.SetData(DataFormats.UnicodeText, text); // Unicode格式
                    Clipboard.SetDataObject(data, true, 5, 200);
                }
            }
            catch
            {

            }
        }

        public static bool NotifyIfClipboardBlocked()
        {
            // A positive handle means a window holds the clipboard. An information notification
            // then names that window's class and title, and the method returns true. Zero or less
            // returns false with no notice.
            int clipboardWindow = ClipboardHelper.GetClipboardWindow();

            if (clipboardWindow > 0)
            {
                Notifier.ShowNotification("已忽略", "((MsRdpClient7)_rdpClient).AdvancedSettings7.UGX1zOxyYK7:" + WindowHelper.GetWindowClassName(clipboardWindow) + ",((MsRdpClient7)_rdpClient).AdvancedSettings7.ClipboardRedirection:" + WindowHelper.GetWindowTitle(clipboardWindow), NotificationType.Information, 5, null);
                return true;
            }
            return false;

        }


    }
}
