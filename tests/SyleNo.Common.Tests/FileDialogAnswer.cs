using System.Diagnostics;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// 在Xvfb下用xdotool回答文件对话框:等标题为title的对话框出现,输入文件路径并回车;path为null时按Escape取消
    /// </summary>
    internal static class FileDialogAnswer
    {
        internal static Process Start(string title, string path)
        {
            string keys = path == null ? "xdotool key Escape" : "xdotool key ctrl+a; xdotool type --delay 5 '" + path + "'; xdotool key Return";
            string script = "xdotool search --sync --onlyvisible --name '^" + title + "$' > /dev/null; sleep 0.5; " + keys;
            return Process.Start(new ProcessStartInfo("bash", "-c \"" + script + "\"") { UseShellExecute = false });
        }
    }
}
