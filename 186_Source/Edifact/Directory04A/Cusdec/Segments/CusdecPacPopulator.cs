/*
 * Adds one PAC package entry to an item-level CUSDEC segment for each package on the declaration
 * item, copying its count, package kind code and marks; an item with no packages adds nothing.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments {
    internal static class CusdecPacPopulator {
        internal static void PopulateSegmentFromDeclaration<T>(T segment, DeclarationItem declarationItem)
            where T : CusdecCstItemBaseSegment {
            foreach (Package package in declarationItem.Packages) {
                CusdecPacPackagesSegment pacSegment = segment.AddPacPackage();
                pacSegment.Count = package.NumberOfPackages.ToString();
                pacSegment.Kind = package.PackageKind.Code;
                pacSegment.Marks = package.Marks;
            }
        }
    }
}
