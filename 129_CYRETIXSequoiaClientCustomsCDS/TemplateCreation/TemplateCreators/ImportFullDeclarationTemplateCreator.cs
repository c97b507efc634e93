/*
 * Describes the standard full import declaration option in the template creation tree. It supplies
 * resource texts for its group, sub-group and display text. When chosen, Create resolves the
 * internal declaration type by a fixed Id, picks the first account from the given objects, and
 * publishes CreateCdsDeclarationTemplateEvent so that a subscriber can create the template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Template;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation.TemplateCreators
{
    public class ImportFullDeclarationTemplateCreator : ICdsTemplateCreationInfo
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;

        #region Constructor

        public ImportFullDeclarationTemplateCreator(IEventAggregator eventAggregator, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_EventAggregator = eventAggregator;
            m_LookupService = sequoiaEntityLookupService;
        }

        #endregion

        #region ICdsTemplateCreationInfo Members

        /// <summary>
        /// Group under which the template creation option is placed in the template creation tree
        /// </summary>
        public String GroupName
        {
            // The same group resource as the full export creator, so in the view both options
            // share one root node.
            get { return Resources.TemplateCreationGroupCdsCustomsDeclarationsLabel; }
        }

        /// <summary>
        /// Sub-group under which the template creation option is placed in the template tree
        /// (Typically designates import/export)
        /// </summary>
        public String SubGroupName
        {
            // Import sub-group text. The view sorts sub-group names not starting with "E" ahead of
            // the rest, so where this text does not start with "E" it is listed first.
            get { return Resources.TemplateCreationGroupImportLabel; }
        }

        public Int32 SubGroupOrder
        {
            get { return 10; }
        }

        public String DisplayText
        {
            get { return Resources.DeclarationTypeStandardFullImportDescription; }
        }

        public String TemplateType
        {
            get { return "StandardFullImportDeclaration"; }
        }

        public String TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        public Boolean Create(IEnumerable<Object> objectsToCreateFrom)
        {
            CreateCdsDeclarationTemplateEvent actionCreationEvent = m_EventAggregator.GetEvent<CreateCdsDeclarationTemplateEvent>();

            var eventArgs = new CreateCdsDeclarationTemplateEventArgs();
            // Finds the one internal declaration type whose Id matches the fixed Guid, formatted
            // in its default hyphenated lowercase text.
            eventArgs.CdsInternalDeclarationTypeLookup = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(String.Format("Id = '{0}'", new Guid("55810589-0E65-4DCD-912C-A89A00882BC0")), new Object[0]);
            // Takes the first IAccountLookup among the objects. When there is none, the template
            // is requested without an account.
            eventArgs.TemplateAccount = objectsToCreateFrom.FirstOrDefault(x => x is IAccountLookup) as IAccountLookup;

            actionCreationEvent.Publish(eventArgs);

            // Always returns true after publishing, regardless of the lookup result or the
            // subscribers' outcome.
            return true;
        }

        #endregion
    }
}
