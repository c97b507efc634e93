/*
 * Adds one previous-document entry to a stock removal's declaration item, pointing back at the
 * declaration that brought the stock into the warehouse. Populate finds that stock declaration
 * through the parent record of the first associated removal's stock item. A declaration with no
 * DeclarationId takes the CDS path, whose reference joins the into-warehouse date with the
 * associated declaration's movement reference number. Every other case, including a missing stock
 * declaration, takes the CHIEF path, whose reference joins entry date, Epu and entry number. Both
 * paths look up class "Z" and type "CLE", and record a build error in the context instead of
 * adding a document when data or lookups are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    /// <summary>
    /// The two injected services are the only fields, and all per-item data arrives through
    /// Populate's arguments.
    /// </summary>
    public class PreviousDocumentBuilder : IDeclarationItemPopulator
    {
        /// <summary>
        /// The logger is keyed to this class, found by reflecting on the declaring type of the
        /// static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        
        public PreviousDocumentBuilder(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
        {
            var stockDeclaration = GetStockDeclaration(removalDetails.AssociatedRemovals);

            // A null stock declaration fails this test and goes to the CHIEF branch, which turns
            // it into a missing-entry build error.
            if (stockDeclaration != null && !stockDeclaration.DeclarationId.HasValue)
            {
                CreatePreviousDocumentForIntoWarehouseCdsDeclaration(removalDetails, stockDeclaration, context);
            }
            else
            {
                CreatePreviousDocumentForIntoWarehouseChiefDeclaration(removalDetails, context, stockDeclaration);
            }
        }

        private void CreatePreviousDocumentForIntoWarehouseChiefDeclaration(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context, IStockRecordDeclaration stockDeclaration)
        {
            // A null declaration, or any one of entry date, Epu or entry number missing, records
            // an error and leaves the item's previous documents untouched.
            if (stockDeclaration == null || (!stockDeclaration.EntryDate.HasValue || string.IsNullOrEmpty(stockDeclaration.Epu) || string.IsNullOrEmpty(stockDeclaration.EntryNumber)))
            {
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.MissingOriginalEntryDetailsForPreviousDocumentErrorMessage);
                return;
            }
            // The lookups run only after the entry data has passed its checks.
            var previousDocumentClass = GetPreviousDocumentClass("Z");
            var previousDocumentType = GetPreviousDocumentType("CLE");
            if (previousDocumentClass == null || previousDocumentType == null)
            {
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.MissingPreviousDocumentClassOrTypeErrorMessage);
                return;
            }
            // Reading EntryDate.Value is safe here because HasValue was checked above.
            CreatePreviousDocumentContainingChiefEntryNumber(removalDetails.DeclarationItem, previousDocumentClass, previousDocumentType, stockDeclaration.Epu, stockDeclaration.EntryNumber, stockDeclaration.EntryDate.Value);
        }
        
        private void CreatePreviousDocumentForIntoWarehouseCdsDeclaration(IRemovalDeclarationItem removalDetails, IStockRecordDeclaration stockDeclaration, IDictionary<string, object> context)
        {
            Logger.Debug(x => x.Message("Populating previous document using the MRN of the into warehouse CDS declaration"));
            
            // The null-conditional makes a missing associated declaration give null, which the
            // next check treats the same as an empty reference.
            var movementRefenceNumber = stockDeclaration.AssociatedStockDeclaration?.MovementRefenceNumber;
            if (string.IsNullOrEmpty(movementRefenceNumber))
            {
                context.RecordBuildError(removalDetails.DeclarationItem, "Could not establish the into warehouse MRN to populate previous documents.");
				return;
            }
            
            var previousDocumentClass = GetPreviousDocumentClass("Z");
            var previousDocumentType = GetPreviousDocumentType("CLE");
            
            if (previousDocumentClass == null || previousDocumentType == null)
            {
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.MissingPreviousDocumentClassOrTypeErrorMessage);
                return;
            }
            
            var declarationItem = removalDetails.DeclarationItem;
            
            // The list is created lazily so the Add below always has a target.
            if (declarationItem.PreviousDocuments == null)
            {
                declarationItem.PreviousDocuments = new List<IGbDeclarationPreviousDocument>();
            }

            var doc = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>(GuidComb.NewComb());
            doc.Class = previousDocumentClass;
            doc.Type = previousDocumentType;
            // The "d" format is the current culture's short date pattern, so the reference reads
            // "<short date> - <movement reference number>".
            doc.Reference = string.Format("{0:d} - {1}", stockDeclaration.StockRecord.IntoWarehouseDateTime, movementRefenceNumber);
            
            declarationItem.PreviousDocuments.Add(doc);
        }
        
        /// <summary>
        /// Builds a reference of the form "&lt;yyyyMMdd&gt;-&lt;epu&gt;-&lt;entryNumber&gt;". For
        /// example, Epu "120" and entry number "A12345" give eight date digits followed by
        /// "-120-A12345".
        /// </summary>
        private void CreatePreviousDocumentContainingChiefEntryNumber(IGbDeclarationItem declarationItem, IPreviousDocumentClassLookup previousDocumentClass, IPreviousDocumentTypeLookup previousDocumentType, string epu, string entryNumber, DateTime entryDate)
        {
            if (declarationItem.PreviousDocuments == null)
            {
                declarationItem.PreviousDocuments = new List<IGbDeclarationPreviousDocument>();
            }
            
            var doc = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>(GuidComb.NewComb());
            doc.Class = previousDocumentClass;
            doc.Type = previousDocumentType;

            var stringBuilder = new StringBuilder();
            // The fixed yyyyMMdd pattern gives eight digits with no separators.
            stringBuilder.Append(entryDate.ToString("yyyyMMdd"));
            stringBuilder.AppendFormat("-{0}", epu);
            stringBuilder.AppendFormat("-{0}", entryNumber);
            
            doc.Reference = stringBuilder.ToString();
            
            declarationItem.PreviousDocuments.Add(doc);
        }

        /// <summary>
        /// Returns the first class matching the code, or null when none match. Callers turn that
        /// null into a build error.
        /// </summary>
        private IPreviousDocumentClassLookup GetPreviousDocumentClass(string code)
        {
            // ToArray materialises the lookup once, so Any and First below do not enumerate it
            // twice.
            var results = m_LookupService.Lookup(typeof(IPreviousDocumentClassLookup), new SequoiaQuery(string.Format("Code = '{0}'", code))).ToArray();
            if (results.Any() == false)
            {
                return null;
            }
            return results.Cast<IPreviousDocumentClassLookup>().First();
        }

        /// <summary>
        /// Same pattern as GetPreviousDocumentClass, applied to type lookups.
        /// </summary>
        private IPreviousDocumentTypeLookup GetPreviousDocumentType(string code)
        {
            var results = m_LookupService.Lookup(typeof(IPreviousDocumentTypeLookup), new SequoiaQuery(string.Format("Code = '{0}'", code))).ToArray();
            if (results.Any() == false)
            {
                return null;
            }
            return results.Cast<IPreviousDocumentTypeLookup>().First();
        }
        
        /// <summary>
        /// Only the first removal is inspected. First throws on an empty sequence, so at least one
        /// removal is required. If the parent is not an IStockRecord, the "as" cast yields null and
        /// so does the result.
        /// </summary>
        private IStockRecordDeclaration GetStockDeclaration(IEnumerable<IStockRemoval> associatedRemovals)
        {
            return (associatedRemovals.First().StockItem.Parent as IStockRecord)?.StockDeclaration;
        }
    }
}
