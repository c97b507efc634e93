/*
 * Turns an XML fragment into a package line on a declaration item. The package kind code must
 * resolve to a stored PackageKind, while marks and the count are copied as read.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToPackage : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToPackageLine(string xml, DeclarationItem declarationItem, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = declarationItem.PersistenceManager;
            Errors = errors;

            var document = ParseXml(xml);

            if (Errors.Count > 0)
            {
                return false;
            }

            var kind = GetStringValueFromXml(document, "kind");

            var typeOfPackageQuery = PackageKindQueries.GetPackageKindFromCode(kind);

            var packageKind = GetEntityFromString<PackageKind>(typeOfPackageQuery, kind);

            // An unresolved kind stops the mapping before a package is added, so no half-filled
            // line is left behind.
            if (BusinessObjectFunctions.IsBusinessObjectNull(packageKind))
            {
                return false;
            }

            var marks = GetStringValueFromXml(document, "marks");
            // The count is read as a nullable int and assigned as is, with no range check.
            var numberOfPackages = GetNullableIntValueFromXml(document, "numberOfPackages");

            try
            {
                var package = declarationItem.AddNewPackage();
                package.PackageKind = packageKind;
                package.Marks = marks;
                package.NumberOfPackages = numberOfPackages;
                return true;
            }
            catch(System.InvalidOperationException ie)
            {
                Errors.Add(new DeclarationMappingError("Exception", ie.Message));
                return false;
            }
        }
    }
}
