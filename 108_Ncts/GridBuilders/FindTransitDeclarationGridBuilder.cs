/*
 * Builds the results grid for the transit declaration search: twenty-seven columns, each bound by
 * property name to FindTransitDeclarationViewObject and visible by default. Grid-wide flags follow
 * that keep the grid single-select and read-only while letting the user sort, filter and customise
 * columns. Both methods override hooks of SequoiaEntityGridBuilderBase and do all their work
 * through its GridViewAdapter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    public class FindTransitDeclarationGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Every column follows the same fluent chain: a caption from the resources, the member
        /// name taken from a lambda so it tracks the view object property, a number as the third
        /// argument, a DefaultPosition, DefaultVisible(true), and CreateColumn to close the chain.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The DefaultPosition values rise with the order of these calls, so written order and
            // position order agree; a new column needs a position value between its neighbours,
            // not just a place between them in the code.
            GridViewAdapter.AddColumn(Properties.Resources.TypeCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementType), 80).DefaultPosition(100)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DeclarationTypeColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x=>x.DeclarationType), 150).DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.LocalReferenceNumberColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.LocalReferenceNumber), 110).DefaultPosition(300)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.MovementReferenceNumberColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementReferenceNumber), 110).DefaultPosition(400)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.StatusCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.Status), 120).DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();

            // The position jumps from 500 to 700 here, so 600 is left free between Status and
            // MovementStatus.
            GridViewAdapter.AddColumn(Properties.Resources.MovementStatusColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementStatus), 120).DefaultPosition(700)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.MovementStatusDetailsColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementStatusDetails), 140).DefaultPosition(800)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.MovementStatusDateTimeColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementStatusDateTime), 160).DefaultPosition(900)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.IntoTransitDateColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.IntoTransitDate), 105).DefaultPosition(1000)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            // From here the positions step by 10 (1000, 1010, 1020 and so on) instead of 100, so
            // there are only nine free values between neighbours.
            GridViewAdapter.AddColumn(Properties.Resources.WriteOffDateColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.WriteOffDate), 105).DefaultPosition(1010)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.PotentialGuaranteeAmount, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.PotentialGuaranteeAmount), 150).DefaultPosition(1020)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ProcedureColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.Procedure), 140).DefaultPosition(1030)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ConsigneeNameColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.ConsigneeName), 150).DefaultPosition(1040)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ConsignorNameColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.ConsignorName), 150).DefaultPosition(1050)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            // The member string comes from the lambda, so it is PrincipleName exactly as the view
            // object spells it, whatever the caption resource is called.
            GridViewAdapter.AddColumn(Properties.Resources.PrincipalNameColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.PrincipleName), 150).DefaultPosition(1060)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.GuaranteeAmountGbpColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.GuaranteeAmountGbp), 170).DefaultPosition(1070)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.NctsGuaranteeReferenceColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.GuaranteeReference), 200).DefaultPosition(1080)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DestinationCountryColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x=>x.DestinationCountry), 120).DefaultPosition(1090)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DispatchCountryColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.DispatchCountry), 120).DefaultPosition(1100)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            // TransportIdentity and TransportCountry take 1103 and 1107 and sit between
            // DispatchCountry at 1100 and TransportMode at 2000; only 1101 to 1106 remain free
            // next to DispatchCountry and TransportIdentity.
            GridViewAdapter.AddColumn(Properties.Resources.TransportIdentityColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.TransportIdentity), 100).DefaultPosition(1103)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.TransportCountryCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.TransportCountry), 120).DefaultPosition(1107)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            // Positions jump to 2000 here and step by 10 again for the transport mode, gross mass
            // and audit columns, which leaves a wide gap above 1107.
            GridViewAdapter.AddColumn(Properties.Resources.TransportModeCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.TransportMode), 150).DefaultPosition(2000)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.TotalGrossMassColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.TotalGrossMass), 120).DefaultPosition(2010)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            // The last four columns, at positions 2020 to 2050, hold who created and who last
            // modified each declaration and when.
            GridViewAdapter.AddColumn(Properties.Resources.CreatedByColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.CreatedBy), 120).DefaultPosition(2020)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.CreatedOnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.CreatedOn), 115).DefaultPosition(2030)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ModifiedByColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.ModifiedBy), 120).DefaultPosition(2040)
                                    .DefaultVisible(true)
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ModifiedOnColumnCaption, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.ModifiedOn), 115).DefaultPosition(2050)
                                    .DefaultVisible(true)
                                    .CreateColumn();
        }

        /// <summary>
        /// This grid shows its border, which the consignment grid turns off, and it hides the
        /// record indicator.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            // Filtering, sorting and column customisation are on, so users can narrow and
            // rearrange the search results even though the cells cannot be edited.
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            // Customisation saving is off, so the adapter is told not to persist the column layout
            // the user has changed.
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
