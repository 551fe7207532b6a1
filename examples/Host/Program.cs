/*
 * Example host: loads FindWindow.dll as a chat-assistant host does and runs one job from the
 * command line (list, enable, follow or send). HANDLE is a window handle in decimal; on X11 the
 * window id.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using FindWindow;

namespace Host
{
    class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            new FindWindow.FindWindow();
            string command = args.Length > 0 ? args[0] : "";

            if (command == "list")
            {
                var list = FindWindow.FindWindow.getWindowListAll();
                for (int i = 0; i < list.Count; i++)
                {
                    Console.WriteLine(i + "\t" + list[i].sign + " (" + (int)list[i].sign + ")\t" + (list[i].IsEnable ? "on" : "off"));
                }
            }
            else if (command == "enable" && args.Length == 3)
            {
                int index = int.Parse(args[1]);
                FindWindow.FindWindow.setWindowIsEnable(index, bool.Parse(args[2]));
                Console.WriteLine(index + "\t" + (FindWindow.FindWindow.getWindowIsEnable(index) ? "on" : "off"));
            }
            else if (command == "follow" && args.Length == 2)
            {
                DataFollowWindowResult result = FindWindow.FindWindow.getFollowWindow(int.Parse(args[1]));
                Console.WriteLine(result == null
                    ? "no app matched"
                    : "handle " + result.handle + ", border " + result.border + ", sign " + result.sign + " (" + (int)result.sign + ")");
            }
            else if (command == "send" && args.Length >= 4)
            {
                bool restore = Array.IndexOf(args, "restore", 4) >= 0;
                FileType fileType = Array.IndexOf(args, "FILE", 4) >= 0 ? FileType.FILE : FileType.JSON;
                FindWindow.FindWindow.sendJsonData(int.Parse(args[1]), args[2], (sendType)Enum.Parse(typeof(sendType), args[3]), restore, fileType);
                // A real host runs a message loop; on X11 the window takes the clipboard from this running process.
                DateTime end = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Console.WriteLine("sent");
            }
            else
            {
                Console.Error.WriteLine("usage: Host.exe list | enable INDEX true|false | follow HANDLE | send HANDLE JSON-OR-PATH NO|SEND|INPUT|COPY [restore] [FILE]");
                return 2;
            }
            return 0;
        }
    }
}
