using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.Email;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.EmailConfiguration
{
    public class EmailConfigurationServiceTests
    {
        // the e-mail configuration rows, kept in memory as the PetaPoco data provider (026) keeps them in the database
        private class EmailConfigurationRows : IEmailConfigurationDataProvider
        {
            public readonly List<ISmtpConfigurationData> Smtp = new List<ISmtpConfigurationData>();
            public ICrmEmailConfigurationData Crm;

            public IList<ISmtpConfigurationData> GetSmtpConfigurations() => Smtp;

            public ISmtpConfigurationData GetSmtpConfiguration(string smtpConfigurationName) => Smtp.FirstOrDefault(x => x.Name == smtpConfigurationName);

            public ICrmEmailConfigurationData GetCrmEmailConfiguration() => Crm;

            public ISmtpConfigurationData SaveSmtpConfiguration(ISmtpConfigurationData smtpConfigurationData)
            {
                smtpConfigurationData.SmtpConfigurationId = Guid.NewGuid();
                Smtp.Add(smtpConfigurationData);
                return smtpConfigurationData;
            }

            public void SaveCrmEmailConfiguration(ICrmEmailConfigurationData crmEmailConfigurationData) => Crm = crmEmailConfigurationData;
        }

        private static IDomainEntitiesProvider Entities()
        {
            var container = new UnityContainer();
            var entities = new DomainEntitiesProvider(container);
            container.RegisterInstance<IDomainEntitiesProvider>(entities);
            return entities;
        }

        [Fact]
        public void ANewSmtpConfigurationNeedsANameOfItsOwnAndIsReadBackWithItsSettings()
        {
            var rows = new EmailConfigurationRows();
            var service = new EmailConfigurationService(rows, Entities());

            var saved = service.SaveSmtpConfiguration(new SaveSmtpConfigurationRequest { SmtpConfiguration = new SmtpConfigurationDto { Name = "Office", HostAddress = "localhost", Port = "25", UseSsl = true, Type = 1 } }).SmtpConfiguration;
            var read = service.GetSmtpConfiguration(new GetSmtpConfigurationRequest { ConfigurationName = "Office" }).SmtpConfiguration;

            Assert.NotEqual(Guid.Empty, saved.SmtpConfigurationId);
            Assert.Equal(saved.SmtpConfigurationId, read.SmtpConfigurationId);
            Assert.Equal("localhost", read.HostAddress);
            Assert.Equal("25", read.Port);
            Assert.True(read.UseSsl);
            Assert.Equal(1, read.Type);
            Assert.Null(service.GetSmtpConfiguration(new GetSmtpConfigurationRequest { ConfigurationName = "Home" }).SmtpConfiguration);

            // names are compared without case
            Assert.Throws<FaultException<SmtpConfigurationNameMustBeUniqueValidationFault>>(() =>
                service.SaveSmtpConfiguration(new SaveSmtpConfigurationRequest { SmtpConfiguration = new SmtpConfigurationDto { Name = "OFFICE", HostAddress = "mail" } }));
            Assert.Single(rows.Smtp);
        }

        [Fact]
        public void TheCrmEmailConfigurationIsReadBackWithItsSmtpConfiguration()
        {
            var rows = new EmailConfigurationRows();
            var service = new EmailConfigurationService(rows, Entities());
            Assert.Null(service.GetCrmEmailConfiguration(new GetCrmEmailConfigurationRequest()).CrmEmailConfiguration);

            service.SaveCrmEmailConfiguration(new SaveCrmEmailConfigurationRequest
            {
                CrmEmailConfiguration = new CrmEmailConfigurationDto
                {
                    SenderEmailAddress = "crm@example.com",
                    StandardEmailBodyText = "Please find attached",
                    SmtpConfiguration = new SmtpConfigurationDto { SmtpConfigurationId = Guid.NewGuid(), Name = "Office", HostAddress = "localhost", Port = "587" }
                }
            });
            var read = service.GetCrmEmailConfiguration(new GetCrmEmailConfigurationRequest()).CrmEmailConfiguration;

            Assert.Equal("crm@example.com", read.SenderEmailAddress);
            Assert.Equal("Please find attached", read.StandardEmailBodyText);
            Assert.Equal("Office", read.SmtpConfiguration.Name);
            Assert.Equal("587", read.SmtpConfiguration.Port);
            Assert.Equal(rows.Crm.SmtpConfiguration.SmtpConfigurationId, read.SmtpConfiguration.SmtpConfigurationId);
        }
    }
}
