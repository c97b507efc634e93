using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;


namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Grid builder class for Customer defined values in CDS grid.
    /// </summary>
    public class CustomerDefinedValuesGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Allows to configure the grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Colum to display  the code of the customer defined info. 
            base.GridViewAdapter.AddColumn(Resources.CustomerDefinedValuesGridBuilderTypeColumnCaption, Utilities.GetMemberName((CustomerDefinedInformationViewObject x) => x.Code), 80).DefaultPosition(100).DefaultVisible(true).CreateColumn();

            // Colum to display the value which differs based on the code.
            base.GridViewAdapter.AddColumn(Resources.CustomerDefinedValuesGridBuilderValueColumnCaption, Utilities.GetMemberName((CustomerDefinedInformationViewObject x) => x.Value), 200).DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// Allows to configure the grid settings
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.ReadOnly = false;

            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowBestFitOptions = true;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
