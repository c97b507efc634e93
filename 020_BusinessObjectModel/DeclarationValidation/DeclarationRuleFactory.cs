/*
 * Builds a declaration rule object for a given type by reflection. When the type cannot be
 * created, or is not a rule for TBusinessObject, it logs the problem and returns null instead of
 * throwing.
 */
using CYRETIX.Common.Logging;
using System.Reflection;
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    internal class DeclarationRuleFactory<TBusinessObject> where TBusinessObject : CYRETIXBusinessObject
    {
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public DeclarationValidationRuleBase<TBusinessObject> CreateDeclarationRule(Type ruleType)
        {
            try
            {
                // The as cast turns a created object of any other type into null, which is logged
                // below. Construction failures, such as a missing public parameterless
                // constructor, go to the catch.
                DeclarationValidationRuleBase<TBusinessObject> rule = Activator.CreateInstance(ruleType) as DeclarationValidationRuleBase<TBusinessObject>;
                if (rule == null)
                    m_Logger.ErrorFormat("Failed to create a Declaration rule instance of type: [{0}]", ruleType.Name);

                return rule;
            }
            catch(Exception ex)
            {
                m_Logger.ErrorFormat("Failed to create a Declaration rule instance of type: [{0}]", ex, ruleType.Name);

                return null;
            }
        }
    }
}
