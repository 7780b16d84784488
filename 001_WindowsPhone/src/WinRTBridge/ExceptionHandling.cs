/*
 * Routes exceptions to a single static callback as a formatted text report. SetupExceptionHandler
 * must run first: it stores the callback and also registers HandleException with MonoBehaviour's
 * fast-call hook, so exceptions reported there reach the same callback. Invoke runs an action and
 * turns any exception into a report instead of letting it escape.
 */
using System;

using UnityEngineInternal;

namespace WinRTBridge
{
    public sealed class ExceptionHandling : BridgeInterface.IExceptionHandling
    {
        private static BridgeInterface.ExceptionHandler _exceptionHandler;

        public void SetupExceptionHandler(BridgeInterface.ExceptionHandler handler)
        {
            _exceptionHandler = handler;
            UnityEngine.MonoBehaviour.SetupFastCallExceptionHandler(ExceptionHandling.HandleException);
        }

        public void RaiseException(int exceptionType, string exceptionMessage)
        {
            // Only type 0 throws; any other value returns without doing anything.
            switch (exceptionType)
            {
                case 0:
                    throw new UnityEngine.UnityException(exceptionMessage);
            }
        }

		internal static void HandleException(Exception ex)
		{
			HandleException(ex, null);
		}
        internal static void HandleException(Exception ex, string additionalInfo)
        {
            // Without a registered handler, or with a null exception, the report is silently
            // dropped.
            if (_exceptionHandler != null
                && ex != null)
            {
                _exceptionHandler(string.Format("Exception: {0}\nType: {1}\nModule: {2}\nInnerException: {3}\nAdditionalInfo:{4}\n{5}",
                                                ex.Message,
                                                ex.GetType().FullName,
                                                ex.Source,
                                                ex.InnerException != null ? ex.InnerException.Message : "<No Data>",
                                                additionalInfo != null ? additionalInfo : "<No Data>",
                                                ex.StackTrace));
            }
        }

        /// <summary>
        /// The exception is swallowed after reporting, so callers cannot tell whether the action
        /// failed.
        /// </summary>
        internal static void Invoke(Action action)
        {
            try
            {
                action();
            }
            catch(Exception e)
            {
                HandleException(e);
            }
        }
    }
}
