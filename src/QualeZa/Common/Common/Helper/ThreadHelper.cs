using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace QualeZa.Common.Common.Helper
{
    public class ThreadHelper
    {
        /// <summary>
        /// OPC操作调用Helper通用方法
        /// </summary>
        /// <param name="action"></param>
        public static void ThreadBeginInvokerControl(Control parent, Action action)
        {
            try
            {
                if (parent != null)
                {
                    if (parent.InvokeRequired)
                    {
                        parent.BeginInvoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 加载数据异步调用方法
        /// </summary>
        /// <param name="action"></param>
        public static void ThreadInvokerControl(Control parent, Action action)
        {
            if (parent != null)
            {
                if (parent.InvokeRequired)
                {
                    parent.Invoke(action);
                }
                else
                {
                    action();
                }
            }
        }

        /// <summary>
        /// 加载数据异步调用方法
        /// </summary>
        /// <param name="action"></param>
        public static void ThreadInvokerControl(Control parent, Action action, Action succseAc)
        {
            if (parent != null)
            {
                try
                {
                    if (parent.InvokeRequired)
                    {
                        parent.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                finally
                {
                    succseAc();
                }
            }
        }

        /// <summary>
        /// 开启线程执行方法
        /// </summary>
        /// <param name="action"></param>
        public static void RunAsync(Action action)
        {
            Action instance = new Action(() => { action(); });
            instance.BeginInvoke(null, null);
        }

        /// <summary>
        /// 回到主线程执行UI方法
        /// </summary>
        /// <param name="action"></param>
        /// <param name="ctl"></param>
        public static void RunInMainThread(Action action, Control ctl)
        {
            ctl.BeginInvoke(new Action(() =>
            {
                action();
            }));
        }

        /// <summary>
        /// 运行测试方法 
        /// </summary>
        /// <param name="action"></param>
        /// <param name="name"></param>
        public static void RunTimes(Action action, string name = "")
        {
            action();
        }

        /// <summary>
        /// 异步调用回调方法
        /// </summary>
        /// <param name="method"></param>
        /// <param name="asyncCallback"></param>
        public static void InvokeCallback(MethodInvoker method, AsyncCallback asyncCallback)
        {
            //异步回调
            method.BeginInvoke(asyncCallback, method);
        }

        /// <summary>
        /// 异步调用回调方法
        /// </summary>
        /// <param name="method"></param>
        /// <param name="action"></param>
        public static void InvokeCallback(Func<object> method, Action<object> action)
        {

            //异步回调
            var result = method.BeginInvoke(null, null);
            var invokeResult = method.EndInvoke(result);
            action(invokeResult);
        }

        /// <summary>
        /// 异步调用回调方法
        /// </summary>
        /// <param name="method"></param>
        /// <param name="action"></param>
        public static void InvokeCallback(Func<object, object> method, Action<object> action)
        {

            //异步回调
            var result = method.BeginInvoke(method.Target, null, method);
            var invokeResult = method.EndInvoke(result);
            action(invokeResult);
        }

    }
}
