/*
 * Adds a shared file logging sink that writes compact JSON into the common Logs folder. The
 * minimum level is either passed directly or read from configuration.
 */
using System.IO;
using Microsoft.Extensions.Configuration;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using Serilog.Formatting.Compact;

namespace CYRETIX.Common.Extensions;

public static class SerilogExtensions
{
    public static LoggerConfiguration CyretixSink(this LoggerSinkConfiguration sinkConfiguration, string filePrefix, LogEventLevel minimumLevel = default)
    {
        // Both folders are created before the sink opens its file. CreateDirectory does nothing
        // when a folder already exists.
        Directory.CreateDirectory(CyretixConstants.AppData.Logs.Directory);
        Directory.CreateDirectory(CyretixConstants.AppData.Logs.Upload.Directory);

        // 1073741824 bytes is 1 GiB per file. With hourly rolling and 31 retained files, about 31
        // hours of logs are kept.
        return sinkConfiguration.File(new CompactJsonFormatter(), CyretixConstants.AppData.Logs.LogFilePath(filePrefix), restrictedToMinimumLevel: minimumLevel, fileSizeLimitBytes: 1073741824, rollingInterval: RollingInterval.Hour, retainedFileCountLimit: 31);
    }

    public static LoggerConfiguration CyretixSink(this LoggerSinkConfiguration sinkConfiguration, string filePrefix, IConfiguration configuration)
    {
        // When the key is absent this falls back to Verbose, the lowest level, which is also
        // default(LogEventLevel) in the other overload.
        return sinkConfiguration.CyretixSink(filePrefix, configuration.GetValue("Serilog:MinimumLevel:Default", defaultValue: LogEventLevel.Verbose));
    }
}
