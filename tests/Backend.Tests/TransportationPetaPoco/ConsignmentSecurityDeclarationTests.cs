using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco;
using Xunit;

namespace Backend.Tests.TransportationPetaPoco
{
    public class ConsignmentSecurityDeclarationTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Transportation");

        public ConsignmentSecurityDeclarationTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Transportation].[ConsignmentSecurityDeclaration] (ConsignmentSecurityDeclarationID GUID, StatusID GUID, SpecialHandlingCodeID GUID, " +
                           "ExemptionCodeID GUID, OriginID GUID, DestinationID GUID, FirstTransferPointID GUID, SecondTransferPointID GUID, UniqueConsignmentIdentifier TEXT, " +
                           "IssuedBy TEXT, IssuedOn DATETIME, Contents TEXT, IsConsolidation BIT, AdditionalSecurityInformation TEXT, CreatedBy GUID, CreatedOn DATETIME, " +
                           "ModifiedBy GUID, ModifiedOn DATETIME)");
                db.Execute("CREATE TABLE [Transportation].[ConsignmentSecurityDeclarationScreeningMethod] (ConsignmentSecurityDeclarationScreeningMethodID GUID, " +
                           "ConsignmentSecurityDeclarationID GUID, ScreeningMethodID GUID, OtherScreeningMethod TEXT, DisplayOrder INT)");
                db.Execute("CREATE TABLE [Transportation].[CsdRegulatedAgent] (CsdRegulatedAgentID GUID, ConsignmentSecurityDeclarationID GUID, " +
                           "RegulatedEntityCategoryID GUID, Country TEXT, AgentType INT, Identity TEXT, ExpiryDate DATETIME, DisplayOrder INT)");
            }
        }

        private sealed class Csd : IConsignmentSecurityDeclarationData
        {
            public Guid ConsignmentSecurityDeclarationId { get; set; }
            public Guid StatusId { get; set; }
            public string UniqueConsignmentIdentifier { get; set; }
            public string IssuedBy { get; set; }
            public DateTime? IssuedOn { get; set; }
            public string ContentsOfConsignment { get; set; }
            public bool IsConsolidation { get; set; }
            public Guid? DestinationId { get; set; }
            public Guid? OriginId { get; set; }
            public Guid? FirstTransferPointId { get; set; }
            public Guid? SecondTransferPointId { get; set; }
            public Guid SecurityStatusId { get; set; }
            public Guid? ExemptionCodeId { get; set; }
            public string AdditionalSecurityInformation { get; set; }
            public IRegulatedAgentData RegulatedAgent { get; set; }
            public IRegulatedAgentData ReceivedFromRegulatedAgent { get; set; }
            public IList<IRegulatedAgentData> OtherRegulatedAgents { get; set; } = new List<IRegulatedAgentData>();
            public IList<IScreeningMethodData> ScreeningMethods { get; set; } = new List<IScreeningMethodData>();
            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
        }

        private sealed class Agent : IRegulatedAgentData
        {
            public Guid RegulatedAgentId { get; set; }
            public Guid ConsignmentSecurityDeclarationId { get; set; }
            public Guid RegulatedEntityCategoryId { get; set; }
            public string Country { get; set; }
            public string Identity { get; set; }
            public DateTime ExpiryDate { get; set; }
            public int DisplayOrder { get; set; }
        }

        private sealed class Screening : IScreeningMethodData
        {
            public Guid ConsignmentSecurityDeclarationScreeningMethodId { get; set; }
            public Guid ConsignmentSecurityDeclarationId { get; set; }
            public Guid ScreeningMethodId { get; set; }
            public string OtherScreeningMethod { get; set; }
            public int DisplayOrder { get; set; }
        }

        private static Agent NewAgent(string identity, int order = 0)
        {
            return new Agent { Identity = identity, Country = "GB", DisplayOrder = order, ExpiryDate = new DateTime(2030, 1, 1) };
        }

        [Fact]
        public void EachRegulatedAgentComesBackInItsOwnPlaceAndAnUpdateReplacesThem()
        {
            var provider = new DataProvider(m_Databases);
            var csd = new Csd
            {
                ConsignmentSecurityDeclarationId = Guid.NewGuid(), ContentsOfConsignment = "Books", SecurityStatusId = Guid.NewGuid(),
                RegulatedAgent = NewAgent("RA-ISSUER"), ReceivedFromRegulatedAgent = NewAgent("RA-FROM"),
                OtherRegulatedAgents = { NewAgent("RA-OTHER-1", 1), NewAgent("RA-OTHER-2", 2) },
                ScreeningMethods = { new Screening { ScreeningMethodId = Guid.NewGuid(), OtherScreeningMethod = "X-ray" } }
            };

            provider.CreateConsignmentSecurityDeclaration(csd);
            var saved = provider.GetConsignmentSecurityDeclaration(csd.ConsignmentSecurityDeclarationId);

            Assert.Equal("Books", saved.ContentsOfConsignment);
            Assert.Equal(csd.SecurityStatusId, saved.SecurityStatusId);
            Assert.Equal("RA-ISSUER", saved.RegulatedAgent.Identity);
            Assert.Equal("RA-FROM", saved.ReceivedFromRegulatedAgent.Identity);
            Assert.Equal(new[] { "RA-OTHER-1", "RA-OTHER-2" }, saved.OtherRegulatedAgents.OrderBy(a => a.DisplayOrder).Select(a => a.Identity));
            Assert.Equal("X-ray", saved.ScreeningMethods.Single().OtherScreeningMethod);

            csd.ReceivedFromRegulatedAgent = null;
            csd.OtherRegulatedAgents.Clear();
            provider.UpdateConsignmentSecurityDeclaration(csd);
            var updated = provider.GetConsignmentSecurityDeclaration(csd.ConsignmentSecurityDeclarationId);

            Assert.Equal("RA-ISSUER", updated.RegulatedAgent.Identity);
            Assert.Null(updated.ReceivedFromRegulatedAgent);
            Assert.Empty(updated.OtherRegulatedAgents);
            Assert.Single(updated.ScreeningMethods);
        }
    }
}
