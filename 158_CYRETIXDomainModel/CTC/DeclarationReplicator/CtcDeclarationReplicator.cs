/*
 * Builds a reusable template from an existing CTC declaration. The declaration is copied by
 * mapping it to a DTO and back, and the copy is stripped of its identity, references, audit values
 * and status. Its house consignments and their items are then renumbered from 1, and the result is
 * wrapped in a new template entity. The cleanup must run before the copy is attached to the
 * template.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.DeclarationReplicator
{
  public class CtcDeclarationReplicator : ICtcDeclarationReplicator
  {
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    public CtcDeclarationReplicator(IDomainEntitiesProvider domainEntitiesProvider)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
    }

    public ICtcDeclarationTemplate CopyDeclarationToTemplate(ICtcDeclaration declarationToReplicate)
    {
      var replicatedDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDeclarationTemplate>();

      var replicatedCtcDeclaration = CtcDeclarationDtoMapper.ToDomain(CtcDeclarationDtoMapper.ToDto(declarationToReplicate), m_DomainEntitiesProvider);
      RemoveCopiedValuesThatShouldNotBeReplicated(replicatedCtcDeclaration);

      replicatedDeclaration.DeclarationTemplate = replicatedCtcDeclaration;
      return replicatedDeclaration;
    }

    /// <summary>
    /// Ids go to Guid.Empty and timestamps to DateTime.MinValue. References, creator, modifier,
    /// status and message summary become null, so nothing links the template back to the original
    /// declaration or its lifecycle.
    /// </summary>
    private static void RemoveCopiedValuesThatShouldNotBeReplicated(ICtcDeclaration replicatedCtcDeclaration)
    {
      //Declaration properties
      replicatedCtcDeclaration.Id = Guid.Empty;
      replicatedCtcDeclaration.Parent = null;
      replicatedCtcDeclaration.LocalReferenceNumber = null;
      replicatedCtcDeclaration.TraderReference = null;
      replicatedCtcDeclaration.MovementReferenceNumber = null;
      replicatedCtcDeclaration.CreatedOn = DateTime.MinValue;
      replicatedCtcDeclaration.ModifiedOn = DateTime.MinValue;
      replicatedCtcDeclaration.CreatedBy = null;
      replicatedCtcDeclaration.ModifiedBy = null;
      replicatedCtcDeclaration.LatestStatus = null;
      replicatedCtcDeclaration.LatestStatusTimeUtc = null;
      replicatedCtcDeclaration.LatestStatusDescription = null;
      replicatedCtcDeclaration.LimitDateUtc = null;
      replicatedCtcDeclaration.MessagesSummary = null;

      //Consignment properties
      if (replicatedCtcDeclaration.Consignment != null)
        replicatedCtcDeclaration.Consignment.Id = Guid.Empty;

      //HouseConsignment properties
      var generatedHouseConsignmentSeqNumber = 1;
      // OrderBy sorts every element before the first one is yielded, so changing SequenceNumber
      // inside the loop does not upset the order. Old numbers 2, 5 and 9 become 1, 2 and 3.
      // HouseConsignments is enumerated without a null check.
      foreach (var houseConsignment in replicatedCtcDeclaration.HouseConsignments.OrderBy(x => x.SequenceNumber))
      {
        houseConsignment.SequenceNumber = generatedHouseConsignmentSeqNumber++;
        houseConsignment.Id = Guid.Empty;
        houseConsignment.TraderReferenceUcr = null;

        //HouseConsignmentItem properties
        var generatedHouseConsignmentItemGoodsItemNumber = 1;
        // Goods item numbers restart at 1 in each house consignment. Items numbered 3 and 7 in the
        // second consignment become 1 and 2.
        foreach (var houseConsignmentItem in houseConsignment.Items.OrderBy(x => x.GoodsItemNumber))
        {
          houseConsignmentItem.GoodsItemNumber = generatedHouseConsignmentItemGoodsItemNumber++;
          houseConsignmentItem.TraderReferenceUcr = null;
          houseConsignmentItem.Id = Guid.Empty;
        }
      }
    }
  }
}
