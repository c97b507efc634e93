/*
 * Makes sure every build response in the list holds a declaration before later builders run. An
 * empty list first gets one new response. A missing DeclarationType records an error on the first
 * response and stops. When there is exactly one response and it has no declaration, a pre-built
 * declaration from the builder information is attached. Otherwise each response without a
 * declaration gets a new IGbDeclaration with a GuidComb key. The caller's list is changed in place
 * and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.PreProcessBuilders
{
    public class GbDeclarationPreProcessBuilder : IPreProcessDeclarationBuilder, IDeclarationBuildup
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns -1 so that PreProcessDeclarationBuilderFactory, which sorts by Priority
        /// ascending, yields this builder ahead of any builder with a higher value.
        /// </summary>
        public int Priority
        {
            get { return -1; }
        }

        public GbDeclarationPreProcessBuilder(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation,
                                                                    IDictionary<string, object> context)
        {
            // Adding a fresh response guarantees that index 0 exists for the error path and the
            // pre-built path below.
            if (!declarationDetails.Any()) declarationDetails.Add(m_DomainEntitiesProvider.CreateSequoiaEntity<IBuildDeclarationResponse>());

            if (builderInformation.DeclarationType == null)
            {
                //stop the build process as everything depend on having a declaration type
                declarationDetails[0].BuildErrors.Add("No Declaration type specified; unable to build declaration.");
                // Returns without creating any declaration, and the error is recorded only on the
                // first response.
                return declarationDetails;
            }

            // With more than one response, or when the first response already has a declaration,
            // the pre-built declaration is ignored and the loop below runs instead.
            if (builderInformation.PreBuiltDeclaration != null && declarationDetails.Count == 1 && declarationDetails[0].Declaration == null)
            {
                //we have a preBuilt declaration, so we use that and don't create a new one
                if (builderInformation.PreBuiltDeclaration.Id == Guid.Empty)
                {
                    builderInformation.PreBuiltDeclaration.Id = GuidComb.NewComb(); //if the particle wants to use shenanigans to build the declaration before we come in, it needs to make a comb.
                }

                Logger.Debug(x => x.Message("Using Pre-Built GbDeclaration domain object with PK [{0}]",
                builderInformation.PreBuiltDeclaration.Id));

                declarationDetails[0].Declaration = builderInformation.PreBuiltDeclaration;
                // The builder information's type overrides whatever type the pre-built declaration
                // already carried.
                declarationDetails[0].Declaration.DeclarationType = builderInformation.DeclarationType;
                return declarationDetails;
            }

            //we have a declaration but don't have a pre-built declaration
            if (declarationDetails.Count > 0)
            {
                foreach (var declarationDetail in declarationDetails)
                {
                    // Responses that already hold a declaration keep it, and its type, unchanged.
                    if (declarationDetail.Declaration == null)
                    {
                        var primaryKey = GuidComb.NewComb();
                        Logger.Debug(x => x.Message("Creating new GbDeclaration domain object with PK [{0}]",
                            primaryKey));

                        declarationDetail.Declaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>(primaryKey);

                        declarationDetail.Declaration.DeclarationType = builderInformation.DeclarationType;
                    }
                }
            }

            return declarationDetails;
        }
    }
}
