/*
 * Wraps the Enterprise Library `Logger.Writer` in severity-named extension methods callable on any
 * object. Each public overload only picks a `TraceEventType` and passes the call to `MelreniaLog`,
 * or to `MelreniaLogEx` when an exception is given. Both helpers write to the "General" category
 * with priority -1 and event id 1, and use the caller's type name as the title. The two static
 * `Write` overloads skip that path: the caller supplies the title and user details directly, and
 * these are stored as extended properties.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public static class MelreniaLogger
{
    // Log Start
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Start(this object logger, String message)
    {
        // Start is paired with `Log_Stop`'s Stop, so the two calls can bracket an activity in the
        // log.
        MelreniaLog(logger, message, TraceEventType.Start);
    }

    // Log Stop
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Stop(this object logger, String message)
    {
        MelreniaLog(logger, message, TraceEventType.Stop);
    }

    // Log Info
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Info(this object logger, String message)
    {
        MelreniaLog(logger, message, TraceEventType.Information);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Info(this object logger, String message, Exception exception)
    {
        MelreniaLogEx(logger, message, TraceEventType.Information, exception);
    }

    // Log Debug
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Debug(this object logger, String message)
    {
        // Debug output is written as Verbose, since `TraceEventType` has no Debug member.
        MelreniaLog(logger, message, TraceEventType.Verbose);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Debug(this object logger, String message, Exception exception)
    {
        MelreniaLogEx(logger, message, TraceEventType.Verbose, exception);
    }

    // Log Warning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Warning(this object logger, String message)
    {
        MelreniaLog(logger, message, TraceEventType.Warning);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Warning(this object logger, String message, Exception exception)
    {
        MelreniaLogEx(logger, message, TraceEventType.Warning, exception);
    }

    // Log Error
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Error(this object logger, String message)
    {
        MelreniaLog(logger, message, TraceEventType.Error);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Error(this object logger, String message, Exception exception)
    {
        MelreniaLogEx(logger, message, TraceEventType.Error, exception);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Error(this object logger, String message, Exception exception, bool isReportError)
    {
        MelreniaLogEx(logger, message, TraceEventType.Error, exception);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Error(this object logger, Exception exception)
    {
        // With no message argument, the exception's own `Message` becomes the log text, so
        // `exception` must not be null here.
        MelreniaLogEx(logger, exception.Message, TraceEventType.Error, exception);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Error(this object logger, Exception exception, bool isReportError)
    {
        MelreniaLogEx(logger, exception.Message, TraceEventType.Error, exception);
    }

    // Log Critical
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Critical(this object logger, string message)
    {
        MelreniaLog(logger, message, TraceEventType.Critical);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Log_Critical(this object logger, String message, Exception exception)
    {
        MelreniaLogEx(logger, message, TraceEventType.Critical, exception);
    }

    static LogWriter Writer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Reads the static `Logger` facade on every call rather than caching a `LogWriter`, so
            // whatever writer `Logger` holds at that moment is used.
            return (Logger.Writer);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void MelreniaLog(object logger, String message, TraceEventType messageLogType)
    {
        // The title is the type name. If `logger` is a `Type`, as with `typeof(MyApp.Foo)` from
        // static code, the title is "MyApp.Foo"; otherwise it is the instance's runtime type. A
        // null `logger` is not a `Type`, so `GetType` throws `NullReferenceException`.
        Writer.Write(message, "General", -1, 1, messageLogType,
            logger is Type ? logger.ToString() : logger.GetType().ToString());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void MelreniaLogEx(object logger, String message, TraceEventType messageLogType, Exception ex)
    {
        var extendedProperties = new Dictionary<string, object>();
        // `ex.ToString()` stores the exception type, message and stack trace under the "EXCEPTION"
        // key, and `ex` must be non-null.
        extendedProperties.Add("EXCEPTION", ex.ToString());
        // The "INNER EXCEPTION" key is added only when an inner exception exists, so entries
        // without one lack the key rather than holding null.
        if (ex.InnerException != null)
        {
            extendedProperties.Add("INNER EXCEPTION", ex.InnerException.ToString());
        }
        Writer.Write(message, "General", -1, 1, messageLogType,
            logger is Type ? logger.ToString() : logger.GetType().ToString(), extendedProperties);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Write(string userName, string clientDateTime, string module, string message, TraceEventType severity)
    {
        var extendedProperties = new Dictionary<string, object>();
        extendedProperties.Add("User Name", userName);
        extendedProperties.Add("Client Date Time", clientDateTime);
        Writer.Write(message, "General", -1, 1, severity, module, extendedProperties);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Write(string module, string clientDateTime, string message, TraceEventType severity, string exceptionString, string userName)
    {
        var extendedProperties = new Dictionary<string, object>();
        extendedProperties.Add("User Name", userName);
        extendedProperties.Add("Client Date Time", clientDateTime);
        extendedProperties.Add("Exception Info", exceptionString);
        Writer.Write(message, "General", -1, 1, severity, module, extendedProperties);
    }
}
