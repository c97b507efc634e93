/*
 * Sets up the editable grid of movement guarantee items, bound to MovementGuaranteeItemViewObject.
 * ConfigureColumns adds each column through a GridViewAdapter chain. The chain names the caption
 * and field, sets position, editability and a RegEx input mask, and ends in CreateColumn.
 * ConfigureGridSettings sets the grid-wide switches. Both methods override hooks of
 * SequoiaEntityGridBuilderBase and share nothing but GridViewAdapter.
 */
namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Ncts.MovementGuarantee;
    using CYRETIX.Sequoia.Client.Ncts.Properties;
    using CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository;

    using DevExpress.Utils;

    public class MovementGuaranteeItemsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The mask accepts any 1 to 35 characters. The lambda form means that renaming
            // Reference fails at compile time instead of leaving the column unbound.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderReferenceCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Reference), 140)
                .DefaultPosition(200)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^.{1,35}$")
                .CreateColumn();

            // The field is a string literal, not a view-object member, so the column is unbound
            // and its icon comes from MovementGuaranteeItemsStatusIconDataConverter. It is added
            // second, but its DefaultPosition of 100 is the lowest in this grid, below Reference's
            // 200. TabStop(false) makes Tab skip it.
            this.GridViewAdapter.AddColumn(string.Empty, "UnboundMovementGuaranteeItemsStatus", 16)
                .DefaultPosition(100)
                .UnboundImageConverter(new MovementGuaranteeItemsStatusIconDataConverter())
                .DefaultVisible(true)
                .TabStop(false)
                .ReadOnly(true)
                .CreateColumn();

            // The mask allows up to 11 integer digits and an optional fraction of 1 to 3 digits.
            // "12345.678" passes, while "1.2345" and ".5" fail.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderNetWeightCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.NetWeight), 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .SetCaptionAlignment(HorzAlignment.Far)
                .CreateColumn();

            // The mask wants a digit, two uppercase letters, then 1 to 32 characters from
            // uppercase letters, digits, hyphen or parentheses, giving 4 to 35 characters in all.
            // "1AB-2(C)" passes and "1ab2" fails.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderDucrCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Ducr), 250)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$")
                .CreateColumn();

            // The mask takes one to three digits plus an optional single uppercase letter. "12A"
            // passes, while "1234" and "12AB" fail.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderDucrPartCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.DucrPart), 100)
                .DefaultPosition(450)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,3}[A-Z]?$")
                .CreateColumn();

            // The two alternatives accept exactly eight digits or the literal "DEL". Seven or nine
            // digits fail.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderCommodityCodeCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.CommodityCode), 140)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{8}$|^DEL$")
                .CreateColumn();

            // The mask takes 1 to 280 characters of uppercase letters, digits, space, the listed
            // punctuation and CR/LF. Multi-line text is therefore allowed, but any lowercase
            // letter makes the entry fail.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderDescriptionCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Description), 230)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\r\n]{1,280}$")
                .CreateColumn();

            // The mask allows at most 10 integer digits and two decimals, which matches the "0.00"
            // display format. "5" shows as 5.00, and "5.125" is rejected.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderValueCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Value), 100)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .SetHorizontalAlignment(HorzAlignment.Far)
                .SetCaptionAlignment(HorzAlignment.Far)
                .NumericDisplayFormat("0.00")
                .CreateColumn();

            // The mask allows at most two integer digits and three decimals, so 99.999 is the
            // largest accepted entry and "100" fails. This column sets no display format.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderAddCvdCaption_, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.AddCvdPercentage), 100)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,2}(\\.[0-9]{1,3})?$")
                .SetHorizontalAlignment(HorzAlignment.Far)
                .SetCaptionAlignment(HorzAlignment.Far)
                .CreateColumn();

            // The duty, VAT and other columns repeat Value's mask, alignment and "0.00" format, so
            // all the money inputs share the same digit limits.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderPotDutyCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.PotentialDuty), 100)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .SetHorizontalAlignment(HorzAlignment.Far)
                .SetCaptionAlignment(HorzAlignment.Far)
                .NumericDisplayFormat("0.00")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderPotVatCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.PotentialVat), 100)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .SetHorizontalAlignment(HorzAlignment.Far)
                .SetCaptionAlignment(HorzAlignment.Far)
                .NumericDisplayFormat("0.00")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderPotOtherCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.PotentialOther), 100)
                .DefaultPosition(1100)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .SetHorizontalAlignment(HorzAlignment.Far)
                .SetCaptionAlignment(HorzAlignment.Far)
                .NumericDisplayFormat("0.00")
                .CreateColumn();

            // This is the only bound column marked read-only, and it carries no mask.
            this.GridViewAdapter.AddColumn(Resources.MovementGuaranteeItemsGridBuilderTotalPotCaption, Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.TotalPotential), 100)
                .DefaultPosition(1200)
                .DefaultVisible(true)
                .ReadOnly(true)
                .SetHorizontalAlignment(HorzAlignment.Far)
                .SetCaptionAlignment(HorzAlignment.Far)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
        }

        /// <summary>
        /// The grid stays editable with single-row selection. Sorting, grouping and column
        /// filtering are off, while users may still customise columns and have that layout saved.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.ReadOnly = false;
            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowBestFitOptions = true;
            base.GridViewAdapter.AllowColumnCustomisation = true;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = true;
            base.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
