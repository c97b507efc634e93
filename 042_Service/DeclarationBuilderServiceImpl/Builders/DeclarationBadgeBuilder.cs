/*
 * Stamps the badge from the builder information onto every non-null declaration in the batch, and
 * carries the same ModifierOperation attribute as DeclarantSubDivisionDefaulter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.AopPatterns.Modifier;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    [ModifierOperation(ModifierOperationType.Decorate, typeof(DeclarationBuilderService), "HandleRequest")]
    public class DeclarationBadgeBuilder: IDeclarationBuilder , IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public int Priority
        {
            get { return 250; }
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, 
            IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
            {
            // When no badge is supplied, existing DeclarantBadge values are left untouched, not
            // cleared. When one is supplied, every declaration gets the same badge object,
            // replacing any value it had.
            if (builderInformation.Badge != null)
            {
                Logger.Debug(x => x.Message("Setting Declarant Badge to {0}", builderInformation.Badge.Role));

                foreach (var buildDeclarationResponse in declarationDetails.Where(x => x.Declaration != null))
                {
                    buildDeclarationResponse.Declaration.DeclarantBadge = builderInformation.Badge;
                }
            }
            else
            {
                Logger.Debug(x => x.Message("No Declarant Badge to set"));
            }

            // The input list itself is returned, with its declarations changed in place.
            return declarationDetails;
        }
    }
}
