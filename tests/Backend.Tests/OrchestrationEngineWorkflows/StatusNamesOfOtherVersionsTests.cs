using System;
using CYRETIX.Sequoia.DirectDataAccess;
using Xunit;

namespace Backend.Tests.OrchestrationEngineWorkflows
{
    // The orchestration engine's workflows (199) set statuses under other versions' names; the activities write the
    // row id of the status they are given (PrimaryKeyAttribute.GetPrimaryKey), so each such name must stand for a row.
    public class StatusNamesOfOtherVersionsTests
    {
        [Fact]
        public void NamesOfOtherVersionsWriteTheRowOfTheMemberTheyName()
        {
            Assert.Equal(DirectDataAccessFactory.GetPrimaryKey(InventoryStatusEnum.PreArrivalCreated), DirectDataAccessFactory.GetPrimaryKey(InventoryStatusEnum.PrearrivalCreated));
            Assert.Equal(DirectDataAccessFactory.GetPrimaryKey(ArrivalStatusEnum.ArrivalTransmissionFailed), DirectDataAccessFactory.GetPrimaryKey(ArrivalStatusEnum.TransmissionFailed));
            Assert.Equal(DirectDataAccessFactory.GetPrimaryKey(NctsDeclarationStatusEnum.DeclarationUnderControl), DirectDataAccessFactory.GetPrimaryKey(NctsDeclarationStatusEnum.Releasedforsurveillance));
            Assert.Equal(new Guid("e280ecad-8037-4224-9923-9e87009ffa54"), DirectDataAccessFactory.GetPrimaryKey(CustomsStatusEnum.NoDeclarationMade));
        }
    }
}
