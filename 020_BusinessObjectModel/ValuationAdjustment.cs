using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.BusinessObjectModel
{

	[Serializable]
	public sealed class ValuationAdjustment : ValuationAdjustmentDataRow
	{

		#region Constructors

		//This private constructor allows us to programmatically create a new ValuationAdjustment.
		private ValuationAdjustment() : this (null) {}

		/// <summary>
		/// Constructor for internal use.
		/// </summary>
		/// <param name="pRowBuilder">The builder that defines the row's schema.</param>
		public ValuationAdjustment(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion

		public override string ToString()
		{
		    return Description ?? String.Empty;
		}


    }
}
