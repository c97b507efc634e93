/*
 * Builds a clearance notification payload from proxy fakes of a declaration, the job linked to it
 * and that job's external references. It then round-trips the payload through XML to check which
 * values reach it and how they are cleaned. Each fake is a Castle proxy whose members are all
 * answered by Answers from one name-keyed table, so a property read and a service call are set up
 * the same way.
 */
using System;
using System.Collections.Generic;
using Castle.DynamicProxy;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Xunit;

namespace Backend.Tests.DeclarationServiceHost
{
    public class ClearanceNotificationPayloadTests
    {
        /// <summary>Answers property reads from a table and the two service calls the generator makes.</summary>
        private sealed class Answers : IInterceptor
        {
            /// <summary>
            /// Keys are property names without their get_ prefix, or plain method names, and values
            /// are handed back exactly as stored.
            /// </summary>
            private readonly IDictionary<string, object> m_Values;

            public Answers(IDictionary<string, object> values)
            {
                m_Values = values;
            }

            public void Intercept(IInvocation invocation)
            {
                // A getter such as get_JobReference is looked up as JobReference, while a method
                // such as GetExternalReferences keeps its name. Arguments are ignored, so every
                // call to one method returns the same value.
                var name = invocation.Method.Name.StartsWith("get_") ? invocation.Method.Name.Substring(4) : invocation.Method.Name;
                var type = invocation.Method.ReturnType;
                // A missing name falls back to the default of the return type: Guid.Empty or false
                // for value types, and null for reference types, void and nullable types, because
                // a default nullable boxes to null.
                invocation.ReturnValue = m_Values.TryGetValue(name, out var value) ? value
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        private static T Fake<T>(IDictionary<string, object> values) where T : class
        {
            // A proxy without a target sends every member call to the interceptor.
            return new ProxyGenerator().CreateInterfaceProxyWithoutTarget<T>(new Answers(values));
        }

        [Fact]
        public void ThePublishedClearanceNotificationCarriesTheDeclarationAndItsJob()
        {
            var job = Fake<IJobHeader>(new Dictionary<string, object> { { "Id", Guid.NewGuid() }, { "JobReference", "JOB-42" } });
            // The UCR has surrounding spaces and the part number is only spaces, so the asserts
            // can show that the first is trimmed and the second becomes null.
            var declaration = Fake<IGbDeclaration>(new Dictionary<string, object>
            {
                { "Id", Guid.NewGuid() },
                { "DeclarationType", Fake<IDeclarationTypeLookup>(new Dictionary<string, object> { { "Code", "IMP" } }) },
                { "DeclarationUcr", " 9GB123456789000-REF " },
                { "DeclarationUcrPartNumber", "  " },
                { "TraderReference", "TR1" },
            });
            var reference = Fake<IExternalJobReference>(new Dictionary<string, object> { { "Code", "PO" }, { "ReferenceNumber", "4711" } });
            var generator = new DeclarationClearanceNotificationPayloadGenerator(
                Fake<IEntityLinkingServiceClient>(new Dictionary<string, object> { { "GetJobLinkedToDeclaration", job } }),
                Fake<IJobServiceClient>(new Dictionary<string, object> { { "GetExternalReferences", new List<IExternalJobReference> { reference } } }),
                null);

            var xml = new XmlSerialization().SerializeObjectToXml(generator.GetClearanceNotificationEventPayload(declaration, Fake<IEntityIdentifier>(new Dictionary<string, object> { { "Id", Guid.NewGuid() } })));
            var read = new XmlSerialization().DeserializeFromXml<DeclarationClearanceNotificationPayload>(xml);

            // Checked in the raw XML, where the element is named declarationUcr and holds the
            // trimmed value.
            Assert.Contains("<declarationUcr>9GB123456789000-REF</declarationUcr>", xml);
            Assert.Equal("IMP", read.DeclarationType);
            Assert.Null(read.DeclarationUcrPart);
            Assert.Equal("TR1", read.TraderReference);
            Assert.Equal("JOB-42", read.JobReference);
            // ClearanceDateTime is filled even though the fake declaration supplies no clearance
            // time, while EntryDateTime stays null.
            Assert.NotNull(read.ClearanceDateTime);
            Assert.Null(read.EntryDateTime);
            var external = Assert.Single(read.ExternalReferences);
            // The reference's Code is carried as Code and its ReferenceNumber as Description.
            Assert.Equal(("PO", "4711"), (external.Code, external.Description));
        }
    }
}
