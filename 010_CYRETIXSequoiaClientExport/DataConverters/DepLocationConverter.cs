/*
 * Builds a location string for a DepHeader grid column from the badge's role and the IATA port
 * code of the badge's UN location. The formatting path and the grid Convert call share
 * GetDepRoleDescription, and parsing back is switched off.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Common.EntityModel;
using FensaFen.UI;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class DepLocationConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public override Type DataType
        {
            get { return typeof(DepHeader); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // Strings pass through as they are; other values that are not a DepHeader reach the
            // helper as null.
            if (pValue is string)
            {
                return pValue;
            }

            return GetDepRoleDescription(pValue as DepHeader);
        }

        public object Convert(object rowData)
        {
            return GetDepRoleDescription(rowData as DepHeader);
        }

        private static object GetDepRoleDescription(DepHeader depHeader)
        {
            // calls to IsBusinessObjectNull are due to bug in IB, should work with normal checks but doesn't
            if (BusinessObjectFunctions.IsBusinessObjectNull(depHeader)
                || BusinessObjectFunctions.IsBusinessObjectNull(depHeader.Badge))
            {
                return string.Empty;
            }

            // The two values are joined with no separator, e.g. role "X" and port code "ABC" give
            // "XABC".
            return string.Format("{0}{1}", depHeader.Badge.Role, depHeader.Badge.UnLocation.IataPortCode);
        }
    }
}
