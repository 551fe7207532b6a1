/*
 * The HTML that SEND puts on the clipboard: image paths and emoji pictures, unknown emoji left out.
 */
using System.IO;
using AppEnvironment;
using ClipboardConversion;
using Config;
using Xunit;

namespace FindWindow.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void ImageWithoutExtensionGetsPngAppended()
        {
            string html = ClipboardFormatConverter.ConvertToHtml("[{\"type\":2,\"value\":\"ab123\"},{\"type\":2,\"value\":\"pic.png\"}]").data;
            Assert.Contains("<img src=\"" + ProgramPaths.ProgramDirectory + "ab123.png\"><img src=\"" + ProgramPaths.ProgramDirectory + "pic.png\">", html);
        }

        [Fact]
        public void EmojiSourceIsCopiedAsItsCodePng()
        {
            string target = AppPaths.ExeDirPath8 + "10.png";
            Directory.CreateDirectory(AppPaths.ExeDirPath7);
            File.WriteAllBytes(AppPaths.ExeDirPath7 + "Menu_Start.lang", new byte[] { 1, 2, 3 });
            File.Delete(target);

            string html = ClipboardFormatConverter.ConvertToHtml("[{\"type\":3,\"value\":\"Menu_Start\"}]").data;

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(target));
            Assert.Contains("<img src=\"file:///" + target + "\" alt=\"Menu_Start\">", html);
        }

        [Fact]
        public void UnknownEmojiIsLeftOut()
        {
            string html = ClipboardFormatConverter.ConvertToHtml("[{\"type\":1,\"value\":\"x \"},{\"type\":3,\"value\":\"Nope\"}]").data;
            Assert.Contains("<!--StartFragment-->x <!--EndFragment-->", html);

            Assert.Null(ClipboardFormatConverter.ConvertToHtml("[{\"type\":3,\"value\":\"Nope\"}]"));
        }
    }
}
