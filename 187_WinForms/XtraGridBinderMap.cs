using System;
using System.Collections;
using FensaFen.UI;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class XtraGridBinderMap : UIDataBinderMap {

    /// <summary>
    /// Returns the first available IUIBinder implementation that is compatible with the IDataConverter
    /// </summary>
    /// <remarks>
    /// As UIDataBinder instantations would normally be made through a DescriptorBinderMap or the
    /// GridControlBinder class, the specific control instance is unlikely to be known by the caller, 
    /// making use of the GetBinder(Control) overload impractical.
    /// </remarks>
    /// <param name="pConverter"></param>
    /// <returns>IUIBinder</returns>
    public static XtraGridColumnBinder GetDataBinder(IDataConverter pConverter) {
      return (XtraGridColumnBinder)msInstance.GetBinder(pConverter);
    }

    public static XtraGridColumnBinder GetDataBinder(Type pControlType) {
      return (XtraGridColumnBinder)msInstance.GetBinder(pControlType);
    }
 
    public static XtraGridColumnBinder GetDataBinderOfType(Type pBinderType) {
      return (XtraGridColumnBinder)msInstance.GetBinderOfType(pBinderType);
    }

    /// <summary>
    /// Adjust the fitness for the bind method of the UIBinder for the type indicated.
    /// </summary>
    /// <remarks>
    /// No UIBinder should perform an unintrusive write (read from the control and setting the same value)
    /// during it's constructior. Doing so would call the binder's fitness virtual member and could break the
    /// fitness adjustment mechanism. 
    /// </remarks>
    public static void AdjustFitness(Type pBinderType, double pAdjustment) {
      msInstance.AdjustBinderFitness(pBinderType, pAdjustment);
    }
 
    public static IList ControlTypes { 
      get {return msInstance.GetControlTypes();}
    }

    public static IList Binders { 
      get {return msInstance.GetBinders();}
    }

    #region Public Properties

    public static XtraGridBinderMap Instance {
      get {return msInstance;}
    }

    #endregion

    #region Public Member Methods

    public override IUIBinder GetBinder(System.Type pControlType) {
      XtraGridColumnBinder binder = (XtraGridColumnBinder)base.GetBinder(pControlType);
      if(typeof(DevExpress.XtraEditors.ColorEdit).IsAssignableFrom(pControlType)) {
        if(!typeof(DevExpress.XtraEditors.ColorEdit).IsAssignableFrom(binder.PreferredControlType)) {
          return null;
        }
      }
      return binder;
    }
 
    #endregion

    #region Private Methods

    private XtraGridBinderMap() {
      base.UpdateMap(this.GetType().Assembly, typeof(XtraGridColumnBinder));
    }

    #endregion

    private static readonly XtraGridBinderMap msInstance = new XtraGridBinderMap();

  }
}
