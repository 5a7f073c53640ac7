/*
 * Writes errors to Trace through one shared static instance, each line holding level, bracketed
 * source, message and exception message.
 */
using System;
using System.Diagnostics;

namespace Gartetix.GartetixX.Log
{
    public enum ErrorLogLevel
    {
        Error
    }

    public class ErrorLogger
    {
        public static ErrorLogger StaticLogger { get; } = new ErrorLogger();

        public void Log(ErrorLogLevel aLevel, string aSource, string aMessage, Exception aException)
        {
            Trace.WriteLine(aLevel + " [" + aSource + "] " + aMessage + ": " + aException.Message);
        }
    }
}
