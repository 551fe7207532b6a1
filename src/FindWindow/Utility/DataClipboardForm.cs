/*
 * Data shapes shared by the clipboard writer and the JSON converter: a format name with its string
 * payload, the list of typed items parsed from clipboard JSON, and the text and image pair built
 * from that list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace FindWindow.Utility
{
    public class DataClipboardForm
    {
        public string format { get; set; }
        public string data { get; set; }
        public string text;
    }
    public class JsonFormatList : System.Collections.Generic.List<JsonFormatItem>{}

    public class JsonFormatItem
    {

        [JsonProperty("type")]
        public ClipboardFormatType type ;

        [JsonProperty("value")]
        public string value ;
    }

    public class JsonFormatTextOrImage
    {
        public string text {get;set;} = "";
        public string image {get;set;} =  "";
    }
}
