/*
 * Supplies the PetaPoco declaration provider's linking of CFSP supplementary summaries to a final
 * supplementary declaration, plus private data holders for several contract interfaces. The
 * linking method only logs a debug message and then delegates all work to a CfspDataProviderImpl
 * built over the provider's shared m_DatabaseProvider. The nested classes are plain
 * settable-property types implementing ISubDivisionData, IRemovalDeclarationData and
 * IGbDeclarationIdentifierData, so callers see them only through those interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;


namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    public partial class DataProvider : IDeclarationDataProviderPetaPoco
    {
        public void LinkSupplementariesToFinalSupplementaryDeclaration(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> supplementaries)
        {
            m_Logger.Debug(x => x.Message(string.Format("Linking potentially {0} CFSP Supplementary Summary records to FSD Declaration with ID [{1}]", supplementaries.Count, fsdDeclarationId)));
            // A fresh CfspDataProviderImpl is built on each call over the same database provider,
            // so nothing is cached between calls; the actual linking happens there.
            new CfspDataProviderImpl(m_DatabaseProvider).LinkSupplementarySummariesToFsd(fsdDeclarationId, supplementaries);
        }


        /// <summary>
        /// Holds one subdivision's identifier, code and description behind ISubDivisionData.
        /// </summary>
        private class SubDivisionData : ISubDivisionData
        {
            public Guid SubDivisonId { get; set; }
            public string SubDivisionCode { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// CreatedOn and CreatedBy are non-nullable while the Modified fields and most reference
        /// fields are nullable, so an unmodified record or an unset link can hold null there.
        /// </summary>
        private class RemovalDeclarationData : IRemovalDeclarationData
        {
            public Guid RemovalId { get; set; }
            public Guid DeclarationId { get; set; }
            public Guid? TranshipmentValueCurrencyId { get; set; }
            public Guid? InterAirportDestinationShedId { get; set; }
            public Guid? OnwardCarrierId { get; set; }
            public Guid? DestinationLocationId { get; set; }
            public Guid? TranshipmentShipmentPortId { get; set; }
            public Guid? TranshipmentDestinationCountryId { get; set; }
            public string OnwardAirWaybillPrefix { get; set; }
            public string OnwardAirWaybillMaster { get; set; }
            public string AgentsReference { get; set; }
            public bool? LicenceRestriction { get; set; }
            public string TranshipmentShipmentPortCode { get; set; }
            public decimal? TranshipmentValue { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public string CustomsStatusText { get; set; }
            public DateTime? DateOfEntry { get; set; }
            public string EntryNumber { get; set; }
        }

        /// <summary>
        /// Pairs a declaration ID with its UCR, UCR part and badge ID.
        /// </summary>
        private class GbDeclarationIdentifierData : IGbDeclarationIdentifierData
        {
            public Guid DeclarationId { get; set; }
            public string DeclarationUcr { get; set; }
            public string DeclarationUcrPart { get; set; }
            public Guid BadgeId { get; set; }
        }
    }
}
