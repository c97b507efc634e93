/*
 * Decides which role codes a user must hold to open a UK declaration under the key passed to the
 * base class. BeforeAuthorisationCheck screens the command parameter by shape.
 * GetRoleTypesToAuthorise then picks a helper by the parameter's runtime type. Most helpers end in
 * one of two ways: a job header's job type gives a single code, or an import or export kind gives
 * a pair. Offline entries load their job header through PersistenceController, which is set at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Customs.UK.AuthorisationProviders
{
    public class OpenDeclarationAuthorisationProvider : CheckMultipleRoleAuthorsationProvider
    {
        /// <summary>
        /// Used only to load an offline entry's job header by its ID; only the constructor sets it.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        public OpenDeclarationAuthorisationProvider(IPersistenceController persistenceController)
            : base("action://declaration/uk/openDeclaration")
        {
            PersistenceController = persistenceController;
        }

        /// <summary>
        /// Returns true when the parameter has one of the shapes listed below, false otherwise.
        /// Lists of reference types such as List&lt;ListDeclarationViewObject&gt; also match
        /// IEnumerable&lt;object&gt; through covariance, so a single item of an unlisted type falls
        /// through to the typed checks further down.
        /// </summary>
        protected override bool BeforeAuthorisationCheck(object commandParameter)
        {
            if (commandParameter is IEnumerable<object>)
            {
                var objects = (commandParameter as IEnumerable<object>).ToList();
                // An object list of zero or several items returns true here without its item types
                // being inspected, e.g. two selected rows.
                if (objects.Count() != 1)
                    return true;
                if (objects.First() is IAgentInventoryListItem)
                    return true;
                if (objects.First() is IDeclarationViewObject)
                    return true;
                if (objects.First() is OfflineEntryListViewObject)
                    return true;
                if (objects.First() is OfflineImportListViewObject)
                    return true;
            }

            if (commandParameter is IEnumerable<OfflineEntryListViewObject>)
                return true;

            if (commandParameter is IEnumerable<OfflineImportListViewObject>)
                return true;

            if (commandParameter is JobHeader)
                return true;

            if (commandParameter is Declaration)
                return true;

            if (commandParameter is IDeclarationViewObject)
                return true;

            if (commandParameter is IEnumerable<ListDeclarationViewObject>)
                return true;

            if (commandParameter is IEnumerable<DeclarationSearch>)
                return true;

            return false;
        }

        /// <summary>
        /// Tries the typed shapes first, then falls back to the first item of a general object
        /// list; a parameter that matches nothing yields an empty array.
        /// </summary>
        protected override string[] GetRoleTypesToAuthorise(object parameter)
        {
            if (parameter is JobHeader)
                return GetRoleTypesBasedOnJobHeader(parameter as JobHeader);
            if (parameter is IDeclarationViewObject)
                return GetRoleTypesBasedOnDeclaration((parameter as IDeclarationViewObject).GetDeclarationFromViewObject());
            if (parameter is Declaration)
                return GetRoleTypesBasedOnDeclaration(parameter as Declaration);
            // Only the first offline entry decides the roles, even when several are passed.
            if (parameter is IEnumerable<OfflineEntryListViewObject>)
                return GetRoleTypesBasedOnListOfflineEntry((parameter as IEnumerable<OfflineEntryListViewObject>).First());
            if (parameter is List<ListDeclarationViewObject>)
                return GetRoleTypesBasedOnListDeclarationViewObject((parameter as List<ListDeclarationViewObject>).First());
            if (parameter is List<DeclarationSearch>)
                return GetRoleTypesBasedOnDeclarationSearch((parameter as List<DeclarationSearch>).First());
            // Reached for lists whose static type matched none of the checks above, such as a
            // List<object>. Only the first element's runtime type is examined.
            var parametersList = (parameter as IEnumerable<object>).ToList();
            if (parametersList.Count > 0)
            {
                // Agent inventory items need only the IA role, and no other item is looked at.
                if (parametersList.First() is IAgentInventoryListItem)
                    return new[] { "IA" };
                var listOfflineEntry = parametersList.First() as OfflineEntryListViewObject;
                if (listOfflineEntry != null)
                    return GetRoleTypesBasedOnListOfflineEntry(listOfflineEntry);
                if (parametersList.First() is OfflineImportListViewObject)
                    return GetRoleTypesBasedOnImportOfflineEntry();
                var listDeclarationViewObject = parametersList.First() as ListDeclarationViewObject;
                if (listDeclarationViewObject != null)
                    return GetRoleTypesBasedOnListDeclarationViewObject(listDeclarationViewObject);
                var declarationSearchObject = parametersList.First() as DeclarationSearch;
                if (declarationSearchObject != null)
                    return GetRoleTypesBasedOnDeclarationSearch(declarationSearchObject);
            }
            var declarationVOList = parameter as IEnumerable<ListDeclarationViewObject>;
            if (declarationVOList != null && declarationVOList.Count() == 1)
            {
                return GetRoleTypesBasedOnListDeclarationViewObject(declarationVOList.First());
            }
            return new string[0];
        }

        /// <summary>
        /// Uses the first letter of the type text: "SFD" starts with S and gives IA and IO, "EFD"
        /// gives EA and EO, and any other first letter gives no roles.
        /// </summary>
        private string[] GetRoleTypesBasedOnDeclarationSearch(DeclarationSearch declarationSearch)
        {
            if (declarationSearch.DeclarationType.StartsWith("I") ||
                declarationSearch.DeclarationType.StartsWith("S"))
                return new[] { "IA", "IO" };
            if (declarationSearch.DeclarationType.StartsWith("E"))
                return new[] { "EA", "EO" };
            return new string[0];
        }

        /// <summary>
        /// A linked job header takes precedence and gives one role from its job type. Without one,
        /// a declaration whose SAD header has no badge falls back to the type mapping, which can
        /// return no roles. With a badge, anything that is not an import gets the export pair.
        /// </summary>
        private string[] GetRoleTypesBasedOnDeclaration(Declaration declaration)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
                return GetRoleTypesBasedOnJobHeader(declaration.JobHeader);
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader.Badge))
                return RoleTypesBasedOnDeclarationType(declaration.DeclarationType);
            if (declaration.DeclarationType.IsImport)
                return new[] { "IA", "IO" };
            return new[] { "EA", "EO" };
        }

        private string[] GetRoleTypesBasedOnListDeclarationViewObject(ListDeclarationViewObject listDeclarationViewObject)
        {

            return RoleTypesBasedOnDeclarationType(listDeclarationViewObject.DeclarationType);
        }

        private static string[] RoleTypesBasedOnDeclarationType(DeclarationType declarationType)
        {
            if (declarationType.IsImport)
                return new[] { "IA", "IO" };
            if (declarationType.IsExport)
                return new[] { "EA", "EO" };
            return new string[0];
        }

        private string[] GetRoleTypesBasedOnImportOfflineEntry()
        {
            return new[] { "IA", "IO" };
        }

        /// <summary>
        /// An entry with no job header ID, or whose fetched job header is a null business object,
        /// gets EA and EO.
        /// </summary>
        private string[] GetRoleTypesBasedOnListOfflineEntry(OfflineEntryListViewObject listOfflineEntry)
        {
            if (listOfflineEntry.JobHeaderID == null || listOfflineEntry.JobHeaderID == Guid.Empty)
                return new[] { "EA", "EO" };

            // Fetches with a primary key list holding one key and takes the first result.
            var jobHeader = PersistenceController.FetchEntities<JobHeader>(new PrimaryKeyList(new[] { new PrimaryKey(typeof(JobHeader), listOfflineEntry.JobHeaderID) }))[0];
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                return new[] { "EA", "EO" };

            return GetRoleTypesBasedOnJobHeader(jobHeader);
        }

        /// <summary>
        /// Maps the job type to a single code: air export gives EA, ocean or road export gives EO,
        /// air import gives IA, and every other job type gives IO. Each job type row is looked up
        /// through the job header's own persistence manager.
        /// </summary>
        private string[] GetRoleTypesBasedOnJobHeader(JobHeader jobHeader)
        {
            if (jobHeader.JobType == JobTypeDataRow.AirExport(jobHeader.PersistenceManager))
                return new[] { "EA" };
            if (jobHeader.JobType == JobTypeDataRow.OceanExport(jobHeader.PersistenceManager) ||
                jobHeader.JobType == JobTypeDataRow.RoadExport(jobHeader.PersistenceManager))
                return new[] { "EO" };
            if (jobHeader.JobType == JobTypeDataRow.AirImport(jobHeader.PersistenceManager))
                return new[] { "IA" };
            return new[] { "IO" };
        }
    }
}
