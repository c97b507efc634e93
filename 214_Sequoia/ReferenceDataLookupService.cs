using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;

namespace CYRETIX.Sequoia.Common.Lookup 
{
    public partial class ReferenceDataLookupService : IReferenceDataLookupService
    {
        private readonly ILookupServiceClient m_LookupServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Keyed by entity type, each entry gives the request type, DTO type, mapper type and
        /// service call for that type; a type with no entry cannot be looked up.
        /// </summary>
        private readonly IDictionary<Type, ILookupInfo> m_LookupDictionary = new Dictionary<Type, ILookupInfo>();

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Wraps a typed service call so that entries with different request and response types fit
        /// one non-generic dictionary; TRequest needs a parameterless constructor because DoLookup
        /// creates the request with new.
        /// </summary>
        private class LookupInfo<TRequest, TResponse> : ILookupInfo
            where TRequest : new()
        {
            private readonly Func<TRequest, TResponse> m_LookupMethod;
            public Type Request
            {
                get
                {
                    return typeof (TRequest);
                }
            }

            public Type Dto { get; set; }

            public Type Mapper { get; set; }

            public LookupInfo(Func<TRequest, TResponse> lookupMethod, Type dto, Type mapper)
            {
                m_LookupMethod = lookupMethod;
                Dto = dto;
                Mapper = mapper;
            }

            public object DoLookup(object request)
            {
                // The cast always succeeds from DoLookup, because it is bound with this entry's
                // Request type and passes a freshly created TRequest.
                return m_LookupMethod((TRequest)request);
            }
        }

        private interface ILookupInfo
        {
            Type Request { get; }
            
            Type Dto { get; set; }

            Type Mapper { get; set; }

            object DoLookup(object request);
        }

        public ReferenceDataLookupService(ILookupServiceClient lookupServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupServiceClient = lookupServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            // The client and provider are stored before SetupLookupDictionary runs.
            SetupLookupDictionary();
        }

        public IEnumerable<ISequoiaEntity> LookupEntity(Type entityType, ISequoiaQuery query)
        {
            try
            {
                // The client is checked on each call, not in the constructor; this exception goes
                // through the catch below like any other.
                if(m_LookupServiceClient == null)
                {
                    throw new InvalidOperationException("Unable to create LookupService connection");
                }

                ILookupInfo lookupInfo;
                if(!m_LookupDictionary.TryGetValue(entityType, out lookupInfo))
                {
                    throw new InvalidOperationException(string.Format("No lookup method implemented for {0}", entityType.Name));
                }

                return InvokeLookupMethodForGivenEntityType(query, lookupInfo);
            }
            catch(Exception ex)
            {
                // The bare throw keeps the original stack trace, so callers see the exception
                // after it is logged.
                Logger.ErrorFormat("Unable to perform lookup for: {0} due to exception", ex, entityType.Name);
                throw;
            }
        }

        private IList<ISequoiaEntity> InvokeLookupMethodForGivenEntityType(ISequoiaQuery query, ILookupInfo lookupInfo)
        {
            // The generic arguments are known only at run time from the entry, so the method is
            // found by name and closed over them.
            var methodInfo = GetType().GetMethod("DoLookup", BindingFlags.NonPublic | BindingFlags.Instance);
            if (methodInfo == null)
            {
                return null;
            }

            // Any exception thrown inside DoLookup reaches LookupEntity wrapped in a
            // TargetInvocationException.
            var result = methodInfo.MakeGenericMethod(lookupInfo.Request, lookupInfo.Dto).Invoke(this, new object[] { lookupInfo, query }) as IList<ISequoiaEntity>;
            return result;
        }

        private IList<ISequoiaEntity> DoLookup<TRequest, TDto>(ILookupInfo lookupInfo, ISequoiaQuery query)
            where TRequest : new()
        {
            // The filter object is always sent, but its QueryValue is only set when the query has
            // text; a null query is allowed here.
            var filterQuery = new FilterCriteriaDto();

            if(!string.IsNullOrEmpty(query?.QueryValue))
            {
                filterQuery.QueryValue = query.QueryValue;
            }

            var lookupRequest = new TRequest();

            // The first public property whose type is exactly FilterCriteriaDto receives the
            // filter; a request type without one goes out unfiltered.
            var requestProperty = typeof (TRequest).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(
                    requestProperty1 => requestProperty1.PropertyType == typeof(FilterCriteriaDto));
            if (requestProperty != null)
            {
                requestProperty.SetValue(lookupRequest, filterQuery, null);
            }

            var customLookupResult = lookupInfo.DoLookup(lookupRequest);

            IEnumerable<TDto> data;

            // First throws if the response has no public property declared exactly as IList<TDto>;
            // for example, a property typed List<TDto> does not match.
            var dataProperty = customLookupResult.GetType().
                GetProperties(BindingFlags.Instance | BindingFlags.Public).First(
                    x => x.PropertyType == typeof(IList<TDto>));
            // A null list yields an empty result rather than null.
            if( ( data = dataProperty.GetValue(customLookupResult, null) as IEnumerable<TDto> ) == null)
            {
                return new List<ISequoiaEntity>();

            }

            var toDomainMethodInfo = lookupInfo.Mapper.GetMethod("ToDomain", BindingFlags.Static | BindingFlags.Public);
            if (toDomainMethodInfo == null)
            {
                return new List<ISequoiaEntity>();
            }

            return data.Select(dto => toDomainMethodInfo.Invoke(dto, new object[] { dto, m_DomainEntitiesProvider })).Cast<ISequoiaEntity>().ToList();
        }
    }
}
