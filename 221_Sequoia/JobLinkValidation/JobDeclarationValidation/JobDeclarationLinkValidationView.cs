/*
 * Shows a job's and a declaration's consignor, consignee and piece values side by side in
 * read-only boxes, with Yes and No buttons to go on with or cancel linking them. A caller passes
 * an IDiscrepancies object to SetValidationEntities, which feeds the binding source that the
 * designer wired to the eighteen text boxes. The caller then calls SetControlBold once for each
 * mismatched group, which makes both the job and the declaration side of that group bold.
 * GetViewInfo gives the host window's size, caption and box settings.
 */
using System.Drawing;
using System.Windows.Forms;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    public partial class JobDeclarationLinkValidationView : UserControl, IJobDeclarationLinkValidationView, IViewInfoProvider
    {
        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public JobDeclarationLinkValidationView()
        {
            InitializeComponent();
        }

        #endregion

        #region methods

        /// <summary>
        /// Sets the job and declaration discrepancies to be displayed
        /// </summary>
        public void SetValidationEntities(IDiscrepancies discrepancies)
        {
            // Replacing the data source lets cbmDiscrepancies, which the designer bound to
            // bsDiscrepancies with read-only converters, fill each text box from its matching
            // IDiscrepancies property.
            this.bsDiscrepancies.DataSource = discrepancies;
        }

        /// <summary>
        /// Makes the controls of the given discrepancy type bold
        /// </summary>
        public void SetControlBold(DiscrepancyType discrepancyType)
        {
            // The three checks are independent and a value can match only one, so each call bolds
            // at most one group; call once per discrepancy type to bold several. Any other value
            // changes nothing.
            if(discrepancyType == DiscrepancyType.Consignee)
            {
                MakeConsigneeBold();
            }

            if(discrepancyType == DiscrepancyType.Consignor)
            {
                MakeConsignorBold();
            }

            if(discrepancyType == DiscrepancyType.Pieces)
            {
                MakePiecesBold();
            }
        }

        #endregion

        /// <summary>
        /// Gets the view info
        /// </summary>
        /// <returns>The view info</returns>
        public IViewInfo GetViewInfo()
        {
            // Requested and minimum sizes are equal, so the host is asked for a fixed 560 by 445
            // window without maximise or minimise boxes.
            var vi = new ViewInfo
                     {
                         { "info://requestedSize", new Size(560, 445) },
                         { "info://minimumSize", new Size(560, 445) },
                         { "info://caption", Properties.Resources.JobDeclarationLinkValidationViewTitle },
                         { "info://showMaximiseBox", false },
                         { "info://showMinimiseBox", false },
                         { "info://showInTaskBar", true },
                         { "info://viewTypeName", "view://jobDeclarationLinkValidationView/" }
                     };

            return vi;
        }

        #region private methods
        /// <summary>
        /// Sets the discrepancy control to bold values
        /// </summary>
        private void MakePiecesBold()
        {
            // The bold font keeps the family and size of the job pieces box's current font, and
            // one Font instance is shared so both columns look alike.
            var font = new Font(this.txtJobPieces.Font, FontStyle.Bold);

            this.txtJobPieces.Font = font;
            this.txtDeclPieces.Font = font;
        }

        /// <summary>
        /// Makes the consignor values bold
        /// </summary>
        private void MakeConsignorBold()
        {
            // Deriving from the job town box and sharing one font across all eight consignor boxes
            // keeps the job and declaration columns identical.
            var font = new Font(this.txtConsignorJobTown.Font, FontStyle.Bold);

            this.txtConsignorJobTown.Font = font;
            this.txtConsignorJobStreet.Font = font;
            this.txtConsignorJobPostCode.Font = font;
            this.txtConsignorJobName.Font = font;

            this.txtConsignorDeclTown.Font = font;
            this.txtConsignorDeclStreet.Font = font;
            this.txtConsignorDeclPostCode.Font = font;
            this.txtConsignorDeclName.Font = font;
        }

        /// <summary>
        /// Makes the consignee values bold
        /// </summary>
        private void MakeConsigneeBold()
        {
            // Same scheme as the consignor method, applied to the eight consignee boxes.
            var font = new Font(this.txtConsigneeJobTown.Font, FontStyle.Bold);

            this.txtConsigneeJobTown.Font = font;
            this.txtConsigneeJobStreet.Font = font;
            this.txtConsigneeJobPostCode.Font = font;
            this.txtConsigneeJobName.Font = font;

            this.txtConsigneeDeclTown.Font = font;
            this.txtConsigneeDeclStreet.Font = font;
            this.txtConsigneeDeclPostCode.Font = font;
            this.txtConsigneeDeclName.Font = font;
        }
        #endregion
    }
}
