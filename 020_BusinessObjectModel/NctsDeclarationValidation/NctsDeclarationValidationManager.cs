/*
 * Runs NCTS declaration validation rules in a fixed order and streams back one failure record for
 * each broken rule, keeping only the failure types the caller asks for. PerformValidation builds
 * one NctsValidationHelper that every rule instance in the run shares. A chain of lazy iterators
 * then walks the guarantees and their references, the header fields, seals, transit offices, items
 * and their child collections, routing and the container checks. Single rules go through
 * ExecuteValidationRule, which skips rules of types that were not asked for, runs the rest and
 * tears each one down. Child collections go through drivers that split rules into "until broken"
 * rules, reported at most once per collection, and "multiple" rules, rebuilt and reported for
 * every record.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation
{
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignee;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignor;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Containers;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Packages;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.PreviousDocuments;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SensitiveGoodsRecords;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SpecialMentions;
    using CYRETIX.Sequoia.Common.Validation;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using FensaFen.Persistence;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.PrincipalTrader;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Routing;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Seals;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Consignee;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Consignor;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.TransitOffice;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees;
    using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees.Reference;

    /// <summary>
    /// Has no fields, so successive calls share nothing through the manager. All state for a run
    /// lives in the helper and in the rule instances created while the results are enumerated.
    /// </summary>
    public class NctsDeclarationValidationManager
    {
        /// <summary>
        /// Builds the helper at once, but GetValidationResults is an iterator, so no rule runs
        /// until the caller enumerates the returned sequence. A null declaration or header
        /// therefore throws on the first MoveNext, not here. Enumerating the result twice runs
        /// every rule twice against the same helper. With no failure types passed, the sequence is
        /// empty: rules are still constructed and torn down, but none is executed.
        /// </summary>
        public IEnumerable<IFailedValidationResult> PerformValidation(NctsDeclaration nctsDeclaration, params FailedValidationType[] failedValidationTypes)
        {
            NctsValidationHelper validationHelper = new NctsValidationHelper();

            // The same helper instance is handed down to every group method, and from there to
            // every rule constructor or factory.
            return GetValidationResults(failedValidationTypes, validationHelper, nctsDeclaration);
        }

        /// <summary>
        /// Concatenates the group iterators in a fixed order, so results come out in that order:
        /// guarantees, header rules, seals, transit offices, item-level rules, item child
        /// collections, routing, then the two declaration-level container rules. Each group is
        /// pulled only as the caller advances. A consumer that stops early never starts the later
        /// groups.
        /// </summary>
        private IEnumerable<IFailedValidationResult> GetValidationResults(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            foreach (var validationRule in GetGuaranteesValidationRules(failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationRule;
            }

            foreach (var validationRule in GetHeaderSpecificValidationRules(failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationRule;
            }

            foreach (var validationRule in GetSealsValidationRules(failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationRule;
            }

            foreach (var validationRule in GetTransitOfficesValidationRules(failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationRule;
            }

            // Item-level rules and item child collections are two separate passes over
            // NctsDeclarationItems. All item-level results therefore come out before any
            // child-collection result, rather than being grouped per item.
            foreach (var validationRule in GetItemSpecificValidationRules(failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationRule;
            }

            foreach (var validationRule in GetItemsValidationRules(failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationRule;
            }

            foreach (var validationRule in GetRoutingValidationRules(failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationRule;
            }

            // These two container rules take only the helper and are evaluated against the whole
            // declaration after every other group. They are executed independently, so a failure
            // of one does not suppress the other.
            var containersValidationResult = ExecuteValidationRule(new ContainersRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (containersValidationResult != null)
            {
                yield return containersValidationResult;
            }

            var containersAlsoNotRequiredValidationResult = ExecuteValidationRule(new ContainersNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (containersAlsoNotRequiredValidationResult != null)
            {
                yield return containersAlsoNotRequiredValidationResult;
            }
        }

        /// <summary>
        /// Runs each header rule once against the whole declaration, in the order written, and
        /// yields a result for each rule that fails. The manager passes no outcome from one rule to
        /// the next; each rule sees only the declaration and the shared helper. A failure therefore
        /// never stops later rules. Each instance is created, executed and torn down before the
        /// next one is built.
        /// </summary>
        private IEnumerable<IFailedValidationResult> GetHeaderSpecificValidationRules(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            var validationResult = ExecuteValidationRule(new DeclarantTradersIdentityMandatoryRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (validationResult != null)
            {
                yield return validationResult;
            }

            var declarationTypeValidationResult = ExecuteValidationRule(new HeaderDeclarationTypeMandatoryRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (declarationTypeValidationResult != null)
            {
                yield return declarationTypeValidationResult;
            }

            var departureTransportIdValidationResult = ExecuteValidationRule(new DepartureTransportIdRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (departureTransportIdValidationResult != null)
            {
                yield return departureTransportIdValidationResult;
            }

            var departureTransportCountryValidationResult = ExecuteValidationRule(new DepartureTransportCountryRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (departureTransportCountryValidationResult != null)
            {
                yield return departureTransportCountryValidationResult;
            }

            // The NotRequired variants run right after their Required counterparts. The manager
            // never chooses between the two rules of a pair; whether each one applies is decided
            // inside that rule's Execute.
            var departureTransportIdNotRequiredValidationResult = ExecuteValidationRule(new DepartureTransportIdNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (departureTransportIdNotRequiredValidationResult != null)
            {
                yield return departureTransportIdNotRequiredValidationResult;
            }

            var departureTransportCountryNotRequiredValidationResult = ExecuteValidationRule(new DepartureTransportCountryNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (departureTransportCountryNotRequiredValidationResult != null)
            {
                yield return departureTransportCountryNotRequiredValidationResult;
            }

            var borderTransportCountryValidationResult = ExecuteValidationRule(new BorderTransportCountryRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (borderTransportCountryValidationResult != null)
            {
                yield return borderTransportCountryValidationResult;
            }

            var borderTransportIdenValidationResult = ExecuteValidationRule(new BorderTransportIdentificationRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (borderTransportIdenValidationResult != null)
            {
                yield return borderTransportIdenValidationResult;
            }

            var agreedLocationOfGoodsRequiredValidationResult = ExecuteValidationRule(new BorderTransportCountryAndIdentificationRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (agreedLocationOfGoodsRequiredValidationResult != null)
            {
                yield return agreedLocationOfGoodsRequiredValidationResult;
            }

            var agreedLocationOfGoodsRequiredCodeValidationResult = ExecuteValidationRule(new AgreedLocationOfGoodsNotRequiredForSimplifiedProcedureRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (agreedLocationOfGoodsRequiredCodeValidationResult != null)
            {
                yield return agreedLocationOfGoodsRequiredCodeValidationResult;
            }

            var agreedLocationOfGoodsCodeRequiredValidationResult = ExecuteValidationRule(new AgreedLocationOfGoodsCodeNotRequiredForSimplifiedProcedureRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (agreedLocationOfGoodsCodeRequiredValidationResult != null)
            {
                yield return agreedLocationOfGoodsCodeRequiredValidationResult;
            }

            var customsSubPlaceValidationResult = ExecuteValidationRule(new CustomsSubPlaceNotRequiredForSimplifiedProcedureRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (customsSubPlaceValidationResult != null)
            {
                yield return customsSubPlaceValidationResult;
            }

            var authorisedLocationOfGoodsResult = ExecuteValidationRule(new AuthorisedLocationOfGoodsNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (authorisedLocationOfGoodsResult != null)
            {
                yield return authorisedLocationOfGoodsResult;
            }

            // The mass and package total comparisons happen inside the rules, using the
            // declaration passed to Execute. The manager itself sums nothing.
            var grossMassGreaterThanZeroValidationResult = ExecuteValidationRule(new GrossMassShouldBeGreaterThanZeroRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (grossMassGreaterThanZeroValidationResult != null)
            {
                yield return grossMassGreaterThanZeroValidationResult;
            }

            var grossMassSameAsTotalGrossMassValidationResult = ExecuteValidationRule(new GrossMassShouldBeSameAsTotalItemsGrossMassRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (grossMassSameAsTotalGrossMassValidationResult != null)
            {
                yield return grossMassSameAsTotalGrossMassValidationResult;
            }

            var totalPackagesSameAsTotalItemPackagesRule = ExecuteValidationRule(new TotalPackagesShouldBeSameAsTotalItemsPackagesRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (totalPackagesSameAsTotalItemPackagesRule != null)
            {
                yield return totalPackagesSameAsTotalItemPackagesRule;
            }

            // The per-field principal trader rules and the fully-completed address rule are
            // separate rules. One gap in the address can produce a result from its field rule and
            // another from the address rule, if both fail.
            var principalTraderEoriValidationResult = ExecuteValidationRule(new PrincipalTraderEoriRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (principalTraderEoriValidationResult != null)
            {
                yield return principalTraderEoriValidationResult;
            }

            var principalTraderNameValidationResult = ExecuteValidationRule(new PrincipalTraderNameRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (principalTraderNameValidationResult != null)
            {
                yield return principalTraderNameValidationResult;
            }

            var principalTraderStreetValidationResult = ExecuteValidationRule(new PrincipalTraderStreetRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (principalTraderStreetValidationResult != null)
            {
                yield return principalTraderStreetValidationResult;
            }

            var principalTraderCityValidationResult = ExecuteValidationRule(new PrincipalTraderCityRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (principalTraderCityValidationResult != null)
            {
                yield return principalTraderCityValidationResult;
            }

            var principalTraderPostCodeValidationResult = ExecuteValidationRule(new PrincipalTraderPostCodeRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (principalTraderPostCodeValidationResult != null)
            {
                yield return principalTraderPostCodeValidationResult;
            }

            var principalTraderCountryValidationResult = ExecuteValidationRule(new PrincipalTraderCountryRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (principalTraderCountryValidationResult != null)
            {
                yield return principalTraderCountryValidationResult;
            }

            var principalTraderAddressValidationResult = ExecuteValidationRule(new PrincipalTraderAddressShouldBeFullyCompletedRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (principalTraderAddressValidationResult != null)
            {
                yield return principalTraderAddressValidationResult;
            }

            // The TIR holder Required and NotRequired rules, like the other pairs, both always
            // reach ExecuteValidationRule. Only the failure-type filter can keep either one from
            // executing.
            var holderTirIdentificationRequired = ExecuteValidationRule(new HolderTirIdentificationRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (holderTirIdentificationRequired != null)
            {
                yield return holderTirIdentificationRequired;
            }

            var holderTirIdentificationNotRequired = ExecuteValidationRule(new HolderTirIdentificationNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (holderTirIdentificationNotRequired != null)
            {
                yield return holderTirIdentificationNotRequired;
            }

            var consigneeAddress = ExecuteValidationRule(new ConsigneeAddressShouldBeFullyCompletedRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (consigneeAddress != null)
            {
                yield return consigneeAddress;
            }

            var consigneeAddressRequired = ExecuteValidationRule(new ConsigneeAddressRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (consigneeAddressRequired != null)
            {
                yield return consigneeAddressRequired;
            }

            var consignorAddressValidationResult = ExecuteValidationRule(new ConsignorAddressShouldBeFullyCompletedRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (consignorAddressValidationResult != null)
            {
                yield return consignorAddressValidationResult;
            }

            // The office reference rules run one after another with no short-circuit. An office
            // that fails several of them produces one result per failing rule.
            var departureOfficeReferenceNumberValidationResult = ExecuteValidationRule(new DepartureOfficeReferenceNumberMustBeValidRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (departureOfficeReferenceNumberValidationResult != null)
            {
                yield return departureOfficeReferenceNumberValidationResult;
            }

            var destinationOfficeReferenceNumberValidationResult = ExecuteValidationRule(new DestinationOfficeReferenceNumberMustBeValidRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (destinationOfficeReferenceNumberValidationResult != null)
            {
                yield return destinationOfficeReferenceNumberValidationResult;
            }

            var destinationOfficeReferenceMustBeValidEuropeRule = ExecuteValidationRule(new DestinationOfficeReferenceMustBeInEuRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (destinationOfficeReferenceMustBeValidEuropeRule != null)
            {
                yield return destinationOfficeReferenceMustBeValidEuropeRule;
            }

            var destinationOfficeCannotBeAdOrSmRule = ExecuteValidationRule(new DestinationOfficeCannotBeAdorSmRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (destinationOfficeCannotBeAdOrSmRule != null)
            {
                yield return destinationOfficeCannotBeAdOrSmRule;
            }

            var containerisedIndicatorRequiredRule = ExecuteValidationRule(new ContainerisedIndicatorRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (containerisedIndicatorRequiredRule != null)
            {
                yield return containerisedIndicatorRequiredRule;
            }

            var declarationDateRequired = ExecuteValidationRule(new DeclarationDateRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (declarationDateRequired != null)
            {
                yield return declarationDateRequired;
            }

            var declarationPlaceRequired = ExecuteValidationRule(new DeclarationPlaceRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (declarationPlaceRequired != null)
            {
                yield return declarationPlaceRequired;
            }

            var departureOfficeRequired = ExecuteValidationRule(new DepartureOfficeRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (departureOfficeRequired != null)
            {
                yield return departureOfficeRequired;
            }

            var destinationOfficeRequired = ExecuteValidationRule(new DestinationOfficeRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (destinationOfficeRequired != null)
            {
                yield return destinationOfficeRequired;
            }

            var representativeNameRequired = ExecuteValidationRule(new RepresentitiveNameRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (representativeNameRequired != null)
            {
                yield return representativeNameRequired;
            }

            // These not-required combination rules run after all the presence rules above. Moving
            // them only changes the order of results, not which results appear.
            var agreedLocationOfGoodsCodeAndCustomsSubPlace = ExecuteValidationRule(new AgreedLocationOfGoodsCodeAndCustomsSubPlaceNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (agreedLocationOfGoodsCodeAndCustomsSubPlace != null)
            {
                yield return agreedLocationOfGoodsCodeAndCustomsSubPlace;
            }

            var agreedLocationOfGoodsAndCustomsSubPlace = ExecuteValidationRule(new AgreedLocationOfGoodsAndCustomsSubPlaceNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (agreedLocationOfGoodsAndCustomsSubPlace != null)
            {
                yield return agreedLocationOfGoodsAndCustomsSubPlace;
            }

            var customsSubPlaceAndAgreedLocationOfGoodsRule = ExecuteValidationRule(new CustomsSubPlaceAndAgreedLocationNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (customsSubPlaceAndAgreedLocationOfGoodsRule != null)
            {
                yield return customsSubPlaceAndAgreedLocationOfGoodsRule;
            }

            var controlDateLimitNotRequiredRule = ExecuteValidationRule(new ControlDateLimitNotRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (controlDateLimitNotRequiredRule != null)
            {
                yield return controlDateLimitNotRequiredRule;
            }

            // The invalid-character rules come last in the header group. Their results follow any
            // missing-value results from the same group.
            var departureTransportIdInvalidCharactersRule = ExecuteValidationRule(new DepartureTransportIdInvalidCharactersRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (departureTransportIdInvalidCharactersRule != null)
            {
                yield return departureTransportIdInvalidCharactersRule;
            }

            var borderTransportIdInvalidCharactersRule = ExecuteValidationRule(new BorderTransportIdInvalidCharactersRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (borderTransportIdInvalidCharactersRule != null)
            {
                yield return borderTransportIdInvalidCharactersRule;
            }

            var agreedLocationOfGoodsInvalidCharactersRule = ExecuteValidationRule(new AgreedLocationOfGoodsInvalidCharactersRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (agreedLocationOfGoodsInvalidCharactersRule != null)
            {
                yield return agreedLocationOfGoodsInvalidCharactersRule;
            }
        }

        private IEnumerable<IFailedValidationResult> GetGuaranteesValidationRules(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // Until-broken rules here are instantiated once for all guarantees of the header.
            // Example: if guarantees 1 and 3 both fail GuaranteeTypeMandatoryRule, only guarantee
            // 1's failure is yielded, and guarantee 3 is never checked by that rule.
            var validateUntilBrokenRules = new Expression<Func<Guarantee, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new GuaranteeTypeMandatoryRule(businessObject, helper),
                (businessObject, helper) => new GuaranteeTypeMustBeBbRule(businessObject, helper),
                (businessObject, helper) => new GuaranteeTypeCannotBeBbRule(businessObject, helper)
            };

            // The rule in this array is rebuilt for every guarantee, so it can report once per
            // guarantee. Guarantee references and the details-required check are run inside
            // ValidateGuaranteeRecords, not listed here.
            var validateMultipleRules = new Expression<Func<Guarantee, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new PrincipalTraderEoriRequiredPsuedoRule(businessObject, helper)
            };

            return ValidateGuaranteeRecords(nctsDeclaration.NctsDeclarationHeader.Guarantees,
                                            validateUntilBrokenRules,
                                            validateMultipleRules,
                                            failedValidationTypes,
                                            validationHelper,
                                            nctsDeclaration);
        }

        private IEnumerable<IFailedValidationResult> GetItemSpecificValidationRules(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // Each of these four rules reports at most the first failing item across the
            // declaration. Example: if all five items fail
            // ConsigneeShouldNotBePopulatedOnHeaderAndItemsRule, one result is yielded, for the
            // first item.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new ConsigneeShouldNotBePopulatedOnHeaderAndItemsRule(businessObject, helper),
                (businessObject, helper) => new ConsignorShouldNotBePopulatedOnHeaderAndItemsRule(businessObject, helper),
                (businessObject, helper) => new DispatchCountryShouldNotBePopulatedOnHeaderAndItemsRule(businessObject, helper),
                (businessObject, helper) => new DestinationCountryShouldNotBePopulatedOnHeaderAndItemsRule(businessObject, helper),
            };

            // These twelve rules are rebuilt for each item, so a rule failing on five items yields
            // five results.
            var validateMultipleRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new ConsigneeShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(businessObject, helper),
                (businessObject, helper) => new ConsignorShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(businessObject, helper),
                (businessObject, helper) => new ItemConsigneeAddressShouldBeFullyCompletedRule(businessObject, helper),
                (businessObject, helper) => new ItemConsignorAddressShouldBeFullyCompletedRule(businessObject, helper),
                (businessObject, helper) => new DispatchCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(businessObject, helper),
                (businessObject, helper) => new DestinationCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(businessObject, helper),
                (businessObject, helper) => new ItemDeclarationTypeMustBeValidRule(businessObject, helper),
                (businessObject, helper) => new ItemDeclarationTypeNotRequiredRule(businessObject, helper),
                (businessObject, helper) => new CommodityCodeRequiredRule(businessObject, helper),
                (businessObject, helper) => new PreviousDocumentsRequiredRule(businessObject, helper),
                (businessObject, helper) => new ConsigneeIsRequiredOnItemRule(businessObject, helper),
                (businessObject, helper) => new GoodsDescriptionRequiredRule(businessObject, helper)
            };

            return ValidateHeaderChildRecords(nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems,
                                                      validateUntilBrokenRules,
                                                      validateMultipleRules,
                                                      failedValidationTypes,
                                                      validationHelper,
                                                      nctsDeclaration);
        }

        private IEnumerable<IFailedValidationResult> GetSealsValidationRules(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // One until-broken rule: it reports at most the first seal that fails it.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationSeal, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new SealNumberRequiredRule(businessObject, helper),
            };

            // This rule is rebuilt and executed for every seal.
            var validateMultipleRules = new Expression<Func<NctsDeclarationSeal, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new SealInvalidCharactersRule(businessObject, helper),
            };

            return ValidateHeaderChildRecords(nctsDeclaration.NctsDeclarationHeader.NctsDeclarationSeals,
                                              validateUntilBrokenRules,
                                              validateMultipleRules,
                                              failedValidationTypes,
                                              validationHelper,
                                              nctsDeclaration);
        }

        private IEnumerable<IFailedValidationResult> GetRoutingValidationRules(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // The only rule here is until-broken, so at most one itinerary failure is reported.
            var validateUntilBrokenRules = new Expression<Func<NctsItinerary, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new RoutingCountryRequiredRule(businessObject, helper),
            };

            // The array is empty, so the per-entity multiple-rule loop in
            // ValidateHeaderChildRecords does nothing for itineraries.
            var validateMultipleRules = new Expression<Func<NctsItinerary, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
            };

            return ValidateHeaderChildRecords(nctsDeclaration.NctsDeclarationHeader.NctsItineraries,
                                              validateUntilBrokenRules,
                                              validateMultipleRules,
                                              failedValidationTypes,
                                              validationHelper,
                                              nctsDeclaration);
        }

        private IEnumerable<IFailedValidationResult> GetTransitOfficesValidationRules(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // These factories ignore their helper parameter and capture this method's
            // validationHelper instead. ValidateHeaderChildRecords passes that same instance, so
            // the rules get the same helper either way.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationHeaderTransitCustomsOffice, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new TransitOfficeReferenceMandatoryRule(businessObject, validationHelper),
                (businessObject, helper) => new TransitOfficeNotRequiredRule(businessObject, validationHelper)
            };

            var validateMultipleRules = new Expression<Func<NctsDeclarationHeaderTransitCustomsOffice, NctsValidationHelper, INctsDeclarationValidationRule>>[]
            {
                (businessObject, helper) => new DestinationOfficeAndorraCountryCodeRule(businessObject, validationHelper),
                (businessObject, helper) => new DestinationOfficeSanMarinoCountryCodeRule(businessObject, validationHelper),
                (businessObject, helper) => new DepartureCustomsOfficeInEftaTransitOfficeRule(businessObject, validationHelper),
                (businessObject, helper) => new TransitOfficeCountryCanOnlyBeInEuRule(businessObject, validationHelper)
            };

            // The collection is materialised once so the same snapshot is both validated and
            // measured by Length below.
            var transitOffices = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.ToArray();

            foreach (var validationResult in ValidateHeaderChildRecords(transitOffices, validateUntilBrokenRules, validateMultipleRules, failedValidationTypes, validationHelper, nctsDeclaration))
            {
                yield return validationResult;
            }

            // When at least one transit office exists, TransitOfficeRequiredRule is skipped
            // entirely. It can only report on a declaration with zero offices, where the
            // per-record loop above has yielded nothing.
            if (transitOffices.Length != 0)
            {
                yield break;
            }

            var transitOfficeRequiredResult = ExecuteValidationRule(new TransitOfficeRequiredRule(validationHelper), failedValidationTypes, nctsDeclaration);
            if (transitOfficeRequiredResult != null)
            {
                yield return transitOfficeRequiredResult;
            }
        }

        /// <summary>
        /// Each group call below builds its own until-broken instances, so within one item's
        /// collection an until-broken rule reports at most once, but it can report again for the
        /// next item. Example: two items, each with two packages failing PackageKindMandatoryRule,
        /// give two results, one for the first package of each item.
        /// </summary>
        private IEnumerable<IFailedValidationResult> GetItemsValidationRules(FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            foreach (var item in nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems)
            {
                foreach (var validationResult in GetPreviousDocumentsValidationRules(item, failedValidationTypes, validationHelper, nctsDeclaration))
                {
                    yield return validationResult;
                }

                foreach (var validationResult in GetNctsDocumentsValidationRules(item, failedValidationTypes, validationHelper, nctsDeclaration))
                {
                    yield return validationResult;
                }

                foreach (var validationResult in GetNctsPackagesValidationRules(item, failedValidationTypes, validationHelper, nctsDeclaration))
                {
                    yield return validationResult;
                }

                foreach (var validationResult in GetSpecialMentionsValidationRules(item, failedValidationTypes, validationHelper, nctsDeclaration))
                {
                    yield return validationResult;
                }

                foreach (var validationResult in GetContainersValidationRules(item, failedValidationTypes, validationHelper, nctsDeclaration))
                {
                    yield return validationResult;
                }

                foreach (var validationResult in GetSensitiveGoodsValidationRules(item, failedValidationTypes, validationHelper, nctsDeclaration))
                {
                    yield return validationResult;
                }

                // These three rules take the item itself, run after all of that item's child
                // collections, and are created and torn down afresh for each item.
                var itemPreviousDocumentTypeRequiredRule = ExecuteValidationRule(new PreviousDocumentTypeRequiredRule(item, validationHelper), failedValidationTypes, nctsDeclaration);
                if (itemPreviousDocumentTypeRequiredRule != null)
                {
                    yield return itemPreviousDocumentTypeRequiredRule;
                }

                var itemProducedDocumentRequiredRule = ExecuteValidationRule(new ProducedDocumentRequiredRule(item, validationHelper), failedValidationTypes, nctsDeclaration);
                if (itemProducedDocumentRequiredRule != null)
                {
                    yield return itemProducedDocumentRequiredRule;
                }

                var itemProducedDocumentType952RequiredOnceRule = ExecuteValidationRule(new ProducedDocumentType952RequiredOnceRule(item, validationHelper), failedValidationTypes, nctsDeclaration);
                if (itemProducedDocumentType952RequiredOnceRule != null)
                {
                    yield return itemProducedDocumentType952RequiredOnceRule;
                }
            }
        }

        /// <summary>
        /// Sensitive goods validation rules.
        /// </summary>
        /// <param name="declarationItem">The declaration item containing the sensitive goods records.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The nctsDeclaration.</param>
        /// <returns>Any validation results.</returns>
        private IEnumerable<IFailedValidationResult> GetSensitiveGoodsValidationRules(NctsDeclarationItem declarationItem, FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // The array is empty, so every sensitive goods rule is a multiple rule and can report
            // once per record.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, SensitiveGoods, INctsDeclarationValidationRule>>[]
            {
            };

            // The lambda parameters are ordered (parentItem, helper, businessObject) to match how
            // ValidateItemChildRecords invokes them. The constructors take (parentItem,
            // businessObject, helper), so the arguments are reordered here.
            var validateMultipleRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, SensitiveGoods, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new SensitiveGoodsQuantityRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new SensitiveGoodsCodeQuantityMandatoryRule(parentItem, businessObject, helper),
            };

            return ValidateItemChildRecords(declarationItem.SensitiveGoodses,
                                            validateUntilBrokenRules,
                                            validateMultipleRules,
                                            failedValidationTypes,
                                            declarationItem,
                                            validationHelper,
                                            nctsDeclaration);
        }

        /// <summary>
        /// Special mention validation rules.
        /// </summary>
        /// <param name="declarationItem">The declaration item containing the special mention records.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The nctsDeclaration.</param>
        /// <returns>Any validation results.</returns>
        private IEnumerable<IFailedValidationResult> GetSpecialMentionsValidationRules(NctsDeclarationItem declarationItem, FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // The array is empty, so the special mention rules below all run for every record.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, SpecialMention, INctsDeclarationValidationRule>>[]
            {
            };

            // All five rules are rebuilt per special mention, so one record failing several of
            // them yields one result for each.
            var validateMultipleRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, SpecialMention, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new SpecialMentionsAdditionalInformationRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new SpecialMentionsExportInformationMutuallyExclusiveRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new SpecialMentionsExportInformationNotRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new SpecialMentionsExportInformationRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new SpecialMentionsInvalidCharactersRule(parentItem, businessObject, helper),
            };

            return ValidateItemChildRecords(declarationItem.SpecialMentions,
                                            validateUntilBrokenRules,
                                            validateMultipleRules,
                                            failedValidationTypes,
                                            declarationItem,
                                            validationHelper,
                                            nctsDeclaration);
        }

        /// <summary>
        /// Nets package validation rules.
        /// </summary>
        /// <param name="declarationItem">The declaration item containing the net packages records.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The nctsDeclaration.</param>
        /// <returns>Any validation results.</returns>
        private IEnumerable<IFailedValidationResult> GetNctsPackagesValidationRules(NctsDeclarationItem declarationItem, FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // PackageKindMandatoryRule reports only the first package of this item that fails it.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsPackage, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new PackageKindMandatoryRule(parentItem, businessObject, helper)
            };

            // The marks and number-of-packages rules run for every package, including one that
            // already failed the kind rule above.
            var validateMultipleRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsPackage, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new PackageMarksRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new NumberOfPackagesRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new NumberOfPackagesNotRequiredRule(parentItem, businessObject, helper)
            };

            return ValidateItemChildRecords(declarationItem.NctsPackages,
                                            validateUntilBrokenRules,
                                            validateMultipleRules,
                                            failedValidationTypes,
                                            declarationItem,
                                            validationHelper,
                                            nctsDeclaration);
        }

        /// <summary>
        /// Nets documents validation rules.
        /// </summary>
        /// <param name="declarationItem">The declaration item containing the net documents records.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The nctsDeclaration.</param>
        /// <returns>Any validation results.</returns>
        private IEnumerable<IFailedValidationResult> GetNctsDocumentsValidationRules(NctsDeclarationItem declarationItem, FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // ProducedDocumentTypeMandatoryRule reports only the first document of this item that
            // fails it.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsDocument, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new ProducedDocumentTypeMandatoryRule(parentItem, businessObject, helper),
            };

            // These rules run for each document of the item, after the until-broken pass on that
            // same document.
            var validateMultipleRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsDocument, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new ProducedDocumentType952RequiredOncePsuedoRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new ProducedDocumentReferenceRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new ProducedDocumentReferenceInvalidCharactersRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new ProducedDocumentOtherReferenceInvalidCharactersRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new ProducedDocumentReferenceLengthRule(parentItem, businessObject, helper),
            };

            return ValidateItemChildRecords(declarationItem.NctsDocuments,
                                            validateUntilBrokenRules,
                                            validateMultipleRules,
                                            failedValidationTypes,
                                            declarationItem,
                                            validationHelper,
                                            nctsDeclaration);
        }

        /// <summary>
        /// Nets previous documents validation rules.
        /// </summary>
        /// <param name="declarationItem">The declaration item containing the net previous documents records.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The nctsDeclaration.</param>
        /// <returns>Any validation results.</returns>
        private IEnumerable<IFailedValidationResult> GetPreviousDocumentsValidationRules(NctsDeclarationItem declarationItem, FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // PreviousDocumentTypeMandatoryRule reports only the first previous document of this
            // item that fails it.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsPreviousDocument, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new PreviousDocumentTypeMandatoryRule(parentItem, businessObject, helper),
            };

            // Each rule here is constructed with the previous document and torn down right after
            // its single execution.
            var validateMultipleRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsPreviousDocument, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new PreviousDocumentTypeRequiredPsuedoRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new PreviousDocumentReferenceRequiredRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new PreviousDocumentReferenceInvalidCharactersRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new PreviousDocumentOtherReferenceInvalidCharactersRule(parentItem, businessObject, helper),
            };

            return ValidateItemChildRecords(declarationItem.NctsPreviousDocuments,
                                            validateUntilBrokenRules,
                                            validateMultipleRules,
                                            failedValidationTypes,
                                            declarationItem,
                                            validationHelper,
                                            nctsDeclaration);
        }

        /// <summary>
        /// Nets container validation rules.
        /// </summary>
        /// <param name="declarationItem">The declaration item containing the container records.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The nctsDeclaration.</param>
        /// <returns>Any validation results.</returns>
        private IEnumerable<IFailedValidationResult> GetContainersValidationRules(NctsDeclarationItem declarationItem, FailedValidationType[] failedValidationTypes, NctsValidationHelper validationHelper, NctsDeclaration nctsDeclaration)
        {
            // The array is empty, so both container rules below run for every container record of
            // the item.
            var validateUntilBrokenRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsDeclarationItemContainer, INctsDeclarationValidationRule>>[]
            {
            };

            var validateMultipleRules = new Expression<Func<NctsDeclarationItem, NctsValidationHelper, NctsDeclarationItemContainer, INctsDeclarationValidationRule>>[]
            {
                (parentItem, helper, businessObject) => new ContainersRequiredPsuedoRule(parentItem, businessObject, helper),
                (parentItem, helper, businessObject) => new ContainersNumberRequiredRule(parentItem, businessObject, helper)
            };

            return ValidateItemChildRecords(declarationItem.NctsDeclarationItemContainers,
                                            validateUntilBrokenRules,
                                            validateMultipleRules,
                                            failedValidationTypes,
                                            declarationItem,
                                            validationHelper,
                                            nctsDeclaration);
        }

        /// <summary>
        /// Overload for rules built for one execution: it always tears the rule down before
        /// returning.
        /// </summary>
        private IFailedValidationResult ExecuteValidationRule(INctsDeclarationValidationRule ruleToExecute, FailedValidationType[] failedValidationTypes, NctsDeclaration nctsDeclaration)
        {
            return ExecuteValidationRule(ruleToExecute, failedValidationTypes, false, nctsDeclaration);
        }

        /// <summary>
        /// Returns null when the rule passes or when its type was not asked for; callers treat both
        /// the same way. Pass doNotDispose as true only when the caller keeps the instance for
        /// later entities and will call TearDown itself.
        /// </summary>
        private IFailedValidationResult ExecuteValidationRule(INctsDeclarationValidationRule ruleToExecute, FailedValidationType[] failedValidationTypes, bool doNotDispose, NctsDeclaration nctsDeclaration)
        {
            IFailedValidationResult result = null;
            // RuleType is cast to FailedValidationType, so the filter matches on the enum's
            // underlying value. A rule whose type is not in the list never has Execute called on
            // it.
            if (failedValidationTypes.Contains((FailedValidationType)ruleToExecute.RuleType))
            {
                // Execute returns true for valid. Only a false result builds a failure record,
                // which copies the rule's message, type and name.
                bool isValid = ruleToExecute.Execute(nctsDeclaration);

                if (isValid == false)
                {
                    result = new FailedValidationResult()
                    {
                        ErrorMessage = ruleToExecute.InvalidMessage,
                        ErrorType = (FailedValidationType)ruleToExecute.RuleType,
                        RuleName = ruleToExecute.RuleName
                    };
                }
            }

            // Teardown happens whether or not the rule executed, so rules excluded by the filter
            // are still cleaned up.
            if (!doNotDispose)
            {
                ruleToExecute.TearDown();
            }

            return result;
        }

        /// <summary>
        /// Applies two rule sets to every record of a header child collection. Until-broken rules
        /// use one shared instance per rule for the whole collection, re-pointed at each record;
        /// each reports only its first failure. Multiple rules get a new instance for every record
        /// and report every failure. Until-broken rules run before multiple rules on each record.
        /// </summary>
        private IEnumerable<IFailedValidationResult> ValidateHeaderChildRecords<TEntity>(
            IEnumerable<TEntity> entitiesToValidate,
            Expression<Func<TEntity, NctsValidationHelper, INctsDeclarationValidationRule>>[] validateUntilBrokenRules,
            Expression<Func<TEntity, NctsValidationHelper, INctsDeclarationValidationRule>>[] validateMultipleRules,
            FailedValidationType[] failedValidationTypes,
            NctsValidationHelper validationHelper,
            NctsDeclaration nctsDeclaration)
        where TEntity : CYRETIXBusinessObject
        {
            // Until-broken instances are created before any record, with default(TEntity) as their
            // entity; the real record is set later through BusinessObjectToValidate. A factory
            // whose rule is not a NctsDeclarationHeaderChildValidationRuleBase<TEntity> yields
            // null here and is skipped for the whole run. ToArray gives slots that can be nulled
            // as rules break.
            var validateUntilBrokenRuleObjects = validateUntilBrokenRules.Select(x => ((x.Compile())(default(TEntity), validationHelper) as NctsDeclarationHeaderChildValidationRuleBase<TEntity>)).ToArray();

            foreach (var entityToValidate in entitiesToValidate)
            {
                // The loop does not stop when one rule breaks; later until-broken rules still run
                // on the same record.
                for (var index = 0; index < validateUntilBrokenRuleObjects.Count(); index++)
                {
                    var validateUntilBrokenRule = validateUntilBrokenRuleObjects[index];

                    if (validateUntilBrokenRule == null)
                    {
                        continue;
                    }

                    validateUntilBrokenRule.BusinessObjectToValidate = entityToValidate;

                    // doNotDispose is true so that a passing rule's instance stays usable for the
                    // next record.
                    var result = ExecuteValidationRule(validateUntilBrokenRule, failedValidationTypes, true, nctsDeclaration);

                    if (result == null)
                    {
                        continue;
                    }

                    // On the first failure the instance is torn down and its slot nulled, so every
                    // later record skips it. Example: with records A, B and C, where B and C fail,
                    // only B's failure is yielded.
                    validateUntilBrokenRule.TearDown();
                    validateUntilBrokenRuleObjects[index] = null;
                    yield return result;
                }

                foreach (var validateMultipleRule in validateMultipleRules)
                {
                    // The expression is compiled and a new rule constructed with this record on
                    // every pass, then torn down by the two-argument ExecuteValidationRule. Each
                    // multiple rule can therefore report once per record.
                    var classAsRule = (validateMultipleRule.Compile())(entityToValidate, validationHelper) as NctsDeclarationHeaderChildValidationRuleBase<TEntity>;
                    if (classAsRule == null)
                    {
                        continue;
                    }

                    var result = ExecuteValidationRule(classAsRule, failedValidationTypes, nctsDeclaration);

                    if (result != null)
                    {
                        yield return result;
                    }
                }
            }

            // Tears down until-broken instances that never failed. With an empty collection this
            // is the only place those instances are torn down.
            foreach (var ruleClass in validateUntilBrokenRuleObjects)
            {
                if (ruleClass != null)
                {
                    ruleClass.TearDown();
                }
            }
        }

        /// <summary>
        /// Same two-set scheme as ValidateHeaderChildRecords, but every rule is also given the
        /// parent item. The until-broken scope is one item's collection, so a rule that breaks on
        /// one item is rebuilt for the next item's call.
        /// </summary>
        private IEnumerable<IFailedValidationResult> ValidateItemChildRecords<TEntity>(
            IEnumerable<TEntity> entitiesToValidate,
            Expression<Func<NctsDeclarationItem, NctsValidationHelper, TEntity, INctsDeclarationValidationRule>>[] validateUntilBrokenRules,
            Expression<Func<NctsDeclarationItem, NctsValidationHelper, TEntity, INctsDeclarationValidationRule>>[] validateMultipleRules,
            FailedValidationType[] failedValidationTypes,
            NctsDeclarationItem parentItemRecord,
            NctsValidationHelper validationHelper,
            NctsDeclaration nctsDeclaration)
        where TEntity : CYRETIXBusinessObject
        {
            // Until-broken instances receive the parent item now and default(TEntity) as the
            // record; only the record is swapped per iteration.
            var validateUntilBrokenRuleObjects = validateUntilBrokenRules.Select(x => ((x.Compile())(parentItemRecord, validationHelper, default(TEntity)) as NctsDeclarationItemChildValidationRuleBase<TEntity>)).ToArray();

            foreach (var entityToValidate in entitiesToValidate)
            {
                for (var index = 0; index < validateUntilBrokenRuleObjects.Count(); index++)
                {
                    var validateUntilBrokenRule = validateUntilBrokenRuleObjects[index];

                    if (validateUntilBrokenRule == null)
                    {
                        continue;
                    }

                    validateUntilBrokenRule.BusinessObjectToValidate = entityToValidate;

                    var result = ExecuteValidationRule(validateUntilBrokenRule, failedValidationTypes, true, nctsDeclaration);

                    if (result == null)
                    {
                        continue;
                    }

                    // A broken rule is torn down and removed for the rest of this item's
                    // collection only.
                    validateUntilBrokenRule.TearDown();
                    validateUntilBrokenRuleObjects[index] = null;
                    yield return result;
                }

                foreach (var validateMultipleRule in validateMultipleRules)
                {
                    // Multiple rules are built with both the parent item and the current record,
                    // so nothing needs to be assigned after construction.
                    var classAsRule = (validateMultipleRule.Compile())(parentItemRecord, validationHelper, entityToValidate) as NctsDeclarationItemChildValidationRuleBase<TEntity>;
                    if (classAsRule == null)
                    {
                        continue;
                    }

                    var result = ExecuteValidationRule(classAsRule, failedValidationTypes, nctsDeclaration);

                    if (result != null)
                    {
                        yield return result;
                    }
                }
            }

            // Tears down until-broken rules that passed every record of this item's collection.
            foreach (var ruleClass in validateUntilBrokenRuleObjects)
            {
                if (ruleClass != null)
                {
                    ruleClass.TearDown();
                }
            }
        }

        /// <summary>
        /// Validates select NCTS declaration guarantee validation rules.
        /// </summary>
        /// <param name="entitiesToValidate">The entities to validate.</param>
        /// <param name="validateUntilBrokenRules">The validate until broken rules.</param>
        /// <param name="validateMultipleRules">The validate multiple rules.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The NCTS declaration being validated.</param>
        /// <returns>A collection of results of any validation failures that occured when evaluating the rules against the entities.</returns>
        private IEnumerable<IFailedValidationResult> ValidateGuaranteeRecords(
            IEnumerable<Guarantee> entitiesToValidate,
            Expression<Func<Guarantee, NctsValidationHelper, INctsDeclarationValidationRule>>[] validateUntilBrokenRules,
            Expression<Func<Guarantee, NctsValidationHelper, INctsDeclarationValidationRule>>[] validateMultipleRules,
            FailedValidationType[] failedValidationTypes,
            NctsValidationHelper validationHelper,
            NctsDeclaration nctsDeclaration)
        {
            // Until-broken guarantee rules are created once with a null guarantee, then assigned
            // each guarantee in turn. Guarantee rules must derive from
            // NctsDeclarationHeaderChildValidationRuleBase<Guarantee>, or the cast leaves them
            // null and skipped.
            var validateUntilBrokenRuleObjects = validateUntilBrokenRules.Select(x => ((x.Compile())(null, validationHelper) as NctsDeclarationHeaderChildValidationRuleBase<Guarantee>)).ToArray();

            foreach (var entityToValidate in entitiesToValidate)
            {
                // For each guarantee, the steps run in this order: until-broken type rules,
                // multiple rules, its references, then the details-required rule.
                for (int index = 0; index < validateUntilBrokenRuleObjects.Count(); index++)
                {
                    var validateUntilBrokenRule = validateUntilBrokenRuleObjects[index];

                    if (validateUntilBrokenRule == null)
                    {
                        continue;
                    }

                    validateUntilBrokenRule.BusinessObjectToValidate = entityToValidate;

                    var result = ExecuteValidationRule(validateUntilBrokenRule, failedValidationTypes, true, nctsDeclaration);

                    if (result == null)
                    {
                        continue;
                    }

                    validateUntilBrokenRule.TearDown();
                    validateUntilBrokenRuleObjects[index] = null;
                    yield return result;
                    continue;
                }

                // Rebuilt per guarantee with the guarantee passed in, so this rule can report for
                // every guarantee.
                foreach (var validateMultipleRule in validateMultipleRules)
                {
                    var classAsRule = (validateMultipleRule.Compile())(entityToValidate, validationHelper) as NctsDeclarationHeaderChildValidationRuleBase<Guarantee>;

                    if (classAsRule == null)
                    {
                        continue;
                    }

                    var result = ExecuteValidationRule(classAsRule, failedValidationTypes, nctsDeclaration);

                    if (result != null)
                    {
                        yield return result;
                    }
                }

                // Now validate refernce records on the guarantee.
                foreach (var result in ValidateGuaranteeReferenceRecords(
                    entityToValidate.GuaranteeReferences,
                    new Expression<Func<GuaranteeReference, NctsValidationHelper, INctsDeclarationValidationRule>>[] { },
                    new Expression<Func<GuaranteeReference, NctsValidationHelper, INctsDeclarationValidationRule>>[]
                    {
                        (reference, helper) => new GuaranteeReferenceDetailsCounterPsuedoRule(reference, helper),
                        (reference, helper) => new GuaranteeReferenceNumberRequiredRule(reference, helper),
                        (reference, helper) => new GuaranteeReferenceNumberNotRequiredRule(reference, helper),
                        (reference, helper) => new GuaranteeReferenceNumberLengthRule(reference, helper),
                        (reference, helper) => new OtherGuaranteeReferenceRequiredRule(reference, helper),
                        (reference, helper) => new OtherGuaranteeReferenceNotRequiredRule(reference, helper),
                        (reference, helper) => new GuaranteeReferenceAccessCodeRequiredRule(reference, helper)
                    },
                    failedValidationTypes,
                    entityToValidate,
                    validationHelper,
                    nctsDeclaration))
                {
                    // The reference driver yields only non-null results, so every result reaching
                    // here is passed through.
                    if (result != null)
                    {
                        yield return result;
                    }
                }

                // Built with the guarantee itself after all its references are checked, and torn
                // down straight away. It runs once per guarantee.
                var detailsRequiredResult = ExecuteValidationRule(new GuaranteeReferenceDetailsRequiredRule(entityToValidate, validationHelper), failedValidationTypes, nctsDeclaration);
                if (detailsRequiredResult != null)
                {
                    yield return detailsRequiredResult;
                    continue;
                }
            }

            // Tears down the guarantee type rules that never broke, including when there are no
            // guarantees at all.
            foreach (var ruleClass in validateUntilBrokenRuleObjects)
            {
                if (ruleClass != null)
                {
                    ruleClass.TearDown();
                }
            }
        }

        /// <summary>
        /// Validates select NCTS declaration guarantee reference validation rules.
        /// </summary>
        /// <param name="entitiesToValidate">The entities to validate.</param>
        /// <param name="validateUntilBrokenRules">The validate until broken rules.</param>
        /// <param name="validateMultipleRules">The validate multiple rules.</param>
        /// <param name="failedValidationTypes">The failed validation types to include in the results.</param>
        /// <param name="parentGuarantee">The parent guarantee.</param>
        /// <param name="validationHelper">The validation helper.</param>
        /// <param name="nctsDeclaration">The nctsDeclaration.</param>
        /// <returns>A collection of results of any validation failures that occured when evaluating the rules against the entities.</returns>
        private IEnumerable<IFailedValidationResult> ValidateGuaranteeReferenceRecords(
            ReadOnlyEntityList<GuaranteeReference> entitiesToValidate,
            Expression<Func<GuaranteeReference, NctsValidationHelper, INctsDeclarationValidationRule>>[] validateUntilBrokenRules,
            Expression<Func<GuaranteeReference, NctsValidationHelper, INctsDeclarationValidationRule>>[] validateMultipleRules,
            FailedValidationType[] failedValidationTypes,
            Guarantee parentGuarantee,
            NctsValidationHelper validationHelper,
            NctsDeclaration nctsDeclaration)
        {
            // The only caller passes an empty until-broken array, so in practice only the multiple
            // rules run for references. Any until-broken instance would be created with a null
            // reference and bound to the same parent guarantee for every reference.
            var validateUntilBrokenRuleObjects = validateUntilBrokenRules.Select(x => ((x.Compile())(null, validationHelper) as NctsGuaranteeReferenceRuleBase)).ToArray();

            foreach (var entityToValidate in entitiesToValidate)
            {
                for (int index = 0; index < validateUntilBrokenRuleObjects.Count(); index++)
                {
                    var validateUntilBrokenRule = validateUntilBrokenRuleObjects[index];

                    if (validateUntilBrokenRule == null)
                    {
                        continue;
                    }

                    validateUntilBrokenRule.BusinessObjectToValidate = entityToValidate;
                    // The reference rule factories receive only the reference and the helper, so
                    // the owning guarantee has to be assigned as a property.
                    validateUntilBrokenRule.ParentGuarantee = parentGuarantee;

                    var result = ExecuteValidationRule(validateUntilBrokenRule, failedValidationTypes, true, nctsDeclaration);
                    if (result == null)
                    {
                        continue;
                    }

                    validateUntilBrokenRule.TearDown();
                    validateUntilBrokenRuleObjects[index] = null;
                    // A broken reference rule is dropped for the remaining references of this
                    // guarantee only; the next guarantee's call builds fresh instances.
                    yield return result;
                    continue;
                }

                foreach (var validateMultipleRule in validateMultipleRules)
                {
                    var classAsRule = (validateMultipleRule.Compile())(entityToValidate, validationHelper) as NctsGuaranteeReferenceRuleBase;
                    if (classAsRule == null)
                    {
                        continue;
                    }

                    // Assigned after construction and before ExecuteValidationRule, so the rule
                    // has its guarantee when Execute runs.
                    classAsRule.ParentGuarantee = parentGuarantee;

                    var result = ExecuteValidationRule(classAsRule, failedValidationTypes, nctsDeclaration);
                    if (result != null)
                    {
                        yield return result;
                    }
                }
            }

            // Tears down any until-broken reference rules still alive after the last reference of
            // this guarantee.
            foreach (var ruleClass in validateUntilBrokenRuleObjects)
            {
                if (ruleClass != null)
                {
                    ruleClass.TearDown();
                }
            }
        }
    }
}
