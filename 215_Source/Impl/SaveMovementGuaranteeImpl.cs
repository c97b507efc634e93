/*
 * Saves a movement guarantee together with its items, replacing whatever items were stored for it
 * before. The save method deletes the guarantee's existing items through the data provider, sets a
 * status chosen from the new items' values, stamps the modifying user and time, converts the
 * guarantee and items to data objects, and hands both to the provider in one update call. Any
 * exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.Mappers;
namespace CYRETIX.Sequoia.NctsService.Impl
{
	internal class SaveMovementGuaranteeImpl
	{
		private readonly INctsDataProvider m_DataProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		internal SaveMovementGuaranteeImpl(INctsDataProvider dataProvider, ISequoiaEntityLookupService lookupService)
		{
			this.m_DataProvider = dataProvider;
			this.m_LookupService = lookupService;
		}
		internal IMovementGuarantee SaveMovementGuaranteeRecord(IMovementGuarantee movementGuaranteeToSave, IList<IMovementGuaranteeItem> movementGuaranteeItems, ICredential requestingUserCredential)
		{
			IMovementGuarantee savedMovementGuarantee;
			try
			{
				SaveMovementGuaranteeImpl.Logger.Debug((IFluentLoggingMessage x) => x.Message(string.Format("Processing request to save a Movement Guarantee record associated with Transit Guarantee {0}", movementGuaranteeToSave.TransitGuarantee.GuaranteeReference), new object[0]));
				// Old items are removed first because every item passed in is given a new id below
				// rather than keeping its own.
				this.m_DataProvider.DeleteMovementGuaranteeItemsAssociatedToMovementGuarantee(movementGuaranteeToSave.Id);
				// The status must be set before ToData so the converted record carries it.
				movementGuaranteeToSave.MovementGuaranteeStatus = this.GetMovementGuaranteeStatus(movementGuaranteeItems);
				movementGuaranteeToSave.ModifiedBy = new Guid?(requestingUserCredential.UserId);
				movementGuaranteeToSave.ModifiedOn = new DateTime?(DateTime.Now);
				IMovementGuaranteeData movementGuaranteeData = movementGuaranteeToSave.ToData();
				System.Collections.Generic.IList<IMovementGuaranteeItemData> itemDataList = new System.Collections.Generic.List<IMovementGuaranteeItemData>();
				foreach (IMovementGuaranteeItem movementGuaranteeItem in movementGuaranteeItems)
				{
					IMovementGuaranteeItemData itemData = movementGuaranteeItem.ToData();
					// Each item gets a fresh id and is linked to the parent through the id on the
					// converted guarantee data, not on the entity.
					itemData.MovementGuaranteeItemId = GuidComb.NewComb();
					itemData.MovementGuaranteeId = movementGuaranteeData.MovementGuaranteeId;
					itemDataList.Add(itemData);
				}
				this.m_DataProvider.UpdateMovementGuarantee(movementGuaranteeData, itemDataList);
				// The caller's own object is returned, now holding the new status and modifier
				// fields.
				savedMovementGuarantee = movementGuaranteeToSave;
			}
			catch (Exception ex)
			{
				SaveMovementGuaranteeImpl.Logger.Error((IFluentLoggingMessage x) => x.Message("Unexpected error occurred saving Movement Guarantee record", new object[0]).Exception(ex));
				// A bare throw keeps the original stack trace after logging.
				throw;
			}
			return savedMovementGuarantee;
		}
		/// <summary>
		/// Picks one of two fixed status lookup rows. For an empty list, or two items where one
		/// lacks PotentialVat, the first row is used; only when every item has duty, VAT and other
		/// values is the second row used.
		/// </summary>
		private IMovementGuaranteeStatusLookup GetMovementGuaranteeStatus(IList<IMovementGuaranteeItem> movementGuaranteeItems)
		{
			IMovementGuaranteeStatusLookup status;
			if (!movementGuaranteeItems.Any<IMovementGuaranteeItem>() || !movementGuaranteeItems.All((IMovementGuaranteeItem item) => item.PotentialDuty.HasValue && item.PotentialVat.HasValue && item.PotentialOther.HasValue))
			{
				status = this.m_LookupService.GetSingleLookup<IMovementGuaranteeStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("F3805DBC-A547-4829-A9EE-D57B25C22871")), new object[0]);
			}
			else
			{
				status = this.m_LookupService.GetSingleLookup<IMovementGuaranteeStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("3EC76A1B-D6CF-4582-9CE1-E50FD44ABC71")), new object[0]);
			}
			return status;
		}
	}
}
