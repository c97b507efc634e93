/*
 * Plain implementation of IVehicleRegistrationData that VehicleRegistrationImpl returns, filled
 * from table rows by matching property names.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
	internal class VehicleRegistrationData : IVehicleRegistrationData
	{
		public Guid VehicleRegistrationId{ get;set; }
		public string Registration{ get;set; }
		public string Description{ get;set; }
		public bool IsActive{ get;set; }
	}
}
