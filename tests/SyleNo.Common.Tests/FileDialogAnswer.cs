using System.Diagnostics;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// 在Xvfb下用xdotool回答文件对话框:等标题为title的对话框出现,输入文件路径并回车;path为null时按Escape取消。
    /// 上一个对话框关闭后可能仍短暂可见,所以先等它消失,再回答新出现的对话框
    /// </summary>
    internal static class FileDialogAnswer
    {
        private static Process last;

        internal static void Start(string title, string path)
        {
            string answered = last?.StandardOutput.ReadToEnd().Trim();
            string find = "xdotool search --onlyvisible --name '^" + title + "$'";
            string keys = path == null ? "xdotool key Escape" : "xdotool key ctrl+a; xdotool type --delay 5 '" + path + "'; xdotool key Return";
            string script = "while " + find + " | grep -qx '" + answered + "'; do sleep 0.1; done; "
                + find.Replace("search", "search --sync") + " | head -n 1; sleep 0.5; " + keys;
            last = Process.Start(new ProcessStartInfo("bash", "-c \"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        }
    }
}
