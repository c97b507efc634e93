/*
 * Adds one item to an NCTS declaration from a set of item defaults. Build first adds the default
 * gross mass to the header's running total, then creates the item and fills in its description,
 * gross mass, produced documents and a single package. Produced documents are added only for
 * defaults with a non-empty code that resolves to a known produced-document code; the others are
 * dropped without error. Calling Build repeatedly therefore accumulates both items and total gross
 * mass on the same header.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    internal static class NctsDeclarationBuildItem
    {
        internal static void Build(NctsDeclaration declaration, INctsItemDefaults nctsItemDefaults)
        {
            var declarationHeader = declaration.NctsDeclarationHeader;

            SetGrossMass(declarationHeader, nctsItemDefaults);
            PopulateItem(declarationHeader.AddItem(), nctsItemDefaults);
        }

        private static void SetGrossMass(NctsDeclarationHeader declarationHeader, INctsItemDefaults nctsItemDefaults)
        {
            // Missing values count as zero. A header total of null plus a default of 12.5 becomes
            // 12.5, and 10 plus null stays 10, so the total is never null after this call.
            var currentGrossMass = declarationHeader.TotalGrossMass.HasValue ? declarationHeader.TotalGrossMass.Value : 0;

            declarationHeader.TotalGrossMass = currentGrossMass + (nctsItemDefaults.GrossMass.HasValue ? nctsItemDefaults.GrossMass.Value : 0);
        }

        private static void PopulateItem(NctsDeclarationItem declarationItem, INctsItemDefaults nctsItemDefaults)
        {
            declarationItem.GoodsDescription = nctsItemDefaults.GoodsDescription;
            declarationItem.GrossMass = nctsItemDefaults.GrossMass;

            AddProducedDocuments(declarationItem, nctsItemDefaults);
            AddPackage(declarationItem, nctsItemDefaults.NumberOfPackages, nctsItemDefaults.PackageKind, nctsItemDefaults.PackageMarks);
        }

        private static void AddPackage(NctsDeclarationItem declarationItem, int? numberOfPackages, string kind, string marks)
        {
            // An empty kind gives the persistence layer's null PackageKind instead of a lookup. A
            // package is added in every case, even when count, kind and marks are all empty.
            var packageKind = string.IsNullOrEmpty(kind)
                                  ? declarationItem.PersistenceManager.GetNullEntity<PackageKind>()
                                  : declarationItem.PersistenceManager
                                       .GetEntity<PackageKind>(PackageKindQueries.GetPackageKindFromCode(kind));

            var newPackage = declarationItem.AddPackage();

            newPackage.PackageKind = packageKind;
            newPackage.NumberOfPackages = numberOfPackages;
            newPackage.Marks = marks;
        }

        private static void AddProducedDocuments(NctsDeclarationItem declarationItem, INctsItemDefaults nctsItemDefaults)
        {
            // Documents are added in the order the defaults list holds them.
            foreach (var nctsProducedDocument in nctsItemDefaults.ProducedDocumentValues)
            {
                if (!string.IsNullOrEmpty(nctsProducedDocument.ProducedDocumentCode))
                {
                    AddProducedDocument(
                        declarationItem,
                        nctsProducedDocument.ProducedDocumentCode,
                        nctsProducedDocument.ProducedDocumentReference,
                        nctsProducedDocument.ProducedDocumentOtherInformation);
                }
            }
        }

        private static void AddProducedDocument(NctsDeclarationItem declarationItem, string code, string reference, string otherInformation)
        {
            var producedDocumentCode =
                declarationItem.PersistenceManager.GetEntity<NctsProducedDocumentCode>(NctsProducedDocumentCodeQueries.GetNctsProducedDocumentCodeByCode(code));

            // Codes that match no entity are skipped, so no document is created with an unresolved
            // code.
            if (producedDocumentCode.IsBusinessObjectNull())
            {
                return;
            }

            var newDocument = declarationItem.AddProducedDocument();
            newDocument.NctsProducedDocumentCode = producedDocumentCode;
            newDocument.Reference = reference;
            newDocument.OtherInformation = otherInformation;
        }
    }
}
