/*
 * Implements the validatable-view contract for the header view by routing the interface's Validate
 * call to the control's own parameterless Validate.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public partial class CdsImportDeclarationHeaderView : UserControl,ICdsImportDeclarationHeaderView
    {
        /// <summary>
        /// This is an explicit implementation, so it can only be called through an IValidatableView
        /// reference.
        /// </summary>
        bool IValidatableView.Validate()
        {
            return Validate();
        }
    }
}
