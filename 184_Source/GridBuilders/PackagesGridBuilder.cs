using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Grid builder class for packages in CDS grid.
    /// </summary>
    public class PackagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Allows to configure the grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            //column to display  the type of package. 
            base.GridViewAdapter.AddColumn(Resources.PackagesGridBuilderTypeColumnCaption, Utilities.GetMemberName((PackageViewObject x) => x.Type), 80).DefaultPosition(10).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{2}$").CreateColumn();

            //column to display  the number of package. 
            base.GridViewAdapter.AddColumn(Resources.PackagesGridBuilderNumberColumnCaption, Utilities.GetMemberName((PackageViewObject x) => x.Number), 100).DefaultPosition(20).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,8}$").CreateColumn();

            //column to display  the shipping marks of package. 
            base.GridViewAdapter.AddColumn(Resources.PackagesGridBuilderShippingMarks, Utilities.GetMemberName((PackageViewObject x) => x.Marks), 230).DefaultPosition(30).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^.{0,512}$").CreateColumn();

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
