using System;
using System.Data;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class ValidationRule : ValidationRuleDataRow, IValidationRule
	{

		#region Constructors

		//This private constructor allows us to programmatically create a new ValidationRule.
		private ValidationRule() : this (null) {}

		/// <summary>
		/// Constructor for internal use.
		/// </summary>
		/// <param name="pRowBuilder">The builder that defines the row's schema.</param>
		public ValidationRule(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion

        #region IValidationRule Members

        public int RuleType
        {
            get { return this.Type; }
        }

        public bool Execute(object objectToValidate)
        {
            return CYRETIX.Sequoia.Common.ServiceLocator.ScriptHelper.ExecuteScript<bool>(this.Script, objectToValidate, "BusinessObject", new ValidationHelper(), "Helper");
            
        }

        #endregion

        #region Object Overides

        /// <summary>
        /// Returns whther this entity equals another one that currently exists in the manager.
        /// Why aren't these equal?
        /// Because they may only have an identical PK's and therefore match an existing entity.
        /// I need to know if these two entities are logically equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // If the passed object is null, return False
            if (obj == null) return false;

            // If the passed item is not a ValidationRule, return false
            var objAsValidationRule = obj as ValidationRule;
            if (objAsValidationRule == null) return false;

            // Return false if the two rules do not have the same context name
            var contextName = this["ContextName"];
            var objContextName = objAsValidationRule["ContextName"];
            if (!contextName.Equals(objContextName)) return false;

            // Return false if the two rules do not have the same rule name
            var ruleName = this["RuleName"];
            var objRuleName = objAsValidationRule["RuleName"];
            if (!ruleName.Equals(objRuleName)) return false;

            // ALL is good, there are equal!
            return true;
        }

        /// <summary>
        /// A form of the hashcode that takes into account the difference
        /// between equality and identity.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            var contextName = this["ContextName"];
            var ruleName = this["RuleName"];

            var hashValue = 23; // Start at a prime number.
            hashValue = hashValue * 37 + contextName.GetHashCode();
            hashValue = hashValue * 37 + ruleName.GetHashCode();

            return hashValue;
        }
        #endregion
    }
}
