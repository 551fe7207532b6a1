/*
 * Reads clipboard content stored as a JSON array of objects with type and value fields, and pulls
 * out its text, emoji and image parts. Each method either deserializes the string through
 * JsonConvert into a JsonFormatList or takes a list already parsed, then walks the items in order
 * and concatenates the values of the wanted types. Text and emoji values are joined with no
 * separator. Each image value is followed by the marker "<!---->", which the TextOrImage methods
 * turn into commas.
 */
using FindWindow.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ClipboardConversion2
{
    class ClipboardJsonConverter
    {
        /// <summary>
        /// 获取所有图片数据
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string GetImageValuesFromJson(string o)
        {
            // A JSON literal null deserializes to null, and the foreach then throws
            // NullReferenceException. Malformed JSON throws from JsonConvert. Neither is caught
            // here.
            var j = JsonConvert.DeserializeObject<JsonFormatList>(o);
            string re = ""; 

            foreach (JsonFormatItem item in j)
            {
                if (item.type == ClipboardFormatType.image){
                    // Every image, the last included, gets the marker appended. Images "a" and "b"
                    // give "a<!---->b<!---->", and no images give an empty string.
                    re += item.value + "<!---->";
                }
            }

            
            return re; ;
        }

 /// <summary>
        /// 获取所有图片数据
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string GetImageValues(JsonFormatList o)
        {
            // Gives the same result as GetImageValuesFromJson for a list already parsed, for
            // instance by DeserializeFormatList. Callers can parse once and query several times.
            string re = "";

            foreach (JsonFormatItem item in o)
            {
                if (item.type == ClipboardFormatType.image){
                    re += item.value + "<!---->";
                }
            }
            
            
            return re; ;
        }


        /// <summary>
        /// 获取文本，只不包含emoji
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string GetTextFromJson(string o)
        {
            var j = JsonConvert.DeserializeObject<JsonFormatList>(o);
            string re = "";

            foreach(JsonFormatItem item in j)
            {
                // Only the text type counts, and emoji and image items are skipped. Text "Hi"
                // followed by emoji "X" gives "Hi".
                if (item.type == ClipboardFormatType.text)
                {
                    re += item.value;
                }
            }

            return re;
        }




        /// <summary>
        /// 提取文本和图片，合成为JsonFormatTextOrImage对象
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static JsonFormatTextOrImage ParseTextOrImageJson(string o)
        {

            JsonFormatTextOrImage t = new JsonFormatTextOrImage();

            var j = JsonConvert.DeserializeObject<JsonFormatList>(o);
            string re = "";
            string re2 = "";
            foreach (JsonFormatItem item in j)
            {
                // Both tests run for every item, but a type matches at most one of them. Items of
                // any other type add nothing.
                if (item.type == ClipboardFormatType.text)
                {
                    re += item.value;
                }
                if (item.type == ClipboardFormatType.image){
                    re2 += item.value + "<!---->";
                }
            }

            t.text = re;
            // Replacing the marker with commas keeps a trailing comma: images "a" and "b" become
            // "a,b,". Splitting on commas therefore yields an empty last entry.
            t.image = re2.Replace("<!---->", ",");

            return t;

        }

/// <summary>
        /// 提取文本和图片emoji，合成为JsonFormatTextOrImage对象
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static JsonFormatTextOrImage ParseTextEmojiOrImageJson(string o)
        {

            JsonFormatTextOrImage t = new JsonFormatTextOrImage();

            var j = JsonConvert.DeserializeObject<JsonFormatList>(o);
            string re = "";
            string re2 = "";
            foreach (JsonFormatItem item in j)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    re += item.value;
                }
                if (item.type == ClipboardFormatType.image){
                    re2 += item.value + "<!---->";
                }
                // Emoji values join the text string in document order, interleaved with the text.
                // Text "Hi", emoji "X" and text "!" give "HiX!".
                if (item.type == ClipboardFormatType.emoji)
                {
                    re += item.value;
                }
            }

            t.text = re;
            t.image = re2.Replace("<!---->",",");
            return t;

        }

        /// <summary>
        /// 获取文本，只不包含emoji
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string GetTextValues(JsonFormatList o)
        {
            string re = "";
            foreach (JsonFormatItem item in o)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    re += item.value;
                }
            }
            return re;
        }

        /// <summary>
        /// 获取文本，且包含emoji
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string GetTextAndEmojiValues(JsonFormatList o)
        {

            string re = "";

            // Works like the text part of ParseTextEmojiOrImageJson, but on a list already parsed.
            foreach (JsonFormatItem item in o)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    re += item.value;
                }
                if (item.type == ClipboardFormatType.emoji)
                {
                    re += item.value;
                }

            }

            return re;
        }

        /// <summary>
        /// 将JSON字符串转为JsonFormatList对象
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static JsonFormatList DeserializeFormatList(string o)
        {
            // Returns whatever JsonConvert produces, which is null for a JSON null. Callers
            // passing the result to the list-based methods must check for it.
            var j = JsonConvert.DeserializeObject<JsonFormatList>(o);
            return j;
        }

        /// <summary>
        /// 获取所有去重后图片数据
        /// </summary>
        /// <param name="o">JSON字符串</param>
        /// <returns></returns>
        public static List<string> GetDistinctImageValues(string o)
        {
            var j = JsonConvert.DeserializeObject<JsonFormatList>(o);
            List<string> re2 = new List<string>() ;
            foreach (JsonFormatItem item in j)
            {
                if (item.type == ClipboardFormatType.image){
                    // A value is kept only if it is not already one of the kept values in re2,
                    // which holds them in the order first seen.
                    if (!re2.Contains(item.value)){
                        re2.Add(item.value);
                    }
                }
            }
            return re2;
        }
    }
}
