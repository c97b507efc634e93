/*
 * Checks the e-mail configuration service against SQLite tables: saving and reading SMTP
 * configurations by name, refusing a second name that differs only in case, and saving and reading
 * the CRM e-mail configuration with or without an SMTP configuration. Each test builds its own
 * tables through Rows and its own domain entities provider through Entities, then drives the
 * service only through request and response objects. The first test also keeps the data provider
 * so it can count the stored rows directly.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Configuration.Email;
using CYRETIX.Sequoia.Configuration.Email.DataProvider.PetaPoco;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.EmailConfiguration
{
    public class EmailConfigurationServiceTests
    {
        // the e-mail configuration tables that 026's PetaPoco data provider reads and writes
        private static DataProvider Rows()
        {
            // The schema name given here is the prefix of the table names created below.
            var databases = new SqliteDatabaseProvider("System");
            using (var db = databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [System].[SmtpConfiguration] (SmtpConfigurationID GUID, Name TEXT, SmtpConfigurationType INT, Configuration TEXT)");
                // The CRM row stores only the SMTP configuration's ID, so its name and port on
                // read-back must come from the SMTP table.
                db.Execute("CREATE TABLE [System].[CrmEmailConfiguration] (CrmEmailConfigurationID GUID, SenderEmailAddress TEXT, EmailSignatureRichText TEXT, SmtpConfigurationID GUID)");
            }

            return new DataProvider(databases);
        }

        private static IDomainEntitiesProvider Entities()
        {
            // The provider is registered in the container it was built with, so anything resolved
            // from that container that needs an IDomainEntitiesProvider gets this same instance.
            var container = new UnityContainer();
            var entities = new DomainEntitiesProvider(container);
            container.RegisterInstance<IDomainEntitiesProvider>(entities);
            return entities;
        }

        [Fact]
        public void ANewSmtpConfigurationNeedsANameOfItsOwnAndIsReadBackWithItsSettings()
        {
            // Kept so the stored rows can be counted without going through the service.
            var rows = Rows();
            var service = new EmailConfigurationService(rows, Entities());

            // The saved DTO comes back with its ID filled in, which the read is compared against.
            var saved = service.SaveSmtpConfiguration(new SaveSmtpConfigurationRequest { SmtpConfiguration = new SmtpConfigurationDto { Name = "Office", HostAddress = "localhost", Port = "25", UseSsl = true, Type = 1 } }).SmtpConfiguration;
            var read = service.GetSmtpConfiguration(new GetSmtpConfigurationRequest { ConfigurationName = "Office" }).SmtpConfiguration;

            Assert.NotEqual(Guid.Empty, saved.SmtpConfigurationId);
            Assert.Equal(saved.SmtpConfigurationId, read.SmtpConfigurationId);
            Assert.Equal("localhost", read.HostAddress);
            Assert.Equal("25", read.Port);
            Assert.True(read.UseSsl);
            Assert.Equal(1, read.Type);
            // An unknown name gives a response with a null configuration rather than a fault.
            Assert.Null(service.GetSmtpConfiguration(new GetSmtpConfigurationRequest { ConfigurationName = "Home" }).SmtpConfiguration);

            // names are compared without case
            Assert.Throws<FaultException<SmtpConfigurationNameMustBeUniqueValidationFault>>(() =>
                service.SaveSmtpConfiguration(new SaveSmtpConfigurationRequest { SmtpConfiguration = new SmtpConfigurationDto { Name = "OFFICE", HostAddress = "mail" } }));
            // The refused save stores nothing, leaving only the first row.
            Assert.Single(rows.GetSmtpConfigurations());
        }

        [Fact]
        public void TheCrmEmailConfigurationIsReadBackWithItsSmtpConfiguration()
        {
            var service = new EmailConfigurationService(Rows(), Entities());
            // Before any save the CRM configuration reads back as null.
            Assert.Null(service.GetCrmEmailConfiguration(new GetCrmEmailConfigurationRequest()).CrmEmailConfiguration);
            var smtp = service.SaveSmtpConfiguration(new SaveSmtpConfigurationRequest { SmtpConfiguration = new SmtpConfigurationDto { Name = "Office", HostAddress = "localhost", Port = "587" } }).SmtpConfiguration;

            service.SaveCrmEmailConfiguration(new SaveCrmEmailConfigurationRequest
            {
                CrmEmailConfiguration = new CrmEmailConfigurationDto
                {
                    SenderEmailAddress = "crm@example.com",
                    SmtpConfiguration = smtp
                }
            });
            var read = service.GetCrmEmailConfiguration(new GetCrmEmailConfigurationRequest()).CrmEmailConfiguration;

            Assert.Equal("crm@example.com", read.SenderEmailAddress);
            Assert.Equal("Office", read.SmtpConfiguration.Name);
            Assert.Equal("587", read.SmtpConfiguration.Port);
            // The same ID shows the CRM configuration points at the stored SMTP row rather than a
            // copy with a new ID.
            Assert.Equal(smtp.SmtpConfigurationId, read.SmtpConfiguration.SmtpConfigurationId);
        }

        [Fact]
        public void ACrmEmailConfigurationWithoutAnSmtpConfigurationIsSaved()
        {
            var service = new EmailConfigurationService(Rows(), Entities());

            service.SaveCrmEmailConfiguration(new SaveCrmEmailConfigurationRequest
            {
                CrmEmailConfiguration = new CrmEmailConfigurationDto { SenderEmailAddress = "crm@example.com" }
            });
            var read = service.GetCrmEmailConfiguration(new GetCrmEmailConfigurationRequest()).CrmEmailConfiguration;

            Assert.Equal("crm@example.com", read.SenderEmailAddress);
            // With no SMTP configuration saved, the read-back CRM configuration has none at all
            // rather than an empty one.
            Assert.Null(read.SmtpConfiguration);
        }
    }
}
