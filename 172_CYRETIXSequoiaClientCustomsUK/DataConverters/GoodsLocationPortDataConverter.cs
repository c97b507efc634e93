/*
 * Shows a GoodsLocation as its Code and parses typed text into a goods location that is not a
 * local clearance office, using the injected persistence controller. Empty text, no match, or more
 * than one match hand over to the base ParseCore.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class GoodsLocationPortDataConverter : DataConverter
	{
		/// <summary>
		/// Injected through the constructor and used only by ParseCore.
		/// </summary>
		private readonly IPersistenceController m_PersistenceController;

		public override System.Type DataType
		{
			get
			{
				return typeof (GoodsLocation);
			}
		}

		public GoodsLocationPortDataConverter(IPersistenceController persistenceController)
		{
			m_PersistenceController = persistenceController;
		}

		protected override object FormatCore(System.Type pDesiredType, object pValue)
		{
			if (pValue is string)
			{
				return pValue;
			}
			// Both null and DBNull show as an empty cell.
			if (pValue == null || pValue == System.DBNull.Value)
			{
				return string.Empty;
			}
			var goodsLocation = (GoodsLocation) pValue;
			return goodsLocation.Code;
		}

		protected override object ParseCore(System.Type pDesiredType, object pValue)
		{
			var code = pValue as string;
			// Input that is not a string becomes null, so it takes the empty-input path.
			if (string.IsNullOrEmpty(code))
			{
				return base.ParseCore(pDesiredType, pValue);
			}

			// This query excludes local clearance offices.
			RdbQuery query = GoodsLocationQueries.GetNonLocalClearanceOfficeGoodsLocationsFromCode(code);
			IList<GoodsLocation> goodsLocations = m_PersistenceController.FetchEntities<GoodsLocation>(query);

			// Exactly one row is required. Zero rows or two or more rows defer to the base
			// ParseCore.
			if (goodsLocations.Count != 1)
			{
				return base.ParseCore(pDesiredType, pValue);
			}

			return goodsLocations[0];
		}
	}
}
