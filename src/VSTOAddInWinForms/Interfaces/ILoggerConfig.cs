/*
 * Logger settings: a Serilog LogEventLevel, flags for debug-console and file output, and the log
 * file directory.
 */
using Serilog.Events;

namespace VSTOAddInWinForms.Interfaces
{
    public interface ILoggerConfig
    {
        LogEventLevel LogLevel { get; }
        bool EnableDebugConsoleLog { get; }
        bool EnableFileLog { get; }
        string LogFileDirectory { get; }
    }
}
