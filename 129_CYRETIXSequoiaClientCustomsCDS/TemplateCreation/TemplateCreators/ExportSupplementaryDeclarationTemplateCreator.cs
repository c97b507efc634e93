/*
 * Describes the supplementary export declaration option in the template creation tree. Create
 * publishes CreateCdsDeclarationTemplateEvent carrying the internal declaration type found by a
 * fixed Id and the first account among the passed objects. The displayed texts and the group come
 * from resources, while the template type and authorisation key are fixed strings.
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
    public class ExportSupplementaryDeclarationTemplateCreator : ICdsTemplateCreationInfo
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;

        #region Constructor

        public ExportSupplementaryDeclarationTemplateCreator(IEventAggregator eventAggregator, ISequoiaEntityLookupService sequoiaEntityLookupService)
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
            // This creator reads its group from a different resource than the full export and
            // import creators. Because the view keys groups by text, this option gets its own root
            // node unless both resource texts are equal.
            get { return Resources.DeclarationCreationGroupName; }
        }

        /// <summary>
        /// Sub-group under which the template creation option is placed in the template tree
        /// (Typically designates import/export)
        /// </summary>
        public String SubGroupName
        {
            // Shares the export sub-group resource with the full export creator, so under a common
            // group both sit under one sub-group node.
            get { return Resources.TemplateCreationGroupExportLabel; }
        }

        public Int32 SubGroupOrder
        {
            get { return 30; }
        }

        public String DisplayText
        {
            get { return Resources.DeclarationTypeExportSupplementaryDescription; }
        }

        public String TemplateType
        {
            get { return "SupplementaryExportDeclaration"; }
        }

        public String TemplateCreationAuthorisationKey
        {
            get { return "action://declaration/uk/createTemplate"; }
        }

        public Boolean Create(IEnumerable<Object> objectsToCreateFrom)
        {
            CreateCdsDeclarationTemplateEvent actionCreationEvent = m_EventAggregator.GetEvent<CreateCdsDeclarationTemplateEvent>();

            var eventArgs = new CreateCdsDeclarationTemplateEventArgs();
            // The filter string embeds the Guid in its default hyphenated lowercase form. The
            // lookup result, null or not, is passed on unchecked.
            eventArgs.CdsInternalDeclarationTypeLookup = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(String.Format("Id = '{0}'", new Guid("8D8FB9F9-A93C-409B-ACFB-B334860468AF")), new Object[0]);
            // With several accounts among the objects, only the first is used. With none,
            // TemplateAccount is null.
            eventArgs.TemplateAccount = objectsToCreateFrom.FirstOrDefault(x => x is IAccountLookup) as IAccountLookup;

            actionCreationEvent.Publish(eventArgs);

            // Returns true unconditionally once the event has gone out.
            return true;
        }

        #endregion
    }
}
