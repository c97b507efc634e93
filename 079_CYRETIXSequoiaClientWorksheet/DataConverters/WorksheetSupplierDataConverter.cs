/*
 * Converts suppliers to and from grid cell text. Formatting joins the supplier's name and short
 * code, and parsing hands the typed text to the supplier manager for lookup. The Manager property
 * must therefore be set before any parse happens.
 */
using System;
using CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor;
using DevExpress.Data;
using FensaFen.UI;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.DataConverters
{
   
    public class SupplierDataConverter : DataConverter
    {
        #region public properties

        public IWorksheetEditorPresenter Presenter { get; set; }
        internal WorksheetSupplierManager Manager { get; set; }
       
        #endregion

        #region DataConverter
        
        public override bool CanParse { get { return true; } }
        public override Type DataType { get { return typeof(Supplier); } }

        /// <summary>
        /// This is not an override of the base class. It separately reports a string column type
        /// for grid use.
        /// </summary>
        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.String; } }
        #endregion
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is String)
            {
                return pValue;
            }
            if ( !(pValue is Supplier) )
            {
                return String.Empty;
            }

            var supplier = pValue as Supplier;

            // Worked cases: with both parts empty the result is an empty string. A code alone
            // gives the code, and a name alone gives the untrimmed name. With both present the
            // result is the trimmed name plus the code in brackets, e.g. "North [N1]".
            if (String.IsNullOrEmpty(supplier.ShortCode) && String.IsNullOrEmpty(supplier.Name))
            {
                return String.Empty;
            }

            if (String.IsNullOrEmpty(supplier.ShortCode))
            {
                return supplier.Name;
            }

            if (String.IsNullOrEmpty(supplier.Name))
            {
                return supplier.ShortCode;
            }

            return supplier.Name.Trim() + " [" + supplier.ShortCode + "]";            
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            //a supplier can be selected from the grid's combo and can be typed into the supplier cell directly
            //otherwise we need to do a lookup for the supplier on the system based on the cell's content
            return Manager.LookupSupplier(pValue as string);            
        }
    }
}
