/*
 * For each service host, creates an application domain that uses that host's exe.config and runs a
 * Probe inside it to resolve, from the container the host would build, what its services ask for
 * during calls. The request is one string of entries separated by "; ". Each entry names a type,
 * may give a registration name after "|", and may end in "!" to check only that the registration
 * exists. The probe returns failure lines, the outer helper prefixes them with the program name,
 * and each test flattens them into a single assert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Sequoia.Api;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ServiceHosts
{
    /// <summary>
    /// What the services of each host ask the service client factory or a container for during calls, given by the container
    /// that the host builds from its own exe.config.
    /// </summary>
    [Collection("Application domains")]
    public class CallTimeRegistrationTests
    {
        /// <summary>Runs in an application domain whose configuration file is the host's exe.config.</summary>
        public class Probe : MarshalByRefObject
        {
            /// <summary>
            /// Resolves each entry ("Type, Assembly", or a 173 client by its name below CYRETIX.Sequoia.Server.Client; "|name"
            /// for a named registration; a trailing "!" asks only for its registration: its own work needs what this machine
            /// lacks, or passes through ServiceStack's licence check, which stays in force) from the host's container (the API host's UnityContainerProvider where none is named), as the factory does,
            /// and checks that a client's endpoint name is in the config; returns what fails.
            /// </summary>
            public string[] Unresolved(string program, string containerName, string[] asked)
            {
                // the program and what it references are loaded before it builds its container, as when it runs
                foreach (var reference in Assembly.Load(program).GetReferencedAssemblies())
                {
                    // A reference that cannot be found or read throws an IOException
                    // (FileNotFoundException derives from it) and is skipped, so the probe goes on
                    // without it.
                    try { Assembly.Load(reference); } catch (IOException) { }
                }
                // A null container name selects the provider's default container; any other name
                // is built by the factory from this domain's configuration.
                var container = containerName == null ? new UnityContainerProvider().GetUnityContainer() : new UnityContainerFactory().GetContainer(containerName);
                // Collects the name of every endpoint under any client element in this domain's
                // config file, for the endpoint check below.
                var endpoints = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Descendants("client").Elements("endpoint")
                    .Select(e => (string)e.Attribute("name")).ToList();
                // Failures are collected, not thrown, so one call reports every entry that fails.
                var failed = new List<string>();
                foreach (var entry in asked)
                {
                    // For "A, B|X!" the "!" is stripped, the parts are "A, B" and "X", and the
                    // name is "X"; an entry without "|" has one part and a null name, meaning the
                    // unnamed registration.
                    var parts = entry.TrimEnd('!').Split('|');
                    var name = parts.Length > 1 ? parts[1] : null;
                    try
                    {
                        // An entry containing a comma is an assembly-qualified name and is used as
                        // is. Otherwise it is a short client name such as
                        // "CrmService.ICrmServiceClient", completed with the client library's
                        // namespace and assembly. throwOnError makes a missing type throw, and the
                        // catch reports it.
                        var type = Type.GetType(parts[0].Contains(",") ? parts[0] : "CYRETIX.Sequoia.Server.Client." + parts[0] + ", CYRETIX.Sequoia.Server.Client", true);
                        if (entry.EndsWith("!"))
                        {
                            // Only the registration is looked for: type and name must both match,
                            // a null name matches only the unnamed registration, and nothing is
                            // constructed.
                            if (!container.Registrations.Any(r => r.RegisteredType == type && r.Name == name)) failed.Add(entry + ": not registered");
                            // Skips the resolve and the endpoint check for registration-only
                            // entries.
                            continue;
                        }
                        // Full resolve, so every dependency in the object's constructor chain must
                        // be registered too; a missing one surfaces as an exception.
                        var resolved = container.Resolve(type, name);
                        // The endpoint name is a private field that may be declared on a base
                        // class, so the lookup walks the type's ancestors.
                        var field = Fields(resolved.GetType()).FirstOrDefault(f => f.Name == "m_EndpointName");
                        // If the type has no such field, the endpoint stays null and the check
                        // below is skipped.
                        var endpoint = (string)field?.GetValue(resolved);
                        // A resolved object without the field passes. A client with the field
                        // fails when its endpoint name is not in the config, because a call on it
                        // would not find an endpoint.
                        if (field != null && !endpoints.Contains(endpoint)) failed.Add(entry + ": no client endpoint " + endpoint);
                    }
                    catch (Exception e)
                    {
                        // GetBaseException gives the innermost exception, so the report names the
                        // root cause, not the container's wrapping error.
                        failed.Add(entry + ": " + e.GetBaseException().GetType().Name + ": " + e.GetBaseException().Message);
                    }
                }
                // An empty array means every entry passed.
                return failed.ToArray();
            }

            /// <summary>
            /// GetFields does not return private fields declared on base types, so each level is
            /// queried with DeclaredOnly, walking BaseType until it is null.
            /// </summary>
            private static IEnumerable<FieldInfo> Fields(Type type)
            {
                for (; type != null; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        yield return field;
            }
        }

        private static string[] Unresolved(string program, string containerName, string asked)
        {
            // The new domain loads assemblies from the test folder but uses the given host's
            // exe.config as its configuration file, so the container is built from that host's
            // settings.
            var domain = AppDomain.CreateDomain(program, null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program + ".exe.config")
            });
            // not unloaded: under Mono, a domain made after one that built a host's container was unloaded can crash in Unity
            // (when Unity is not yet loaded in the test's own domain)
            var probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
            // Splitting on "; " with empty entries dropped lets fragments that end in "; " be
            // joined freely; each failure comes back prefixed with the program name.
            return probe.Unresolved(program, containerName, asked.Split(new[] { "; " }, StringSplitOptions.RemoveEmptyEntries)).Select(x => program + ": " + x).ToArray();
        }

        /// <summary>
        /// Ends in "; " so it can be placed in front of a host's own list.
        /// </summary>
        private const string Orchestration = "CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine.IOrchestrationServiceClient, CYRETIX.Sequoia.Legacy.Contracts; ";

        [Fact]
        public void Each_service_hosts_container_gives_what_its_services_ask_for_during_calls()
        {
            // The named container most hosts build; the message processing engine passes its own
            // container name instead.
            const string all = "OneContainerToRuleThemAll";
            // Ends in "|" so appending a registration name such as "CUSDEC" gives an entry for
            // that named registration.
            const string requestMapper = "CYRETIX.Sequoia.CdsDeclarationService.Message.ICdsMessageRequestMapper, CYRETIX.Sequoia.CdsDeclarationService|";
            // One probe per host; the per-host failure arrays are flattened into one sequence.
            var unresolved = new[]
            {
                Unresolved("CYRETIX.Sequoia.JobService", all, Orchestration + "AgentInventoryService.IAgentInventoryServiceClient; CdsService.ICdsDeclarationServiceClient; CrmService.ICrmServiceClient; CustomsWarehousingService.ICustomsWarehousingServiceClient; DeclarationService.IDeclarationServiceClient; DepService.IDepServiceClient; EntityLinkingService.IEntityLinkingServiceClient; JobCostingService.IJobCostingServiceClient; LicenceService.ILicenceServiceClient; MessageProcessingService.IExportMessageProcessingServiceClient; Shipment.IShipmentServiceClient; UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.ConsolidationService", all, Orchestration + "CacheService.ICacheServiceClient; CdsService.ICdsDeclarationServiceClient; ConfigurationService.ICcsukConfigurationServiceClient; ConfigurationService.IConsolidationConfigurationServiceClient; CrmService.ICrmServiceClient; EntityLinkingService.IEntityLinkingServiceClient; IcsDeclarationService.IIcsDeclarationServiceClient; JobService.IJobServiceClient; Shipment.IShipmentServiceClient; TransportationService.ITransportationServiceClient; UserService.IUserServiceClient; MessageProcessingService.IExportMessageProcessingServiceClient"),
                Unresolved("CYRETIX.Sequoia.CdsWorksheetService", all, "CdsService.ICdsDeclarationServiceClient; CustomsTariffService.ICustomsTariffServiceClient; UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.CtcBuilderService", all, "AgentInventoryService.IAgentInventoryServiceClient; CdsService.ICdsDeclarationServiceClient; CrmService.ICrmServiceClient; CtcService.ICtcServiceClient; DeclarationService.IDeclarationServiceClient; EntityLinkingService.IEntityLinkingServiceClient; HeliosGatewayService.IHeliosGatewayServiceClient; JobService.IJobServiceClient; NctsService.INctsServiceClient; Shipment.IShipmentServiceClient; UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.DeclarationService", all, Orchestration + "CacheService.ICacheServiceClient; CdsService.ICdsDeclarationServiceClient; CrmService.ICrmServiceClient; CustomsTariffService.ICustomsTariffServiceClient; CustomsWarehousingService.ICustomsWarehousingServiceClient; EntityLinkingService.IEntityLinkingServiceClient; JobCostingService.IJobCostingServiceClient; JobService.IJobServiceClient; MessageProcessingService.IImportMessageProcessingServiceClient; Shipment.IShipmentServiceClient; UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.JobCostingService", all, "AgentInventoryService.IAgentInventoryServiceClient; CacheService.ICacheServiceClient; ConfigurationService.IJobCostingConfigurationServiceClient; ConsolidationService.IConsolidationServiceClient; CrmService.ICrmServiceClient; DeclarationService.IDeclarationServiceClient; DocumentStoreService.IDocumentStoreServiceClient; EntityLinkingService.IEntityLinkingServiceClient; JobService.IJobServiceClient; QuanebexService.IQuanebexServiceClient; Shipment.IShipmentServiceClient; UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.DeclarationBuilderService", all, "DeclarationService.IDeclarationServiceClient"),
                Unresolved("CYRETIX.Sequoia.TransportationService", all, "ConfigurationService.ITransportationConfigurationServiceClient; ConsolidationService.IConsolidationServiceClient; CrmService.ICrmServiceClient; DeclarationService.IDeclarationServiceClient; DocumentStoreService.IDocumentStoreServiceClient; EntityLinkingService.IEntityLinkingServiceClient; JobService.IJobServiceClient; MessageProcessingService.IExportMessageProcessingServiceClient; Shipment.IShipmentServiceClient"),
                Unresolved("CYRETIX.Sequoia.CdsDeclarationBuilderService", all, "CdsService.ICdsDeclarationServiceClient; EntityLinkingService.IEntityLinkingServiceClient; JobService.IJobServiceClient; ReferenceDataService.IReferenceDataServiceClient; Shipment.IShipmentServiceClient"),
                Unresolved("CYRETIX.Sequoia.DepService", all, "JobService.IJobServiceClient"),
                Unresolved("CYRETIX.Sequoia.MessageProcessingEngine", "MessageProcessingEngineContainer", "CYRETIX.Sequoia.Common.IClientIdentityService, CYRETIX.Sequoia.Common; CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupServerService, CYRETIX.Sequoia.Client.Service.Contracts!; CYRETIX.Sequoia.EdiMessages.CodeLookup.ICodeLookup, CYRETIX.Sequoia.EdiMessages; CYRETIX.Sequoia.EdiMessages.Populators.IMessagePopulatorFactory, CYRETIX.Sequoia.EdiMessages.Populators; CYRETIX.Sequoia.Mpe.Common.Messages.MessageSender, CYRETIX.Sequoia.Mpe.Common; CYRETIX.Sequoia.Mpe.Common.Proxies.IMessageLogServiceProxy, CYRETIX.Sequoia.Mpe.Common; CYRETIX.Sequoia.Mpe.Common.Proxies.IQuanebexServiceProxy, CYRETIX.Sequoia.Mpe.Common; CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk.IReleaseNotePrinter, CYRETIX.Sequoia.Mpe.Quanebex; CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk.SplitInventoryUpdater, CYRETIX.Sequoia.Mpe.Quanebex; QuanebexService.IQuanebexServiceClient; CacheService.ICacheServiceClient"),
                Unresolved("CYRETIX.Sequoia.QuanebexService", all, "AgentInventoryService.IAgentInventoryServiceClient; UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.CdsDeclarationService", all, string.Join("; ", new[] { "CUSDEC", "CUSDECXTC", "CUSDECGPN", "FAILURE" }.Select(x => requestMapper + x)) + "; AgentInventoryService.IAgentInventoryServiceClient; CacheService.ICacheServiceClient; CrmService.ICrmServiceClient; CustomsWarehousingService.ICustomsWarehousingServiceClient; DeclarationService.IDeclarationServiceClient; DepService.IDepServiceClient; DocumentStoreService.IDocumentStoreServiceClient; EntityLinkingService.IEntityLinkingServiceClient; HeliosGatewayService.IHeliosGatewayServiceClient; JobService.IJobServiceClient; MessageLogService.IMessageLogServiceClient; MessageProcessingService.ICdsMessageProcessingServiceClient; ReferenceDataService.IReferenceDataServiceClient; Shipment.IShipmentServiceClient; UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.WorksheetService", all, "CustomsTariffService.ICustomsTariffServiceClient; DeclarationService.IDeclarationServiceClient"),
                Unresolved("CYRETIX.Sequoia.NctsService", all, Orchestration + "AgentInventoryService.IAgentInventoryServiceClient; CdsService.ICdsDeclarationServiceClient; CustomsTariffService.ICustomsTariffServiceClient; DeclarationService.IDeclarationServiceClient; EntityLinkingService.IEntityLinkingServiceClient; JobService.IJobServiceClient"),
                Unresolved("CYRETIX.Sequoia.CrmService", all, "UserService.IUserServiceClient"),
                Unresolved("CYRETIX.Sequoia.CtcService", all, "CYRETIX.Sequoia.CtcService.CtGuaranteeReport.Contracts.ICtGuaranteeReportProcessor, CYRETIX.Sequoia.CtcService!; CustomsTariffService.ICustomsTariffServiceClient"),
                Unresolved("CYRETIX.Sequoia.ServiceMonitor", all, "CYRETIX.Sequoia.ServiceMonitor.VolumetricLogging.IVolumetricLoggingTxScheduler, CYRETIX.Sequoia.ServiceMonitor"),
            }.SelectMany(x => x);

            // Failures from every host are joined into the assert message, so one run lists every
            // gap at once.
            Assert.True(!unresolved.Any(), string.Join(Environment.NewLine, unresolved));
        }

        [Fact]
        public void The_api_hosts_container_gives_what_its_requests_ask_for_during_calls()
        {
            // Same "|" suffix pattern as above; every name appended to it below also gets "!", so
            // only those registrations are checked.
            const string consolidationMapper = "CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory.IConsolidationMapper, CYRETIX.Sequoia.Api|";
            const string declarationProvider = "CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders.ICdsDeclarationXmlProvider, CYRETIX.Sequoia.Service.Common|";
            // A null container name makes the probe use the API host's UnityContainerProvider.
            var unresolved = Unresolved("CYRETIX.Sequoia.Api", null,
                "CYRETIX.Sequoia.Api.Services.IPersistenceControllerProvider, CYRETIX.Sequoia.Api!; CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators.ICdsDeclarationCrmDocumentPopulator, CYRETIX.Sequoia.Api!; CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory.IConsolidationMapperFactory, CYRETIX.Sequoia.Api; CYRETIX.Sequoia.Api.Services.Requests.Export.CloseMasterUcrRequest, CYRETIX.Sequoia.Api; CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService, CYRETIX.Sequoia.Client.Service.Contracts!; CYRETIX.Sequoia.DataProvider.Contracts.ICcsukAddressBookProvider, CYRETIX.Sequoia.DataProvider.Contracts; "
                + "CdsDeclarationBuilderService.ICdsDeclarationBuilderServiceClient; CdsService.ICdsDeclarationServiceClient; CdsWorksheetService.ICdsWorksheetServiceClient; ConsolidationService.IConsolidationServiceClient; CtcService.ICtcServiceClient; CustomsTariffService.ICustomsTariffServiceClient; DeclarationService.IDeclarationServiceClient; DepService.IDepServiceClient; EntityLinkingService.IEntityLinkingServiceClient; IcsDeclarationBuilderService.IIcsDeclarationBuilderServiceClient; IcsDeclarationService.IIcsDeclarationServiceClient; JobService.IJobServiceClient; LicenceService.ILicenceServiceClient; MessageProcessingService.ICdsMessageProcessingServiceClient; MessageProcessingService.IExportMessageProcessingServiceClient; MessageProcessingService.IIcsMessageProcessingServiceClient; MessageProcessingService.INctsMessageProcessingServiceClient; NctsService.INctsServiceClient; QuanebexService.IQuanebexServiceClient; ReferenceDataService.IReferenceDataServiceClient; Shipment.IShipmentServiceClient; UserService.IUserServiceClient; "
                + "CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.DeclarationStateMapper.ICdsDeclarationStateMapper, CYRETIX.Sequoia.Service.Common; CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.MapperFactory.ICdsDeclarationMapperFactory, CYRETIX.Sequoia.Service.Common; CYRETIX.Sequoia.Service.Common.Services.ISendMessageService, CYRETIX.Sequoia.Service.Common; "
                + "CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.CdsDeclaration.ICdsDeclarationValidationController, CYRETIX.Sequoia.ValidationRulesEngine!; CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.Ctc.ICtcValidationController, CYRETIX.Sequoia.ValidationRulesEngine!; CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.ImportControlSystem.IImportControlSystemValidationController, CYRETIX.Sequoia.ValidationRulesEngine!; CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.SafetyAndSecurity.ISafetyAndSecurityValidationController, CYRETIX.Sequoia.ValidationRulesEngine!; "
                + string.Join("; ", new[] { "AE", "OE", "RE", "RI" }.Select(x => consolidationMapper + x + "!")) + "; "
                + string.Join("; ", new[] { "IFD", "SFD", "ICR", "ISD", "ICE", "EFD", "ECR", "ESP", "ESD" }.Select(x => declarationProvider + x + "!")));

            // Fails with every missing registration or endpoint listed, one per line.
            Assert.True(!unresolved.Any(), string.Join(Environment.NewLine, unresolved));
        }
    }
}
