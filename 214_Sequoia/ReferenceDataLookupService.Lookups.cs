using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;

namespace CYRETIX.Sequoia.Common.Lookup
{
    public partial class ReferenceDataLookupService
    {
        /// <summary>
        /// One lookup for each method of the lookup service client: the request it takes, the response whose IList of DTOs
        /// holds the data, and the DTO mapper whose ToDomain(dto, IDomainEntitiesProvider) gives the lookup entity type it is found by.
        /// </summary>
        private void SetupLookupDictionary()
        {
            // Without a client there is nothing to bind the delegates to, so the dictionary is
            // left as it is.
            if (m_LookupServiceClient == null)
            {
                return;
            }

            // Only methods whose second parameter is exactly IDomainEntitiesProvider qualify;
            // their first parameter type is matched against the DTO type below.
            var toDomainMethods = typeof(FilterCriteriaDto).Assembly.GetTypes()
                .SelectMany(x => x.GetMethods(BindingFlags.Static | BindingFlags.Public))
                .Where(x => x.Name == "ToDomain" && x.GetParameters().Length == 2 && x.GetParameters()[1].ParameterType == typeof(IDomainEntitiesProvider))
                .ToList();

            foreach (var method in typeof(ILookupServiceClient).GetMethods())
            {
                var parameters = method.GetParameters();
                // A method is skipped if it has more or fewer than one parameter, or if its
                // request type has no public parameterless constructor.
                if (parameters.Length != 1 || parameters[0].ParameterType.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }

                var dataProperty = method.ReturnType.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(x => x.PropertyType.IsGenericType && x.PropertyType.GetGenericTypeDefinition() == typeof(IList<>));
                var dto = dataProperty?.PropertyType.GetGenericArguments()[0];
                var toDomain = toDomainMethods.FirstOrDefault(x => x.GetParameters()[0].ParameterType == dto);
                // When two client methods give the same entity type, the one met first keeps the
                // entry.
                if (toDomain == null || m_LookupDictionary.ContainsKey(toDomain.ReturnType))
                {
                    continue;
                }

                // The delegate is bound to the client instance and typed as Func<request,
                // response>.
                var lookupMethod = Delegate.CreateDelegate(typeof(Func<,>).MakeGenericType(parameters[0].ParameterType, method.ReturnType), m_LookupServiceClient, method);
                var lookupInfoType = typeof(LookupInfo<,>).MakeGenericType(parameters[0].ParameterType, method.ReturnType);
                m_LookupDictionary.Add(toDomain.ReturnType, (ILookupInfo)Activator.CreateInstance(lookupInfoType, lookupMethod, dto, toDomain.DeclaringType));
            }
        }
    }
}
