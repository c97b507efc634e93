/*
 * Edits one additional-information entry, a code plus free text, for an entity list. WrapEntity
 * must attach the domain object before any property is used, since every property reads or writes
 * it directly and then raises PropertyChanged.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
  public class CtcAdditionalInformationViewObject : IEntityListViewObject<ICtcAdditionalInformation>, INotifyPropertyChanged {

    public ICtcAdditionalInformation WrappedEntity { get; private set; }

    public int Order {
      get {
        // A null sequence number reads as 0, so every row without one reports order 0 until Order
        // is assigned.
        return WrappedEntity.SequenceNumber ?? 0;
      }
      set {
        WrappedEntity.SequenceNumber = value;
        OnPropertyChanged("Order");
      }
    }

    public bool IsEmpty {
      get {
        // The row is empty only when both Code and Text are null or "". Either one filled makes
        // the row non-empty.
        return string.IsNullOrEmpty(Code)
               && string.IsNullOrEmpty(Text);
      }
    }

    public string Code {
      get { return WrappedEntity.Code; }
      set {
        WrappedEntity.Code = value;
        OnPropertyChanged("Code");
      }
    }

    public string Text {
      get { return WrappedEntity.Text; }
      set { WrappedEntity.Text = value;          
        OnPropertyChanged("Text");
      }
    }
    
    public void WrapEntity(ICtcAdditionalInformation domainObjectToWrap) {
      WrappedEntity = domainObjectToWrap;
    }

    protected virtual void OnPropertyChanged(string propertyName) {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
  }
}
