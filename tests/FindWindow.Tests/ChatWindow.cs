/*
 * A real X window for the tests: an xterm with the given class and title whose terminal writes
 * what it receives (pasted text, Enter) into a file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FindWindow;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FindWindow.Tests
{
    sealed class ChatWindow : IDisposable
    {
        private readonly Process xterm;
        private readonly string output = Path.GetTempFileName();
        public readonly int Handle;

        public ChatWindow(string windowClass, string title)
        {
            string name = "fw" + Guid.NewGuid().ToString("N");
            xterm = Process.Start("xterm", "-name " + name + " -class \"" + windowClass + "\" -title \"" + title + "\" -geometry 80x24"
                + " -xrm \"*VT100.translations: #override Ctrl <Key>V: insert-selection(CLIPBOARD)\" -e sh -c \"cat > " + output + "\"");
            Handle = int.Parse(Xdotool("search --sync --classname ^" + name + "$").Split('\n')[0]);
            Thread.Sleep(300);
        }

        public static string Xdotool(string arguments)
        {
            var start = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text.Trim();
            }
        }

        /// <summary>Presses Enter in the window itself and returns all the window has received.</summary>
        public string PressEnterAndRead()
        {
            Xdotool("windowfocus " + Handle + " key Return");
            return Read();
        }

        /// <summary>What the window has received once a line has ended in it.</summary>
        public string Read()
        {
            for (int i = 0; i < 300 && !File.ReadAllText(output).EndsWith("\n"); i++) Pump(10);
            Pump(200);
            return File.ReadAllText(output);
        }

        /// <summary>Pumps this process's messages, as the host does, so the window can take the clipboard.</summary>
        public static void Pump(int milliseconds)
        {
            for (int waited = 0; waited < milliseconds; waited += 10)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Switches on exactly the given apps.</summary>
        public static void SwitchOnly(params windowSign[] signs)
        {
            new FindWindow();
            var list = FindWindow.getWindowListAll();
            for (int i = 0; i < list.Count; i++) FindWindow.setWindowIsEnable(i, signs.Contains(list[i].sign));
        }

        public void Dispose()
        {
            xterm.Kill();
            xterm.WaitForExit();
            File.Delete(output);
        }
    }
}
