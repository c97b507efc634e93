using System;

namespace CYRETIX.Common.Logging
{
    /// <summary>
    /// A default logging factory to retreive and construct a logger based on the wrapper used.
    /// Note - this implementation is hard-wired to use the Common.Logging infrastructure.
    /// NOTE - THE STATIC METHODS ARE OBSOLETE
    /// </summary>
    public class LoggerFactory
    {
        /// <summary>
        /// Use this method to retreive an instance of the logging service for the given logger.
        /// </summary>
        /// <param name="name">The logger name to retrieve an instance of.</param>
        [Obsolete("A static logging creation method is easy to consume but hard/dangerous to test. Create an instance of the LoggerFactory and use GetLoggingService instead.")]
        public static ILoggingService GetLogger(string name)
        {
            return new LoggingService(name);
        }

        /// <summary>
        /// Use this method to retreive an instance of the logging service for the given logger.
        /// </summary>
        /// <param name="type">The type of the class that requires a logger </param>
        [Obsolete("A static logging creation method is easy to consume but hard/dangerous to test. Create an instance of the LoggerFactory and use GetLoggingService instead.")]
        public static ILoggingService GetLogger(Type type)
        {
            return new LoggingService(type);
        }

        public ILoggingService GetLoggingService(string name)
        {
            return new LoggingService(name);
        }

        public ILoggingService GetLoggingService(Type type)
        {
            return new LoggingService(type);
        }

    }

    

}
