/*
 * Flattens the status updates of one IFreightStatusUpdate into a BindingList of detail view
 * objects that can be bound to a list control.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate {
	public class FreightStatusUpdateViewObject {
		public BindingList<FreightStatusUpdateDetailViewObject>  StatusUpdateDetails =new BindingList<FreightStatusUpdateDetailViewObject>();
		
		public void Load(IFreightStatusUpdate freightStatusUpdate) {
			// A null argument returns before Clear, so the previous details stay.
			if (freightStatusUpdate == null) return;

			StatusUpdateDetails.Clear();
			foreach (var detail in freightStatusUpdate.StatusUpdates) {
				StatusUpdateDetails.Add(new FreightStatusUpdateDetailViewObject {
					Code = detail.Code,
					Description = detail.Description,
					Pieces = detail.Pieces,
					Weight = detail.Weight,
					UpdateTime = detail.UpdateTime
				});
			}

		}

	}
}
