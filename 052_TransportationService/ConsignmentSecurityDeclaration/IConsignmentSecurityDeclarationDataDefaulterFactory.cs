/*
 * Contract returning a concrete List, not an IList, of consignment security declaration
 * defaulters.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public interface IConsignmentSecurityDeclarationDataDefaulterFactory
    {
        List<IConsignmentSecurityDeclarationDataDefaulter> GetDefaulters();
    }
}
