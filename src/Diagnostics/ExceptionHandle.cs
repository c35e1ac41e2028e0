/*
 * Routes unhandled exceptions to two static events, each with a ready-made text message. The
 * static constructor attaches the UI-thread hook the first time any member of the class is used.
 * The other-thread hook needs an explicit InitializeNonUIUnhandledExceptionHandler call. Both
 * hooks go through Raise, which formats the message.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 未处理异常的统一出口：UI线程的异常经Application.ThreadException转为UIExceptionEvent，
    /// 其他线程的异常经AppDomain.UnhandledException转为NonUIExceptionEvent
    /// </summary>
    public static class ExceptionHandle
    {
        public delegate void ExceptionEventHandler(object sender, Exception e, string sExceptionMsg);

        public static event ExceptionEventHandler UIExceptionEvent;
        public static event ExceptionEventHandler NonUIExceptionEvent;

        static ExceptionHandle()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
        }

        /// <summary>
        /// 接管非UI线程的未处理异常
        /// </summary>
        public static void InitializeNonUIUnhandledExceptionHandler()
        {
            // Removing before adding keeps repeated calls from attaching the handler twice, so
            // each exception is reported once.
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Raise(UIExceptionEvent, sender, e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject can be any object. One that is not an Exception becomes null here
            // and is dropped by Raise.
            Raise(NonUIExceptionEvent, sender, e.ExceptionObject as Exception);
        }

        private static void Raise(ExceptionEventHandler handler, object sender, Exception e)
        {
            if (handler != null && e != null)
            {
                // The message is the type's full name, a colon and the message, followed by the
                // stack trace on a new line. Nothing is raised when no handler is subscribed.
                handler(sender, e, e.GetType().FullName + ": " + e.Message + Environment.NewLine + e.StackTrace);
            }
        }
    }
}
