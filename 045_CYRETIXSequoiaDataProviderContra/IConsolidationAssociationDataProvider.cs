/*
 * Links ICS declarations to consolidations and lists the tasks of a consolidation; lookup returns
 * a nullable consolidation id.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IConsolidationAssociationDataProvider
    {
        IList<IConsolidationTaskData> GetConsolidationTasks(Guid consolidationId);
        void LinkIcsDeclarationToConsolidation(Guid declarationId, Guid shipmentId);
        Guid? GetConsolidationLinkedToIcsDeclaration(Guid icsDeclarationId);
        void UnlinkIcsDeclarationFromConsolidation(Guid icsDeclarationId);
    }
}
