/*
 * Contract with a single call, DoOutputMetric, for outputting a metric.
 */
namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public interface IRecordMetricsUsed
    {
        void DoOutputMetric();
    }
}
