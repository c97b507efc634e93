using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class SubDivision : SubDivisionDataRow
	{

		#region Constructors

		//This private constructor allows us to programmatically create a new SubDivision.
		private SubDivision() : this (null) {}

		/// <summary>
		/// Constructor for internal use.
		/// </summary>
		/// <param name="pRowBuilder">The builder that defines the row's schema.</param>
		public SubDivision(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion

        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.SubDivision) || string.IsNullOrEmpty(this.Description))
                return string.Empty;

            return string.Format("{0} - {1}", this.SubDivision, this.Description);
        }
    }
}
