/*
 * Checks on-demand validation in two ways. The first builds the server registrations through
 * ValidationInitialiser and calls Validate on entities, checking rule names and messages from the
 * embedded resources. The second calls single rules' DoValidation directly with hand-built
 * entities. The initialiser sets registrations for the whole process, so this class sits in the
 * shared "Validation registrations" collection and each test that relies on them initialises them
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Job;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ScheduledReport;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DomainValidation
{
    [Collection("Validation registrations")] // ValidationInitialiser sets process-wide registrations
    public class OnDemandValidationTests
    {
        /// <summary>
        /// Returns one import-only CPC row for 4071000 for any type and query, so a rule that looks
        /// up a CPC always sees that row.
        /// </summary>
        private class CpcLookupService : ISequoiaEntityLookupService
        {
            public IEnumerable<ISequoiaEntity> Lookup(Type entityType, ISequoiaQuery filterQuery)
            {
                return new ISequoiaEntity[] { new CpcCodeLookup { Code = "4071000", IsImport = true, IsExport = false } };
            }
        }

        /// <summary>
        /// The lookup service is registered before the initialiser is constructed, so rules built
        /// through it get this stub. The initialiser object itself is discarded, and only its
        /// registrations are kept.
        /// </summary>
        private static void InitialiseServerValidation()
        {
            var container = new UnityContainer();
            container.RegisterInstance<ISequoiaEntityLookupService>(new CpcLookupService());
            new ValidationInitialiser(container, ValidationRegistrationType.Server);
        }

        [Fact]
        public void ServerValidationRunsTheRulesOfTheEntitysProvider()
        {
            InitialiseServerValidation();
            // A Commit context is used here. The taxline test below uses a default context.
            var context = new ValidationContext { ValidationType = ValidationType.Commit };

            var complete = new ChargeableDimension { NumberOfPieces = 2, Length = 1, Width = 1, Height = 1 };
            // With all four dimensions set, no rule fails.
            Assert.Empty(complete.Validate(context));

            var noHeight = new ChargeableDimension { NumberOfPieces = 2, Length = 1, Width = 1 };
            // Leaving out only the height makes exactly one rule fail. It is named by its rule
            // type's full name, with its message.
            var error = Assert.Single(noHeight.Validate(context));
            Assert.Equal(typeof(ChargeableDimensionMandatoryHeightValidationRule).FullName, error.RuleName);
            Assert.Equal("Height is mandatory", error.ErrorMessage);
        }

        [Fact]
        public void RuleMessagesComeFromTheEmbeddedResources()
        {
            InitialiseServerValidation();

            // An empty taxline breaks exactly one rule, and the message comes from the resources
            // loaded by the initialiser.
            var error = Assert.Single(new GbDeclarationTaxline().Validate(new ValidationContext()));
            Assert.Equal("Duty/tax type mandatory", error.ErrorMessage);
        }

        [Fact]
        public void ExportEntryDetailsAreRefusedForANonExportCpc()
        {
            // This rule is built directly with the stub lookup, so it works without the
            // initialiser.
            var rule = new StockRemovalExportEntryDetailsShouldNotBePopulatedForImportCpc(new CpcLookupService());

            // For an import-only CPC, a removal with no export entry details passes, and setting
            // an EPU makes it fail.
            Assert.True(rule.DoValidation(new StockRemoval { CpcCode = "4071000" }, new ValidationContext()));
            Assert.False(rule.DoValidation(new StockRemoval { CpcCode = "4071000", Epu = "120" }, new ValidationContext()));
        }

        // A worksheet row with a commodity code whose header has no worksheet type yet fails the rule instead of throwing
        [Fact]
        public void ACommodityCodeOnAWorksheetWhoseTypeIsNotSetFailsInsteadOfThrowing()
        {
            var header = new CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet.WorksheetHeader();
            var row = new CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet.WorksheetRow { CommodityCode = "12345678", Parent = header };
            var rule = new CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet.WorksheetRowCommodityCodeValidationBasedOnTypeRule();

            // While the header's WorksheetType is null the rule returns false and does not throw.
            // Once the type is "Export", the same eight-digit code passes.
            Assert.False(rule.DoValidation(row, new ValidationContext()));
            header.WorksheetType = "Export";
            Assert.True(rule.DoValidation(row, new ValidationContext()));
        }

        [Fact]
        public void PartialEntryDetailsAreRefused()
        {
            var rule = new StockRemovalExportPartialEntryDetailsNotAllowedValidationRule();

            Assert.True(rule.DoValidation(new StockRemoval { Epu = "120", EntryNumber = "123456A", EntryDate = DateTime.Today }, new ValidationContext()));
            // An EPU and an entry number without an entry date count as partial details and are
            // refused.
            Assert.False(rule.DoValidation(new StockRemoval { Epu = "120", EntryNumber = "123456A" }, new ValidationContext()));
        }

        // FWB accounting codes and information take upper-case letters, digits, space, hyphen and full stop; a backslash is refused
        [Fact]
        public void FwbAccountingCodesAndInformationAllowAHyphenButNotABackslash()
        {
            var context = new ValidationContext();

            // A hyphen passes in Code1, Code3 and Information1, but a backslash fails in Code1 and
            // in Information1.
            Assert.True(new CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb.FwbAccountingInformationCode1ShouldBe3AlphaUpper()
                .DoValidation(new CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill.FwbAccountingInformation { Code1 = "A-B" }, context));
            Assert.False(new CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb.FwbAccountingInformationCode1ShouldBe3AlphaUpper()
                .DoValidation(new CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill.FwbAccountingInformation { Code1 = @"A\B" }, context));
            Assert.True(new CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb.FwbAccountingInformationCode3ShouldBe3AlphaUpper()
                .DoValidation(new CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill.FwbAccountingInformation { Code3 = "A-B" }, context));
            Assert.True(new CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb.FwbAccountingInformationInformation1ShouldBeUpTo34AlphaUpper()
                .DoValidation(new CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill.FwbAccountingInformation { Information1 = "REF-12.3" }, context));
            Assert.False(new CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb.FwbAccountingInformationInformation1ShouldBeUpTo34AlphaUpper()
                .DoValidation(new CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill.FwbAccountingInformation { Information1 = @"REF\12" }, context));
        }

        [Fact]
        public void AWeeklyScheduleNeedsAtLeastOneDay()
        {
            var rule = new ScheduledReportFrequencyMandatoryRule();

            // Frequency is a flag set: Weekly combined with Monday passes, while Weekly alone
            // names no day and fails, as does NotSet.
            Assert.True(rule.DoValidation(new ScheduledReport { Frequency = ReportFrequencyEnum.Weekly | ReportFrequencyEnum.Monday }, new ValidationContext()));
            Assert.False(rule.DoValidation(new ScheduledReport { Frequency = ReportFrequencyEnum.Weekly }, new ValidationContext()));
            Assert.False(rule.DoValidation(new ScheduledReport { Frequency = ReportFrequencyEnum.NotSet }, new ValidationContext()));
        }

        // One rule instance validates report after report: the invalid addresses of an earlier report are not carried over
        [Fact]
        public void ARecipientRuleReportsOnlyTheAddressesOfTheReportItValidates()
        {
            var rule = new ScheduledReportRecipientMustContainValidEmailAddressesRule();

            // An address without an @ fails, and the rule's ErrorMessage then lists that address.
            Assert.False(rule.DoValidation(new ScheduledReport { SendAsEmail = true, EmailRecipients = "ops.example.com" }, new ValidationContext()));
            Assert.Equal(": The following Email address(es) are not valid for Recipient(s): ops.example.com", rule.ErrorMessage);
            // The same rule instance then passes a valid address.
            Assert.True(rule.DoValidation(new ScheduledReport { SendAsEmail = true, EmailRecipients = "ops@example.com" }, new ValidationContext()));
        }
    }
}
