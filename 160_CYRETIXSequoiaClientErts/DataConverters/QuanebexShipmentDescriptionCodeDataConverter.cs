/*
 * DataConverter that maps between SdcCode entities and their code text. Formatting shows an
 * entity's Code. Parsing looks up the entity whose code matches the typed text, using the
 * persistence controller passed to the constructor.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.XtraGrid.Columns;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
	public class QuanebexShipmentDescriptionCodeDataConverter : DataConverter
	{
		#region public properties
		public override Type DataType
		{
			get { return typeof(SdcCode); }
		}
		#endregion

		#region constructors

		public QuanebexShipmentDescriptionCodeDataConverter(IPersistenceController persistenceController)
		{
			m_PersistenceController = persistenceController;
		}
		#endregion


		#region protected methods
		protected override object FormatCore(Type pDesiredType, object pValue)
		{
			if (pValue is string) return pValue;
			// Null and DBNull both display as empty text.
			if (pValue == null || pValue == DBNull.Value) return string.Empty;
			// Any value other than a string, null, DBNull or SdcCode makes this cast throw
			// InvalidCastException.
			return ((SdcCode)pValue).Code;
		}

		protected override object ParseCore(Type pDesiredType, object pValue)
		{
			var value = pValue as string;
			// Empty or non-string input is left to the base parser without a lookup.
			if (string.IsNullOrEmpty(value))
			{
				return base.ParseCore(pDesiredType, pValue);
			}
			var query = SdcCodeQueries.GetSdcCodeFromCode(value);
			IList<SdcCode> result = m_PersistenceController.FetchEntities<SdcCode>(query);
			// No match, or several matches for the same code, falls back to the base parser
			// instead of choosing one entity.
			if (result.Count != 1) return base.ParseCore(pDesiredType, pValue);
			return result[0];
		}
		#endregion

		#region private members
		private readonly IPersistenceController m_PersistenceController;
		#endregion


	}
}
