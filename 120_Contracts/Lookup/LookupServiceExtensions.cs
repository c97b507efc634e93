namespace CYRETIX.Sequoia.Client.Service.Contracts.Lookup
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Query;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Provides a helper to allow other service contract users to query the lookup service against
    /// the aim they get a single result back
    /// </summary>
    public static class LookupServiceExtensions
    {
        /// <summary>
        /// The <see cref="ILoggingService"/> for this class
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Helper method for lookup queries as ideally we only want the lookup service
        /// to be used for queries which retrieve a single entity.
        /// </summary>
        /// <typeparam name="T">
        /// The type of the entity we're expecting returned from the query
        /// </typeparam>
        /// <param name="lookupService">
        /// The lookup service on which this extension method can be used
        /// </param>
        /// <param name="filter">
        /// The filter to be applied to the lookup query
        /// </param>
        /// <param name="filterParams">
        /// The filter parameters to be applied to the specified filter to build the query
        /// </param>
        /// <returns>
        /// An instance of the specified type should the lookup service return an instance of
        /// that type. Otherwise the method returns null
        /// </returns>
        /// <remarks>
        /// This extension method assumes that the naming of the query filters that it accepts
        /// is in a known format for use with a String.Format function (i.e. named as per the prior
        /// line with params separated by space)
        /// </remarks>
        public static T GetSingleLookup<T>(this ISequoiaEntityLookupService lookupService, string filter, params object[] filterParams)
            where T : class, ISequoiaEntity
        {
            var sanitisedFilterParams = SanitiseFilterParams(filterParams);
            Logger.DebugFormat(
                "About to query Lookup Service for type of: {0} with query value: {1}",
                typeof(T),
                string.Format(filter, sanitisedFilterParams));
            var serviceResponse = lookupService.Lookup(typeof(T), new SequoiaQuery(string.Format(filter, sanitisedFilterParams)));
            if (serviceResponse == null)
            {
                Logger.DebugFormat(
                    "Lookup Service returned null for type of: {0} with query value: {1}",
                    typeof(T),
                    string.Format(filter, sanitisedFilterParams));
                return default(T);
            }

            var responseList = serviceResponse.ToList();
            if (responseList.Count != 1)
            {
                Logger.DebugFormat(
                    "Lookup Service did not returned {0} result(s) for type of: {1} with query value: {2}. GetSingleLookup will return null",
                    responseList.Count,
                    typeof(T),
                    string.Format(filter, sanitisedFilterParams));
                return default(T);
            }

            Logger.DebugFormat(
                "Lookup Service returned 1 result of type {0} for query value: {1}. Casting result to type of {0} and returning",
                typeof(T),
                string.Format(filter, sanitisedFilterParams));
            return responseList.Cast<T>().First();
        }

        /// <summary>
        /// Helper method to sanitise the filter parameters before running the query.
        /// </summary>
        /// <param name="filterParams">
        /// The filter params to sanitise.
        /// </param>
        /// <returns>
        /// The sanitised filter parameters
        /// </returns>
        /// <remarks>
        /// Currently the purpose of this method is just to ensure GUID values are not treated
        /// as string values in the query
        /// </remarks>
        private static object[] SanitiseFilterParams(object[] filterParams)
        {
            IList<object> sanitisedFilterParams = new List<object>();

            foreach (var filterParam in filterParams)
            {
                if (filterParam is string)
                {
                    try
                    {
                        var guid = new Guid(filterParam as string);
                        sanitisedFilterParams.Add(guid);
                    }
                    catch (Exception)
                    {                        
                        // Important to fail silently in this case as the exception
                        // just means we want to treat it as a different value type
                        sanitisedFilterParams.Add(filterParam);
                    }
                }
                else
                {
                    sanitisedFilterParams.Add(filterParam);
                }                
            }

            return sanitisedFilterParams.ToArray();
        }
    }
}
