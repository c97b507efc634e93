/*
 * A Cyretix business object whose GetListOfRoles returns roles as a List of IRole.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IRoleDiscovery : ICyretixBusinessObject
    {
        List<IRole> GetListOfRoles();
    }
}
