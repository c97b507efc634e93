namespace CYRETIX.Sequoia.SecurityObjectModel
{
	using System;
	using FensaFen.Persistence;

	/// <summary>
	/// Shed BusinessObject
	/// </summary>
	[Serializable]
	public sealed class Shed : ShedDataRow
	{
		/// <summary>
		/// No-arg constructor.
		/// Built into the generated code to force the <c>Create</c> methodology instead of a <c>New</c> direct instance.
		/// </summary>
		/// <remarks>See the AbstractBusinessObjects.cs file for more information.</remarks>
		private Shed()
			: this(null)
		{
		}

		/// <summary>
		/// This is the internal constructor.
		/// </summary>
		/// <remarks>
		/// Called from the static Create method to wire up the internal data structure.
		/// See the AbstractBusinessObjects.cs file for more information.
		/// </remarks>
		public Shed(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}

		public static Shed Create(Badge badge, Organisation organisation)
		{
			var shed = Create<Shed>(badge.PersistenceManager);
			shed.CreatedOn = DateTime.Now;
			shed.RowVersion = 0;
            shed.Code = badge.Role;
			shed.IsActive = true;
			shed.Name = organisation.OrganisationName;
			shed.Street1 = organisation.Address.Street1;
			shed.Street2 = organisation.Address.Street2;
			shed.Street3 = organisation.Address.Street3;
			shed.City = organisation.Address.City;
			shed.State = organisation.Address.State;
			shed.PostCode = organisation.Address.PostCode;
			shed.UnLocation = badge.UnLocation;
			shed.Telephone = organisation.Address.Telephone;
			shed.Fax = organisation.Address.Fax;
			shed.Country = organisation.Address.Country;
			return shed;
		}
	}
}
