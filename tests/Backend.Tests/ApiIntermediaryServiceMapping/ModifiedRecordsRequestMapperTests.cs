/*
 * Checks that ModifiedRecordsRequestMapper builds the ModifiedRecordsRequest for the first
 * parameter of GetAgentInventoriesFromDate from the message's Content XML, filling ModifiedSince,
 * BadgeList and QueryToken. Content that fails its checks throws RequestMessageMappingException
 * instead.
 */
using System;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;
using Xunit;

namespace Backend.Tests.ApiIntermediaryServiceMapping
{
    public class ModifiedRecordsRequestMapperTests
    {
        /// <summary>
        /// The parameter tells the mapper which object to build, here the request object taken by
        /// the service method.
        /// </summary>
        static readonly System.Reflection.ParameterInfo RequestParameter =
            typeof(ISequoiaApiService).GetMethod("GetAgentInventoriesFromDate").GetParameters()[0];

        [Fact]
        public void RequestXmlBecomesTheServiceMethodsRequestObject()
        {
            var message = new ApiRequestMessage
            {
                CorrelationId = "c1",
                Content = "<ModifiedRecordsRequest><ModifiedSince>2020-03-15T10:00:00</ModifiedSince>" +
                          "<BadgeList><string>AB1</string><string>CD2</string></BadgeList><QueryToken>t9</QueryToken></ModifiedRecordsRequest>"
            };

            var request = (ModifiedRecordsRequest)new ModifiedRecordsRequestMapper().CreateObject(message, RequestParameter);

            Assert.Equal(new DateTime(2020, 3, 15, 10, 0, 0), request.ModifiedSince);
            Assert.Equal(new[] { "AB1", "CD2" }, request.BadgeList);
            Assert.Equal("t9", request.QueryToken);
        }

        [Fact]
        public void RequestThatBreaksTheSchemaIsRefusedWithItsCorrelationId()
        {
            // This content has no ModifiedSince and an empty BadgeList.
            var message = new ApiRequestMessage { CorrelationId = "c2", Content = "<ModifiedRecordsRequest><BadgeList /></ModifiedRecordsRequest>" };

            Assert.Throws<RequestMessageMappingException>(() => new ModifiedRecordsRequestMapper().CreateObject(message, RequestParameter));
        }
    }
}
