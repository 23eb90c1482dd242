/*
 * Checks the ThreadHelper methods: synchronous and asynchronous calls onto a form's UI thread,
 * callbacks that run even when the action throws, and background or callback-style execution.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using QualeZa.Common.Common.Helper;
using Xunit;

namespace SyleNo.Common.Tests
{
    [Collection("Desktop")]
    public class ThreadHelperTests
    {
        [Fact]
        public void ActionsRunOnTheControlsThread()
        {
            Form form = null;
            int uiThread = 0;
            ManualResetEvent shown = new ManualResetEvent(false);
            // The form lives on its own STA thread with a message loop, so every invoke from the
            // test thread crosses threads.
            Thread thread = new Thread(() =>
            {
                uiThread = Thread.CurrentThread.ManagedThreadId;
                form = new Form();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waiting for Shown ensures the form's handle exists before anything is invoked onto
            // it.
            Assert.True(shown.WaitOne(20000));

            int ran = 0;
            int callback = 0;
            ThreadHelper.ThreadInvokerControl(form, () => ran = Thread.CurrentThread.ManagedThreadId);
            Assert.Equal(uiThread, ran);
            // With a callback the action still runs, and the callback runs on the calling test
            // thread, not the UI thread.
            ThreadHelper.ThreadInvokerControl(form, () => ran = -1, () => callback = Thread.CurrentThread.ManagedThreadId);
            Assert.Equal(-1, ran);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, callback);

            ManualResetEvent begun = new ManualResetEvent(false);
            // Begin-invoke may return before the action runs, so the event is awaited before ran
            // is read.
            ThreadHelper.ThreadBeginInvokerControl(form, () => { ran = Thread.CurrentThread.ManagedThreadId; begun.Set(); });
            Assert.True(begun.WaitOne(5000));
            Assert.Equal(uiThread, ran);

            // Closing the form ends Application.Run, which lets the UI thread finish so that Join
            // succeeds.
            ThreadHelper.RunInMainThread(() => form.Close(), form);
            Assert.True(thread.Join(20000));
        }

        [Fact]
        public void TheCallbackRunsEvenWhenTheActionFails()
        {
            bool callback = false;
            // The action's exception still reaches the caller, and the callback runs anyway.
            Assert.Throws<InvalidOperationException>(() => ThreadHelper.ThreadInvokerControl(new Control(), () => throw new InvalidOperationException(), () => callback = true));
            Assert.True(callback);
        }

        [Fact]
        public void ActionsRunInTheBackgroundOrWithTheirCallback()
        {
            int background = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            ThreadHelper.RunAsync(() => { background = Thread.CurrentThread.ManagedThreadId; done.Set(); });
            Assert.True(done.WaitOne(5000));
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, background);

            object result = null;
            ThreadHelper.InvokeCallback(() => (object)42, r => result = r);
            Assert.Equal(42, result);

            ManualResetEvent called = new ManualResetEvent(false);
            // The callback is awaited rather than checked at once, because it may run on another
            // thread.
            ThreadHelper.InvokeCallback(() => { }, ar => called.Set());
            Assert.True(called.WaitOne(5000));
        }
    }
}
