/*
 * The rules the jobs rest on: which detector claims a window, the on/off flags, and the flags
 * kept in the config file.
 */
using System;
using Xunit;

namespace FindWindow.Tests
{
    public class RuleTests
    {
        [Fact]
        public void EarlierDetectorWinsAndSwitchedOffAppsAreSkipped()
        {
            using (var window = new ChatWindow("#3210", "#3458"))
            {
                ChatWindow.SwitchOnly(windowSign.谷歌浏览器_腾讯惠聚, windowSign.谷歌浏览器, windowSign.万能);
                Assert.Equal(windowSign.谷歌浏览器_腾讯惠聚, FindWindow.getFollowWindow(window.Handle).sign);
                ChatWindow.SwitchOnly(windowSign.谷歌浏览器, windowSign.万能);
                Assert.Equal(windowSign.谷歌浏览器, FindWindow.getFollowWindow(window.Handle).sign);
                ChatWindow.SwitchOnly(windowSign.万能);
                Assert.Equal(windowSign.万能, FindWindow.getFollowWindow(window.Handle).sign);
                ChatWindow.SwitchOnly();
                Assert.Null(FindWindow.getFollowWindow(window.Handle));
            }
        }

        [Fact]
        public void QQTitlesChooseBetweenNoHandleTheWindowAndNoMatch()
        {
            ChatWindow.SwitchOnly(windowSign.QQ);
            using (var window = new ChatWindow("#2324", "#2358"))
            {
                DataFollowWindowResult listed = FindWindow.getFollowWindow(window.Handle);
                Assert.Equal(-1, listed.handle);
                Assert.Equal(7, listed.border);
                Assert.Equal(windowSign.QQ, listed.sign);

                ChatWindow.Xdotool("set_window --name Chat " + window.Handle);
                DataFollowWindowResult other = FindWindow.getFollowWindow(window.Handle);
                Assert.Equal(window.Handle, other.handle);
                Assert.Equal(windowSign.QQ, other.sign);

                ChatWindow.Xdotool("set_window --name #2586 " + window.Handle);
                Assert.Null(FindWindow.getFollowWindow(window.Handle));
            }
        }

        [Fact]
        public void AnyWindowNeedsMoreThan300By200()
        {
            ChatWindow.SwitchOnly(windowSign.万能);
            using (var window = new ChatWindow("Plain", "Plain"))
            {
                ChatWindow.Xdotool("windowsize --sync " + window.Handle + " 300 500");
                Assert.Null(FindWindow.getFollowWindow(window.Handle));
                ChatWindow.Xdotool("windowsize --sync " + window.Handle + " 800 200");
                Assert.Null(FindWindow.getFollowWindow(window.Handle));
                ChatWindow.Xdotool("windowsize --sync " + window.Handle + " 301 201");
                Assert.Equal(windowSign.万能, FindWindow.getFollowWindow(window.Handle).sign);
            }
        }

        [Fact]
        public void SwitchIsReadBackFromTheConfigFileInANewAppDomain()
        {
            new FindWindow();
            foreach (bool state in new[] { true, false })
            {
                FindWindow.setWindowIsEnable(5, state);
                AppDomain domain = AppDomain.CreateDomain("host", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    domain.DoCallBack(ReadSwitch);
                    Assert.Equal(state, (bool)domain.GetData("switch"));
                }
                finally
                {
                    AppDomain.Unload(domain);
                }
            }
        }

        private static void ReadSwitch()
        {
            new FindWindow();
            AppDomain.CurrentDomain.SetData("switch", FindWindow.getWindowIsEnable(5));
        }
    }
}
