using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Class to build a list of transit guarantee amounts.
    /// </summary>
    public class NctsTransitGuaranteeAmountListGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Method is called by ConfigureColumns and is overriden by derived classes to configure the required columns.
        /// </summary>
        protected override void ConfigureColumns()
        {          
            GridViewAdapter.AddColumn(Resources.NctsTransitGuaranteeAmountListGridBuilderAmountColumncaption, Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.Amount), 80)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.NctsTransitGuaranteeAmountListGridBuilderValidFromColumncaption, Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.ValidFrom), 90)
                .DefaultPosition(200)
                .DefaultVisible(true)                              
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.NctsTransitGuaranteeAmountListGridBuilderValidToColumncaption, Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.ValidTo), 90)
                .DefaultPosition(300)
                .DefaultVisible(true)                              
                .CreateColumn();
        }

        /// <summary>
        /// Method is called by ConfigureGrid and is overridden by derived classes to configure the required grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;                                     
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.AllowSort = false;            
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
