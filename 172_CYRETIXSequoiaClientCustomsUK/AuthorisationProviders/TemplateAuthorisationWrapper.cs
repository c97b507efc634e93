/*
 * Pairs a template-based create action with the authorisation key that guards it. The key comes
 * from the template type's description, while ObjectToCreateFrom holds a BusinessObjectSummary
 * rather than the template itself.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Authorisation;

namespace CYRETIX.Sequoia.Client.Customs.UK.AuthorisationProviders
{
    public class TemplateAuthorisationWrapper : IAuthorisationWrapper
    {
        public object ObjectToCreateFrom { get; private set; }

        public string AuthorisationKey { get; private set; }

        /// <summary>
        /// Builds the summary from the same template and delegates to the two-argument constructor.
        /// </summary>
        public TemplateAuthorisationWrapper(Template templateToCreateFrom)
            : this(templateToCreateFrom, BusinessObjectSummary.Create(templateToCreateFrom))
        {
            
        }

        public TemplateAuthorisationWrapper(Template templateToCreateFrom, BusinessObjectSummary objectToReturn)
        {
            ObjectToCreateFrom = objectToReturn;
            SetAuthorisationKey(templateToCreateFrom);
        }

        /// <summary>
        /// Maps each known type description to its create action. EIDR shares the ISD key, and the
        /// match is case-sensitive, so any other description, including a lower-case variant,
        /// throws ArgumentException.
        /// </summary>
        public static String GetAuthorisationKey(Template templateToCreateFrom)
        {
            switch (templateToCreateFrom.TemplateType.Description)
            {
                case "ICR": return "action://declaration/uk/create/icr";
                case "IFD": return "action://declaration/uk/create/ifd";
                case "SFD": return "action://declaration/uk/create/sfd";
                case "ISD": return "action://declaration/uk/create/isd";
                case "ISW": return "action://declaration/uk/create/isw";
                case "IFW": return "action://declaration/uk/create/ifw";
                case "EFD": return "action://declaration/uk/create/efd";
                case "ECR": return "action://declaration/uk/create/ecr";
                case "ELP": return "action://declaration/uk/create/elp";
                case "ESP": return "action://declaration/uk/create/esp";
                case "ESD": return "action://declaration/uk/create/esd";
                case "EIDR": return "action://declaration/uk/create/isd";
                default:
                    throw new ArgumentException("templateToCreateFrom");
            }
        }

        /// <summary>
        /// Runs during construction, so an unknown template type makes the constructor throw.
        /// </summary>
        private void SetAuthorisationKey(Template templateToCreateFrom)
        {
            AuthorisationKey = GetAuthorisationKey(templateToCreateFrom);          
        }
    }
}
