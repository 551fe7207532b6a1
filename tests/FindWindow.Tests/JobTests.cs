/*
 * One test a job, through the public calls the host makes on FindWindow.FindWindow.
 */
using System;
using System.Linq;
using Xunit;

namespace FindWindow.Tests
{
    public class JobTests
    {
        [Fact]
        public void ListHoldsEverySupportedAppOnceInValueOrder()
        {
            new FindWindow();
            new FindWindow();
            var signs = FindWindow.getWindowListAll().Select(entry => entry.sign);
            Assert.Equal(Enum.GetValues(typeof(windowSign)).Cast<windowSign>().OrderBy(sign => (int)sign), signs);
        }

        [Fact]
        public void SwitchingAnAppOnAndOffIsReadBack()
        {
            new FindWindow();
            FindWindow.setWindowIsEnable(3, true);
            Assert.True(FindWindow.getWindowIsEnable(3));
            FindWindow.setWindowIsEnable(3, false);
            Assert.False(FindWindow.getWindowIsEnable(3));
        }

        [Fact]
        public void FollowWindowClassifiesAChatWindow()
        {
            ChatWindow.SwitchOnly(windowSign.微信);
            using (var window = new ChatWindow("#2622", "Chat"))
            {
                DataFollowWindowResult result = FindWindow.getFollowWindow(window.Handle);
                Assert.Equal(window.Handle, result.handle);
                Assert.Equal(0, result.border);
                Assert.Equal(windowSign.微信, result.sign);
            }
        }

        [Fact]
        public void SendPastesTheMessageAndPressesEnter()
        {
            new FindWindow();
            using (var window = new ChatWindow("#3210", "Chat"))
            {
                FindWindow.sendJsonData(window.Handle, "[{\"type\":1,\"value\":\"hello \"},{\"type\":1,\"value\":\"world\"}]", sendType.SEND, true);
                Assert.Equal("hello world\n", window.Read());
            }
        }
    }
}
