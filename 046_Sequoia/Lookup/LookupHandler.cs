/*
 * Looks up an entity type's lookup configuration, opens a lookup dialog built from it, and writes
 * the picked entity, or one of its properties, onto a view object by reflection. Both public entry
 * points get the lookup information first and then call PerformLookup. PerformLookup builds the
 * dialog parameters, calls the dialog service and passes the returned object to
 * HandleLookupResponse. If no configuration is found, LookupInformationNotFoundException is thrown
 * before any dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup
{
    public class LookupHandler : ILookupHandler
    {
        private readonly ILookupInfoFactory m_LookupInfoFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;

        /// <summary>
        /// The logger is shared by all instances. In this static field initializer,
        /// GetCurrentMethod().DeclaringType resolves to LookupHandler.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        public LookupHandler(ILookupInfoFactory lookupInfoFactory, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {
            m_LookupInfoFactory = lookupInfoFactory;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
        }

        public void HandleLookup<TDomainObject>(string filter, object viewObject, string propertyNameToSet, string lookupPropertyNameToGet, string colourScheme = null, string lookupInformationIdentifier = null, bool autoFetchRecords = false) where TDomainObject : ISequoiaEntity
        {
            Logger.Debug(x=>x.Message("About to handle lookup request for type {0} with Filter: [{1}] for LookupPropertyName: [{2}].", typeof(TDomainObject), filter, lookupPropertyNameToGet));

            var lookupInformation = GetLookupInformation<TDomainObject>(lookupInformationIdentifier);

            PerformLookup<TDomainObject>(lookupInformation, filter, viewObject, propertyNameToSet, lookupPropertyNameToGet, colourScheme, autoFetchRecords);
        }

        /// <summary>
        /// Works like HandleLookup, except that queryToUse is sent to the dialog in place of the
        /// query held in the lookup information.
        /// </summary>
        public void HandleLookupWithCustomQuery<TDomainObject>(string filter, object viewObject, string propertyNameToSet, string lookupPropertyNameToGet, ISequoiaQuery queryToUse, string colourScheme = null, string lookupInformationIdentifier = null, bool autoFetchRecords = false) where TDomainObject : ISequoiaEntity
        {
            Logger.Debug(x => x.Message("About to handle lookup request for type {0} with Filter: [{1}] for LookupPropertyName: [{2}] with overridden query value: [{3}]", typeof(TDomainObject), filter, lookupPropertyNameToGet, queryToUse.QueryValue));

            var lookupInformation = GetLookupInformation<TDomainObject>(lookupInformationIdentifier);

            PerformLookup<TDomainObject>(lookupInformation, filter, viewObject, propertyNameToSet, lookupPropertyNameToGet, colourScheme, autoFetchRecords, queryToUse);
        }

        private ILookupInformation GetLookupInformation<TDomainObject>(string lookupInformationIdentifier) where TDomainObject : ISequoiaEntity
        {
            Logger.Debug(x => x.Message(String.Format("Invoking LookupInfoFactory for type {0}", typeof(TDomainObject))));

            // A null or empty identifier asks the factory for the type's default lookup
            // information; otherwise the factory is asked for the variant with that identifier.
            var lookupInformation = string.IsNullOrEmpty(lookupInformationIdentifier) ? m_LookupInfoFactory.GetLookupInformation(typeof(TDomainObject)) : m_LookupInfoFactory.GetLookupInformation(typeof(TDomainObject), lookupInformationIdentifier);

            // Throwing here means PerformLookup can read lookupInformation's members without null
            // checks.
            if (lookupInformation == null)
            {
                Logger.Error(x => x.Message("LookupInfoFactory returned no matching lookup information for type {0}", typeof(TDomainObject)));
                throw new LookupInformationNotFoundException(String.Format("No Lookup information was found for type {0}", typeof(TDomainObject)));
            }

            return lookupInformation;
        }

        public class LookupInformationNotFoundException : Exception
        {
            public LookupInformationNotFoundException(string exceptionMessage) : base(exceptionMessage) { }
        }

        private void PerformLookup<TDomainObject>(ILookupInformation lookupInformation, string filter, object viewObject, string propertyNameToSet, string lookupPropertyNameToGet, string colourScheme, bool authoFetchRecords, ISequoiaQuery sequoiaQuery = null)
        {
            // The dictionary keys are the parameter names passed to the dialog service. SkinName
            // holds null when no colour scheme was given. SequoiaQuery takes the caller's query
            // when one is supplied, else the configured one.
            var lookupDialogParameters = new Dictionary<string, object>
            {
                { "AutoFetchRecords", authoFetchRecords },
                { "LookupText", filter },
                { "Title", lookupInformation.Title },
                { "Description", lookupInformation.Description },
                { "ClientLookupService", m_LookupService },
                { "SequoiaQuery", sequoiaQuery ?? lookupInformation.SequoiaQuery },
                { "SequoiaEntityType", typeof (TDomainObject) },
                { "FilterColumns", lookupInformation.FilterColumns },
                { "GridBuilderName", lookupInformation.GridBuilderName },
                { "Width", lookupInformation.LookupWidth },
                { "Height", lookupInformation.LookupHeight },
                { "SkinName", colourScheme }
            };

            // A non-empty custom presenter name in the lookup information takes priority over the
            // default presenter URI.
            var lookupPresenterName = string.IsNullOrEmpty(lookupInformation.CustomLookupPresenterName) ? "lookupDialog://sequoiaEntityLookupDefault" : lookupInformation.CustomLookupPresenterName;
            Logger.Debug(x => x.Message("Invoking Lookup Dialog Service to perform lookup with lookup presenter name: [{0}]", lookupPresenterName));

            // The returned object is passed on unchanged; HandleLookupResponse decides whether it
            // counts as a usable selection.
            object lookup = m_LookupDialogService.Lookup(lookupPresenterName, lookupDialogParameters);

            HandleLookupResponse<TDomainObject>(viewObject, propertyNameToSet, lookupPropertyNameToGet, lookup);
        }

        private void HandleLookupResponse<TDomainObject>(object viewObject, string propertyNameToSet, string lookupPropertyNameToGet, object lookup)
        {
            // A null result leaves the view object untouched.
            if (lookup == null)
            {
                return;
            }

            TDomainObject lookupResult;

            // A result that is not a TDomainObject is also ignored, so the view keeps its current
            // value.
            if (!(lookup is TDomainObject))
            {
                return;
            }

            lookupResult = (TDomainObject)lookup;

            // "self", in any letter case such as "Self", assigns the whole entity to the view
            // property instead of reading one of its properties.
            if (lookupPropertyNameToGet.Equals("self", StringComparison.InvariantCultureIgnoreCase))
            {
                // First throws InvalidOperationException when the view has no public instance
                // property with exactly this case-sensitive name.
                var viewProperty = viewObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == propertyNameToSet);

                viewProperty.SetValue(viewObject, lookup, null);

                return;
            }

            // The property is found on the runtime type of the result, so it can be one declared
            // only on a subtype of TDomainObject.
            var lookupProperty = lookupResult.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == lookupPropertyNameToGet);

            // The cast with "as" gives null for any value that is not a string, such as an int Id
            // of 7, and that null is then written to the view.
            var lookupPropertyValue = lookupProperty.GetValue(lookup, null) as string;

            Logger.Debug(x=>x.Message("Lookup result was returned. Setting view object property: [{0}] to value: [{1}]", propertyNameToSet, lookupPropertyValue));

            var viewProp = viewObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == propertyNameToSet);

            // Because the value is always a string here, this branch runs when it is non-null and
            // the view property is not of type string.
            if (lookupPropertyValue != null && viewProp.PropertyType != lookupPropertyValue.GetType())
            {

                int result;

                // For example, "42" parses, and the int 42 is stored.
                if (int.TryParse(lookupPropertyValue, out result))
                {
                    viewProp.SetValue(viewObject, result, null);
                    return;
                }

                // Text that int.TryParse rejects, such as "A12", is written as the original
                // string.
                viewProp.SetValue(viewObject, lookupPropertyValue, null);

                return;
            }

            // Reached when the value is null or the view property is already a string; the value
            // is assigned as it is.
            viewProp.SetValue(viewObject, lookupPropertyValue, null);
        }
    }
}
