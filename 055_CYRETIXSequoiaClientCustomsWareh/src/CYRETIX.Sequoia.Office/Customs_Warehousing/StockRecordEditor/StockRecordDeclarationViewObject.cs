using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public partial class StockRecordDeclarationViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
    }
}
