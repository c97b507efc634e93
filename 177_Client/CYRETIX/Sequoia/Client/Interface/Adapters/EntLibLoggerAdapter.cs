using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging;


namespace CYRETIX.Sequoia.Client.Interface.Adapters
{
    /// <summary>
    /// Implments an <see cref="ILoggerFacade" /> that allows you to use Enterprise Library as the logger
    /// for Composite UI.
    /// </summary>
    /// <example>
    /// The following sample code illustrates how the <see cref="EntLibLoggerAdapter" /> can be implemented in the main
    /// application class.
    /// <code>
    /// public class MyApplication
    ///     {
    ///         protected override void OnStartup(string[] args)
    ///         {
    ///             container.RegisterType&lt;ILoggerFacade,EntLibLoggerAdapter&gt;();
    ///         }
    ///     }
    /// </code>
    ///</example>
    public class EntLibLoggerAdapter : ILoggerFacade
    {
        /// <summary>
        /// Log a message in Enterprise Library.
        /// </summary>
        /// <param name="message">The messsage to log.</param>
        /// <param name="category">The category to log under.</param>
        /// <param name="priority">The priority of the message.</param>
        public void Log(string message, Category category, Priority priority)
        {
            Logger.Write(message, category.ToString(), (int)priority);
        }
    }
}
