/*
 * Validates a value before it is written to an entity's field or property, and blocks the write
 * when rules fail. The checks are run by ValidationRuleRunner using the configured type and the
 * location name. Any errors are joined one per line into an InvalidOperationException, so the
 * field keeps its old value.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.Domain.Validation.Aspects
{
    [Serializable]
    public class PropertyValidatorAspectAttribute : LocationInterceptionAspect
    {
        readonly Type m_TypeOfObjectToValidate;

        public PropertyValidatorAspectAttribute(Type typeOfObjectToValidate)
        {
            m_TypeOfObjectToValidate = typeOfObjectToValidate;
        }

        /// <summary>
        /// Method executed before a set to the field to which the current aspect is applied.
        /// </summary>
        /// <param name="args">Advice arguments.</param>
        public override void OnSetValue(LocationInterceptionArgs args)
        {
            // Non-entity owners and collection values skip validation; a null value is not an
            // ICollection, so it is still validated.
            if (!(args.Instance is ISequoiaEntity) || args.Value is ICollection)
            {
                base.OnSetValue(args);
                return;
            }

            //Run the validation rules against the object
            var validationMessages = ValidationRuleRunner.Instance.DoObjectIntegrityValidation(m_TypeOfObjectToValidate, args.LocationName, args.Instance, args.Value).ToList();

            // Throwing before base.OnSetValue means the stored value is left unchanged.
            if (validationMessages.Any())
            {
                var message = new StringBuilder();

                foreach(var err in validationMessages)
                {
                    message.AppendLine(err.ErrorMessage);
                }
                
                throw new InvalidOperationException(message.ToString());
            }
            
            base.OnSetValue(args);
        }
    }
}
