/*
 * Declares a registry of grid lookup descriptions. Register records one description against a
 * module name and a registration type. GetLookupInformation returns the descriptions for a domain
 * type within a module.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface IGridLookupInformationFactory
    {
        IList<IGridLookupInformation> GetLookupInformation<TDomainObject>(string moduleName) where TDomainObject : ISequoiaEntity;

        void Register(string associatedModuleName, Type registrationType, Type lookupType, string lookupProperty, string gridBoundColumnPropertyName);
    }
}
