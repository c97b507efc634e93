/*
 * Exercises shared domain logic: building a mail client configuration from SMTP settings,
 * deep-cloning a GB declaration, mapping a CDS declaration and a query into their Helios forms,
 * hashing item favourites and copying an ICS house. Each test builds its own entities, mostly
 * through a DomainEntitiesProvider on a fresh Unity container, and checks the result of one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Encryption;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Crm;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Declaration;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Smtp;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DomainLogicExtensions
{
    public class DomainLogicExtensionsTests
    {
        [Fact]
        public void BasicSmtpSettingsBecomeTheMailClientConfigurationWithTheirPasswordDecrypted()
        {
            // the e-mail senders build their SMTP client from an account's CRM e-mail configuration
            var smtp = new SmtpConfiguration { Type = SmtpConfigurationType.Basic, HostAddress = "localhost", Port = "2525", Username = "jobs", Password = new DesEncryption().Encrypt("s3cret"), UseSsl = true };

            // For a Basic configuration the host, the port string and the SSL flag carry over, and
            // the stored password is decrypted.
            var configuration = new SmtpConfigurationFunctions().CreateSmtpMailClientConfiguration(new CrmEmailConfiguration { SmtpConfiguration = smtp });

            Assert.Equal("localhost", configuration.MailServer);
            // The port string "2525" becomes the integer 2525.
            Assert.Equal(2525, configuration.Port);
            Assert.True(configuration.EnableSsl);
            Assert.Equal("s3cret", configuration.Password);
            // A Basic configuration leaves the tenant unset.
            Assert.Null(configuration.TenantId);

            // an Azure AD configuration names the application instead of a server
            smtp.Type = SmtpConfigurationType.AzureActiveDirectory;
            smtp.ApplicationClientIdentity = "app";
            smtp.DirectoryTenantIdentity = "tenant";
            smtp.ClientSecretValue = "key";
            configuration = new SmtpConfigurationFunctions().CreateSmtpMailClientConfiguration(new CrmEmailConfiguration { SmtpConfiguration = smtp });

            // Under Azure AD the settings' Username becomes UserName, next to the client id,
            // tenant and key.
            Assert.Equal(new[] { "app", "tenant", "key", "jobs" }, new[] { configuration.ClientId, configuration.TenantId, configuration.Key, configuration.UserName });
            // The server is left null even though HostAddress is still set.
            Assert.Null(configuration.MailServer);
            Assert.True(new SmtpConfigurationFunctions().IsSmtpConfigurationValid(smtp));
        }

        [Fact]
        public void ClonedDeclarationHasItsOwnCopiesOfTheListEntries()
        {
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var declaration = provider.CreateSequoiaEntity<IGbDeclaration>(Guid.NewGuid());
            declaration.Seals = new List<IGbDeclarationSeal> { new GbDeclarationSeal { Id = Guid.NewGuid(), Number = "S-1" } };
            var item = provider.CreateSequoiaEntity<IGbDeclarationItem>(Guid.NewGuid());
            item.Packages = new List<IGbDeclarationPackage> { new GbDeclarationPackage { Id = Guid.NewGuid(), NumberOfPackages = 3 } };
            declaration.Items = new List<IGbDeclarationItem> { item };

            // The clone gets a new declaration id, and its seals and item packages are new objects
            // with new ids but the same values.
            var clone = declaration.CloneDeclaration(provider);

            Assert.NotEqual(declaration.Id, clone.Id);
            var seal = Assert.Single(clone.Seals);
            Assert.Equal("S-1", seal.Number);
            Assert.NotEqual(declaration.Seals[0].Id, seal.Id);
            var package = Assert.Single(Assert.Single(clone.Items).Packages);
            Assert.Equal(3, package.NumberOfPackages.Value);
            Assert.NotSame(item.Packages[0], package);
            // Cloning leaves the original's seal list unchanged.
            Assert.Single(declaration.Seals);
        }

        [Fact]
        public void CdsDeclarationBecomesTheHeliosDeclarationItIsSubmittedAs()
        {
            // the CDS editor and the validation rules engine submit a declaration to Helios through this mapper
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var declaration = provider.CreateSequoiaEntity<ICdsDeclaration>(Guid.NewGuid());
            declaration.WarehouseIdentity = "R1234567GB";
            var item = provider.CreateSequoiaEntity<ICdsDeclarationItem>(Guid.NewGuid());
            item.CusCode = "0012345-6";
            item.CommodityAdditionalCodes.Add(provider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>(Guid.NewGuid()));
            declaration.DeclarationItems.Add(item);

            // The mapper splits the warehouse identity: from "R1234567GB" the first character "R"
            // becomes the warehouse type and the rest, "1234567GB", becomes the identity.
            var helios = new HeliosCdsDeclarationsMapperWrapper().MapCdsDeclaration(declaration);

            Assert.Equal("R", helios.WarehouseType);
            Assert.Equal("1234567GB", helios.WarehouseIdentity);
            var heliosItem = Assert.Single(helios.Items);
            // The item's CusCode becomes CustomsUnionAndStatisticsNumber, and its one additional
            // code carries over.
            Assert.Equal("0012345-6", heliosItem.CustomsUnionAndStatisticsNumber);
            Assert.Single(heliosItem.CommodityAdditionalCodes);
        }

        [Fact]
        public void SequoiaQueryBecomesTheHeliosQueryOfTheGateway()
        {
            // the CTC, CDS and ICS services send a client's list filter to the Helios gateway in its own operator words
            var query = new SequoiaQuery("Declarations", new[]
            {
                new QueryGroup(QueryOperator.And, new[]
                {
                    new QueryLine("Lrn", ComparisonOperator.Contains, QueryOperator.And, new object[] { "GB" }),
                    new QueryLine("CreatedOn", ComparisonOperator.GreaterThanOrEqual, QueryOperator.Or, new object[] { new DateTime(2024, 3, 5, 14, 30, 0) })
                })
            });

            // Each query line becomes a pair of its comparison and its joining operator in Helios
            // words.
            var lines = query.ToHeliosQuery().Groups.Single().HeliosLineOperatorPairs;

            // Comparison operators are written as lower-case words, and the joining operators as
            // upper-case AND and OR.
            Assert.Equal(new[] { "contains", "greater than or equal" }, lines.Select(x => x.Query.Operator.OperatorType));
            Assert.Equal(new[] { "AND", "OR" }, lines.Select(x => x.Operator.OperatorType));
            Assert.Equal("GB", lines[0].Query.FilterValues.Single());
            // A date filter value loses its 14:30 time of day and is written as midnight UTC of
            // the same day, in round-trip format.
            Assert.Equal("2024-03-05T00:00:00.0000000Z", lines[1].Query.FilterValues.Single());
        }

        // The CDS item favourites grid checks for duplicates by hashing every row before a save (ItemFavouritesPresenter.CanSave).
        // A row with no goods description hashes like one with an empty description instead of failing the save.
        [Fact]
        public void ItemFavouriteWithoutGoodsDescriptionHashesLikeAnEmptyOne()
        {
            var withoutDescription = new CdsDeclarationItemFavourite { CommodityCode = "0101", ProcedureCode = "4000" };
            var withEmptyDescription = new CdsDeclarationItemFavourite { CommodityCode = "0101", ProcedureCode = "4000", GoodsDescription = " " };

            // A null goods description and a description of one space give the same hash.
            Assert.Equal(withEmptyDescription.GenerateHash(), withoutDescription.GenerateHash());
        }

        // The ICS editor's "copy house" copies a house that has no house number yet; the presenter numbers the copy afterwards.
        [Fact]
        public void HouseWithoutHouseNumberCanBeCopied()
        {
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var house = provider.CreateSequoiaEntity<IIcsHouseConsignment>(Guid.NewGuid());
            // The house number is set to null explicitly, so the copy starts from a house with no
            // number.
            house.HouseNumber = null;

            var copy = new IcsDeclarationReplicator(provider).ReplicateHouseConsignment(house);

            // The replicator copies the null house number as null and does not throw.
            Assert.Null(copy.HouseNumber);
        }
    }
}
