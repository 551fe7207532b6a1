/*
 * Classifies a desktop window as one of a fixed set of chat, customer-service, browser or emulator
 * applications by testing its class name and title against strings looked up in StringTable. It
 * returns a result holding the handle to follow, a border width and the application's sign.
 * FindFollowWindow loads the window's title, class and handle into static fields, then calls one
 * private detector per application in a fixed order. Each detector reads those fields and returns
 * either a filled result or null, and the first non-null result ends the search. The last detector
 * accepts any large enough window, and the 多多管家 detector can swap in another process's main window
 * handle.
 */
using System.Diagnostics;

namespace App.FollowWindow
{
    /// <summary>
    /// Every member is static, so the fields below form one shared working area for the lookup in
    /// progress, and the class is used only through FindFollowWindow.
    /// </summary>
    class WindowFinder
    {

        /// <summary>
        /// Title of the window under test, refreshed at the start of every FindFollowWindow call.
        /// Detectors compare it with == and Contains, which are both ordinal and case-sensitive, so
        /// a title that differs only in letter case does not match.
        /// </summary>
        static string windowTitle = "";
        /// <summary>
        /// Class name of the window under test, set together with windowTitle. Most detectors test
        /// it first, either for exact equality or as a substring.
        /// </summary>
        static string windowClass = "";
        /// <summary>
        /// Handle copied into results that follow the window itself. It starts as the caller's
        /// handle, but the 多多管家 detector may overwrite it with another process's main window handle
        /// before building its result.
        /// </summary>
        static int windowHandle = 0;
        /// <summary>
        /// Copy of FindFollowWindow's checkEnabled flag. When it is true, every detector asks
        /// WindowSignStore about its own sign and returns null if that sign is off. When it is
        /// false, no detector queries the store.
        /// </summary>
        static bool checkSign = false;
        /// <summary>
        /// Last positive main window handle found by the 多多管家 detector. Unlike the other fields it
        /// is not reset per call, so it carries over between lookups and stays 0 until the first
        /// success.
        /// </summary>
        static int savedHandle = 0;
        #region 查找窗体
        /// <summary>
        /// Returns the first detector match, or null when none matches. The four fields must be
        /// assigned before any detector runs, because the detectors take no parameters and read
        /// only those fields. The fields are static and shared, so lookups must not run
        /// concurrently, or one call's title, class and handle would replace another's in
        /// mid-search.
        /// </summary>
        public static FindWindow.DataFollowWindowResult FindFollowWindow(int handle, bool checkEnabled = false)
        {
            windowTitle = WindowHelpers.WindowHelper.GetWindowTitle(handle);
            windowClass = WindowHelpers.WindowHelper.GetWindowClassName(handle);
            windowHandle = handle;
            checkSign = checkEnabled;
            FindWindow.DataFollowWindowResult result = null;
            // Order matters. A window that passes several detectors' tests is credited to
            // whichever comes first here. A detector that returns null, even one that recognised
            // the class but rejected the title, lets the search continue to the next detector.
            result = QQ();
            if (result != null) return result;
            result = 微信();
            if (result != null) return result;
            result = 微信企业版();
            if (result != null) return result;
            result = 千牛();
            if (result != null) return result;
            result = _1688();
            if (result != null) return result;
            result = 拼多多PC版本();
            if (result != null) return result;
            result = 钉钉();
            if (result != null) return result;
            result = 京麦();
            if (result != null) return result;
            result = QQ企点();
            if (result != null) return result;
            result = _53客服();
            if (result != null) return result;
            result = CC客服();
            if (result != null) return result;
            result = 多多管家();
            if (result != null) return result;
            result = 百度商桥();
            if (result != null) return result;
            result = 忠仕商务通();
            if (result != null) return result;
            result = Skype();
            if (result != null) return result;
            result = LINE();
            if (result != null) return result;
            result = 用户自家_语音助手();
            if (result != null) return result;
            result = TotalControl();
            if (result != null) return result;
            result = 信源豆豆();
            if (result != null) return result;
            result = 米聊();
            if (result != null) return result;
            result = WhatsApp();
            if (result != null) return result;
            result = Telegram();
            if (result != null) return result;
            result = 微聊_用户私人版();
            if (result != null) return result;
            result = 逍遥模拟器();
            if (result != null) return result;
            // 谷歌浏览器_腾讯惠聚 and 谷歌浏览器_客服工作台 each add a title condition and run before 谷歌浏览器, which
            // tests the class alone. When a window passes both a title-bearing variant and the
            // plain class test, the variant wins.
            result = 谷歌浏览器_腾讯惠聚();
            if (result != null) return result;
            result = 飞鸽客服工作台();
            if (result != null) return result;
            result = 钱聊_用户私人版();
            if (result != null) return result;
            result = 乐信();
            if (result != null) return result;
            result = 爱番番();
            if (result != null) return result;
            result = 谷歌浏览器_客服工作台();
            if (result != null) return result;
            result = 谷歌浏览器();
            if (result != null) return result;
            // 万能 applies no class or title test, only a size test, so it stands last as the
            // fallback. Moved earlier, it would claim every large window before the specific
            // detectors see it.
            result = 万能();
            if (result != null) return result;
            // Reached only when 万能 also declined: either the window is at most 300 wide or at most
            // 200 high, or checkEnabled is true and 万能's sign is switched off.
            return null;
        }
        /// <summary>
        /// Recognises windows by one exact class string, then splits them by title. A title that
        /// equals one of twelve listed strings, contains one of seven listed substrings, is empty,
        /// or equals one further string yields handle -1. Any other title yields null when it
        /// equals one specific string, and otherwise a result with the window's own handle. Both
        /// results use border 7.
        /// </summary>
        private static FindWindow.DataFollowWindowResult QQ()
        {
            // The same guard opens every detector. The detector bails out only when checkSign is
            // true and the store reports this sign as off. With checkSign false the store is never
            // queried, because && short-circuits.
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.QQ) == false)
            {
                return null;
            }
            else if (windowClass == StringTable.StringTable.Get(1634084704 << 3 ^ 187773460))
            {
                // The leading ! negates the whole conjunction, so this branch is taken when the
                // title fails any single test. For example, an empty title makes the final != ""
                // false, the conjunction false and the negation true, giving handle -1. A title
                // that matches none of the lists instead reaches the else-if below.
                if (!((windowTitle != StringTable.StringTable.Get(-514131665 + -983898989 ^ -1498032908))
                    && (windowTitle != StringTable.StringTable.Get(-(1198459559) ^ -1198457753))
                    && (windowTitle != StringTable.StringTable.Get(1390589885 ^ 1390591735))
                    && (windowTitle != StringTable.StringTable.Get(-1149458875 >> 5 ^ -35918748))
                    && (windowTitle != StringTable.StringTable.Get(-1380510841 ^ -1380508955))
                    && (windowTitle != StringTable.StringTable.Get(~116487439 ^ -116489314))
                    && (windowTitle != StringTable.StringTable.Get(-647738818 ^ -647740604))
                    && (windowTitle != StringTable.StringTable.Get(-169110610 + 1316449361 ^ 1147336311))
                    && (windowTitle != StringTable.StringTable.Get(1634606610 ^ 782467025 ^ 1338861651))
                    && (windowTitle != StringTable.StringTable.Get(2044522504 ^ -1356687990 ^ -687969254))
                    && (windowTitle != StringTable.StringTable.Get(-35125222 ^ -35126854))
                    && (windowTitle != StringTable.StringTable.Get(953602826 - -726061878 ^ 1679667180))
                    && !windowTitle.Contains(StringTable.StringTable.Get(-(-85586142) ^ 85588322))
                    && !windowTitle.Contains(StringTable.StringTable.Get(42641186 >> 1 ^ 21322327))
                    && !windowTitle.Contains(StringTable.StringTable.Get(-2025336274 + 465394552 ^ -1559944088))
                    && !windowTitle.Contains(StringTable.StringTable.Get(1738728737 ^ 1738730751))
                    && !windowTitle.Contains(StringTable.StringTable.Get(-1210911554 - -1738239314 ^ 527330298))
                    && !windowTitle.Contains(StringTable.StringTable.Get(-(-222470981) ^ 222472883))
                    && !windowTitle.Contains(StringTable.StringTable.Get(1222168733 ^ 1222171295))
                    && (windowTitle != "")) || (windowTitle == StringTable.StringTable.Get(-483199212 << 6 ^ -859975922)))
                {
                    // The result records -1 in place of windowHandle while still reporting the QQ
                    // sign and border 7.
                    FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                    result.handle = -1;
                    result.border = 7;
                    result.sign = FindWindow.windowSign.QQ;
                    return result;
                }
                else if (windowTitle == StringTable.StringTable.Get(unchecked(-(1130088831)) ^ -1130087269)) return null;
                else
                {
                    // Ordinary titles of this class, which passed every exclusion and are not the
                    // rejected title, follow the window directly.
                    FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                    result.handle = windowHandle;
                    result.border = 7;
                    result.sign = FindWindow.windowSign.QQ;
                    return result;
                }
            }
            else return null;
        }
        /// <summary>
        /// Uses the same list-based title test as QQ with its own strings. A title that equals one
        /// of twelve strings, contains one of seven, is empty, or equals one further string gives
        /// handle -1 with border 7. Unlike QQ, other titles are not accepted by default: only one
        /// exact title yields the window's own handle, and every remaining title of this class
        /// falls through to null.
        /// </summary>
        private static FindWindow.DataFollowWindowResult QQ企点()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.QQ企点) == false)
            {
                return null;
            }
            else
            {
                if (windowClass == StringTable.StringTable.Get(295496979 ^ 295494663))
                {
                    if (!((windowTitle != StringTable.StringTable.Get(-140843905 ^ -140841655))
                        && (windowTitle != StringTable.StringTable.Get(1847127463 << 1 ^ -600714640))
                        && (windowTitle != StringTable.StringTable.Get(-647738818 ^ -647740556))
                        && (windowTitle != StringTable.StringTable.Get(482037490 - 894631913 ^ -412596641))
                        && (windowTitle != StringTable.StringTable.Get(-(-85586142) ^ 85588412))
                        && (windowTitle != StringTable.StringTable.Get(~496988239 ^ -496990498))
                        && (windowTitle != StringTable.StringTable.Get(320937614 ^ 320935924))
                        && (windowTitle != StringTable.StringTable.Get(~496988239 ^ -496990664))
                        && (windowTitle != StringTable.StringTable.Get(714674291 ^ 714676707))
                        && (windowTitle != StringTable.StringTable.Get(-1406808574 ^ -1406810214))
                        && (windowTitle != StringTable.StringTable.Get(714674291 ^ 714676691))
                        && (windowTitle != StringTable.StringTable.Get(-(-946404613) ^ 946402473))
                        && !windowTitle.Contains(StringTable.StringTable.Get(984831188 + 1031690725 ^ 2016519941))
                        && !windowTitle.Contains(StringTable.StringTable.Get(925487356 ^ -267781078 ^ -954194672))
                        && !windowTitle.Contains(StringTable.StringTable.Get(-1318079380 << 3 ^ -1954698578))
                        && !windowTitle.Contains(StringTable.StringTable.Get(-340250735 ^ -1468080158 ^ 1137113517))
                        && !windowTitle.Contains(StringTable.StringTable.Get(-1509343140 ^ -1509340746))
                        && !windowTitle.Contains(StringTable.StringTable.Get(-1542471207 ^ -1542469585))
                        && !windowTitle.Contains(StringTable.StringTable.Get(-(1198459559) ^ -1198456997))
                        && (windowTitle != "")) || (windowTitle == StringTable.StringTable.Get(~116487439 ^ -116489986)))
                    {
                        FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                        result.handle = -1;
                        result.border = 7;
                        result.sign = FindWindow.windowSign.QQ企点;
                        return result;
                    }
                    // Reached only when the title failed to trigger the branch above. This exact
                    // title therefore has to be non-empty and outside both lists to produce a
                    // direct-follow result.
                    if (windowTitle == StringTable.StringTable.Get(-936266293 ^ -936263727))
                    {
                        FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                        result.handle = windowHandle;
                        result.border = 7;
                        result.sign = FindWindow.windowSign.QQ企点;
                        return result;
                    }
                }
                // Covers both a different class and a title of the right class that matched
                // neither branch.
                return null;
            }
        }
        /// <summary>
        /// Accepts on class alone: the class contains one string or equals either of two others.
        /// The title is never examined, and the border is 0.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 微信()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.微信) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(-2120516375 ^ -2120517937)) || (windowClass == StringTable.StringTable.Get(-295556738 ^ -295558336)) || (windowClass == StringTable.StringTable.Get(1738728737 ^ 1738731349)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.微信;
                return result;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Accepts when the class equals either of two strings, following the window itself with
        /// border 0. The title plays no part.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 微信企业版()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.微信企业版) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-1380510841 ^ -1380509439)) || (windowClass == StringTable.StringTable.Get(-1774199323 ^ -1774201051)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.微信企业版;
                return result;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The parentheses group the test as (class equals one string and title contains one
        /// string) or (title contains a second string). The second alternative ignores the class,
        /// so any window whose title holds that substring is taken as 千牛 unless QQ, 微信 or 微信企业版
        /// claimed it first.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 千牛()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.千牛) == false)
            {
                return null;
            }
            else if (((windowClass == StringTable.StringTable.Get(unchecked(440482129 + -1618504194) ^ -1178024557)) && windowTitle.Contains(StringTable.StringTable.Get(71507368 ^ 71505746))) || windowTitle.Contains(StringTable.StringTable.Get(798431606 ^ 798429820))) return new FindWindow.DataFollowWindowResult()
            {
                handle = windowHandle,
                border = 0,
                sign = FindWindow.windowSign.千牛
            };
            else return null;
        }
        /// <summary>
        /// Has two outcomes, both with border 0. A class containing one string together with an
        /// exact title follows the window itself. Failing that, a class equal to any of six further
        /// strings yields handle -1, whatever the title.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 拼多多PC版本()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.拼多多PC版本) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(unchecked(-(-1337745657)) ^ 1337748451)) && (windowTitle == StringTable.StringTable.Get(unchecked(984831188 + 1031690725) ^ 2016519677)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.拼多多PC版本;
                return result;
            }
            else if ((windowClass == StringTable.StringTable.Get(-122527243 ^ -122525023)) || (windowClass == StringTable.StringTable.Get(798431606 ^ 798429726)) || (windowClass == StringTable.StringTable.Get(-1878740285 ^ -1878738503)) || (windowClass == StringTable.StringTable.Get(320937614 ^ 320935204)) || (windowClass == StringTable.StringTable.Get(151827006 ^ 151828978)) || (windowClass == StringTable.StringTable.Get(80798735 << 4 ^ 1292782364))) return new FindWindow.DataFollowWindowResult()
            {
                handle = -1,
                border = 0,
                sign = FindWindow.windowSign.拼多多PC版本
            };
            else return null;
        }
        /// <summary>
        /// Exact class comparison only, with the title ignored, border 0 and the window's own
        /// handle.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 钉钉()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.钉钉) == false)
            {
                return null;
            }
            else if (windowClass == StringTable.StringTable.Get(-1576089084 ^ -1576090108))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.钉钉;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Accepts a class containing one string on its own, or a class containing a second string
        /// when the title also contains a third. The inner parentheses tie the title condition to
        /// the second class test only.
        /// </summary>
        private static FindWindow.DataFollowWindowResult Telegram()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.Telegram) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(1634084704 << 3 ^ 187774768)) || (windowClass.Contains(StringTable.StringTable.Get(-689429723 >> 1 ^ -344711742)) && windowTitle.Contains(StringTable.StringTable.Get(unchecked(-(-995136112)) ^ 995139078)))) return new FindWindow.DataFollowWindowResult()
            {
                handle = windowHandle,
                border = 0,
                sign = FindWindow.windowSign.Telegram
            };
            else return null;
        }
        /// <summary>
        /// Requires both an exact class and an exact title, so a window of that class with any
        /// other title is passed on to later detectors.
        /// </summary>
        private static FindWindow.DataFollowWindowResult WhatsApp()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.WhatsApp) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-1380510841 ^ -1380507891)) && (windowTitle == StringTable.StringTable.Get(unchecked(-(-1525151900)) ^ 1525150766)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.WhatsApp;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Requires the class to contain one string and the title to equal another exactly. The
        /// result uses border 0 and the window's own handle.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 微聊_用户私人版()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.微聊_用户私人版) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(695470464 ^ 695469382)) && (windowTitle == StringTable.StringTable.Get(-35125222 ^ -35126024)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.微聊_用户私人版;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Matches a class equal to either of two strings, with the title ignored.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 京麦()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.京麦) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-695579198 << 4 ^ 1755631818)) || (windowClass == StringTable.StringTable.Get(1039418121 ^ -205003436 ^ -835474605)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.京麦;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Accepts when either test holds: the class contains one string, or the title contains
        /// another. A matching title is therefore enough even with an unrelated class, and because
        /// this detector runs fourth, such a title claims the window ahead of every detector listed
        /// after it.
        /// </summary>
        private static FindWindow.DataFollowWindowResult _1688()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign._1688) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(unchecked(216996510 + 1565118408) ^ 1782113878)) || windowTitle.Contains(StringTable.StringTable.Get(-1509343140 ^ -1509339804)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign._1688;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Matches a class equal to either of two strings and reports a border of 8, a width no
        /// other detector uses.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 用户自家_语音助手()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.用户自家_语音助手) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(unchecked(216996510 + 1565118408) ^ 1782114082)) || (windowClass == StringTable.StringTable.Get(-140843905 ^ -140842717)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 8;
                result.sign = FindWindow.windowSign.用户自家_语音助手;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Catch-all detector that ignores title and class and measures the window through
        /// GetWindowSizeRaw instead.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 万能()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.万能) == false)
            {
                return null;
            }
            else
            {
                FindWindow.Utility.WindowSize size = WindowHelpers.WindowHelper.GetWindowSizeRaw(windowHandle);
                // Both limits are strict. A 301 by 201 window passes, while 300 by 500 or 800 by
                // 200 fails because one side only equals its limit.
                if ((size.width > 300) && (size.height > 200))
                {
                    // The result follows the measured window itself with border 0.
                    FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                    result.handle = windowHandle;
                    result.border = 0;
                    result.sign = FindWindow.windowSign.万能;
                    return result;
                }
                return null;
            }
        }
        /// <summary>
        /// Needs an exact class and a title containing a given substring, and both must hold.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 谷歌浏览器_客服工作台()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.谷歌浏览器_客服工作台) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-273660555 ^ -273659393)) && windowTitle.Contains(StringTable.StringTable.Get(-1587309422 ^ -1587308054)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.谷歌浏览器_客服工作台;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Matches on one exact class string with no title condition. Every window of that class
        /// not already taken by an earlier detector lands here.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 谷歌浏览器()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.谷歌浏览器) == false)
            {
                return null;
            }
            else if (windowClass == StringTable.StringTable.Get(unchecked(-271926195 - 1452055116) ^ -1723978101))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.谷歌浏览器;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Needs an exact class and a title containing one substring, the same pattern as
        /// 谷歌浏览器_客服工作台 with its own strings.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 谷歌浏览器_腾讯惠聚()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.谷歌浏览器_腾讯惠聚) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-936266293 ^ -936265407)) && windowTitle.Contains(StringTable.StringTable.Get(-647738818 ^ -647739460)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.谷歌浏览器_腾讯惠聚;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Matches one exact class string and reports a border of 3, a width no other detector
        /// uses.
        /// </summary>
        private static FindWindow.DataFollowWindowResult _53客服()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign._53客服) == false)
            {
                return null;
            }
            else if (windowClass == StringTable.StringTable.Get(-1774199323 ^ -1774202819))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 3;
                result.sign = FindWindow.windowSign._53客服;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Requires the class to contain one string, then accepts any of three title forms: an
        /// exact title, or a title containing either of two substrings.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 飞鸽客服工作台()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.飞鸽客服工作台) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(295496979 ^ 295493887)) && ((windowTitle == StringTable.StringTable.Get(816719515 >> 6 ^ 12760714)) || windowTitle.Contains(StringTable.StringTable.Get(unchecked(-271926195 - 1452055116) ^ -1723978709)) || windowTitle.Contains(StringTable.StringTable.Get(~2081190760 ^ -2081193307))))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.飞鸽客服工作台;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Exact class and exact title must both match; if either differs, the window goes on to
        /// the next detector.
        /// </summary>
        private static FindWindow.DataFollowWindowResult CC客服()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.CC客服) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(unchecked(1715620774 - -108380023) ^ 1823999271)) && (windowTitle == StringTable.StringTable.Get(unchecked(1363855837 + 1532732058) ^ -1398382021)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.CC客服;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Two title tests give two paths. A title containing one substring follows the window as
        /// it is. A title equal to another string instead follows the main window of a process
        /// found by name, so the returned handle can belong to a different window from the one
        /// passed in.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 多多管家()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.多多管家) == false)
            {
                return null;
            }
            else if (windowTitle.Contains(StringTable.StringTable.Get(798431606 ^ 798431022)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.多多管家;
                return result;
            }
            else if (windowTitle == StringTable.StringTable.Get(1575743121 << 2 ^ 2008003624))
            {
                // GetProcessesByName returns an empty array when no process has that name. In that
                // case the block is skipped, and windowHandle keeps the caller's handle.
                Process[] processes = Process.GetProcessesByName(StringTable.StringTable.Get(42641186 >> 1 ^ 21323247));
                if (processes.Length > 0)
                {
                    // Only the first process in the array is consulted. MainWindowHandle is zero
                    // when that process has no main window, and the > 0 test below treats that as
                    // not found.
                    int mainHandle = (int)processes[0].MainWindowHandle;
                    if (mainHandle > 0)
                    {
                        // Saving the handle lets later lookups reuse it when the main window
                        // handle reads as zero.
                        savedHandle = mainHandle;
                        windowHandle = mainHandle;
                    }
                    else
                    {
                        // Falls back to the last saved handle. Before any success savedHandle is
                        // still 0, so the result then carries handle 0.
                        windowHandle = savedHandle;
                    }
                }
                foreach (Process process in processes) process.Dispose();
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.多多管家;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Exact class and exact title must both match.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 百度商桥()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.百度商桥) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-366631635 ^ -366629959)) && (windowTitle == StringTable.StringTable.Get(-1774199323 ^ -1774202045)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.百度商桥;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// The class must contain one string and the title another. Substring tests still match
        /// when extra text surrounds either value.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 忠仕商务通()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.忠仕商务通) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(-1368493231 ^ -1368490513)) && windowTitle.Contains(StringTable.StringTable.Get(-13777062 ^ -13776508)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.忠仕商务通;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Same substring test on both class and title as 忠仕商务通, with different strings.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 钱聊_用户私人版()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.钱聊_用户私人版) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(635525895 ^ -1682746647 ^ -1101920432)) && windowTitle.Contains(StringTable.StringTable.Get(-658291870 ^ -658289266)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.钱聊_用户私人版;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// The class and title must each contain their own substring, and both must hold.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 乐信()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.乐信) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(-695579198 << 4 ^ 1755632340)) && windowTitle.Contains(StringTable.StringTable.Get(1146696793 >> 3 ^ 143337879)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.乐信;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Exact class plus exact title, with border 0 and the window's own handle.
        /// </summary>
        private static FindWindow.DataFollowWindowResult Skype()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.Skype) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-695579198 << 4 ^ 1755631786)) && (windowTitle == StringTable.StringTable.Get(unchecked(-(2063077044)) ^ -2063073690)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.Skype;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Exact class plus exact title; a mismatch in either sends the window onward.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 信源豆豆()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.信源豆豆) == false)
            {
                return null;
            }
            else if ((windowClass == StringTable.StringTable.Get(-1051855659 ^ -1051854753)) && (windowTitle == StringTable.StringTable.Get(~-286796997 ^ 286794748)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.信源豆豆;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// The class and title must each contain their own substring.
        /// </summary>
        private static FindWindow.DataFollowWindowResult LINE()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.LINE) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(-2113313041 ^ -2113312033)) && windowTitle.Contains(StringTable.StringTable.Get(-1598464452 ^ -1598467720)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.LINE;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// The class and title must each contain their own substring, and both must hold.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 逍遥模拟器()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.逍遥模拟器) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(unchecked(440482129 + -1618504194) ^ -1178025089)) && windowTitle.Contains(StringTable.StringTable.Get(~2081190760 ^ -2081193017)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.逍遥模拟器;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// The class and title must each contain their own substring.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 米聊()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.米聊) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(unchecked(-(-1525151900)) ^ 1525150742)) && windowTitle.Contains(StringTable.StringTable.Get(unchecked(-(-1002635719)) ^ 1002639001)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.米聊;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// Exact class comparison only, with the title ignored.
        /// </summary>
        private static FindWindow.DataFollowWindowResult TotalControl()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.TotalControl) == false)
            {
                return null;
            }
            else if (windowClass == StringTable.StringTable.Get(1634084704 << 3 ^ 187774054))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.TotalControl;
                return result;
            }
            else return null;
        }
        /// <summary>
        /// The class must contain one string and the title must contain two separate substrings.
        /// Each Contains is checked independently, so the substrings may appear in either order or
        /// overlap.
        /// </summary>
        private static FindWindow.DataFollowWindowResult 爱番番()
        {
            if (checkSign == true && WindowSignStorage.WindowSignStore.GetSignState(FindWindow.windowSign.爱番番) == false)
            {
                return null;
            }
            else if (windowClass.Contains(StringTable.StringTable.Get(137431817 ^ 137430757)) && windowTitle.Contains(StringTable.StringTable.Get(-376295718 ^ -376299174)) && windowTitle.Contains(StringTable.StringTable.Get(-1878740285 ^ -1878737589)))
            {
                FindWindow.DataFollowWindowResult result = new FindWindow.DataFollowWindowResult();
                result.handle = windowHandle;
                result.border = 0;
                result.sign = FindWindow.windowSign.爱番番;
                return result;
            }
            else return null;
        }
        #endregion
    }

}
