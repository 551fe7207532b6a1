/*
 * Holds one clipboard part for JSON output as type and value, defaulting to 0 and empty text.
 */
using Newtonsoft.Json;

namespace ClipboardJson
{
    internal class JsonClipboardItem
    {

        public JsonClipboardItem()
        {
            ItemType = 0;
            Value = "";
        }

        [JsonProperty("type")]
        public int ItemType { get; set; }
        [JsonProperty("value")]
        public string Value { get; set; }

    }
}
