/*
 * MMC scope node for a single organisation. It holds the organisation entity, persistence manager,
 * connection string and configuration path for its presenters, property pages and child nodes. The
 * constructor takes the display name from the organisation name and builds eight hosted panel
 * presenters behind one PanelHostView form view. It fills the sub-item texts from address and
 * contact fields, then installs the parent-node behaviour and the actions. It also subscribes to
 * the manager's Saving event, so each save lets every ICyretixBusinessObject in the batch see the
 * whole entity set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    [Serializable]
    [NodeType("{C0BC2BE2-74B9-46ac-BC08-65CD053E47F6}")]
    public class OrganisationNode : ScopeNode, IPanelHostNode
    {
        private SecurityObjectModel.Organisation m_OrganisationEntity;
        /// <summary>
        /// Excluded from serialization, so on a deserialized node this field and Manager are null
        /// until something assigns them. The other three fields do travel with the node.
        /// </summary>
        [NonSerialized]
        private PersistenceManager m_Manager;
        private string m_ConnectionString;
        private string m_ConfigurationPath;

        internal SecurityObjectModel.Organisation OrganisationEntity
        {
            get { return m_OrganisationEntity; }
        }

        internal PersistenceManager Manager
        {
            get { return m_Manager; }
        }

        internal string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        internal string ConfigurationPath
        {
            get { return m_ConfigurationPath; }
        }

        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }

        public OrganisationNode(SecurityObjectModel.Organisation organisationEntity, PersistenceManager manager, string connectionString, string path)
        {
            m_OrganisationEntity = organisationEntity;
            m_Manager = manager;
            // The handler is static, so this subscription holds no reference to the node and does
            // not keep it alive through the manager.
            m_Manager.Saving += OnManagerSaving;
            m_ConnectionString = connectionString;
            m_ConfigurationPath = path;
            DisplayName = organisationEntity.OrganisationName;
            ImageIndex = 4;
            SelectedImageIndex = 4;
            ChildNodeName = ConfigurationResources.Sites;
            // Only the details and licence presenters receive this node; the other six are built
            // without arguments.
            HostedPresenters = new List<IMmcHostedPresenter>
                                                          {
                                                              new OrganisationDetailsPresenter(this),
                                                              new UpdateLicencePresenter(this),
                                                              new CollectionNoteTradingConditionsPresenter(),
                                                              new DeliveryNoteTradingConditionsPresenter(),
                                                              new AirWaybillConfigurationPresenter(),
                                                              new BarcodeLabelConfigurationPresenter(),
                                                              new OceanDocumentationConfigurationPresenter(),
                                                              new JobCostingConfigurationPresenter()
                                                          };

            FormViewDescription fv = new FormViewDescription
            {
                DisplayName = "Organisation Details",
                ControlType = typeof(PanelHostView)
            };
            
            // A single form view is added, and index 0 makes it the default view.
            ViewDescriptions.Add(fv);
            ViewDescriptions.DefaultIndex = 0;

            // Returns nine strings in fixed order: five address lines, country name, EORI, phone
            // and fax. Absent values become empty strings rather than being dropped.
            string[] subItemDisplayNames = GetOrganisationAddress();
            SubItemDisplayNames.AddRange(subItemDisplayNames);

            // The behaviour is created with the key "OrganisationList" and OrganisationListView as
            // the list view type, then set up before the actions are applied.
            NodeBehaviour = new StandardParentNodeBehaviour(this, "OrganisationList", typeof(OrganisationListView));
            NodeBehaviour.SetupNode();

            NodeActions = new OrganisationNodeActions(this);
            NodeActions.ApplyActions();
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Builds new child node instances on every call, each one given this node as its
            // parent.
            return new Collection<ScopeNode>
                                 {
                                     new AccessAndSecurityNode(this),
                                     new ConfigurationNode(this)
                                 };
        }

        private string[] GetOrganisationAddress()
        {
            return new[] { AddFormattedAddressElement(m_OrganisationEntity.Address.Street1),
                           AddFormattedAddressElement(m_OrganisationEntity.Address.Street2),
                           AddFormattedAddressElement(m_OrganisationEntity.Address.City),
                           AddFormattedAddressElement(m_OrganisationEntity.Address.State),
                           AddFormattedAddressElement(m_OrganisationEntity.Address.PostCode),
                           AddFormattedAddressElement(m_OrganisationEntity.Address.Country.CountryName),
                           AddFormattedAddressElement(m_OrganisationEntity.Eori),
                           AddFormattedAddressElement(m_OrganisationEntity.Phone),
                           AddFormattedAddressElement(m_OrganisationEntity.Fax)

                         };
        }

        private static string AddFormattedAddressElement(string addressElement)
        {
            // Maps null to "" and leaves "" as "". Any other value is returned unchanged.
            return (!string.IsNullOrEmpty(addressElement)) ? addressElement : string.Empty;
        }

        private static void OnManagerSaving(object sender, EntitySavingEventArgs e)
        {
            // Matching entities are collected first and called in a second loop. The callbacks
            // receive e.Entities, so they run only after the enumeration of that collection has
            // finished.
            List<Entity> cyretixObjects = new List<Entity>();
            foreach (Entity persistenceObject in e.Entities)
            {
                if (persistenceObject is ICyretixBusinessObject)
                    cyretixObjects.Add(persistenceObject);
            }

            foreach (Entity persistenceObject in cyretixObjects)
                ((ICyretixBusinessObject)persistenceObject).OnPersistenceManagerSaving(e.Entities);
        }

        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            // Adds two pages, details then licence, each bound to this node.
            propertyPageCollection.Add(new OrganisationNodePropertyPage(this));
            propertyPageCollection.Add(new UpdateLicenceViewPropertyPage(this));
        }
    }

    /// <summary>
    /// Carries the same four values an OrganisationNode is constructed from.
    /// </summary>
    [Serializable]
    struct OrganisationStruct
    {
        public SecurityObjectModel.Organisation OrganisationEntity { get; set; }
        public PersistenceManager Manager { get; set; }
        public string ConnectionString { get; set; }
        public string ConfigurationPath { get; set; }
    }
}
