/*
 * Checks that the AirImport job type maps to its fixed row id, and that the same id maps back to
 * AirImport.
 */
using System;
using CYRETIX.Sequoia.DirectDataAccess;
using Xunit;

namespace Backend.Tests.DirectDataAccess
{
    public class DirectDataAccessFactoryTests
    {
        [Fact]
        public void EnumValuesMapToTheirRowIdsAndBack()
        {
            var airImport = new Guid("a851d7fb-e561-49a0-baf8-9e0700bc5c19");

            Assert.Equal(airImport, DirectDataAccessFactory.GetPrimaryKey(JobTypeEnum.AirImport));
            Assert.Equal(JobTypeEnum.AirImport, DirectDataAccessFactory.GetEnum<JobTypeEnum>(airImport));
        }
    }
}
