/*
 * Converts a stored clipboard entry into one pasteable form per public method. Each method
 * deserializes the same JSON list through ClipboardJsonConverter, walks its items in order and
 * appends one piece per item type. Text parts are copied as they are, and image names become cache
 * paths: the shared root is put in front and the name goes through NormalizeImageName. The methods
 * differ in their templates, in which item types they keep and in the wrapping around the joined
 * string. Each returns a DataClipboardForm that pairs a DataFormats name with the data. No mutable
 * state is shared, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using FindWindow.Utility;
using System.Windows.Forms;
using ClipboardJson;
using Config;
using App.Lookup;
using FileTools;
using AppEnvironment;
using ClipboardConversion2;

namespace ClipboardConversion
{
    internal class ClipboardFormatConverter
    {
        /// <summary>
        /// Plugin cached image path
        /// </summary>
        static string _rootPath;

        /// <summary>
        /// Runs once before first use. The root taken from ProgramPaths already ends in a
        /// backslash, so image names are appended to it with no separator.
        /// </summary>
        static ClipboardFormatConverter()
        {
            _rootPath = ProgramPaths.CachedImageDirectory;
        }
        /// <summary>
        /// Builds an HTML clipboard fragment: text goes in inline, images become img tags on cached
        /// paths, and emoji become file URLs to a local PNG. An emoji picture is copied into place
        /// first if it is not there yet. Returns null when no item produced output, which includes
        /// an empty list.
        /// </summary>
        public static DataClipboardForm ConvertToHtml(string json)
        {
            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);

            // Templates are filled with string.Replace, not string.Format, so braces inside item
            // values are copied unchanged.
            string imageTemplate = "<img src=\"{0}\">";
            string textTemplate = "{0}";
            string emojiTemplate = "<img src=\"file:///{0}\" alt=\"{1}\">";
            string result = "";

            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += textTemplate.Replace("{0}", item.value);
                }
                if (item.type == ClipboardFormatType.image)
                {
                    result += imageTemplate.Replace("{0}", _rootPath + NormalizeImageName(item.value));
                }
                if (item.type == ClipboardFormatType.emoji)
                {
                    // Both the source location and the destination name come from CodeTable, and
                    // the destination is named after the entry's code. For example, a code of 42
                    // gives CachedEmojiDirectory followed by 42.png.
                    string emojiUrl = CodeTable.BuildKeyUrl(item.value);
                    // An emoji with no source location adds nothing, so a list holding only such
                    // emoji reaches the null return below.
                    if (emojiUrl != null && emojiUrl != "")
                    {
                        string emojiPath = AppPaths.CachedEmojiDirectory + CodeTable.Find(item.value).GetCode().ToString() + ".png";
                        // The copy happens only when the destination file is missing, so later
                        // conversions reuse the cached picture.
                        if (!File.Exists(emojiPath))
                        {
                            FileUtils.CopyFile(emojiUrl, emojiPath, true);
                        }
                        result += emojiTemplate.Replace("{0}", emojiPath).Replace("{1}", item.value);
                    }
                }
            }

            // The fragment goes between the StartFragment and EndFragment comment markers, under the
            // Version and offset header that ClipboardHTMLFormat counts, in the layout of the Windows
            // HTML clipboard format.
            if (result != "")
            {
                return new DataClipboardForm
                {
                    format = DataFormats.Html,
                    data = ClipboardHTMLFormat.GetHtmlDataString(result)
                };
            }

            return null;
        }
        /// <summary>
        /// Uses the same HTML wrapper as ConvertToHtml, but emoji are written as their
        /// CodeTable code in text form. Emoji that are not in the table are dropped. Unlike
        /// ConvertToHtml it never returns null: an empty list still gives the header around an
        /// empty fragment.
        /// </summary>
        public static DataClipboardForm ConvertToPlainText(string json)
        {
            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);

            string imageTemplate = "<img src=\"{0}\">";
            string textTemplate = "{0}";
            string result = "";

            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += textTemplate.Replace("{0}", item.value);
                }
                if (item.type == ClipboardFormatType.image)
                {
                    result += imageTemplate.Replace("{0}", _rootPath + NormalizeImageName(item.value));
                }
                if (item.type == ClipboardFormatType.emoji)
                {
                    // Find can return null for an unknown value. This check skips that emoji and
                    // keeps the loop going.
                    var entry = CodeTable.Find(item.value);
                    if (entry != null)
                        result += textTemplate.Replace("{0}", entry.GetCode().ToString());
                }
            }

            return new DataClipboardForm
            {
                format = DataFormats.Html,
                data = ClipboardHTMLFormat.GetHtmlDataString(result)
            };
        }
        /// <summary>
        /// Joins text, image tags and raw emoji values, then appends one terminator character made
        /// from a single zero byte. The result is labelled DataFormats.Rtf.
        /// </summary>
        public static DataClipboardForm ConvertToTerminatedText(string json)
        {
            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);

            string imageTemplate = "<img src=\"{0}\">";
            string textTemplate = "{0}";
            string terminator = Encoding.UTF8.GetString(new byte[] { 0 });
            string result = "";

            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += textTemplate.Replace("{0}", item.value);
                }
                if (item.type == ClipboardFormatType.image)
                {
                    result += imageTemplate.Replace("{0}", _rootPath + NormalizeImageName(item.value));
                }
                if (item.type == ClipboardFormatType.emoji)
                {
                    // Emoji are written as their stored value, with no table lookup and no file
                    // copy.
                    result += textTemplate.Replace("{0}", item.value);
                }
            }

            return new DataClipboardForm
            {
                format = DataFormats.Rtf,
                data = result + terminator
            };
        }
        /// <summary>
        /// Joins text and image paths into one string labelled DataFormats.Text. Only text and
        /// image items are handled, so emoji add nothing.
        /// </summary>
        public static DataClipboardForm ConvertToUnicodeText(string json)
        {
            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);

            // Each image path is enclosed between these two marker strings, which are decoded from
            // fixed UTF-16 byte pairs.
            string imageStart = Encoding.Unicode.GetString(new byte[] { 1, 0, 123, 0 });
            string imageEnd = Encoding.Unicode.GetString(new byte[] { 125, 0, 1, 0 });
            string terminator =
                Encoding.Unicode.GetString(new byte[] { 0, 0 });
            string result = "";

            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += item.value;
                }
                if (item.type == ClipboardFormatType.image)
                {
                    result += imageStart + _rootPath + NormalizeImageName(item.value) + imageEnd;
                }

            }

            // The terminator is appended once, after the loop, so an empty list yields only the
            // terminator.
            result += terminator;

            return new DataClipboardForm
            {
                format = DataFormats.Text,
                data = result
            };
        }
        /// <summary>
        /// Joins text and image tags and wraps the whole string in one pair of braces, so an empty
        /// list gives just the two braces. Emoji items are skipped.
        /// </summary>
        public static DataClipboardForm ConvertToWrappedText(string json)
        {
            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);

            string imageTemplate = "<img src=\"{0}\">";
            string openBrace = "{";
            string closeBrace = "}";
            string textTemplate = "{0}";
            string result = "";

            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += textTemplate.Replace("{0}", item.value);
                }
                if (item.type == ClipboardFormatType.image)
                {
                    result += imageTemplate.Replace("{0}", _rootPath + NormalizeImageName(item.value));
                }
            }

            return new DataClipboardForm
            {
                format = DataFormats.Rtf, data = openBrace + result + closeBrace
            };
        }
        /// <summary>
        /// Rebuilds the entry as an indented JSON array of JsonClipboardItem, with type 0 for text
        /// and 2 for images. Emoji items are left out, and an empty list serializes as an empty
        /// array.
        /// </summary>
        public static DataClipboardForm ConvertToJson(string json)
        {
            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);

            string imageSuffix = ProgramPaths.FormatTemplate + ".png";

            List<JsonClipboardItem> items = new List<JsonClipboardItem>();
            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    items.Add(new JsonClipboardItem { ItemType = 0, Value = item.value });
                }
                if (item.type == ClipboardFormatType.image)
                {
                    // The img-tag opening and every occurrence of the marker-plus-.png suffix are
                    // removed before normalizing. For example, <img src="a1image.png becomes a1,
                    // and then the cache root is put in front.
                    items.Add(new JsonClipboardItem { ItemType = 2, Value = _rootPath + NormalizeImageName(item.value.Replace("<img src=\"", "").Replace(imageSuffix, "")) });
                }
            }

            // The property names type and value in the output come from the JsonProperty
            // attributes on JsonClipboardItem.
            return new DataClipboardForm
            {
                format = DataFormats.Text, data = JsonConvert.SerializeObject(items, Formatting.Indented)
            };
        }
        /// <summary>
        /// Concatenates text and image tags and passes the markup to
        /// ClipboardHTMLFormat.GetHtmlDataString for the HTML clipboard wrapping. Emoji items are
        /// skipped.
        /// </summary>
        public static DataClipboardForm ConvertToHtmlData(string json)
        {
            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);

            // As a verbatim string, this template keeps its backslashes, so the tag reads <img
            // src=\"path\"> with literal backslash-quote pairs. The removal on the image value
            // looks for that same backslash-quote opening.
            string imageTemplate = @"<img src=\""{0}\"">";
            string result = "";

            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += item.value;
                }
                if (item.type == ClipboardFormatType.image)
                {
                    result += imageTemplate.Replace("{0}", _rootPath + NormalizeImageName(item.value.Replace(@"<img src=\""", "")));
                }
            }

            return new DataClipboardForm
            {
                format = DataFormats.Html,
                data = ClipboardHTMLFormat.GetHtmlDataString(result)
            };
        }
        /// <summary>
        /// Uses the same HTML header and footer as the other HTML converters. Text is copied
        /// except that each &lt;br&gt; becomes an empty div. Each image path is written as the
        /// content of an &lt;img&gt; element, not as a src attribute.
        /// </summary>
        public static DataClipboardForm ConvertToEscapedText(string json)
        {
            string textTemplate = "{0}";
            string imageTemplate = "<img>{0}</img>";
            string result = "";

            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);
            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += textTemplate.Replace("{0}", item.value).Replace("<br>", "<div></div>");
                }
                if (item.type == ClipboardFormatType.image)
                {
                    // Both the backslash-escaped opening <img src=\" and the closing \"> are
                    // removed from the stored value, so only the bare name reaches
                    // NormalizeImageName.
                    result += imageTemplate.Replace("{0}",
                        _rootPath + NormalizeImageName(item.value.Replace(@"<img src=\""", "").Replace(@"\"">", "")));
                }
            }

            return new DataClipboardForm
            {
                format = DataFormats.Html,
                data = ClipboardHTMLFormat.GetHtmlDataString(result)
            };
        }
        /// <summary>
        /// Works like ConvertToEscapedText, except that &lt;br&gt; becomes the self-closing
        /// &lt;br/&gt; and images use the backslash-escaped src template.
        /// </summary>
        public static DataClipboardForm ConvertToEscapedHtml(string json)
        {
            string textTemplate = "{0}";
            string imageTemplate = @"<img src=\""{0}\"">";
            string result = "";

            JsonFormatList formats = ClipboardJsonConverter.DeserializeFormatList(json);
            foreach (JsonFormatItem item in formats)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    result += textTemplate.Replace("{0}", item.value).Replace("<br>", "<br/>");
                }
                if (item.type == ClipboardFormatType.image)
                {
                    // The backslash-escaped opening is removed and every <""> sequence is
                    // rewritten as "">. The name is then normalized and given the root in front.
                    result += imageTemplate.Replace("{0}",
                        _rootPath + NormalizeImageName(item.value.Replace(@"<img src=\""", "").Replace("<\"\">", @""""">")));
                }
            }


            return new DataClipboardForm
            {
                format = DataFormats.Html,
                data = ClipboardHTMLFormat.GetHtmlDataString(result)
            };
        }

        /// <summary>
        /// Decides whether a stored image name gets a .png extension. Null, names containing the
        /// FormatTemplate text, names ending in .png and names with any other dot are returned
        /// unchanged. Only a name with no dot is altered.
        /// </summary>
        private static string NormalizeImageName(string name)
        {
            if (name == null)
            {
                return name;
            }
            else if (name.Contains(ProgramPaths.FormatTemplate))
            {
                return name;
            }
            else if (name.EndsWith(".png"))
            {
                return name;
            }
            else if (!name.Contains("."))
            {
                // The extension is appended. For example, ab123 becomes ab123.png.
                return name + ".png";
            }
            return name;
        }
    }
}
