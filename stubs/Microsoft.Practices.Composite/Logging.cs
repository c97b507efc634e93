// Stand-in for Microsoft.Practices.Composite.Logging (Composite Application Library).
using System.Diagnostics;
using System.Globalization;

namespace Microsoft.Practices.Composite.Logging
{
    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn
    }

    public enum Priority
    {
        None,
        High,
        Medium,
        Low
    }

    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    /// <summary>Writes log entries to <see cref="Trace"/>.</summary>
    public class TraceLogger : ILoggerFacade
    {
        public void Log(string message, Category category, Priority priority)
        {
            if (category == Category.Exception)
            {
                Trace.TraceError(message);
            }
            else
            {
                // The library's TraceLogger passes the bare message to Trace.TraceInformation;
                // this stub formats it for Trace.WriteLine.
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{1}: {2}. Priority: {3}. Timestamp:{0:u}.", System.DateTime.Now, category.ToString().ToUpperInvariant(), message, priority));
            }
        }
    }
}
