using System;
using System.Collections.Generic;
using System.ServiceModel;
using Castle.DynamicProxy;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobService.Model;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.JobServiceHost
{
    public class JobServiceTests
    {
        private sealed class VolumeCode : IVolumeCodeData
        {
            public Guid VolumeCodeId { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public decimal ConversionFactor { get; set; }
        }

        private sealed class VolumeConversion : IVolumeConversionData
        {
            public Guid VolumeConversionId { get; set; }
            public int Amount { get; set; }
        }

        /// <summary>The job data provider: answers from the values given by method name and records what is deleted.</summary>
        private sealed class JobData : IInterceptor
        {
            /// <summary>
            /// Keyed by method name only, so overloads of one name share an answer; the stored
            /// object is handed back as it is, so later changes to it show up in later calls.
            /// </summary>
            public readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
            public readonly List<Guid> Deleted = new List<Guid>();
            /// <summary>
            /// Holds the fourth argument of each PublishMessageSync call, which is where the tests
            /// find the message name.
            /// </summary>
            public readonly List<object> Published = new List<object>();

            public void Intercept(IInvocation invocation)
            {
                // Deletes and publishes are recorded and return here, before the dictionary
                // lookup, which holds no answer for them.
                if (invocation.Method.Name == "DeleteExternalJobReference")
                {
                    Deleted.Add((Guid)invocation.Arguments[0]);
                    return;
                }
                if (invocation.Method.Name == "PublishMessageSync")
                {
                    Published.Add(invocation.Arguments[3]);
                    return;
                }
                // A method the test gave no answer for makes the indexer throw
                // KeyNotFoundException, so an unexpected call by the service fails the test.
                invocation.ReturnValue = Answers[invocation.Method.Name];
            }
        }

        /// <summary>
        /// Both proxies share the one interceptor, so answers and records for the data provider and
        /// the publisher live in the same JobData; the other constructor arguments are null.
        /// </summary>
        private static CYRETIX.Sequoia.JobService.JobService MakeService(JobData data)
        {
            var proxies = new ProxyGenerator();
            var jobDataProvider = proxies.CreateInterfaceProxyWithoutTarget<IJobDataProvider>(data);
            return new CYRETIX.Sequoia.JobService.JobService(new DomainEntitiesProvider(new UnityContainer()), jobDataProvider,
                null, null, null, new XmlSerialization(), null, null, null, proxies.CreateInterfaceProxyWithoutTarget<IPublisherServiceClient>(data), null);
        }

        private static IChargeableDimensionData Dimension(int pieces, decimal length, decimal width, decimal height, decimal grossWeight)
        {
            return new ChargeableDimensionsData { NumberOfPieces = pieces, Length = length, Width = width, Height = height, GrossWeight = grossWeight };
        }

        [Fact]
        public void ChargeableWeightIsTheDimensionalWeightAtTheVolumeConversionUnlessTheGrossWeightIsMore()
        {
            var code = new VolumeCode { VolumeCodeId = Guid.NewGuid(), Code = "CM", ConversionFactor = 100 };
            // Amount 6000 is the divisor from cubic size to kilograms in the expected figures
            // below.
            var conversion = new VolumeConversion { VolumeConversionId = Guid.NewGuid(), Amount = 6000 };
            var volume = new ChargeableVolumeData
            {
                ChargeableVolumeId = Guid.NewGuid(),
                JobHeaderId = Guid.NewGuid(),
                VolumeCodeId = code.VolumeCodeId,
                VolumeConversionId = conversion.VolumeConversionId,
                Dimensions = new List<IChargeableDimensionData> { Dimension(2, 100, 50, 60, 20), Dimension(1, 40, 40, 40, 5) }
            };
            var data = new JobData();
            // GetChargeableVolumeForJobHeader returns this same object, so the dimensions swapped
            // in further down reach the service's second call.
            data.Answers["GetChargeableVolumeForJobHeader"] = volume;
            data.Answers["GetVolumeCodes"] = new List<IVolumeCodeData> { code };
            data.Answers["GetVolumeConversions"] = new List<IVolumeConversionData> { conversion };
            var service = MakeService(data);
            var request = new GetChargeableVolumeRequest { JobHeader = new EntityIdentifierDto { EntityId = volume.JobHeaderId, EntityType = "IJobHeader" } };

            var result = service.GetChargeableVolume(request).ChargeableVolume;

            // 100 x 50 x 60 x 2 / 6000 + 40 x 40 x 40 / 6000 = 110.667 kg against 25 kg gross
            Assert.Equal(110.667m, result.TotalChargeableWeight);
            // Gross weights sum the dimension lines as given, 20 + 5 = 25, and pieces sum the same
            // way, 2 + 1 = 3.
            Assert.Equal(25m, result.TotalGrossWeight);
            Assert.Equal(3, result.TotalJobPieces);
            Assert.Equal(volume.JobHeaderId, result.Parent.EntityId);

            // One 10 x 10 x 10 piece gives 1000 / 6000, about 0.167 kg of dimensional weight,
            // below its 40 kg gross, so the gross weight is charged.
            volume.Dimensions = new List<IChargeableDimensionData> { Dimension(1, 10, 10, 10, 40) };
            Assert.Equal(40m, service.GetChargeableVolume(request).ChargeableVolume.TotalChargeableWeight);
        }

        [Fact]
        public void OnlyUserDefinedExternalJobReferenceTypesAreDeleted()
        {
            // ToData turns each entity into the data form the provider answers with; the delete
            // requests name it by its JobReferenceTypeId.
            var systemDefault = new ExternalJobReferenceType { Id = Guid.NewGuid(), Code = "HAWB", IsUserDefined = false }.ToData();
            var userDefined = new ExternalJobReferenceType { Id = Guid.NewGuid(), Code = "PO", IsUserDefined = true }.ToData();
            var data = new JobData();
            data.Answers["GetAllExternalJobReferenceTypes"] = new List<IExternalJobReferenceTypeData> { systemDefault, userDefined };
            var service = MakeService(data);

            // Deleting the default type must fail with a fault, and the two record checks below
            // show it deleted and published nothing.
            Assert.Throws<FaultException<CannotDeleteDefaultExternalJobReferenceTypeFault>>(() => service.DeleteExternalJobReferenceType(
                new DeleteExternalJobReferenceTypeRequest { ExternalReferenceToDelete = new EntityIdentifierDto { EntityId = systemDefault.JobReferenceTypeId } }));
            service.DeleteExternalJobReferenceType(
                new DeleteExternalJobReferenceTypeRequest { ExternalReferenceToDelete = new EntityIdentifierDto { EntityId = userDefined.JobReferenceTypeId } });

            // Only the user-defined id appears, so the refused call never reached
            // DeleteExternalJobReference.
            Assert.Equal(new[] { userDefined.JobReferenceTypeId }, data.Deleted);
            Assert.Equal(new object[] { "InvalidateLookupCache" }, data.Published);
        }
    }
}
