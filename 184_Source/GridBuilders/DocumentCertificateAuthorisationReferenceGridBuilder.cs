/*
 * Lays out eight editable columns for DocumentCertificateAuthorisationReferenceViewObject rows and
 * then fixes the grid-level options. Each column is bound to a property name obtained from a typed
 * lambda and restricted by a regular-expression or date mask. Both methods override
 * SequoiaEntityGridBuilderBase and only write to the inherited GridViewAdapter. The column order
 * comes from DefaultPosition values that rise from 10 to 80 in the order the columns are added.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Grid builder class for <see cref="DocumentCertificateAuthorisationReferenceViewObject"/> instances
    /// </summary>
    public class DocumentCertificateAuthorisationReferenceGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Allows to configure the grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
          // Type takes exactly four uppercase letters or digits.
          base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderTypeColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.Type), 41).DefaultPosition(10).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{4}$").CreateColumn();
            // Status takes exactly two uppercase letters, so "AB" passes but "A1" does not.
            base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderStatusColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.Status), 42).DefaultPosition(20).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{2}$").CreateColumn();
            // The reference caption is bound to the Identifier property. Its mask allows any 0 to
            // 35 characters, so an empty cell passes.
            base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReferenceColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.Identifier), 150).DefaultPosition(30).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^.{0,35}$").CreateColumn();
            // Unit allows one to four uppercase letters or digits, so the mask rejects an empty
            // unit, unlike an empty reference.
            base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderUnitsColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.Unit), 51).DefaultPosition(40).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,4}$").CreateColumn();
            // Each alternative of the Quantity mask trades integer digits for decimal places, so
            // there are never more than 16 digits and never more than six decimals. For example,
            // "1234.567" matches the alternative with up to 13 digits before a three-digit
            // fraction, while a value with a seventh decimal place matches none of them.
            base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderQuantityColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.Quantity), 64).DefaultPosition(50).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$").CreateColumn();
            // The validity date uses the standard .NET short date format string "d" rather than a
            // regular expression.
            base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderValidityDateColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.ValidityDate), 70).DefaultPosition(60).DefaultVisible(true).Mask(CYRETIXMaskType.DateTime, "d").CreateColumn();
            // Issuing authority allows up to 70 characters of any kind and Reason up to 35, and
            // either may be empty.
            base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderIssuingAuthorityColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.IssuingAuthority), 100).DefaultPosition(70).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^.{0,70}$").CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReasonColumnCaption, Utilities.GetMemberName((DocumentCertificateAuthorisationReferenceViewObject x) => x.Reason), 150).DefaultPosition(80).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^.{0,35}$").CreateColumn();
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
            // Best-fit options are off here, while the one-column code grids turn them on.
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
