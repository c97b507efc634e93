/*
 * Defines the columns and behaviour of an editable grid of guarantee rows bound to
 * GuaranteeViewObject. ConfigureColumns adds seven columns through a fluent chain on
 * GridViewAdapter. Each chain sets caption, bound property, width, position, visibility and a
 * regex input mask, then ends with CreateColumn. ConfigureGridSettings leaves cells editable but
 * turns off multi-row selection, sorting, filtering, grouping, best-fit, and column customisation
 * and its saving. Both methods only write to the GridViewAdapter inherited from
 * SequoiaEntityGridBuilderBase, and the class keeps no state of its own.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Implements a SequoiaEntityGridBuilderBase class for the import declaration header guarantee data element grid.
    /// </summary>
    public class GuaranteeDataElementGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Overrides of SequoiaEntityGridBuilderBase

        /// <summary>
        /// Overrides the ConfigureColumns method of the SequoiaEntityGridBuilderBase class, responsible for implementing the configuration of GridViewAdapter columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Captions are built with String.Format, so a resource caption of, say, "Type" shows
            // as "Type [8/2]". The bound field name comes from a lambda rather than a string, so
            // the compiler checks that the property exists. The mask admits exactly one upper-case
            // letter or digit, so "a" or "AB" does not match.
            base.GridViewAdapter.AddColumn(String.Format("{0} [8/2]", Resources.GuaranteeGridTypeColumnCaption), Utilities.GetMemberName<GuaranteeViewObject>(x => x.Type), 65).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1}$").CreateColumn();
            // Reference and OtherReference share one character set: upper-case letters, digits,
            // space and the listed punctuation. They differ only in length, 1 to 35 characters
            // here and 1 to 70 on the next line.
            base.GridViewAdapter.AddColumn(String.Format("{0} [8/3]", Resources.GuaranteeGridReferenceColumnCaption), Utilities.GetMemberName<GuaranteeViewObject>(x => x.Reference), 200).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}$").CreateColumn();
            base.GridViewAdapter.AddColumn(String.Format("{0} [8/3]", Resources.GuaranteeGridOtherReferenceColumnCaption), Utilities.GetMemberName<GuaranteeViewObject>(x => x.OtherReference), 200).DefaultPosition(300).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}$").CreateColumn();
            // The access code takes 1 to 4 upper-case letters or digits, and the currency on the
            // next line exactly three upper-case letters.
            base.GridViewAdapter.AddColumn(String.Format("{0} [8/3]", Resources.GuaranteeGridAccessCodeColumnCaption), Utilities.GetMemberName<GuaranteeViewObject>(x => x.AccessCode), 105).DefaultPosition(400).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,4}$").CreateColumn();
            base.GridViewAdapter.AddColumn(String.Format("{0} [8/3]", Resources.GuaranteeGridCurrencyColumnCaption), Utilities.GetMemberName<GuaranteeViewObject>(x => x.Currency), 60).DefaultPosition(500).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{3}$").CreateColumn();
            // The mask has three alternatives: up to 16 digits; up to 15 digits, a point and at
            // most one decimal digit; or up to 14 digits, a point and exactly two. For example,
            // "1234.56" fits the third. NumericDisplayFormat("F2") shows values with two decimals,
            // so 12.5 displays as 12.50.
            base.GridViewAdapter.AddColumn(String.Format("{0} [8/3]", Resources.GuaranteeGridAmountColumnCaption), Utilities.GetMemberName<GuaranteeViewObject>(x => x.Amount), 80).DefaultPosition(600).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
            // The office allows spaces besides upper-case letters and digits, from 1 to 17
            // characters.
            base.GridViewAdapter.AddColumn(String.Format("{0} [8/3]", Resources.GuaranteeGridOfficeColumnCaption), Utilities.GetMemberName<GuaranteeViewObject>(x => x.Office), 80).DefaultPosition(700).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 ]{1,17}$").CreateColumn();
        }

        /// <summary>
        /// Overrides the ConfigureGridSettings method of the SequoiaEntityGridBuilderBase class, responsible for implementing the configuration of the GridViewAdapter properties.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly false is what lets the user type into cells, so the column masks above take
            // part in input. Every other switch here is off, so the user can neither reorder rows
            // nor rearrange columns.
            base.GridViewAdapter.ReadOnly = false;
            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
