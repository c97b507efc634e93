/*
 * Drives the properties pages for one customs badge, whether a new one or an existing one being
 * edited. SetupController or CreateNewBadge fixes the badge and its badge type and builds the list
 * of badge function view objects. The two binding sources hand a one-item view object list and the
 * badge modes to the UI. ValidateBadgeEntity and SaveChanges then copy location, default agent and
 * shed data onto the entity and save it in a transaction. A successful save publishes a
 * cache-invalidation message. All data access goes through the persistence manager owned by the
 * current badge, so BadgeEntity must be set before most members are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Resources = CYRETIX.Sequoia.Configuration.Properties.Resources;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    using System.Collections.ObjectModel;

    [Serializable]
    internal class CustomsBadgeController : ICustomsBadgeController
    {
        /// <summary>
        /// One logger shared by every instance, keyed to the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Rebuilt on each GetBadgeFunctions call, so it always matches the badge type of the
        /// current BadgeEntity.
        /// </summary>
        private IList<BadgeFunctionsViewObject> m_BadgeFunctionsViewObjects = new List<BadgeFunctionsViewObject>();
        /// <summary>
        /// Created lazily by GetBadgeModeDataSource and then reused for the controller's lifetime.
        /// </summary>
        private BindingSource m_BadgeModeBindingSource;
        private BindingSource m_BadgeBindingSource;
        /// <summary>
        /// Set by GetBadgeDataSource or CreateNewBadge; validation and save read the user's edits
        /// from it.
        /// </summary>
        private BadgeViewObject m_BadgeViewObject;
        /// <summary>
        /// Backing list of the badge binding source; it holds one item, kept in step with
        /// m_BadgeViewObject.
        /// </summary>
        private List<BadgeViewObject> m_BadgeViewObjectDataSource;

        public ScopeNode ParentNode { get; set; }

        public Badge BadgeEntity { get; set; }

        public BadgeType BadgeTypeEntity { get; set; }

        public BindingSource BadgeModeDataSource
        {
            get { return GetBadgeModeDataSource(); }
        }

        /// <summary>
        /// Only used for unit testing
        /// </summary>
        public IList<BadgeFunctionsViewObject> BadgeFunctions
        {
            get { return m_BadgeFunctionsViewObjects; }
        }

        public BindingSource BadgeDataSource
        {
            get { return GetBadgeDataSource(); }
        }

        /// <summary>
        /// Throws if BadgeEntity is null, so every member using it depends on SetupController,
        /// CreateNewBadge or the property setter running first.
        /// </summary>
        protected PersistenceManager PersistenceManager
        {
            get { return BadgeEntity.PersistenceManager; }
        }

        public void SetupController(Badge badge)
        {
            BadgeEntity = badge;
            BadgeTypeEntity = badge.BadgeType;
            // Must follow the two assignments above, because the query uses BadgeTypeEntity and
            // the associated flags come from BadgeEntity.
            GetBadgeFunctions();
        }

        private void GetBadgeFunctions()
        {
            // A new list is assigned rather than cleared, so lists handed out earlier through
            // BadgeFunctions keep their old contents.
            m_BadgeFunctionsViewObjects = new List<BadgeFunctionsViewObject>();

            Logger.Debug(x => x.Message("Querying for BadgeFunctions for BadgeType [{0}]", BadgeTypeEntity.BadgeTypeName));

            // Loads every function allowed for the badge type, not only those already linked to
            // the badge.
            EntityList<BadgeFunctions> functions = PersistenceManager.GetEntities<BadgeFunctions>(RdbQueryLibrary.GetBadgeFunctionsForType(BadgeTypeEntity));

            Logger.Debug(x => x.Message("Found [{0}] records", functions.Count));

            foreach (var function in functions)
            {
                BadgeFunctions function1 = function;
                // Compares the function against each of the badge's association rows to decide
                // whether its box starts ticked.
                bool associated = BadgeEntity.AssociatedFunctions.Any(x => x.BadgeFunctions == function1);
                var viewObject = new BadgeFunctionsViewObject(function, associated);
                Logger.Debug(x => x.Message("Creating view object to wrap BadgeFunctions [{0}]; this is already associated with Badge [{1}] - [{2}]", viewObject.WrappedBadgeFunctions.InternalKey, BadgeEntity.Role, associated));
                m_BadgeFunctionsViewObjects.Add(viewObject);
            }
        }

        public void CreateNode(CustomsBadgeHeaderNode headerNode)
        {
            if (headerNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedCustomsBadgeHeaderNodeExpected);
            }
            var node = new CustomsBadgeNode();
            // The node wraps the badge just created; the organisation comes from the header node
            // passed in, while the child is added under ParentNode.
            node.SetupNode(BadgeEntity, headerNode.MainOrganisationNode);
            ParentNode.Children.Add(node);
            // Setting a null entity makes the next CreateNewBadge build a fresh badge instead of
            // returning the one just placed in the tree.
            BadgeEntity = PersistenceManager.GetNullEntity<Badge>();
        }

        public Badge CreateNewBadge()
        {
            var customsBadgeHeaderNode = ParentNode as CustomsBadgeHeaderNode;

            if (customsBadgeHeaderNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedCustomsBadgeHeaderNodeExpected);
            }

            // A real badge whose role is still empty is returned unchanged, so repeated calls
            // before a role is entered reuse one unsaved badge.
            if (BadgeEntity != null && !BadgeEntity.IsNullEntity && string.IsNullOrEmpty(BadgeEntity.Role))
            {
                return BadgeEntity;
            }

            // The badge is created in the main organisation node's manager, so later saves and
            // rejects act on that manager.
            Badge newBadge = Badge.Create(customsBadgeHeaderNode.MainOrganisationNode.Manager, BadgeTypeEntity);
            newBadge.Organisation = customsBadgeHeaderNode.MainOrganisationNode.OrganisationEntity;
            BadgeEntity = newBadge;
            // Replaces the view object; on its next read GetBadgeDataSource notices the change and
            // swaps it into the bound list.
            m_BadgeViewObject = new BadgeViewObject(newBadge);
            GetBadgeFunctions();
            return newBadge;
        }

        public void BeforeClose()
        {
            // Discards every unsaved change held by the badge's persistence manager, including a
            // badge that was created but never saved.
            PersistenceManager.RejectChanges();
        }

        public Collection<IPropertiesUserControl> GetBadgeControls()
        {
            return new Collection<IPropertiesUserControl> { new CustomsBadgeNodePropertiesUserControl(ParentNode, this) };
        }

        public EntityList<Gateway> GetAvailableGateways()
        {
            var gatewaysForBadge = new EntityList<Gateway>();
            // A copy of the badge's gateways, searched by GatewayID below.
            var assignedGateways = new EntityList<Gateway>(BadgeEntity.Gateways);

            // Keeps the type's gateways the badge lacks. For example, with type gateways A, B and
            // C and badge gateway B, the result is A and C.
            foreach (Gateway gateway in BadgeTypeEntity.Gateways)
            {
                if (assignedGateways.Find(currentGateway => currentGateway.GatewayID == gateway.GatewayID) == null)
                {
                    gatewaysForBadge.Add(gateway);
                }
            }

            return gatewaysForBadge;
        }

        /// <summary>
        /// Provides an <see cref="BindingSource"/> object for the the detail panel datbinding controls to use.
        /// It acts as the 'CurrencyManager' object in the CurrencyManager-GlueCode-ControlBindingCollection pattern.
        /// </summary>
        /// <remarks>
        /// The BindingContext object encapsulates BindingManagerBase objects, so that each object has a single
        /// BindingManagerBase (CurrencyManager) object per data source. 
        /// By including the DataMember property on the binding, singleton Bindings pointing at different 
        /// properties on the datasource hook up the CurrencyManager - glue code - ControlBindingsCollection stack.
        /// </remarks>        
        private BindingSource GetBadgeModeDataSource()
        {
            if (m_BadgeModeBindingSource == null)
            {
                PersistenceManager manager = BadgeEntity.PersistenceManager;
                // Only Agent badges get the badge mode list; any other type gets an empty source,
                // so the mode control has nothing to offer.
                m_BadgeModeBindingSource = BadgeEntity.BadgeType != BadgeTypeDataRow.Agent(manager) ? new BindingSource() : new BindingSource { DataSource = manager.GetEntities<BadgeMode>() };
            }
            return m_BadgeModeBindingSource;
        }

        private BindingSource GetBadgeDataSource()
        {
            if (m_BadgeBindingSource == null)
            {
                m_BadgeViewObject = new BadgeViewObject(BadgeEntity);

                // The single-item list lets the detail controls bind to one object through a
                // BindingSource.
                m_BadgeViewObjectDataSource = new List<BadgeViewObject> { m_BadgeViewObject };
                m_BadgeBindingSource = new BindingSource { DataSource = m_BadgeViewObjectDataSource };
            }
            else
            {
                // If CreateNewBadge has replaced m_BadgeViewObject, the bound list still holds the
                // old one. The list is refilled in place so the existing BindingSource, and the
                // controls bound to it, show the new badge.
                if (m_BadgeViewObjectDataSource.Count != 1 || m_BadgeViewObjectDataSource[0].WrappedBadge != m_BadgeViewObject.WrappedBadge)
                {
                    m_BadgeViewObjectDataSource.Clear();
                    m_BadgeViewObjectDataSource.Add(m_BadgeViewObject);
                }
            }
            return m_BadgeBindingSource;
        }

        /// <summary>
        /// Allows the management of On-To relationships. The UI will pass the values from the combobox and listbox on the client
        /// </summary>
        /// <param name="gatewayToAdd">The gateway to add</param>
        public void AddGatewayToBadge(Gateway gatewayToAdd, string messageAddress)
        {
            BadgeEntity.AddGatewayToBadge(gatewayToAdd, messageAddress);
        }

        /// <summary>
        /// Allows the management of On-To relationships. The UI will pass the values from the combobox and listbox on the client
        /// </summary>
        /// <param name="gatewayToRemove">The gateway to remove</param>
        public void RemoveGatewayFromBadge(Gateway gatewayToRemove)
        {
            BadgeEntity.RemoveGatewayFromBadge(gatewayToRemove);
        }

        /// <summary>
        /// Sets the default gateway, which will mean that all messages will be routed through to this gateway, regardless
        /// of the messageType set on the connection
        /// </summary>
        public void SetDefaultGateway(Gateway defaultGateway)
        {
            BadgeEntity.SetGatewayAsDefault(defaultGateway);
        }

        /// <summary>
        /// Both binding sources must already have been read through their properties; their fields
        /// are created lazily and are null until then.
        /// </summary>
        public bool SaveChanges()
        {
            // Ending edits first pushes values still pending in bound controls into the view
            // object before BeforeSaveData reads them.
            m_BadgeBindingSource.EndEdit();
            m_BadgeModeBindingSource.EndEdit();
            if (!BeforeSaveData())
            {
                return false;
            }

            try
            {
                // Saved as one transaction through the badge's manager; a result that is not Ok
                // returns false and publishes nothing.
                if (SaveEntities(BadgeEntity.PersistenceManager))
                {
                    var publisher = new PublisherServiceClient();
                    var serialization = new XmlSerialization();

                    // Tells listeners to drop cached badge lookup data, so the badge just saved is
                    // read from the database next time.
                    var cacheInvalidationArgs = new InvalidateCacheArgs(typeof(IMessagingBadgeLookup));
                    string xmlEventArgs = serialization.SerializeObjectToXml(cacheInvalidationArgs);
                    //Sync is used, as we can query the database as soon as the call has been placed
                    publisher.PublishMessageSync("SequoiaConfiguration", "multicast", xmlEventArgs, "InvalidateLookupCache");
                    return true;
                }
                return false;
            }
            catch (PersistenceManagerSaveException)
            {
                MessageBox.Show(string.Format(ConfigurationResources.UnableToCreateCheckForDuplicateX, "Badge Code", Environment.NewLine), ConfigurationResources.SaveFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets the associated functions to the badge, based on what has been checked in the GUI
        /// </summary>
        public void SetAssociatedFunctions(List<BadgeFunctionsViewObject> selectedFunctions)
        {
            //For each available function check if it exists within the selected list from the UI. If it exists call 
            //the AddFunction, otherwise call the RemoveFunction.
            foreach (BadgeFunctionsViewObject badgeFunction in m_BadgeFunctionsViewObjects)
            {
                // Membership uses the view objects' equality, so the UI must pass items from
                // BadgeFunctions or items equal to them.
                if (selectedFunctions.Contains(badgeFunction))
                {
                    Logger.Debug(x => x.Message("Calling 'AddFunction' for BadgeFunctions ID [{0}]", badgeFunction.WrappedBadgeFunctions.BadgeFunctionsID));
                    // Every available function is either added or removed, so unticked functions
                    // are removed from the badge on each call.
                    BadgeEntity.AddFunction(badgeFunction.WrappedBadgeFunctions);
                }
                else
                {
                    Logger.Debug(x => x.Message("Calling 'RemoveFunction' for BadgeFunctions ID [{0}]", badgeFunction.WrappedBadgeFunctions.BadgeFunctionsID));
                    BadgeEntity.RemoveFunction(badgeFunction.WrappedBadgeFunctions);
                }
            }
        }

        private bool BeforeSaveData()
        {
            // Agent badges store the location according to the mode, either air or ocean, and
            // return at once, so the location check and the shed steps below do not apply to them.
            if (BadgeEntity.BadgeType == BadgeTypeDataRow.Agent())
            {
                if (BadgeEntity.BadgeMode == BadgeModeDataRow.Air(PersistenceManager))
                {
                    BadgeEntity.SetAirLocation(m_BadgeViewObject.Location);
                }
                else
                {
                    BadgeEntity.SetOceanLocation(m_BadgeViewObject.Location);
                }
                return true;
            }
            else
            {
                // For other types, SetLocation returns a null entity when the location text cannot
                // be resolved, and the save stops with a message.
                if (BadgeEntity.SetLocation(m_BadgeViewObject.Location).IsNullEntity)
                {
                    MessageBox.Show(ClientResources.PleaseSpecifyAValidLocation, ConfigurationResources.SaveFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            //Handle needing to create a shed, if the area selected is Erts
            if (BadgeEntity.BadgeType == BadgeTypeDataRow.Erts())
            {
                BadgeEntity.SetDefaultBadge(m_BadgeViewObject.DefaultAgent);
            }
            // Runs for every non-Agent badge; the method itself returns early unless the type is
            // Erts.
            GenerateShedForErtsBadge();

            return true;
        }

        private void GenerateShedForErtsBadge()
        {
            //Make sure it is Erts 
            if (BadgeEntity.BadgeType != BadgeTypeDataRow.Erts(BadgeEntity.PersistenceManager))
            {
                return;
            }

            //Create the shed on save.
            BadgeEntity.FindOrCreateShedFromBadge();
        }

        private static bool SaveEntities(PersistenceManager manager)
        {
            // Transactional, so either all pending changes in the manager are stored or none are.
            var options = new SaveOptions { IsTransactional = true };
            return manager.SaveChanges(options).Ok;
        }

        public IEnumerable<IFailedValidationResult> ValidateBadgeEntity()
        {
            // The body runs only when the caller starts enumerating, so these EndEdit calls and
            // all checks are deferred until then. An empty sequence means the badge passed every
            // rule.
            BadgeDataSource.EndEdit();
            BadgeModeDataSource.EndEdit();

            // Rules are checked one after another, and every failing rule yields its own result.
            if (string.IsNullOrEmpty(m_BadgeViewObject.BadgeRole))
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage = string.Format(ConfigurationResources.IsAMandatoryField, Resources.CustomsBadgeControllerRoleName),
                                     RuleName = "BadgeRoleMustBePopulatedRule"
                                 };
            }

            if (string.IsNullOrEmpty(m_BadgeViewObject.Location))
            {
                yield return new FailedValidationResult
                                 {                                    
                                     ErrorMessage = string.Format(ConfigurationResources.IsAMandatoryField, Resources.CustomsBadgeControllerLocationName),
                                     RuleName = "LocationMustBePopulatedRule"
                                 };
            }

            if (BadgeEntity.BadgeType == BadgeTypeDataRow.Agent(BadgeEntity.PersistenceManager) && (m_BadgeViewObject.BadgeMode == null || m_BadgeViewObject.BadgeMode.IsNullEntity))
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage = Resources.CustomsBadgeControllerSelectBadgeModeMessage,
                                     RuleName = "BadgeModeMustBePopulatedRule"
                                 };
            }

            // Adds a separate result only when the location has text but the chosen mode rejects
            // it; empty locations are already reported above.
            if (!IsLocationValid())
            {
                yield return new FailedValidationResult
                                 {                                    
                                     ErrorMessage = Resources.CustomsBadgeControllerLocationInvalidMessage,
                                     RuleName = "LocationMustBeValidRule"
                                 };
            }

            if (string.IsNullOrEmpty(m_BadgeViewObject.PrintClientName))
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage = string.Format(ConfigurationResources.IsAMandatoryField, Resources.CustomsbadgePrintClientMustBePopulatedMessage),
                                     RuleName = "PrintClientNameMustBePopulated"
                                 };
            }

            // Only Erts badges need a default agent that can be linked to the shed.
            if (BadgeEntity.BadgeType == BadgeTypeDataRow.Erts(BadgeEntity.PersistenceManager) && !BadgeEntity.CanAddDefaultBadge(m_BadgeViewObject.DefaultAgent))
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Resources.NoValidAgentToLinkToShed,
                    RuleName = "Agent cannot be associated to Shed"
                };
            }
        }

        private bool IsLocationValid()
        {
            PersistenceManager manager = BadgeEntity.PersistenceManager;
            // Returns true for non-Agent badges, or when the mode or location is missing, because
            // other rules report those cases.
            if (BadgeEntity.BadgeType != BadgeTypeDataRow.Agent(manager) || m_BadgeViewObject.BadgeMode == null || m_BadgeViewObject.BadgeMode.IsNullEntity ||
                string.IsNullOrEmpty(m_BadgeViewObject.Location))
            {
                return true;
            }

            // Validates against the entity's stored mode and the view object's location, choosing
            // the air or ocean check.
            return BadgeEntity.BadgeMode == BadgeModeDataRow.Air(manager) ? BadgeEntity.CanSetAirLocation(m_BadgeViewObject.Location) : BadgeEntity.CanSetOceanLocation(m_BadgeViewObject.Location);
        }

        public string GetFinalisationBadge()
        {
            // Finds badges linked, through the badge-function relation, to one fixed function ID,
            // excluding the current badge.
            RdbQuery query = new RdbQuery(typeof(Badge));
            RdbSubquery badgeFunctionQuery = query.AddSubquery(EntityRelations.Badge_BadgeFunction);
            badgeFunctionQuery.AddClause(BadgeFunctionDataRow.BadgeFunctionsIDEntityColumn, EntityQueryOp.EQ, new Guid("4ECC1E7C-157E-45AF-AC43-12FB36CCEDD0"));
            badgeFunctionQuery.AddClause(BadgeFunctionDataRow.BadgeIDEntityColumn, EntityQueryOp.NE, BadgeEntity.BadgeID);
            EntityList<Badge> badges = PersistenceManager.GetEntities<Badge>(query);
            // Returns the role of the first match, or an empty string when no other badge holds
            // that function.
            return badges.Any() ? badges.First().Role : string.Empty;
        }

        public string GetNonInventoryLinkedDeclarationsBadge()
        {
            // Same query shape as GetFinalisationBadge, but matching a different fixed function
            // ID.
            RdbQuery query = new RdbQuery(typeof(Badge));
            RdbSubquery badgeFunctionQuery = query.AddSubquery(EntityRelations.Badge_BadgeFunction);
            badgeFunctionQuery.AddClause(BadgeFunctionDataRow.BadgeFunctionsIDEntityColumn, EntityQueryOp.EQ, new Guid("A1D667C2-808F-4739-9510-1DD6D0A7F951"));
            badgeFunctionQuery.AddClause(BadgeFunctionDataRow.BadgeIDEntityColumn, EntityQueryOp.NE, BadgeEntity.BadgeID);
            EntityList<Badge> badges = PersistenceManager.GetEntities<Badge>(query);
            return badges.Any() ? badges.First().Role : string.Empty;
        }
    }
}
