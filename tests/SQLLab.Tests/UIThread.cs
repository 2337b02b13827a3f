using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// One Windows Forms thread for the whole test run (Mono's Windows Forms keeps to one UI thread);
    /// tests hand their work to it and wait for the answer.
    /// </summary>
    internal static class UIThread
    {
        private static readonly Control FMarshal;

        static UIThread()
        {
            // The engine answers without its pauses.
            Environment.SetEnvironmentVariable("SQLLAB_ENGINE_STEP_MS", "0");
            // Connection profiles (application data) of this run alone, so that no other run on
            // the machine changes the recent connections under the tests.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SQLLabTestsConfig-" + Guid.NewGuid().ToString("N")));
            using (ManualResetEvent lReady = new ManualResetEvent(false))
            {
                Control lMarshal = null;
                Exception lFailure = null;
                Thread lThread = new Thread(() =>
                {
                    try
                    {
                        lMarshal = new Control();
                        lMarshal.CreateControl();
                        IntPtr lHandle = lMarshal.Handle;
                    }
                    catch (Exception lException)
                    {
                        // No display, for one: the tests fail with the reason instead of waiting for ever.
                        lFailure = lException;
                        lReady.Set();
                        return;
                    }
                    lReady.Set();
                    Application.Run();
                });
                lThread.SetApartmentState(ApartmentState.STA);
                lThread.IsBackground = true;
                lThread.Start();
                lReady.WaitOne();
                if (lFailure != null)
                    throw new InvalidOperationException("The UI thread did not start.", lFailure);
                FMarshal = lMarshal;

                // The test domain aborts the threads left running when it unloads; an abort that
                // lands in the message loop is handled as a Windows Forms error and the unload
                // can wait for ever, so the loop is ended first.
                AppDomain.CurrentDomain.DomainUnload += (aSender, aArgs) =>
                {
                    FMarshal.BeginInvoke(new Action(Application.ExitThread));
                    lThread.Join(10000);
                };
            }
        }

        public static T Run<T>(Func<T> aWork)
        {
            return (T)FMarshal.Invoke(aWork);
        }

        public static void Run(Action aWork)
        {
            FMarshal.Invoke(aWork);
        }

        public static void Begin(Action aWork)
        {
            FMarshal.BeginInvoke(aWork);
        }

        /// <summary>
        /// Waits until the UI thread has worked through what was queued to it before this call
        /// (the rest of a click, the results it queued itself).
        /// </summary>
        public static void Settle()
        {
            for (int lRound = 0; lRound < 3; lRound++)
            {
                using (ManualResetEvent lDone = new ManualResetEvent(false))
                {
                    FMarshal.BeginInvoke(new Action(() => lDone.Set()));
                    lDone.WaitOne(20000);
                }
            }
        }

        /// <summary>
        /// Lets the UI thread work (queued replies, BeginInvoke calls) until aDone answers true or
        /// the time is up; returns aDone's last answer.
        /// </summary>
        public static bool WaitFor(Func<bool> aDone, int aSeconds = 20)
        {
            DateTime lEnd = DateTime.Now.AddSeconds(aSeconds);
            while (DateTime.Now < lEnd)
            {
                if (Run(aDone))
                    return true;
                Thread.Sleep(50);
            }
            return Run(aDone);
        }
    }
}
