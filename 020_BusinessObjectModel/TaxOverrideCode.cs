using System;
using System.Data;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class TaxOverrideCode : TaxOverrideCodeDataRow
	{

		#region Constructors

		//This private constructor allows us to programmatically create a new TaxOverrideCode.
		private TaxOverrideCode() : this (null) {}

		/// <summary>
		/// Constructor for internal use.
		/// </summary>
		/// <param name="pRowBuilder">The builder that defines the row's schema.</param>
		public TaxOverrideCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion


        [EntityListGridColumn(true, 10, 50)]
		public override string Code
		{
            get { return base.Code; }
		}

        [EntityListGridColumn(true, 20, 150)]
		public override string Description
		{
            get { return base.Description; }
		}

		public override string ToString()
		{
			return Code ?? String.Empty;
		}

    }
}
