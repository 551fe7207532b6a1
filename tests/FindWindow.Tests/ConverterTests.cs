/*
 * The HTML that SEND puts on the clipboard: image paths and emoji pictures, unknown emoji left out,
 * and header offsets that point at the fragment; then the lookups and lists beside the converters.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using App.Lookup;
using AppEnvironment;
using ClipboardConversion;
using ClipboardConversion2;
using Config;
using Xunit;

namespace FindWindow.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void ImageWithoutExtensionGetsPngAppended()
        {
            string html = ClipboardFormatConverter.ConvertToHtml("[{\"type\":2,\"value\":\"ab123\"},{\"type\":2,\"value\":\"pic.png\"},{\"type\":2,\"value\":\"abc\"}]").data;
            Assert.Contains("<img src=\"" + ProgramPaths.CachedImageDirectory + "ab123.png\"><img src=\"" + ProgramPaths.CachedImageDirectory + "pic.png\"><img src=\"" + ProgramPaths.CachedImageDirectory + "abc.png\">", html);
        }

        [Fact]
        public void EmojiSourceIsCopiedAsItsCodePng()
        {
            string target = AppPaths.CachedEmojiDirectory + "10.png";
            Directory.CreateDirectory(AppPaths.EmojiDirectory);
            File.WriteAllBytes(AppPaths.EmojiDirectory + "Menu_Start.lang", new byte[] { 1, 2, 3 });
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

        [Fact]
        public void HtmlHeadersPointAtTheFragmentInUtf8Bytes()
        {
            Assert.Equal("你好 x", Fragment(ClipboardFormatConverter.ConvertToHtml("[{\"type\":1,\"value\":\"你好 x\"}]").data));
            Assert.Equal("你好10", Fragment(ClipboardFormatConverter.ConvertToPlainText("[{\"type\":1,\"value\":\"你好\"},{\"type\":3,\"value\":\"Menu_Start\"}]").data));
            Assert.Equal("a<div></div>b", Fragment(ClipboardFormatConverter.ConvertToEscapedText("[{\"type\":1,\"value\":\"a<br>b\"}]").data));
            Assert.Equal("a<br/>b", Fragment(ClipboardFormatConverter.ConvertToEscapedHtml("[{\"type\":1,\"value\":\"a<br>b\"}]").data));
        }

        [Fact]
        public void ExtractKeyReadsTheNameOutOfALangPath()
        {
            Assert.Equal("Start_Menu", CodeTable.ExtractKey(CodeTable.BuildKeyUrl("Start_Menu")));
            Assert.Equal("Start_Menu", CodeTable.ExtractKey(@"C:\a.b\Start_Menu.lang"));
        }

        [Fact]
        public void DistinctImagesKeepAValueInsideAnEarlierOne()
        {
            Assert.Equal(new[] { "ab", "b" }, ClipboardJsonConverter.GetDistinctImageValues("[{\"type\":2,\"value\":\"ab\"},{\"type\":2,\"value\":\"b\"},{\"type\":2,\"value\":\"ab\"}]"));
        }

        // The UTF-8 bytes between the StartFragment and EndFragment offsets of the header.
        private static string Fragment(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            int start = int.Parse(Regex.Match(data, "StartFragment:(\\d+)").Groups[1].Value);
            int end = int.Parse(Regex.Match(data, "EndFragment:(\\d+)").Groups[1].Value);
            return Encoding.UTF8.GetString(bytes, start, end - start);
        }
    }
}
