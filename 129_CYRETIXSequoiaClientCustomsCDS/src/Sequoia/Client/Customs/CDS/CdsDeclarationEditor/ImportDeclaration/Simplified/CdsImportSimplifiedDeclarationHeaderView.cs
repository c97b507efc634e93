using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Common.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Util;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Common;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Service.Contracts.Infrastructure.CdsIoServiceSetup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified {
    public partial class CdsImportSimplifiedDeclarationHeaderView : UserControl, ICdsImportSimplifiedDeclarationHeaderView{
        

        bool IValidatableView.Validate() {
            return this.Validate();
        }
    }
}
