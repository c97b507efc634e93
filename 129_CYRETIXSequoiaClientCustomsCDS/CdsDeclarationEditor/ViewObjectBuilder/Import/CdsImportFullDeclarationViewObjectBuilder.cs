/*
 * Prepares the value build-up of a full import declaration's view object. It first loads the
 * freight apportionment choices and the lookup lists from CdsDeclarationServiceClient. It then
 * moves recognised entries from the build-up's other additions and deductions into dedicated
 * fields, and removes those entries from both the view list and the wrapped entity's list. Last,
 * it derives a total freight charge when both freight amounts are known.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder.Import
{
	public class CdsImportFullDeclarationViewObjectBuilder : CdsImportDeclarationViewObjectBuilder
	{
		public CdsImportFullDeclarationViewObjectBuilder(IServiceClientFactory serviceClientFactory,
		                                                 IDomainEntitiesProvider domainEntitiesProvider,
		                                                 ISequoiaEntityLookupService lookupService,
		                                                 IUserInfoService userInfoService)
			: base(serviceClientFactory, domainEntitiesProvider, lookupService, userInfoService)
		{ }

		/// <summary>
		/// Only calls UpdateValueBuildUpFromAdditionsAndDeductions when the list has at least one
		/// entry, so an empty list leaves FreightApportionment and the dedicated fields unchanged.
		/// </summary>
		protected override void PopulateImportTypeSpecificProperties(CdsDeclarationViewObject viewObject)
		{
			// The first choice is empty; the other two use the same strings that
			// UpdateValueBuildUpFromAdditionsAndDeductions writes into FreightApportionment.
			viewObject.SetupValueBuildUp(new List<FreightApportiomentMode>
			                             	{
			                             		new FreightApportiomentMode {DisplayValue = string.Empty},
												new FreightApportiomentMode {DisplayValue = "Value"},
			                             		new FreightApportiomentMode {DisplayValue = "Gross Mass"}
			                             	});
			viewObject.SetupValuationMethods(CdsDeclarationServiceClient.GetValuationMethods());
			viewObject.SetupAvailableNatureOfTransactions(CdsDeclarationServiceClient.GetNatureOfTransactions());
			viewObject.SetupTransportModes(CdsDeclarationServiceClient.GetTransportModes());
			viewObject.SetupTransportTypes(CdsDeclarationServiceClient.GetTransportTypes());
			viewObject.SetDeclarationRegimes(CdsDeclarationServiceClient.GetDeclarationRegimes());

			var valueBuildUp = viewObject.ValueBuildUp;
			if (valueBuildUp.OtherAdditionsAndDeductions.Any())
			{
				UpdateValueBuildUpFromAdditionsAndDeductions(valueBuildUp);
			}
		}

		private void UpdateValueBuildUpFromAdditionsAndDeductions(CdsValueBuildUpViewObject valueBuildUp)
		{
			// Only these codes select "Value". AS, AQ and AW feed the same fields in the switch
			// but do not count here.
			string[] valueCode = new[] { "AR", "AP", "AV" };

			var otherAdditionsAndDeductionsViewObject = valueBuildUp.OtherAdditionsAndDeductions;
			// Must run before the removal loop, because afterwards none of these codes would
			// remain. Example: entries AS and AT give "Gross Mass"; adding AR gives "Value".
			valueBuildUp.FreightApportionment = otherAdditionsAndDeductionsViewObject.Any(x=> valueCode.Contains(x.Code)) ? "Value" : "Gross Mass";


			// Removal waits for the next loop, so the collection is not changed while the foreach
			// below is enumerating it.
			var knownAdditionsAndDeductions = new List<AdditionsAndDeductionsViewObject>();
			foreach (var additionsAndDeductionsViewObject in otherAdditionsAndDeductionsViewObject)
			{
				// When two entries map to the same field, such as AR then AS, the later one in
				// list order overwrites the earlier one. Unlisted codes stay in the collection
				// untouched.
				switch (additionsAndDeductionsViewObject.Code)
				{
					// Air transport costs take only amount and code; the entry's currency is not
					// copied.
					case "AR":
					case "AS":
						valueBuildUp.AirTransportCosts = additionsAndDeductionsViewObject.Amount;
						valueBuildUp.AirTransportCostsCode = additionsAndDeductionsViewObject.Code;
						knownAdditionsAndDeductions.Add(additionsAndDeductionsViewObject);
						break;
					case "AP":
					case "AQ":
						valueBuildUp.TransportCostsCode = additionsAndDeductionsViewObject.Code;
						valueBuildUp.TransportCostsCurrency = additionsAndDeductionsViewObject.Currency;
						valueBuildUp.TransportCostsAmount = additionsAndDeductionsViewObject.Amount;
						knownAdditionsAndDeductions.Add(additionsAndDeductionsViewObject);
						break;
					case "BH":
						valueBuildUp.AllowableDiscountAmountCode = additionsAndDeductionsViewObject.Code;
						valueBuildUp.AllowableDiscountCurrency = additionsAndDeductionsViewObject.Currency;
						valueBuildUp.AllowableDiscountAmount = additionsAndDeductionsViewObject.Amount;
						knownAdditionsAndDeductions.Add(additionsAndDeductionsViewObject);
						break;
					// BI's Amount is stored as a percentage, with no currency.
					case "BI":
						valueBuildUp.AllowableDiscountPercentageCode = additionsAndDeductionsViewObject.Code;
						valueBuildUp.AllowableDiscountPercentage = additionsAndDeductionsViewObject.Amount;
						knownAdditionsAndDeductions.Add(additionsAndDeductionsViewObject);
						break;
					case "AK":
						valueBuildUp.InsuranceAmount = additionsAndDeductionsViewObject.Amount;
						valueBuildUp.InsuranceCurrency = additionsAndDeductionsViewObject.Currency;
						valueBuildUp.InsuranceAmountCode = additionsAndDeductionsViewObject.Code;
						knownAdditionsAndDeductions.Add(additionsAndDeductionsViewObject);
						break;
					case "AT":
						valueBuildUp.OtherChargesAmountCode = additionsAndDeductionsViewObject.Code;
						valueBuildUp.OtherChargesCurrency = additionsAndDeductionsViewObject.Currency;
						valueBuildUp.OtherChargesAmount = additionsAndDeductionsViewObject.Amount;
						knownAdditionsAndDeductions.Add(additionsAndDeductionsViewObject);
						break;
					case "AV":
					case "AW":
						valueBuildUp.VatAdjustmentAmountCode = additionsAndDeductionsViewObject.Code;
						valueBuildUp.VatAdjustmentCurrency = additionsAndDeductionsViewObject.Currency;
						valueBuildUp.VatAdjustmentAmount = additionsAndDeductionsViewObject.Amount;
						knownAdditionsAndDeductions.Add(additionsAndDeductionsViewObject);
						break;
				}
			}

			foreach (var knownAdditionsAndDeductionsViewObject in knownAdditionsAndDeductions)
			{
				// ToList takes a snapshot before removing. All entries sharing a code go on the
				// first pass, so later passes for a duplicate code find nothing.
				foreach (var existingAdditionsAndDeductionsViewObject in otherAdditionsAndDeductionsViewObject.Where(x => x.Code == knownAdditionsAndDeductionsViewObject.Code).ToList())
				{
					var existingAdditionsAndDeductions = existingAdditionsAndDeductionsViewObject.WrappedEntity;
					// Removing from the entity list as well as the view list keeps the two in
					// step.
					valueBuildUp.WrappedEntity.OtherAdditionsAndDeductions.Remove(existingAdditionsAndDeductions);
					otherAdditionsAndDeductionsViewObject.Remove(existingAdditionsAndDeductionsViewObject);
				}
			}

			CalculateTotalFreightCharges(valueBuildUp);
		}

		private void CalculateTotalFreightCharges(CdsValueBuildUpViewObject valueBuildUp)
		{
			// Both amounts need values; otherwise the existing total and its currency stay as they
			// were.
			if (!valueBuildUp.AirTransportCosts.HasValue || !valueBuildUp.TransportCostsAmount.HasValue) return;

			// Example: AirTransportCosts 100 and TransportCostsAmount 50 give TotalFreightCharges
			// 150, in the transport costs currency.
			valueBuildUp.TotalFreightChargesCurrency = valueBuildUp.TransportCostsCurrency;			
			valueBuildUp.TotalFreightCharges = valueBuildUp.AirTransportCosts + valueBuildUp.TransportCostsAmount;
		}
	}
}
