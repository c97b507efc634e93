using System;
using System.Data;
using System.Linq;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Security.Principal;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	[Serializable]
	public sealed partial class Badge : BadgeDataRow, IModifiedByNameAndTimeStamp
	{
		public ReadOnlyEntityList<Gateway> Gateways
		{
			get
			{
				var result_ = new EntityList<Gateway>();
				foreach (var badgeGateway in BadgeGateways)
				{
					result_.Add(badgeGateway.Gateway);
				}

				return new ReadOnlyEntityList<Gateway>(result_);
			}
		}

		public Gateway DefaultGateway
		{
			get
			{
				var badgeGateways = new EntityList<BadgeGateway>(BadgeGateways);
				var firstGateway = badgeGateways.Find(c => c.IsDefault);
				return firstGateway == null?null:firstGateway.Gateway;
			}
		}

		public string RoleDisplay
		{
			get
			{
				if (UnLocation != null && !UnLocation.IsNullEntity)
				{
					if (BadgeMode == BadgeModeDataRow.Air(PersistenceManager))
					{
						if (!string.IsNullOrEmpty(UnLocation.IataPortCode))
						{
							return string.Format("{0} {1}", Role, UnLocation.IataPortCode);
						}
					}
					else if (BadgeMode == BadgeModeDataRow.Ocean(PersistenceManager))
					{
						return string.Format("{0} {1}{2}", Role, UnLocation.Country.IsoCode, UnLocation.Code);
					}
				}

				return Role;
			}
		}
		// This constructor is required for the FensaFen .AddNew() operation on an entity manager list
		// http://www.fensafen.com/Community/KnowledgeBase/Lists/Documentation/DispForm.aspx?ID=6&RootFolder=%2FCommunity%2FKnowledgeBase%2FDocuments%202011.2%20%2846133%201%29&Source=http%3A%2F%2Fwww%2Efensafen%2Ecom%2FCommunity%2FKnowledgeBase%2FForms%2FAllItems%2Easpx%3FPaged%3DTRUE%26p%5FModified%3D9%252F8%252F2011%208%3A18%3A19%2520AM%26p%5FID%3D30%26p%5FModified%5F1%3D11%252F7%252F2011%202%3A42%3A52%2520PM%26PageFirstRow%3D61%26PagedPrev%3DTRUE
		private Badge() : this(null) { }
	
		public Badge(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		public static Badge Create(PersistenceManager pManager, BadgeType badgeType)
		{
			Badge result_ = Create<Badge>(pManager);
			result_.BadgeType = pManager.GetEntity<BadgeType>(badgeType.PrimaryKey);
			result_.CreatedOn = DateTime.Now;
			result_.DefaultPrintClientName = "localhost";
			if (result_.BadgeType == BadgeTypeDataRow.Agent(pManager) || result_.BadgeType == BadgeTypeDataRow.Erts(pManager) || result_.BadgeType == BadgeTypeDataRow.Dep(pManager))
			{
				result_.BadgeMode = BadgeModeDataRow.Air(pManager);
			}

			var user = WindowsIdentity.GetCurrent();
			if (user != null)
			{
				result_.CreatedBy = user.Name;
			}

			return result_;
		}

		public void AddGatewayToBadge(Gateway gateway, string messageAddress)
		{
			if (Gateways.Contains(gateway)) return;  // Cannot insert the same record. Skip

			var newBadgeGateway = BadgeGateway.Create(this, gateway, messageAddress);
			UpdateChangedEntitiesList(newBadgeGateway);
		}

		public void RemoveGatewayFromBadge(Gateway gateway)
		{
			var existingGateway = FindExistingGateway(gateway);
			if (existingGateway == null) return;
			existingGateway.Delete();

			UpdateChangedEntitiesList(existingGateway);
		}

		public void SetGatewayAsDefault(Gateway gateway)
		{
			if (!Gateways.Contains(gateway)) return;

			// We need to clear out the existing default values, if applicable, before adding in one as default
			ClearExistingDefaultGateway();

			var existingGateway = FindExistingGateway(gateway);
			existingGateway.IsDefaultInternal = true;

			UpdateChangedEntitiesList(existingGateway);
		}

		public void AddFunction(BadgeFunctions functionToAdd)
		{
			if (AssociatedFunctions.Any(x => x.BadgeFunctions == functionToAdd)) return; // already present

			BadgeFunction.Create(this, functionToAdd);
		}

		public void RemoveFunction(BadgeFunctions functionToRemove)
		{
			if (!AssociatedFunctions.Any()) return; // is no associated function to remove

			var badgeFunction =
				AssociatedFunctions.DefaultIfEmpty().FirstOrDefault(x => x.BadgeFunctions == functionToRemove);
			if (badgeFunction == null || badgeFunction.IsNullEntity) return; // entity matched is a null entity

			badgeFunction.Delete();
		}

		public override int CompareTo(Object pObject)
		{
			Badge obj = pObject as Badge;
			if (obj == null)
			{
				throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
			}

			if (Equals(obj))
			{
				return 0;
			}

			int result = Role.CompareTo(obj.Role);

			// Rows should not really be equal at the database level
			// as the role is used as the dictionary key for this entity
			if (result == 0)
			{
				result = 1;
			}
			return result;
		}

		private void UpdateChangedEntitiesList(Entity changedEntity)
		{
			// Ensures the badge is updated as modified if only adding or removing  gateway
			//  - FensaFen only sets datarow state to modified if a property on the badge is updated
			//    as for this datatable there is no backing column for gateways
			if (ChangedEntitiesThatNeedToBeTracked.Find(modifiedRelatedEntity => modifiedRelatedEntity == changedEntity) == null)
			{
				ChangedEntitiesThatNeedToBeTracked.Add(changedEntity);
			}

			if(RowState == DataRowState.Unchanged)
			{
				SetModified();
			}
		}

		private BadgeGateway FindExistingGateway(Gateway gateway)
		{
			return new EntityList<BadgeGateway>(BadgeGateways).Find(c => c.Gateway == gateway);
		}

		private void ClearExistingDefaultGateway()
		{
			foreach (var badgeGateway in BadgeGateways)
			{
				if (badgeGateway.IsDefault)
				{
					badgeGateway.IsDefaultInternal = false;
				}

				UpdateChangedEntitiesList(badgeGateway);
			}
		}

		public UnLocation SetLocation(string locationCode)
		{
			// Duplicate query using this.PersistenceManager
			var query = new RdbQuery(typeof(UnLocation), EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
							EntityQueryOp.EQ, locationCode);

			var location = PersistenceManager.GetEntity<UnLocation>(query);
			UnLocation = location;

			return location;
		}

		private static RdbQuery GetAirLocationRdbQuery(string locationName)
		{
			var airQuery = new RdbQuery(typeof(UnLocation), UnLocationDataRow.IataPortCodeEntityColumn,
			                                           EntityQueryOp.EQ, locationName);
			return airQuery;
		}

		private static RdbQuery GetOceanLocationRdbQuery(string locationName)
		{
			var oceanQuery = new RdbQuery(typeof(UnLocation), UnLocationDataRow.CodeEntityColumn, EntityQueryOp.EQ,
			                              locationName);
			oceanQuery.AddClause(UnLocationDataRow.IsOceanPortEntityColumn, EntityQueryOp.EQ, true);
			return oceanQuery;
		}

		public bool CanSetAirLocation(string locationName)
		{
			return PersistenceManager.GetEntities<UnLocation>(GetAirLocationRdbQuery(locationName)).Count == 1;
		}

		public bool CanSetOceanLocation(string locationName)
		{
			return PersistenceManager.GetEntities<UnLocation>(GetOceanLocationRdbQuery(locationName)).Count == 1;
		}


		public void SetAirLocation(string locationName)
		{
			if (!CanSetAirLocation(locationName))
			{
				throw new InvalidOperationException(string.Format(Resources.BadgeAirLocationIsInvalidMessage, locationName));
			}
			UnLocation = PersistenceManager.GetEntities<UnLocation>(GetAirLocationRdbQuery(locationName))[0];
		}

		public void SetOceanLocation(string locationName)
		{
			if (!CanSetOceanLocation(locationName))
			{
				throw new InvalidOperationException(string.Format(Resources.BadgeAirLocationIsInvalidMessage, locationName));
			}
			UnLocation = PersistenceManager.GetEntities<UnLocation>(GetOceanLocationRdbQuery(locationName))[0];
		}

		public Shed FindOrCreateShedFromBadge()
		{
			// Information derived from Badge for calculating Shed
			var shedCode = Role;
			var unLocationForShed = UnLocation;

			// Check for Shed in existing set of cached Sheds
			var shedQueryCriteria = new RdbQuery(typeof(Shed), ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);
			shedQueryCriteria.AddClause(ShedDataRow.UnLocationIDEntityColumn, EntityQueryOp.EQ, unLocationForShed.UnLocationID);
			var shed = PersistenceManager.GetEntity<Shed>(shedQueryCriteria);
			if (!shed.IsNullEntity) return shed;
			
			// Create a new Shed not marked in a SaveState
			var organisation = PersistenceManager.GetEntity<Organisation>( new RdbQuery(typeof(Organisation)));
			var newShed = Shed.Create(this, organisation); 

			// Set it up so that we will need to manually dispose using Reject() on PersistenceManager
			ChangedEntitiesThatNeedToBeTracked.Add(newShed);
			return newShed;
		}

		public Badge SetDefaultBadge(string badgeToAssociate)
		{
			// Only agent ERTs are linked with a shed for a station
			if (BadgeType != BadgeTypeDataRow.Erts(PersistenceManager)) return PersistenceManager.GetNullEntity<Badge>();

			// If already the default for the erts, no need to do anything
			if (DefaultBadge.Role == badgeToAssociate) return DefaultBadge;

			// Want to clear out the default if nothing is passed as an argument
			if (string.IsNullOrEmpty(badgeToAssociate))
			{
				if (!DefaultBadge.IsNullEntity)
				{
					RemoveDefaultBadge();
				}
				return DefaultBadge;
			}

			// Check if it is invalid to add the badge to the current erts
			if (!CanAddDefaultBadge(badgeToAssociate)) return DefaultBadge;

			// Otherwise add the default and remove the underlying
			// Check to see if we need to clear out the old default
			if (DefaultBadge.Role != badgeToAssociate)
			{
				RemoveDefaultBadge();
			}

			var badgeFilterCriteria = RdbQueryLibrary.GetAgentAtLocation(badgeToAssociate, UnLocation.IataPortCode);
			var agentBadges = PersistenceManager.GetEntities<Badge>(badgeFilterCriteria);
			if (agentBadges.Count != 1)
			{
				throw new InvalidOperationException("No specific Agent exists at same location as shed");
			}

			var agentBadge = agentBadges[0];
			agentBadge.ShedBadge = this;

			return DefaultBadge;
		}

		public bool CanAddDefaultBadge(string badgeToAssociate)
		{
			// This case is allowed to trigger a clear
			if (string.IsNullOrEmpty(badgeToAssociate)) return true;

			var badgeFilterCriteria = RdbQueryLibrary.GetAgentAtLocation(badgeToAssociate, UnLocation.IataPortCode);
			var agentBadges = PersistenceManager.GetEntities<Badge>(badgeFilterCriteria);

			// If exactly one agent badge is not returned, we cannot associate the agent to the erts
			if (agentBadges.Count != 1)
			{
				return false;
			}
			return true;
		}

		public void RemoveDefaultBadge()
		{
			DefaultBadgeID = null;
		}
	}
}
