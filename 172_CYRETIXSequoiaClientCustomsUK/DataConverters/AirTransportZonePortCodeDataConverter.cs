/*
 * Shows an UnLocation as its IATA port code and turns a typed code back into an UnLocation by
 * querying the injected persistence controller. Formatting works from the object alone. Parsing
 * runs a fetch on every call. When the text is empty or no location matches, parsing hands over to
 * the base ParseCore.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class AirTransportZonePortCodeDataConverter : DataConverter
	{
		/// <summary>
		/// Injected through the constructor and used only by ParseCore to run lookups.
		/// </summary>
		private readonly IPersistenceController m_PersistenceController;

		public override System.Type DataType
		{
			get
			{
				return typeof (UnLocation);
			}
		}

		public AirTransportZonePortCodeDataConverter(IPersistenceController persistenceController)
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
			var unLocation = ((UnLocation) pValue);

			return unLocation.IataPortCode;
		}

		protected override object ParseCore(System.Type pDesiredType, object pValue)
		{
			// Input that is not a string becomes null here, so it takes the empty-input path.
			var code = pValue as string;
			if (string.IsNullOrEmpty(code))
			{
				return base.ParseCore(pDesiredType, pValue);
			}

			RdbQuery query = UnLocationQueries.GetPortsInAnAirTransportZoneOrAoaOr999Query(code);
			IList<UnLocation> unLocations = m_PersistenceController.FetchEntities<UnLocation>(query);

			// Several matches are accepted, and the first row in query order wins.
			if (unLocations.Count > 0)
			{
				return unLocations[0];
			}

			return base.ParseCore(pDesiredType, pValue);
		}
	}
}
