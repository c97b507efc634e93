/*
 * Parses a route template into an operation name and a count of required parameters, where '#'
 * marks a parameter placeholder. It also resolves the handler type from its name and keeps the
 * HTTP method. Leading and trailing slashes are trimmed from the operation so that "/x/" and "x"
 * match alike.
 */
namespace CYRETIX.Sequoia.Common.Http
{
    #region Using Directives

    using System;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common.Logging;

    #endregion

    public class HttpRoute
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor Methods

        public HttpRoute(string route, string requestProcessorType, string httpMethod)
        {
            // Type.GetType returns null when the name cannot be resolved, and this property is
            // then null.
            RequestProcessorType = Type.GetType(requestProcessorType);
            Path = route;
            HttpMethod = httpMethod;

            var index = route.IndexOf('#');

            if (index == -1)
            {
                Operation = route;
                RequiredParametersCount = 0;
            }
            else
            {
                Operation = route.Substring(0, index);
                // For "/users/#/#", the Operation is "/users/" and splitting on "/#" gives
                // ["/users", "", ""]. Three parts minus one gives 2. Only a '#' preceded by '/' is
                // counted.
                RequiredParametersCount = route.Split(new[] { "/#" }, StringSplitOptions.None).Count() - 1;
            }

            FixOperation();

            Logger.Debug(_ => _.Message("Parsed [{0}] into OperationName:[{1}] RequiredParametersCount:[{2}]", route, Operation, RequiredParametersCount));
        }

        /// <summary>
        /// Strips slashes recursively until none remain at either end: "//a/" becomes "a", and "/"
        /// becomes an empty string.
        /// </summary>
        private void FixOperation()
        {
            if (Operation.EndsWith("/"))
            {
                Operation = Operation.Substring(0, Operation.Length - 1);
                FixOperation();
            }

            if (Operation.StartsWith("/"))
            {
                Operation = Operation.Substring(1, Operation.Length - 1);
                FixOperation();
            }
        }
        #endregion

        #region Properties

        public string Operation { get; set; }

        public int RequiredParametersCount { get; set; }

        public string Path { get; set; }

        public Type RequestProcessorType { get; set; }

        public string HttpMethod { get; set; }

        #endregion
    }
}
