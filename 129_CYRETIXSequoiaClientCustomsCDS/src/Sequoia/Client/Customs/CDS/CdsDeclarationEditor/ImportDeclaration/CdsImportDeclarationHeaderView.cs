using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov;
using Microsoft.Practices.Unity;
using CYRETIX.Common.Winforms.LovWindow;
using CYRETIX.Sequoia.BusinessObjectModel.Customs;
using CYRETIX.Sequoia.Client.Customs.CDS.Helpers;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.CustomsLov.ImporterExporter;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.CustomsLov.Owner;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.CustomsLov.Payer;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.CustomsLov.Representer;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.CustomsLov.Transporter;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.CustomsLov.WorkOrderEntry;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.MailRegistry;
using CYRETIX.Sequoia.Client.Customs.CDS.Lov.UserCheck;
using CYRETIX.Sequoia.Client.Customs.CDS.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public partial class CdsImportDeclarationHeaderView : UserControl,ICdsImportDeclarationHeaderView
    {
        bool IValidatableView.Validate()
        {
            return Validate();
        }
    }
}
