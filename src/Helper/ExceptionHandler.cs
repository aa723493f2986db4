/*
 * Reports handled exceptions to App Center Crashes with optional string properties attached, and
 * ignores a null exception instead of sending it.
 */
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;

namespace DALDELIO.Helper
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Envía la excepción a appcenter
        /// </summary>
        public static void LogException(Exception exception, Dictionary<string, string> props = null)
        {
            if (exception == null)
                return;

            Crashes.TrackError(exception, props);
        }
    }
}
