/*
 * Copies each package of a declaration item into a new package on the outgoing item, taking the
 * kind's code and the marks and appending in list order.
 */
using System;
using FensaFen.Persistence;
using Ids = CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	class MapPackagesToDeclarationItemObjectGraph
	{
        internal static void MapPackageToDeclarationItems(Ids.IDeclarationItem declarationItem, ReadOnlyEntityList<Package> packages)
        {
            foreach (Package sadPackage in packages)
            {
                Ids.package package = new Ids.package { kind = sadPackage.PackageKind.Code, marks = sadPackage.Marks };
                // numberOfPackages stays unset when the source has no value; otherwise it is
                // written as text, so 3 becomes "3".
                if (sadPackage.NumberOfPackages.HasValue) package.numberOfPackages = Convert.ToString(sadPackage.NumberOfPackages.Value);
                declarationItem.packages.Add(package);

            }
        }
	}
}
