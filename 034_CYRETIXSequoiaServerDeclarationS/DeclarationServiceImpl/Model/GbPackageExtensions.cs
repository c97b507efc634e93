/*
 * Creates a package domain entity under the package id and fills it by hand. It copies the marks
 * and the number of packages and resolves the kind id to a package kind lookup entity.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbPackageExtensions
    {
        public static IGbDeclarationPackage ToDomain(this IGbDeclarationPackageData packageData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>(packageData.PackageId);
            // No ValueInjecter call is made here, so only these three properties are set on the
            // new entity.
            domain.Marks = packageData.Marks;
            domain.NumberOfPackages = packageData.NumberOfPackages;
            domain.Kind = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IPackageKindLookup>(string.Format("Id = '{0}'", packageData.KindId));
            return domain;
        }
    }
}
