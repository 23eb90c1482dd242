/*
 * Each call starts a bash script in the background and returns at once. The script prints the id
 * of the window it answered, and the next call reads that id so it can wait for that window to
 * close.
 */
using System.Diagnostics;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// 在Xvfb下用xdotool回答对话框:等标题为title的对话框出现,输入文件路径(可为空)并回车;path为null时按Escape取消。
    /// 上一个对话框关闭后可能仍短暂可见,所以先等它消失,再把输入焦点给新出现的对话框并回答。
    /// 显示窗口的测试都在Desktop集合中依次运行
    /// </summary>
    internal static class FileDialogAnswer
    {
        private static Process last;

        internal static void Start(string title, string path)
        {
            string answered = last?.StandardOutput.ReadToEnd().Trim();
            string find = "xdotool search --onlyvisible --name '^" + title + "$'";
            // ctrl+a selects the existing text, so the typed path replaces it.
            string keys = path == null ? "xdotool key Escape" : "xdotool key ctrl+a; xdotool type --delay 5 '" + path + "'; xdotool key Return";
            string script = "while " + find + " | grep -qx '" + answered + "'; do sleep 0.1; done; "
                + "id=$(" + find.Replace("search", "search --sync") + " | head -n 1); echo $id; sleep 0.5; xdotool windowfocus --sync $id; " + keys;
            last = Process.Start(new ProcessStartInfo("bash", "-c \"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        }
    }
}
