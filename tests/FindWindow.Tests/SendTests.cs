/*
 * How sendJsonData treats each send type, a file of JSON, and a handle it must drop.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FindWindow.Tests
{
    public class SendTests
    {
        [Fact]
        public void InputPastesWithoutEnter()
        {
            new FindWindow();
            using (var window = new ChatWindow("#3210", "Chat"))
            {
                FindWindow.sendJsonData(window.Handle, "[{\"type\":1,\"value\":\"typed\"}]", sendType.INPUT, false);
                ChatWindow.Pump(500);
                Assert.Equal("typed\n", window.PressEnterAndRead());
            }
        }

        [Fact]
        public void CopyOnlyPutsTheTextOnTheClipboard()
        {
            new FindWindow();
            using (var window = new ChatWindow("#3210", "Chat"))
            {
                FindWindow.sendJsonData(window.Handle, "[{\"type\":1,\"value\":\"copied\"}]", sendType.COPY, false);
                ChatWindow.Pump(500);
                Assert.Equal("copied", Clipboard.GetText());
                Assert.Equal("\n", window.PressEnterAndRead());
            }
        }

        [Fact]
        public void FileTypeReadsTheJsonFromAUtf8File()
        {
            new FindWindow();
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[{\"type\":1,\"value\":\"你好\"},{\"type\":3,\"value\":\"Menu_Start\"}]", new UTF8Encoding(false));
            FindWindow.sendJsonData(1, path, sendType.COPY, false, FileType.FILE);
            File.Delete(path);
            Assert.Equal("你好Menu_Start", Clipboard.GetText());
        }

        [Fact]
        public void HandlesOfZeroOrBelowAreDropped()
        {
            new FindWindow();
            Clipboard.SetText("before");
            FindWindow.sendJsonData(0, "[{\"type\":1,\"value\":\"zero\"}]", sendType.COPY, false);
            FindWindow.sendJsonData(-1, "[{\"type\":1,\"value\":\"negative\"}]", sendType.COPY, false);
            Assert.Equal("before", Clipboard.GetText());
        }
    }
}
