/*
 * Runs the ERTS validation rules over an inventory record and its child records and collects the
 * failures in a list. A single shared instance builds the rule list once and pairs each rule with
 * flags naming the consignment categories it applies to. Validate accepts only top-level
 * categories and then walks the rule list in order. For each rule it descends the whole child
 * tree, running the rule on every record whose category matches the rule's flags and prefixing
 * child messages with a house or split reference. A rule that throws is reported as a general
 * error, and one that returns false yields its own message.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    public sealed class ErtsValidationController
    {
        /// <summary>
        /// Created by the static initializer, so SetupRules runs once per application domain and
        /// every caller shares the same rule list.
        /// </summary>
        private static readonly ErtsValidationController m_Instance = new ErtsValidationController();
        /// <summary>
        /// Rule entries in insertion order. Both DoValidation overloads iterate this list from
        /// front to back, so an entry's position decides where its failures appear in the result
        /// list.
        /// </summary>
        private readonly List<RuleAndRuleType> m_ErtsRules = new List<RuleAndRuleType>();

        public static ErtsValidationController Instance
        {
            // Always the same object; there is no other way to get an instance because the
            // constructor is private.
            get { return m_Instance; }
        }

        public List<RuleAndRuleType> Rules
        {
            // Returns the live list, not a copy, so anything added or removed through it changes
            // what every later Validate call runs.
            get { return m_ErtsRules; }
        }

        private ErtsValidationController()
        {
            // The rule list is filled here, so it is complete before any caller can reach
            // Instance.
            SetupRules();
        }

        /// <summary>
        /// Each entry pairs a rule with an ErtsValidationRuleType flag set.
        /// IsRuleApplicableToErtsRecord maps a record's category to one flag, and the rule runs on
        /// that record only if the flag is in the set.
        /// </summary>
        private void SetupRules()
        {
            //This is the order the rules should be executed in.

            m_ErtsRules.Add(new RuleAndRuleType(new NpxMustBePopulatedRule(), ErtsValidationRuleType.Basic));
            // Example: this entry carries Basic, Master, PreArrivalBasic and PreArrivalMaster but
            // not House or Split, so it is skipped on a house child record while other rules still
            // run there.
            m_ErtsRules.Add(new RuleAndRuleType(new WaybillCheckSumRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster));
            m_ErtsRules.Add(new RuleAndRuleType(new NpxMustBeGreaterThanZeroWhenCarrierCodeIsPopulatedRule(), ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new NpxMustBeAPositiveNumberForSplitsRule(), ErtsValidationRuleType.Split));
            m_ErtsRules.Add(new RuleAndRuleType(new PackagesAndMarksShouldBePopulatedRule(), ErtsValidationRuleType.Split));
            // This flag set equals RuleConstants.BasicMasterHouseAndSplit written out. It covers
            // every main, pre-arrival and split category, but not UnidentifiedFreight or
            // FreightOnlyConsignment.
            m_ErtsRules.Add(new RuleAndRuleType(new OriginPortShouldNotBeGbRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.Split | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new SdcCodePreventsAooOrAodBeingOutsideEuRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.Split | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new GwtMustBeGreaterThanZeroRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new GwtMustBeAPositiveNumberForSplitsRule(), ErtsValidationRuleType.Split));
            m_ErtsRules.Add(new RuleAndRuleType(new GoodsDescriptionCannotBeBlankRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House));
            m_ErtsRules.Add(new RuleAndRuleType(new AooOrAodOutsideTheEuRequiresSpecificSdcCodeRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.Split | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new MasterConsignmentWithSdcMMustHaveHouseWithSdcMRule(), ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalMaster));
            // The two NpxOfSplits entries differ only in their flags. One runs on Basic records
            // and the other on House records; neither runs on the split records themselves.
            m_ErtsRules.Add(new RuleAndRuleType(new NpxOfSplitsShouldNotDifferFromBasicRule(), ErtsValidationRuleType.Basic));
            m_ErtsRules.Add(new RuleAndRuleType(new NpxOfSplitsShouldNotDifferFromHouseRule(), ErtsValidationRuleType.House));
            // The UnidentifiedFreight and Split flags can only match child records, because
            // Validate throws for a root in those categories.
            m_ErtsRules.Add(new RuleAndRuleType(new MasterAirWaybillNumberMustBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.UnidentifiedFreight));
            m_ErtsRules.Add(new RuleAndRuleType(new SdcCodeIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new FlightNumberIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster));
            m_ErtsRules.Add(new RuleAndRuleType(new GrossWeightIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster));
            m_ErtsRules.Add(new RuleAndRuleType(new AgentShedIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.UnidentifiedFreight));
            m_ErtsRules.Add(new RuleAndRuleType(new OriginIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new DestinationIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new AirCarrierIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster));
            m_ErtsRules.Add(new RuleAndRuleType(new HouseReferenceShouldBeUniqueRule(), ErtsValidationRuleType.Master | ErtsValidationRuleType.PreArrivalMaster));
            // The only entry that carries every flag used in this list, so it runs on a record of
            // any category that IsRuleApplicableToErtsRecord recognises.
            m_ErtsRules.Add(new RuleAndRuleType(new NominatedAgentIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.Split | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            m_ErtsRules.Add(new RuleAndRuleType(new PrearrivalFlightDateRule(), ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new HouseReferenceMustBeFormattedCorrectlyRule(), ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new GoodsDescriptionMustBeFormattedCorrectlyRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new SdcCodeMustBeMForAtLeastOneHouseWhenMasterHasSdcCodeMRule(), ErtsValidationRuleType.House | ErtsValidationRuleType.PreArrivalHouse));
            // Covers only Basic, Master and House. In this list the pre-arrival categories get
            // PrearrivalFlightDateRule, not this rule.
            m_ErtsRules.Add(new RuleAndRuleType(new FlightDateIsRequiredRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House));
            m_ErtsRules.Add(new RuleAndRuleType(new AirWaybillNumberCanOnlyContainDigitsRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.Split | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            m_ErtsRules.Add(new RuleAndRuleType(new AirWaybillPrefixMustBeAllDigitsOrAllAlphaRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.Master | ErtsValidationRuleType.House | ErtsValidationRuleType.Split | ErtsValidationRuleType.PreArrivalBasic | ErtsValidationRuleType.PreArrivalMaster | ErtsValidationRuleType.PreArrivalHouse));
            // These seven entries share the flags Basic, UnidentifiedFreight and
            // FreightOnlyConsignment, so each runs on those categories and no other.
            m_ErtsRules.Add(new RuleAndRuleType(new AirCarrierShouldNotBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            m_ErtsRules.Add(new RuleAndRuleType(new OriginShouldNotBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            m_ErtsRules.Add(new RuleAndRuleType(new DestinationShouldNotBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            m_ErtsRules.Add(new RuleAndRuleType(new FlightNumberShouldNotBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            m_ErtsRules.Add(new RuleAndRuleType(new GoodsDescriptionShouldNotBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            m_ErtsRules.Add(new RuleAndRuleType(new GrossWeightShouldNotBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            m_ErtsRules.Add(new RuleAndRuleType(new SdcCodeShouldNotBePopulatedRule(), ErtsValidationRuleType.Basic | ErtsValidationRuleType.UnidentifiedFreight | ErtsValidationRuleType.FreightOnlyConsignment));
            // Last in the list, so its failures for the root and its children come after those of
            // every other rule.
            m_ErtsRules.Add(new RuleAndRuleType(new FlightDateShouldBePopulatedWhenNpxIsZeroRule(), ErtsValidationRuleType.Basic));
        }

        /// <summary>
        /// Checks that the root record is one of seven top-level categories, then runs the rules
        /// over it and its descendants. With the default None, every rule is considered; any other
        /// value limits the run to rules whose own RuleType equals it. The returned list is empty
        /// when nothing fails.
        /// </summary>
        public List<IFailedValidationResult> Validate(ErtsInventory ertsInventory, FailedValidationType failedValidationType = FailedValidationType.None)
        {
            PersistenceManager manager = ertsInventory.PersistenceManager;

            // House and PreArrivalHouse are accepted as roots as well. SplitBasic, SplitHouse and
            // UnidentifiedFreight fall through to the exception.
            if ((ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(manager)) ||
                (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(manager)) ||
                (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(manager)) ||
                (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager)) ||
                (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(manager)) ||
                (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.FreightOnlyConsignment(manager)) ||
                (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager)))
                return DoValidation(ertsInventory, failedValidationType);

            // No rule has run when this is thrown, so there is no partial result.
            throw new InvalidOperationException(BusinessObjectStringResources.ErtsValidationShouldBePerformedOnSuperiorRecord);
        }

        /// <summary>
        /// Filtered run: keeps only entries whose rule's RuleType equals the requested value,
        /// compared as integers with ==, not as a bit test. Each kept rule still goes through the
        /// same category check and child-tree walk as the unfiltered run.
        /// </summary>
        private List<IFailedValidationResult> DoValidation(ErtsInventory inventory, FailedValidationType failedValidationType)
        {
            // None means no filter, so the work passes to the overload that runs every entry.
            if(failedValidationType == FailedValidationType.None)
                return DoValidation(inventory);

            List<IFailedValidationResult> resultList = new List<IFailedValidationResult>();

            // For example, WaybillCheckSumRule returns 30 from RuleType, so it is kept only when
            // the requested value converts to 30.
            foreach (RuleAndRuleType ruleAndRule in m_ErtsRules)
                if (ruleAndRule.ValidationRule.RuleType == (int)failedValidationType)
                    ExecuteValidationRule(inventory, ruleAndRule, resultList, string.Empty);
            
            return resultList;
        }

        /// <summary>
        /// Unfiltered run over every entry, in list order, across the root and all its descendants.
        /// The empty prefix marks messages that belong to the root record itself.
        /// </summary>
        private List<IFailedValidationResult> DoValidation(ErtsInventory inventory)
        {
            List<IFailedValidationResult> resultList = new List<IFailedValidationResult>();

            foreach (RuleAndRuleType ruleAndRule in m_ErtsRules)
                ExecuteValidationRule(inventory, ruleAndRule, resultList, string.Empty);

            return resultList;
        }

        /// <summary>
        /// Walks the record tree depth first for one rule: first the record itself, then each child
        /// with its own children in turn. Results go into the shared resultList, so within one rule
        /// a parent's failure comes before its children's.
        /// </summary>
        private static void ExecuteValidationRule(ErtsInventory inventory, RuleAndRuleType ruleAndType, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            // The category check is made per record, so a rule that does not apply to the root can
            // still run on its children.
            if (IsRuleApplicableToErtsRecord(inventory, ruleAndType.ValidationRuleType))
                ExecuteValidationRule(inventory, ruleAndType.ValidationRule, resultList, messagePrefix);

            // Children are visited whether or not the rule applied to the parent. Each child's
            // prefix is built from that child alone, so a grandchild's message shows only its own
            // reference, not its parent's followed by its own.
            foreach (ErtsInventory childInventory in inventory.ChildErtsInventories)
                ExecuteValidationRule(childInventory, ruleAndType, resultList, GetMessagePrefix(childInventory));
        }

        /// <summary>
        /// Builds the text placed before a child record's failure messages from its air waybill
        /// references. Example: a house child with AirWaybillHouse "H1" gives "H1: ". A split house
        /// child with split reference "2" gives "H1/2: ". Any other category gives "Split 2: ".
        /// </summary>
        private static string GetMessagePrefix(ErtsInventory inventory)
        {
            PersistenceManager manager = inventory.PersistenceManager;

            if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager) ||
                inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager))
                return inventory.AirWaybillHouse + RuleConstants.ColonSpace;

            if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(manager))
                return inventory.AirWaybillHouse
                       + RuleConstants.ForwardSlash
                       + inventory.AirWaybillSplitReference
                       + RuleConstants.ColonSpace;

            // Every category not matched above ends here, including basic splits and
            // UnidentifiedFreight children, so all of them read as "Split" followed by their split
            // reference.
            return "Split " + inventory.AirWaybillSplitReference + RuleConstants.ColonSpace;

        }

        /// <summary>
        /// Maps the record's category to one flag and tests whether the rule's set contains it; the
        /// first matching test returns true. If the category has no mapping here, or its flag is
        /// not in the set, the result is false. Example: a PreArrivalHouse record with the set
        /// Basic | Master | House gives false, because the PreArrivalHouse bit is absent.
        /// </summary>
        private static bool IsRuleApplicableToErtsRecord(ErtsInventory inventory, ErtsValidationRuleType type)
        {
            PersistenceManager manager = inventory.PersistenceManager;

            // Each test (type & flag) == flag holds exactly when all of the flag's bits are in the
            // set, whatever other bits are also set.
            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(manager)) && ((type & ErtsValidationRuleType.Basic) == ErtsValidationRuleType.Basic))
                return true;

            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(manager)) && ((type & ErtsValidationRuleType.Master) == ErtsValidationRuleType.Master))
                return true;

            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager)) && ((type & ErtsValidationRuleType.House) == ErtsValidationRuleType.House))
                return true;

            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(manager)) && ((type & ErtsValidationRuleType.PreArrivalBasic) == ErtsValidationRuleType.PreArrivalBasic))
                return true;
            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(manager)) && ((type & ErtsValidationRuleType.PreArrivalMaster) == ErtsValidationRuleType.PreArrivalMaster))
                return true;
            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager)) && ((type & ErtsValidationRuleType.PreArrivalHouse) == ErtsValidationRuleType.PreArrivalHouse))
                return true;

            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.UnidentifiedFreight(manager)) && ((type & ErtsValidationRuleType.UnidentifiedFreight) == ErtsValidationRuleType.UnidentifiedFreight))
                return true;

            if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.FreightOnlyConsignment(manager)) && ((type & ErtsValidationRuleType.FreightOnlyConsignment) == ErtsValidationRuleType.FreightOnlyConsignment))
                return true;

            // SplitBasic and SplitHouse both map to the single Split flag, so a rule cannot target
            // one kind of split without the other.
            return (((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(manager)) || (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(manager)))
                    && ((type & ErtsValidationRuleType.Split) == ErtsValidationRuleType.Split));


        }

        /// <summary>
        /// Runs one rule on one record and adds at most one result. An exception of any type
        /// becomes an Error result with the general message. A false return becomes a result with
        /// the rule's own message and its RuleType cast to FailedValidationType. A true return adds
        /// nothing.
        /// </summary>
        private static void ExecuteValidationRule(ErtsInventory inventory, IValidationRule rule, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            // Nullable so that a rule which threw leaves valid without a value, and the false
            // branch below does not add a second result for it.
            bool? valid = null;
            try
            {
                valid = rule.Execute(inventory);
            }
            catch (Exception)
            {
                // The exception object is dropped; only the rule name and the general message,
                // after the prefix, are kept.
                resultList.Add(new FailedValidationResult
                {
                    RuleName = rule.RuleName,
                    ErrorMessage = String.Format("{0}{1}", messagePrefix,BusinessObjectStringResources.GeneralValidationErrorMessage),
                    ErrorType = FailedValidationType.Error
                });
            }
            if (valid.HasValue && (valid.Value == false))
            {
                // The rule's RuleType integer is cast directly, so each rule decides which
                // FailedValidationType value its failure carries.
                resultList.Add(new FailedValidationResult
                {
                    RuleName = rule.RuleName,
                    ErrorMessage = String.Format("{0}{1}", messagePrefix, rule.InvalidMessage),
                    ErrorType = (FailedValidationType) rule.RuleType
                });
            }
        }
    }

    /// <summary>
    /// Shared values for the ERTS rules: category flag combinations, separators used in messages,
    /// rule-name strings such as the one WaybillCheckSumRule returns from RuleName, an argument
    /// name, and fixed country and code strings.
    /// </summary>
    internal class RuleConstants
    {
        //RuleTypes
        internal const ErtsValidationRuleType BasicMasterHouseAndSplit = ErtsValidationRuleType.Basic
                                                                         | ErtsValidationRuleType.Master
                                                                         | ErtsValidationRuleType.House
                                                                         | ErtsValidationRuleType.Split
                                                                         | ErtsValidationRuleType.PreArrivalBasic
                                                                         | ErtsValidationRuleType.PreArrivalMaster
                                                                         | ErtsValidationRuleType.PreArrivalHouse;


        /// <summary>
        /// Unlike the constant above, this one holds only the three main categories, with no
        /// pre-arrival or split flags.
        /// </summary>
        internal const ErtsValidationRuleType BasicMasterAndHouse = ErtsValidationRuleType.Basic
                                                                    | ErtsValidationRuleType.Master
                                                                    | ErtsValidationRuleType.House;

        internal const ErtsValidationRuleType MasterAndHouse = ErtsValidationRuleType.Master
                                                               | ErtsValidationRuleType.House;
        /// <summary>
        /// The Basic and Master categories plus their pre-arrival forms, without House or Split.
        /// </summary>
        internal const ErtsValidationRuleType SuperiorRecords = ErtsValidationRuleType.Basic
                                                | ErtsValidationRuleType.Master
                                                | ErtsValidationRuleType.PreArrivalBasic
                                                | ErtsValidationRuleType.PreArrivalMaster;

        //String Constants
        internal const string ColonSpace = ": ";
        /// <summary>
        /// ColonSpace and ForwardSlash are the separators GetMessagePrefix uses, giving prefixes
        /// such as "H1/2: ".
        /// </summary>
        internal const string ForwardSlash = "/";
        /// <summary>
        /// Used with String.Format, this joins its two arguments with nothing between them, the
        /// same pattern ExecuteValidationRule writes inline.
        /// </summary>
        internal const string ConcatinateTwoStrings = "{0}{1}";
        /// <summary>
        /// Only PreArrivalBasic and PreArrivalMaster; the next constant adds PreArrivalHouse.
        /// </summary>
        internal const ErtsValidationRuleType PrearrivalBasicMaster = ErtsValidationRuleType.PreArrivalBasic
                                                       | ErtsValidationRuleType.PreArrivalMaster;

        internal const ErtsValidationRuleType PrearrivalBasicMasterAndHouse = ErtsValidationRuleType.PreArrivalBasic
                                                                        | ErtsValidationRuleType.PreArrivalMaster
                                                                        | ErtsValidationRuleType.PreArrivalHouse;

        //Rules
        internal static readonly string ErtsMasterNumberChecksumTest = "ErtsMasterNumberChecksumTest";
        /// <summary>
        /// Like ErtsMasterNumberChecksumTest above, these strings are meant to be returned from a
        /// rule's RuleName, which ExecuteValidationRule copies into each failure result.
        /// </summary>
        internal static readonly string NpxMustBeGreaterThanZeroRule = "NpxMustBeGreaterThanZeroRule";
        internal static readonly string NpxMustBePopulatedRule = "NpxMustBePopulatedRule";
        internal static readonly string NpxMustBeAPositiveNumberForSplitsRule = "NpxMustBeAPositiveNumberForSplitsRule";
        internal static readonly string GwtMustBeGreaterThanZeroRule = "GwtMustBeGreaterThanZeroRule";
        internal static readonly string GwtMustBeAPositiveNumberForSplitsRule = "GwtMustBeAPositiveNumberForSplitsRule";
        internal static readonly string OriginPortShouldNotBeGbRule = "OriginPortShouldNotBeGbRule";
        internal static readonly string SdcCodePreventsAooOrAodBeingOutsideEuRule = "SdcCodePreventsAooOrAodBeingOutsideEuRule";
        internal static readonly string GoodsDescriptionCannotBeBlankRule = "GoodsDescriptionCannotBeBlankRule";
        internal static readonly string AooOrAodOutsideTheEuRequiresSpecificSdcCodeRule = "AooOrAodOutsideTheEuRequiresSpecificSdcCodeRule";
        internal static readonly string MasterConsignmentWithSdcMMustHaveHouseWithSdcMRule = "MasterConsignmentWithSdcMMustHaveHouseWithSdcMRule";
        internal static readonly string NpxOfSplitsShouldNotDifferFromHouseRule = "NpxOfSplitsShouldNotDifferFromHouseRule";
        internal static readonly string NpxOfSplitsShouldNotDifferFromBasicRule = "NpxOfSplitsShouldNotDifferFromBasicRule";
        internal static readonly string MasterAirWaybillNumberMustBePopulatedRule = "MasterAirWaybillNumberMustBePopulatedRule";
        internal static readonly string SdcCodeIsRequiredRule = "SdcCodeIsRequiredRule";
        internal static readonly string FlightNumberIsRequiredRule = "FlightNumberIsRequiredRule";
        internal static readonly string GrossWeightIsRequiredRule = "GrossWeightIsRequiredRule";
        internal static readonly string AgentShedIsRequiredRule = "AgentShedIsRequiredRule";
        internal static readonly string OriginIsRequiredRule = "OriginIsRequiredRule";
        internal static readonly string DestinationIsRequiredRule = "DestinationIsRequiredRule";
        internal static readonly string AirCarrierIsRequiredRule = "AirCarrierIsRequiredRule";
        internal static readonly string HouseReferenceShouldBeUniqueRule = "HouseReferenceShouldBeUniqueRule";
        internal static readonly string NominatedAgentIsRequiredRule = "NominatedAgentIsRequiredRule";
        internal static readonly string PrearrivalFlightDateRule = "PrearrivalFlightDateRule";
        internal static readonly string FlightDateMustBePopulatedRule = "FlightDateMustBePopulatedRule";
        internal static readonly string ErtsWarehouseLocationIsRequiredRule = "ErtsWarehouseLocationIsRequiredRule";
        internal static readonly string ReleaseNoteCommentIsRequiredRule = "ReleaseNoteCommentIsRequiredRule";
        internal static readonly string PackagesAndMarksShouldBePopulatedRule = "PackagesAndMarksShouldBePopulatedRule";
        internal static readonly string AirCarrierShouldNotBePopulatedRule = "AirCarrierShouldNotBePopulatedRule";
        internal static readonly string OriginShouldNotBePopulatedRule = "OriginShouldNotBePopulatedRule";
        internal static readonly string DestinationShouldNotBePopulatedRule = "DestinationShouldNotBePopulatedRule";
        internal static readonly string FlightNumberShouldNotBePopulatedRule = "FlightNumberShouldNotBePopulatedRule";
        internal static readonly string GoodsDescriptionShouldNotBePopulatedRule = "GoodsDescriptionShouldNotBePopulatedRule";
        internal static readonly string GrossWeightShouldNotBePopulatedRule = "GrossWeightShouldNotBePopulatedRule";
        internal static readonly string SdcCodeShouldNotBePopulatedRule = "SdcCodeShouldNotBePopulatedRule";
        internal static readonly string FlightDateShouldBePopulatedWhenNpxIsZeroRule = "FlightDateShouldBePopulatedWhenNpxIsZeroRule";
        internal static readonly string HouseReferenceMustBeFormattedCorrectlyRule = "HouseReferenceMustBeFormattedCorrectlyRule";
        internal static readonly string GoodsDescriptionMustBeFormattedCorrectlyRule = "GoodsDescriptionMustBeFormattedCorrectlyRule";
        internal static readonly string SdcCodeMustBeMForAtLeastOneHouseWhenMasterHasSdcCodeMRule = "SdcCodeMustBeMForAtLeastOneHouseWhenMasterHasSdcCodeMRule";
        internal static readonly string FlightDateIsRequiredRule = "FlightDateIsRequiredRule";
        internal static readonly string AirWaybillNumberCanOnlyContainDigitsRule = "AirWaybillNumberCanOnlyContainDigitsRule";
        internal static readonly string AirWaybillPrefixMustBeAllDigitsOrAllAlphaRule = "AirWaybillPrefixMustBeAllDigitsOrAllAlphaRule";
    
        //Argument names
        internal static readonly string ObjectToValidateArgumentName = "objectToValidate";
        
        //Sdc Codes
        internal static readonly string CountryCodeGb = "GB";
        internal static readonly string CountryGroupEu = "EU";
        internal static readonly string SdcCodeC = "C";
        internal static readonly string SdcCodeE = "E";
        internal static readonly string SdcCodeT = "T";
        internal static readonly string SdcCodeM = "M";

    }
}
