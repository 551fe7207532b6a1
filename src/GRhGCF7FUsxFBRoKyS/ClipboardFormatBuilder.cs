/*
 * Turns one JSON message into each of several clipboard payloads. Every public builder parses the
 * same JSON with vmWOWi2Kbk, walks the parts in order, and fills a per-format template for text,
 * image and sometimes emoji parts. It then wraps the result in a DataClipboardForm with a format
 * name and a data string. The builders share no state except the static ImageDirectory, which is
 * prefixed to every image value after EnsureExtensionSeparator has adjusted its name. The
 * rich-edit builder is the one that checks for local emoji files and fetches them. Each builder
 * reparses its input, so callers may invoke them in any order.
 */
namespace GRhGCF7FUsxFBRoKyS {
    using FindWindow;
    using FindWindow.Utility;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using tMdVBxxBLLpJldpkHk;
    using vgSPxwKBndZuYACUR8;
    using XiQ4J5TTd25Ej822h5;
    using KIUPMAhUeRr5kSuGK2;
    using sdwBoRdrDKaivXlBhe;
    using fp2y8rkkvDPqwgf53o;
    using DSMCiTChNiuh5FudvL;

    /// <summary>
    /// Holds only static builders. Each public method maps one JSON message to one
    /// DataClipboardForm, and parts keep their message order in the output because every loop
    /// appends in sequence.
    /// </summary>
    internal class ClipboardFormatBuilder {
        /// <summary>
        /// Builds the rich-edit payload: text and images each fill their own template, while an
        /// emoji part becomes a locally stored image file plus the emoji's own value. Unlike the
        /// other builders, it returns null rather than an empty form when no part produced output,
        /// so callers must check for null before using the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildRichEditFormat(string json) {
            JsonFormatList items = tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            // The token fetched with key 458 is the placeholder that every template in this class
            // has replaced by the part's value or path.
            string imageTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(78);
            string textTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(212);
            string emojiTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(322);
            string result = "";
            // Separate if statements work here because a part has a single type; parts of any
            // other type add nothing.
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    result += textTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), item.value);
                }
                if (item.type == ClipboardFormatType.image) {
                    // Image values are used as file names under ImageDirectory, joined by plain
                    // concatenation, so any path separator between the two must already be in one
                    // of the strings.
                    result += imageTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), ImageDirectory + EnsureExtensionSeparator(item.value));
                }
                if (item.type == ClipboardFormatType.emoji) {
                    // An emoji whose URL is null or empty is left out of the output entirely,
                    // before its local path is computed.
                    string emojiUrl =
                        DZSTtWYcaBLc4k6PYG.DBwOQwODoB(item.value);
                    if ((object)emojiUrl != null && emojiUrl != "") {
                        // The local file name is built from the emoji's TKisOQG8fF value plus a fixed
                        // suffix (key 472), so emojis with equal values share one path and one file
                        // across calls.
                        string
                            emojiPath = O3M732UViUuxaAsb15.AqI0sBkCuy +
                                 DZSTtWYcaBLc4k6PYG.jROO4K5U3t(item.value)
                                     .TKisOQG8fF()
                                     .ToString() +
                                 EQwCPPAcX35h4XUg0c.y0hsKUwUnL(472);
                        // The fetch is attempted only when no file exists at that path; an
                        // existing file is reused as is.
                        if (!File.Exists(emojiPath))
                            PbWamoeI977s92diGk.cT5On5Prro(emojiUrl, emojiPath, true);
                        // Two placeholders are filled: the key-458 token with the local path and
                        // the key-484 token with the emoji's own value.
                        result += emojiTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), emojiPath)
                                 .Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(484),
                                     item.value);
                    }
                }
            }
            // The prefix from key 550 and the suffix from key 646 wrap the joined parts only in
            // the non-empty case.
            return !(result != "")
                ? null :
                new DataClipboardForm {
                    format =
                        EQwCPPAcX35h4XUg0c.y0hsKUwUnL(494),
                    data =
                        EQwCPPAcX35h4XUg0c.y0hsKUwUnL(550) + result +
                        EQwCPPAcX35h4XUg0c.y0hsKUwUnL(646)
                };
        }

        /// <summary>
        /// Builds a variant in which emojis are written as a code from TKisOQG8fF instead of as
        /// image files, so no file is checked or fetched. Text reuses the rich-edit text template
        /// (key 212), but images use a different one. It returns a form even when the message has
        /// no usable parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildEmojiCodeFormat
            (string json) {
            JsonFormatList items = tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            string imageTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(688);
            string emojiTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(798);
            string textTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(212);
            string result = "";
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    result += textTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), item.value);
                }
                if (item.type == ClipboardFormatType.image) {
                    result += imageTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), ImageDirectory + EnsureExtensionSeparator(item.value));
                }
                if (item.type == ClipboardFormatType.emoji) {
                    DZSTtWYcaBLc4k6PYG.IqL3Sa3d2Q1gtALxfN emoji =
                        DZSTtWYcaBLc4k6PYG.jROO4K5U3t(item.value);
                    // jROO4K5U3t may yield null, and such emoji parts are dropped instead of being
                    // dereferenced.
                    if (emoji != null)
                        result += emojiTemplate.Replace(
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458),
                            emoji.TKisOQG8fF()
                                .ToString());
                }
            }
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(934),
                data = EQwCPPAcX35h4XUg0c.y0hsKUwUnL(982) + result +
                       EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1030)
            };
        }

        /// <summary>
        /// Builds a text payload in which emojis keep their raw value and go through the same
        /// template as plain text, while images use their own template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildNullTerminatedFormat(string json) {
            JsonFormatList items = tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            string imageTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1080);
            string textTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1100);
            // A single zero byte decoded as UTF-8 gives one NUL character. It is appended once
            // after all parts, so the data ends with it even when the message is empty.
            string terminator =
                Encoding.UTF8.GetString(new byte[]
                    {0
                    });
            string result = "";
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    result += textTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), item.value);
                }
                if (item.type == ClipboardFormatType.image) {
                    result += imageTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), ImageDirectory + EnsureExtensionSeparator(item.value));
                }
                if (item.type == ClipboardFormatType.emoji) {
                    result += textTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458),
                        item.value);
                }
            }
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1118),
                data = result + terminator
            };
        }

        /// <summary>
        /// Builds a UTF-16 payload: text is copied unchanged, each image path is enclosed between
        /// two marker strings, and emoji parts are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildUnicodeFormat(string json) {
            JsonFormatList items = tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            // Each four-byte array decodes with Encoding.Unicode, which is little-endian UTF-16,
            // to two characters.
            string imageStart =
                Encoding.Unicode.GetString(new byte[]
                {
                    1, 0, 123, 0
                });
            string imageEnd =
                Encoding.Unicode.GetString(new byte[]
                {
                    125, 0, 1, 0
                });
            // Two zero bytes form one UTF-16 code unit of value zero, added after the loop as the
            // terminator.
            string terminator =
                Encoding.Unicode.GetString(new byte[]
                    {0, 0});
            string result = "";
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    result += item.value;
                }
                if (item.type == ClipboardFormatType.image) {
                    result = result + imageStart + ImageDirectory + EnsureExtensionSeparator(item.value) + imageEnd;
                }
            }
            result = result + terminator;
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1138),
                data = result
            };
        }

        /// <summary>
        /// Builds a payload framed by a fixed header (key 1158) and footer (key 1228) around
        /// per-part templates; emoji parts are not represented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildWrappedFormat(string json) {
            JsonFormatList items = tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            string header =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1158);
            string footer =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1228);
            string imageTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1272);
            string textTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1356);
            string result = "";
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    result += textTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), item.value);
                }
                if (item.type == ClipboardFormatType.image) {
                    result += imageTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), ImageDirectory + EnsureExtensionSeparator(item.value));
                }
            }
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1442),
                data = header + result + footer
            };
        }

        /// <summary>
        /// Builds a JSON array of segment objects, one per text or image part in message order,
        /// serialized with indentation by Newtonsoft.Json; emojis are omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildJsonFormat(string json) {
            JsonFormatList items = tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            List<GMI4c5I0SQLJNqS7wa> segments =
                new List<GMI4c5I0SQLJNqS7wa>();
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    segments.Add(new GMI4c5I0SQLJNqS7wa {
                        hwBxoRrDK = RTOjpSS3bE2poW3gs0.G0a6luopXO,
                        KQEvYJBS7 = item.value
                    });
                }
                // The image value is cleaned before the name check. Every key-1520 token is
                // removed, then each key-1526 token becomes the key-1532 token, and only then does
                // EnsureExtensionSeparator measure the name, so its insert position depends on the
                // cleaned length.
                if (item.type == ClipboardFormatType.image)
                    segments.Add(new GMI4c5I0SQLJNqS7wa {
                        hwBxoRrDK = RTOjpSS3bE2poW3gs0.ZtYTIUMuO,
                        KQEvYJBS7 = ImageDirectory +
                                    EnsureExtensionSeparator(
                                        item.value.Replace(
                                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(
                                                1520),
                                            ""
                                        ).Replace(
                                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(
                                                1526),
                                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(
                                                1532)))
                    });
            }
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1538),
                data = Newtonsoft.Json.JsonConvert.SerializeObject(segments, 
                        Newtonsoft.Json.Formatting.Indented)
            };
        }

        /// <summary>
        /// Builds the HTML payload: text is appended unchanged, and images go through template key
        /// 1572 after each key-1520 token in the name is replaced by the key-1612 token. The joined
        /// fragment is passed to ClipboardHTMLFormat.GetHtmlDataString for the final data string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildHtmlFormat(string json) {
            JsonFormatList items = tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            string imageTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1572);
            string result = "";
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    result += item.value;
                }
                if (item.type == ClipboardFormatType.image) {
                    result += imageTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458),
                        ImageDirectory + EnsureExtensionSeparator(item.value.Replace(
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1520),
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1612))));
                }
            }
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1624),
                data = ClipboardHTMLFormat.GetHtmlDataString(result)
            };
        }

        /// <summary>
        /// Builds a framed markup payload in which both text and image names get the key-1520 to
        /// key-1612 replacement, and image names also map key 1526 to key 1532.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildMarkupFormat(string json) {
            string header =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1650);
            string footer =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1686);
            string imageTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1724);
            string textTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1810);
            string result = "";
            JsonFormatList items =
                tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    // The replacement runs on the filled template rather than on item.value alone,
                    // so matching tokens in the template text itself are replaced too.
                    result += textTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), item.value)
                        .Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1520),
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1612));
                }
                if (item.type == ClipboardFormatType.image) {
                    result += imageTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458),
                        ImageDirectory +
                        EnsureExtensionSeparator(item.value.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1520),
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1612)).Replace(
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1526),
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1532))));
                }
            }
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1896),
                data = header + result + footer
            };
        }

        /// <summary>
        /// Same as BuildMarkupFormat, with the same header, footer, templates and format name,
        /// except that in text the key-1520 token becomes the key-1938 token; image handling is
        /// identical.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataClipboardForm BuildMarkupFormatAlternate(string json) {
            string header =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1650);
            string footer =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1686);
            string imageTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1724);
            string textTemplate =
                EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1810);
            string result = "";
            JsonFormatList items =
                tMdVBxxBLLpJldpkHk.OtWiRdqCuO15loSdk2.vmWOWi2Kbk(json);
            foreach (JsonFormatItem item in items) {
                if (item.type == ClipboardFormatType.text) {
                    result += textTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458), item.value)
                        .Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1520),
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1938));
                }
                if (item.type == ClipboardFormatType.image) {
                    result += imageTemplate.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(458),
                        ImageDirectory +
                        EnsureExtensionSeparator(item.value.Replace(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1520),
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1612)).Replace(
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1526),
                            EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1532))));
                }
            }
            return new DataClipboardForm {
                format =
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1896),
                data = header + result + footer
            };
        }

        /// <summary>
        /// Ensures a file name carries the separator token from key 1966 by inserting it before the
        /// last three characters when it is absent. Null and names that already contain the token
        /// pass through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string EnsureExtensionSeparator(string name) {
            if ((object)name == null) {
                return name;
            }
            if (name.Contains(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1966))) {
                return name;
            }
            // Reached only when the token is absent, so LastIndexOf returns -1; this then matches
            // only a name of length 3, which is returned without an insert.
            if (name.LastIndexOf(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1966)) ==
                name.Length - 4) {
                return name;
            }
            // For a seven-character name the insert index is 4, giving the first four characters,
            // the token, then the last three. A name shorter than three characters gives a
            // negative index, and String.Insert throws ArgumentOutOfRangeException.
            if (!name.Contains(EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1966))) {
                return name.Insert(name.Length - 3,
                    EQwCPPAcX35h4XUg0c.y0hsKUwUnL(1966));
            }
            return name;
        }

        /// <summary>
        /// Reads the image directory once, when the class is first used and before any builder
        /// runs, so every builder sees the same value.
        /// </summary>
        static ClipboardFormatBuilder() {
            ImageDirectory = QmW7MGsDRkx87styJY.iEmOVucFt;
        }

        /// <summary>
        /// Prefixed to each image file name by every builder and set only by the static
        /// constructor.
        /// </summary>
        private static readonly string ImageDirectory;
    }
}
