/*
 * Works out which role type codes must be authorised for a declaration-related command parameter,
 * returning string arrays such as the import pair "IA","IO" or the export pair "EA","EO".
 * GetRoleTypesToAuthorise tests the parameter's runtime type, or the type of a collection's first
 * element, and hands it to a private helper. Declaration items and declaration view objects are
 * reduced to a Declaration and resolved by CheckDeclaration, which defers to
 * GetRoleTypesBasedOnJobHeader when a job header is attached. The persistence controller is read
 * only when an offline entry list row's job header has to be fetched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;


namespace CYRETIX.Sequoia.Client.Customs.UK.AuthorisationProviders
{
    public class DeclarationAuthorisationTypeProvider : CheckMultipleRoleAuthorsationProvider
    {
        /// <summary>
        /// Only GetRoleTypesBasedOnListOfflineEntry reads this, to load the JobHeader behind an
        /// offline entry list row whose JobHeaderID is set.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        public DeclarationAuthorisationTypeProvider(string actionKey, IPersistenceController persistenceController)
            : base(actionKey)
        {
            PersistenceController = persistenceController;
        }

        /// <summary>
        /// Tests the parameter against each supported type in turn and returns the roles for the
        /// first match. The order of the tests decides which branch handles an object that matches
        /// more than one, which is why C21Declaration is tried before Declaration. Anything that
        /// matches no branch, including null, ends at the ArgumentException at the bottom.
        /// </summary>
        protected override string[] GetRoleTypesToAuthorise(object parameter)
        {
            var c21Declaration = parameter as C21Declaration;
            if (c21Declaration != null)
            {
                return CheckC21Declaration(c21Declaration);
            }

            var declaration = parameter as Declaration;
            if (declaration != null)
            {
                return CheckDeclaration(declaration);
            }

            var declarationItem = parameter as DeclarationItem;
            if (declarationItem != null)
            {
                // A DeclarationItem is cast to its data row to reach the owning SadHeader, and the
                // roles come from that header's Declaration rather than from the item itself.
                return CheckDeclaration(((DeclarationItemDataRow)declarationItem).SadHeader.Declaration);
            }

            var jobHeader = parameter as JobHeader;
            if (jobHeader != null)
            {
                return GetRoleTypesBasedOnJobHeader(jobHeader);
            }

            var declarationViewObject = parameter as IDeclarationViewObject;
            if (declarationViewObject != null)
            {
                return CheckDeclaration(declarationViewObject.GetDeclarationFromViewObject());
            }

            // Offline import declarations need no inspection and get the fixed import pair.
            if (parameter is CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IOfflineImportDeclaration)
            {
                return GetOfflineImportDeclarationKeys();
            }

            // Only the first element is inspected, against the single-object types above plus list
            // and search rows. First() throws InvalidOperationException on an empty collection,
            // and a first element of any other type falls through to the ArgumentException.
            var enumerableParameters = parameter as IEnumerable<object>;
            if (enumerableParameters != null)
            {
                declaration = enumerableParameters.First() as Declaration;
                if (declaration != null)
                {
                    return CheckDeclaration(declaration);
                }

                declarationItem = enumerableParameters.First() as DeclarationItem;
                if (declarationItem != null)
                {
                    return CheckDeclaration(((DeclarationItemDataRow)declarationItem).SadHeader.Declaration);
                }

                // An offline entry list row carries only a JobHeaderID, so this path may need a
                // fetch through PersistenceController.
                var listOfflineEntry = enumerableParameters.First() as OfflineEntryListViewObject;
                if (listOfflineEntry != null)
                {
                    return GetRoleTypesBasedOnListOfflineEntry(listOfflineEntry);
                }

                if (enumerableParameters.First() is OfflineImportListViewObject)
                {                    
                    return GetOfflineImportDeclarationKeys(); 
                }

                declarationViewObject = enumerableParameters.First() as IDeclarationViewObject;
                if (declarationViewObject != null)
                {
                    return CheckDeclaration(declarationViewObject.GetDeclarationFromViewObject());
                }
                var listDeclarationViewObject = enumerableParameters.First() as ListDeclarationViewObject;
                if (listDeclarationViewObject != null)
                {
                    return GetRoleTypesBasedOnListDeclarationViewObject(listDeclarationViewObject);
                }
                var declarationSearch = enumerableParameters.First() as DeclarationSearch;
                if (declarationSearch != null)
                {
                    return GetRoleTypesBasedOnDeclarationSearch(declarationSearch);
                }


             
            }

            throw new ArgumentException("parameter");
        }

        /// <summary>
        /// Shared by both offline import paths; a new array is built on each call.
        /// </summary>
        private string[] GetOfflineImportDeclarationKeys()
        {
            return new string[]
                       {
                           "IA",
                           "IO"
                       };
        }

        /// <summary>
        /// Picks roles from the first letter of the search row's DeclarationType code: "I" or "S"
        /// give the import pair, "E" gives the export pair, and anything else gives an empty array.
        /// For example, "EX" fails both import tests and returns {"EA","EO"}. StartsWith is
        /// case-sensitive, so a lower-case "e" gets no roles.
        /// </summary>
        private string[] GetRoleTypesBasedOnDeclarationSearch(DeclarationSearch declarationSearch)
        {
            if (((DeclarationSearchDataRow)declarationSearch).DeclarationType.StartsWith("I") || 
                ((DeclarationSearchDataRow)declarationSearch).DeclarationType.StartsWith("S") )
            {
                return new string[]
                           {
                               "IA",
                               "IO"
                           };
            }
            if (((DeclarationSearchDataRow)declarationSearch).DeclarationType.StartsWith("E"))
            {
                return new string[]
                           {
                               "EA",
                               "EO"
                           };
            }
            return new string[0];
        }


        /// <summary>
        /// Uses the flags on the row's DeclarationType. IsImport is tested first, so a type flagged
        /// both ways is treated as import, and a type flagged neither way yields an empty array.
        /// </summary>
        private string[] GetRoleTypesBasedOnListDeclarationViewObject(ListDeclarationViewObject listDeclarationViewObject)
        {
            if (((DeclarationTypeDataRow)((ListDeclarationViewObjectDataRow)listDeclarationViewObject).DeclarationType).IsImport)
            {
                return new string[]
                           {
                               "IA",
                               "IO"
                           };
            }
            if (((DeclarationTypeDataRow)((ListDeclarationViewObjectDataRow)listDeclarationViewObject).DeclarationType).IsExport)
            {
                return new string[]
                           {
                               "EA",
                               "EO"
                           };
            }
            return new string[0];
        }

        /// <summary>
        /// With no job header (a null or Guid.Empty ID) the export pair is returned without
        /// touching PersistenceController.
        /// </summary>
        private string[] GetRoleTypesBasedOnListOfflineEntry(OfflineEntryListViewObject listOfflineEntry)
        {
            if ((listOfflineEntry.JobHeaderID == null) || (listOfflineEntry.JobHeaderID==Guid.Empty))
            {
                return new string[]
                           {
                               "EA",
                               "EO"
                           };
            }

            // Fetches the JobHeader by its primary key and takes the first result. If that entity
            // is a null business object, the export pair is returned, just as when there is no ID
            // at all.
            var jobHeader =
                PersistenceController.FetchEntities<JobHeader>(
                    new FensaFen.Persistence.PrimaryKeyList(new[]
                                                                 {
                                                                     new FensaFen.Persistence.PrimaryKey(
                                                                         typeof (JobHeader), listOfflineEntry.JobHeaderID)
                                                                 }))[0];
            if (jobHeader.IsBusinessObjectNull())
            {
                return new string[]
                           {
                               "EA",
                               "EO"
                           };
            }
            
            return GetRoleTypesBasedOnJobHeader(jobHeader);
        }


        /// <summary>
        /// Resolves a Declaration in a fixed precedence. An attached agent inventory gives only
        /// "IA" whatever the job header says; otherwise an attached job header decides; otherwise
        /// the type's IsImport flag picks the pair. For example, a declaration with no inventory,
        /// no job header and a non-import type returns {"EA","EO"}.
        /// </summary>
        private string[] CheckDeclaration(Declaration declaration)
        {
            if (!declaration.AgentInventory.IsBusinessObjectNull())
            {
                return new string[]
                           {
                               "IA"
                           };                
            } 
            
            if (!declaration.JobHeader.IsBusinessObjectNull())
            {
                return GetRoleTypesBasedOnJobHeader(declaration.JobHeader);            
            }
            
            if (!((DeclarationDataRow)declaration).DeclarationType.IsImport)
            {
                return new string[]
                           {
                               "EA",
                               "EO"
                           };
            }
            
            return new string[]
                       {
                           "IA",
                           "IO"
                       };           
        }
        /// <summary>
        /// Same precedence as CheckDeclaration, applied to the C21Declaration's own AgentInventory,
        /// JobHeader and DeclarationType.
        /// </summary>
        private string[] CheckC21Declaration(C21Declaration declaration)
        {
            if (!declaration.AgentInventory.IsBusinessObjectNull())
            {
                return new string[]
                           {"IA"};
            }
            if (!declaration.JobHeader.IsBusinessObjectNull())
            {
                return GetRoleTypesBasedOnJobHeader(declaration.JobHeader);
            }
            if (!((DeclarationTypeDataRow)declaration.DeclarationType).IsImport)
            {
                return new string[]
                           {"EA", "EO"};
            }
            return new string[]{"IA", "IO"};
        }

        /// <summary>
        /// Compares the job type with reference job type rows looked up through the job header's
        /// own PersistenceManager and returns a single code. Air export gives "EA", both ocean
        /// export and road export give "EO", air import gives "IA", and every other job type falls
        /// to "IO".
        /// </summary>
        private string[] GetRoleTypesBasedOnJobHeader(JobHeader jobHeader)
        {
            if (((JobHeaderDataRow)jobHeader).JobType == JobTypeDataRow.AirExport(((FensaFen.Persistence.Entity)jobHeader).PersistenceManager))
            {
                return new string[]
                           {
                               "EA"
                           };                
            }
            if (((JobHeaderDataRow)jobHeader).JobType == JobTypeDataRow.OceanExport(((FensaFen.Persistence.Entity)jobHeader).PersistenceManager))
            {
                return new string[]
                           {
                               "EO"
                           };                 
            }
            if (((JobHeaderDataRow)jobHeader).JobType == JobTypeDataRow.AirImport(((FensaFen.Persistence.Entity)jobHeader).PersistenceManager))
            {
                return new string[]
                           {
                               "IA"
                           };                
            }
            if (((JobHeaderDataRow)jobHeader).JobType == JobTypeDataRow.RoadExport(((FensaFen.Persistence.Entity)jobHeader).PersistenceManager))
            {
                return new string[]
                           {
                               "EO"
                           };                   
            }

            return new string[]
                       {
                           "IO"
                       };
        }

        /// <summary>
        /// Rejects only null; a null parameter would otherwise match no branch of
        /// GetRoleTypesToAuthorise and reach its ArgumentException.
        /// </summary>
        protected override bool BeforeAuthorisationCheck(object commandParameter)
        {
            return commandParameter != null;
            
        }
    }
}
