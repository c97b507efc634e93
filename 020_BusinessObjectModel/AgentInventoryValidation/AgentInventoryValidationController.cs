using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryBehaviour;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
	/// <summary>
	/// Provides functionality to apply business rules to the <see cref="AgentInventory"/> aggregrate root business object.
	/// </summary>
	public sealed class AgentInventoryValidationController
	{
		/// <summary>
		/// The current instance of the <see cref="AgentInventoryValidationController"/> class.
		/// </summary>
		private static AgentInventoryValidationController m_Instance;

		/// <summary>
		/// Provides access to the current instance of the <see cref="AgentInventoryValidationController"/> class.
		/// </summary>
		public static AgentInventoryValidationController Instance
		{
			get
			{
				return m_Instance ?? (m_Instance = new AgentInventoryValidationController());
			}
		}

		/// <summary>
		/// Gets the list of rules that need to be checked for the <see cref="AgentInventory"/> aggregate root object.
		/// </summary>
		public List<AgentInventoryRuleAndRuleType> Rules
		{
			get; private set;
		}

		/// <summary>
		/// Initilise an instance of the <see cref="AgentInventoryValidationController"/> class.
		/// </summary>
		private AgentInventoryValidationController()
		{
			SetupRules();
		}

		/// <summary>
		/// Sets up the rules for the <see cref="AgentInventory"/> aggregate root object.
		/// </summary>
		private void SetupRules()
		{
			Rules = new List<AgentInventoryRuleAndRuleType>
				{
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleShedIsMandatory(),
					                                  AgentInventoryRuleType.PreArrivalBasic |
					                                  AgentInventoryRuleType.PreArrivalMaster |
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleMasterAirWaybillNumberIsMandatory(),
					                                  AgentInventoryRuleType.PreArrivalBasic |
					                                  AgentInventoryRuleType.PreArrivalMaster |
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleGoodsDescriptionCannotBeBlank(),
					                                  AgentInventoryRuleType.PreArrivalBasic |
					                                  AgentInventoryRuleType.PreArrivalMaster |
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleGrossWeightIsRequired(),
					                                  AgentInventoryRuleType.PreArrivalBasic |
					                                  AgentInventoryRuleType.PreArrivalMaster |
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleNpxMustBeGreaterThanZero(),
					                                  AgentInventoryRuleType.PreArrivalBasic |
					                                  AgentInventoryRuleType.PreArrivalMaster |
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleOriginIsRequired(),
					                                  AgentInventoryRuleType.PreArrivalBasic |
					                                  AgentInventoryRuleType.PreArrivalMaster |
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleHouseReferenceShouldBeUnique(),
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleHouseReferenceIsMandatory(),
					                                  AgentInventoryRuleType.PreArrivalHouse),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleFlightDateMustBeWithinFourDays(),
					                                  AgentInventoryRuleType.PreArrivalBasic |
					                                  AgentInventoryRuleType.PreArrivalMaster),
					new AgentInventoryRuleAndRuleType(new AgentInventoryRuleNominatedAgentIsRequired(),
					                                  AgentInventoryRuleType.PreArrivalBasic | 
					                                  AgentInventoryRuleType.PreArrivalMaster)
				};
		}

		/// <summary>
		/// Carries out validation if the <see cref="FailedValidationType"/> type specified.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> object to validate.</param>
		/// <param name="failedValidationType">The <see cref="FailedValidationType"/> identifying the specific validation rule to check.</param>
		/// <returns>
		/// A list of failed validation rules.
		/// </returns>
		public List<IFailedValidationResult> Validate(AgentInventory inventory, FailedValidationType failedValidationType)
		{
			return DoValidation(inventory, failedValidationType);
		}

		/// <summary>
		/// Called to handle full validation of a given <see cref="AgentInventory"/> object.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> object to validate.</param>
		/// <param name="failedValidationType">The type of validation that should be executed.  If <see cref="FailedValidationType.None"/> is specified, all validation will be executed.</param>
		/// <returns>
		/// A list of failed validation rules.
		/// </returns>
		private List<IFailedValidationResult> DoValidation(AgentInventory inventory, FailedValidationType failedValidationType)
		{
			if (failedValidationType == FailedValidationType.None)
			{
				return DoValidation(inventory);
			}
			
			var resultList = new List<IFailedValidationResult>();

			foreach (var agentInventoryRuleAndRuleType in Rules.Where(agentInventoryRuleAndRuleType => agentInventoryRuleAndRuleType.ValidationRule.RuleType == (int) failedValidationType))
			{
				ExecuteValidationRule(inventory, agentInventoryRuleAndRuleType, resultList, string.Empty);
			}

			return resultList;
		}

		/// <summary>
		/// Called to handle a full validation check.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> object to validate.</param>
		/// <returns>
		/// A list of failed validation rules.
		/// </returns>
		private List<IFailedValidationResult> DoValidation(AgentInventory inventory)
		{
			var resultList = new List<IFailedValidationResult>();
			
			foreach (var agentInventoryRuleAndRuleType in Rules)
			{
				ExecuteValidationRule(inventory, agentInventoryRuleAndRuleType, resultList, string.Empty);
			}

			return resultList;
		}

		/// <summary>
		/// Executes a validation rule for a specific <see cref="AgentInventory"/> object.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> object to validate.</param>
		/// <param name="ruleAndType">The <see cref="AgentInventoryRuleAndRuleType"/> object that needs to be executed.</param>
		/// <param name="resultList">The list of failed validation rules to be populated.</param>
		/// <param name="messagePrefix">The message prefix to be used for all failed validation rules.</param>
		private static void ExecuteValidationRule(AgentInventory inventory, AgentInventoryRuleAndRuleType ruleAndType, List<IFailedValidationResult> resultList, string messagePrefix)
		{
			if (IsRuleApplicableToAgentInventoryRecord(inventory, ruleAndType.ValidationRuleType))
			{
				ExecuteValidationRule(inventory, ruleAndType.ValidationRule, resultList, messagePrefix);
			}

			foreach (var agentInventoryChildRecord in inventory.AgentInventories)
			{
				ExecuteValidationRule(agentInventoryChildRecord, ruleAndType, resultList, GetMessagePrefix(agentInventoryChildRecord));
			}
		}

		/// <summary>
		/// Determines the message prefix for the given <see cref="AgentInventory"/> record.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> record to check.</param>
		/// <returns>The message that should be used to prefix the data associated to the given <see cref="AgentInventory"/> record.</returns>
		private static string GetMessagePrefix(AgentInventory inventory)
		{
			var manager = ((Entity) inventory).PersistenceManager;

			if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager) || inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager))
			{
				return inventory.AirWaybillHouse + ": ";
			}
			else if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(manager) || inventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(manager))
			{
				return inventory.AirWaybillHouse + "/" + inventory.AirWaybillSplitReference + ": ";
			}
			else
			{
				return "Split " + inventory.AirWaybillSplitReference + ": ";
			}
		}


		/// <summary>
		/// Determines whether the given <see cref="AgentInventory"/> record is valid for the current validation check.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> record to check.</param>
		/// <param name="type">The <see cref="AgentInventoryRuleType"/> that will be validated for the given <see cref="AgentInventory"/> record.</param>
		/// <returns>
		/// 	<c>true</c> if the rule is applicable to the given <paramref name="inventory"/> object. Otherwise, <c>false</c>.
		/// </returns>
		private static bool IsRuleApplicableToAgentInventoryRecord(AgentInventory inventory, AgentInventoryRuleType type)
		{
			var manager = ((Entity) inventory).PersistenceManager;

			if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(manager) && ((type & AgentInventoryRuleType.Basic) == AgentInventoryRuleType.Basic))
			{
				return true;
			}
			if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(manager) && ((type & AgentInventoryRuleType.Master) == AgentInventoryRuleType.Master))
			{
				return true;
			}
			if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager) && ((type & AgentInventoryRuleType.House) == AgentInventoryRuleType.House))
			{
				return true;
			}
			if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(manager) && ((type & AgentInventoryRuleType.PreArrivalBasic) == AgentInventoryRuleType.PreArrivalBasic))
			{
				return true;
			}
			if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(manager) && ((type & AgentInventoryRuleType.PreArrivalMaster) == AgentInventoryRuleType.PreArrivalMaster))
			{
				return true;
			}
			if (inventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager) && ((type & AgentInventoryRuleType.PreArrivalHouse) == AgentInventoryRuleType.PreArrivalHouse))
			{
				return true;
			}
			if ((inventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(manager) || inventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(manager)) && ((type & AgentInventoryRuleType.Split) == AgentInventoryRuleType.Split))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Called to handle performing actual validation on a business object rule.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> object to validate.</param>
		/// <param name="rule">The <see cref="IValidationRule"/> to apply to the given <paramref name="inventory"/> record.</param>
		/// <param name="resultList">The list of failed validation results.</param>
		/// <param name="messagePrefix">The text that should prefix any error messages.</param>
		private static void ExecuteValidationRule(AgentInventory inventory, IValidationRule rule, List<IFailedValidationResult> resultList, string messagePrefix)
		{
			bool? result = null;
				
			try
			{
				result = rule.Execute(inventory);
			}
			catch (System.Exception)
			{
				resultList.Add(new FailedValidationResult
				{
					RuleName = rule.RuleName,
					ErrorMessage = string.Format("{0}{1}", messagePrefix, BusinessObjectStringResources.GeneralValidationErrorMessage),
					ErrorType = FailedValidationType.Exception
				});
			}

			if (result.HasValue && result.Value == false)
			{
				resultList.Add(new FailedValidationResult
				{
					RuleName = rule.RuleName,
					ErrorMessage = string.Format("{0}{1}", messagePrefix, rule.InvalidMessage),
					ErrorType = (FailedValidationType) rule.RuleType
				});
			}
		}

        internal void DestroyInstance()
        {
            m_Instance = null;
        }
	}
}
