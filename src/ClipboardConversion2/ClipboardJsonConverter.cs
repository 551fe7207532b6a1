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
        /// <param name="json"></param>
        /// <returns></returns>
        public static string GetImageValuesFromJson(string json)
        {
            // A JSON literal null deserializes to null, and the foreach then throws
            // NullReferenceException. Malformed JSON throws from JsonConvert. Neither is caught
            // here.
            var list = JsonConvert.DeserializeObject<JsonFormatList>(json);
            string images = ""; 

            foreach (JsonFormatItem item in list)
            {
                if (item.type == ClipboardFormatType.image){
                    // Every image, the last included, gets the marker appended. Images "a" and "b"
                    // give "a<!---->b<!---->", and no images give an empty string.
                    images += item.value + "<!---->";
                }
            }

            
            return images;
        }

 /// <summary>
        /// 获取所有图片数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string GetImageValues(JsonFormatList list)
        {
            // Gives the same result as GetImageValuesFromJson for a list already parsed, for
            // instance by DeserializeFormatList. Callers can parse once and query several times.
            string images = "";

            foreach (JsonFormatItem item in list)
            {
                if (item.type == ClipboardFormatType.image){
                    images += item.value + "<!---->";
                }
            }
            
            
            return images;
        }


        /// <summary>
        /// 获取文本，只不包含emoji
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string GetTextFromJson(string json)
        {
            var list = JsonConvert.DeserializeObject<JsonFormatList>(json);
            string text = "";

            foreach(JsonFormatItem item in list)
            {
                // Only the text type counts, and emoji and image items are skipped. Text "Hi"
                // followed by emoji "X" gives "Hi".
                if (item.type == ClipboardFormatType.text)
                {
                    text += item.value;
                }
            }

            return text;
        }




        /// <summary>
        /// 提取文本和图片，合成为JsonFormatTextOrImage对象
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static JsonFormatTextOrImage ParseTextOrImageJson(string json)
        {

            JsonFormatTextOrImage result = new JsonFormatTextOrImage();

            var list = JsonConvert.DeserializeObject<JsonFormatList>(json);
            string text = "";
            string images = "";
            foreach (JsonFormatItem item in list)
            {
                // Both tests run for every item, but a type matches at most one of them. Items of
                // any other type add nothing.
                if (item.type == ClipboardFormatType.text)
                {
                    text += item.value;
                }
                if (item.type == ClipboardFormatType.image){
                    images += item.value + "<!---->";
                }
            }

            result.text = text;
            // Replacing the marker with commas keeps a trailing comma: images "a" and "b" become
            // "a,b,". Splitting on commas therefore yields an empty last entry.
            result.image = images.Replace("<!---->", ",");

            return result;

        }

/// <summary>
        /// 提取文本和图片emoji，合成为JsonFormatTextOrImage对象
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static JsonFormatTextOrImage ParseTextEmojiOrImageJson(string json)
        {

            JsonFormatTextOrImage result = new JsonFormatTextOrImage();

            var list = JsonConvert.DeserializeObject<JsonFormatList>(json);
            string text = "";
            string images = "";
            foreach (JsonFormatItem item in list)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    text += item.value;
                }
                if (item.type == ClipboardFormatType.image){
                    images += item.value + "<!---->";
                }
                // Emoji values join the text string in document order, interleaved with the text.
                // Text "Hi", emoji "X" and text "!" give "HiX!".
                if (item.type == ClipboardFormatType.emoji)
                {
                    text += item.value;
                }
            }

            result.text = text;
            result.image = images.Replace("<!---->",",");
            return result;

        }

        /// <summary>
        /// 获取文本，只不包含emoji
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string GetTextValues(JsonFormatList list)
        {
            string text = "";
            foreach (JsonFormatItem item in list)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    text += item.value;
                }
            }
            return text;
        }

        /// <summary>
        /// 获取文本，且包含emoji
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string GetTextAndEmojiValues(JsonFormatList list)
        {

            string text = "";

            // Works like the text part of ParseTextEmojiOrImageJson, but on a list already parsed.
            foreach (JsonFormatItem item in list)
            {
                if (item.type == ClipboardFormatType.text)
                {
                    text += item.value;
                }
                if (item.type == ClipboardFormatType.emoji)
                {
                    text += item.value;
                }

            }

            return text;
        }

        /// <summary>
        /// 将JSON字符串转为JsonFormatList对象
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static JsonFormatList DeserializeFormatList(string json)
        {
            // Returns whatever JsonConvert produces, which is null for a JSON null. Callers
            // passing the result to the list-based methods must check for it.
            return JsonConvert.DeserializeObject<JsonFormatList>(json);
        }

        /// <summary>
        /// 获取所有去重后图片数据
        /// </summary>
        /// <param name="json">JSON字符串</param>
        /// <returns></returns>
        public static List<string> GetDistinctImageValues(string json)
        {
            var list = JsonConvert.DeserializeObject<JsonFormatList>(json);
            List<string> images = new List<string>() ;
            foreach (JsonFormatItem item in list)
            {
                if (item.type == ClipboardFormatType.image){
                    // A value is kept only if it is not already one of the kept values in images,
                    // which holds them in the order first seen.
                    if (!images.Contains(item.value)){
                        images.Add(item.value);
                    }
                }
            }
            return images;
        }
    }
}
