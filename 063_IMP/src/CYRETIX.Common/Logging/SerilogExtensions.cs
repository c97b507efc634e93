using CYRETIX.Common.Configuration;
using Microsoft.Extensions.Configuration;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using Serilog.Formatting.Compact;

namespace CYRETIX.Common.Logging;

public static class SerilogExtensions
{
    /// <param name="sinkConfiguration">The <see cref="LoggerSinkConfiguration"/> to add the sink to.</param>
    /// <param name="filePrefix">Prefix for the log file name.</param>
    /// <param name="config">An optional <see cref="IConfiguration"/> object to set the minimum log level from. If no <see cref="IConfiguration"/> object is specified, it defaults to Information.</param>
    public static LoggerConfiguration CyretixSink(this LoggerSinkConfiguration sinkConfiguration, string filePrefix, IConfiguration? config = null)
    {
        Directory.CreateDirectory(CyretixConfigurationBase.LogsDir);
        Directory.CreateDirectory(CyretixConfigurationBase.LogsUploadDir);
        
        var logLevel = config?.GetValue<LogEventLevel?>("Serilog:MinimumLevel:Default") ?? LogEventLevel.Information;
        var logFilePath = filePrefix == null ? CyretixConfigurationBase.LogFilePath : 
            Path.Combine(Path.GetDirectoryName(CyretixConfigurationBase.LogFilePath) ?? "", filePrefix + Path.GetFileName(CyretixConfigurationBase.LogFilePath));
        return sinkConfiguration.File(
            formatter: new CompactJsonFormatter(),
            path: logFilePath,
            restrictedToMinimumLevel: logLevel,
            fileSizeLimitBytes: 1073741824L,
            shared: false,
            rollingInterval: Serilog.RollingInterval.Hour,
            retainedFileCountLimit: 31
        );
    }

}
