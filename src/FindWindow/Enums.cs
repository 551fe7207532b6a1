/*
 * Declares the numeric codes that identify each supported chat app, the data source kinds, and how
 * a reply is handled once it is produced.
 */
using Newtonsoft.Json.Linq;
using FindWindow.Utility;

namespace FindWindow
{
    /// <summary>
    /// Codes are set explicitly and are not in declaration order, and 1002 and 1018 are unused, so
    /// match apps by value rather than by position.
    /// </summary>
    public enum windowSign
    {
        QQ = 1000,
        QQ企点 = 1009,
        微信 = 1001,
        微信企业版 = 1003,
        千牛 = 1004,
        京麦 = 1005,
        拼多多PC版本 = 1006,
        钉钉 = 1007,
        谷歌浏览器_腾讯惠聚 = 1031,
        谷歌浏览器 = 1008,
        万能 = 1010,
        _53客服 = 1011,
        逍遥模拟器 = 1012,
        百度商桥 = 1013,
        忠仕商务通 = 1014,
        Skype = 1015,
        LINE = 1016,
        CC客服 = 1017,
        多多管家 = 1019,
        用户自家_语音助手 = 1020,
        TotalControl = 1021,
        信源豆豆 = 1022,
        米聊 = 1023,
        Telegram = 1024,
        WhatsApp = 1025,
        微聊_用户私人版 = 1026,
        飞鸽客服工作台 = 1027,
        钱聊_用户私人版 = 1028,
        乐信 = 1029,
        爱番番 = 1030,
        谷歌浏览器客服002 = 1032,
        _1688 = 1033,
        谷歌浏览器_客服工作台 = 1034,
    }
    public enum FileType
    {
        JSON = 0,
        FILE = 1
    }

    /// <summary>
    /// Value 2 is unused, so casting 2 to this type gives an unnamed value.
    /// </summary>
    public enum sendType
    {
        NO = 0, //不发送
        SEND = 1, //发送信息
        INPUT = 3, //只输入文字
        COPY = 4, //只复制文字
    }
}
