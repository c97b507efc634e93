// Stand-in for FensaFen.UI (FensaFen UI binding framework): binders that say how fit a control type is for a converter,
// and the map that picks the fittest binder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FensaFen.UI {
  public interface IUIBinder {
    Type ControlType { get; }
    Type PreferredControlType { get; }
    double GetFitness(IDataConverter converter);
  }

  /// <summary>A binder for one control type; its fitness for a converter decides which control shows a property.</summary>
  public abstract class DataBinder : IUIBinder {
    public abstract Type ControlType { get; }
    public virtual Type PreferredControlType { get { return ControlType; } }
    public abstract UIDataBinderMap BinderMap { get; }
    internal double FitnessAdjustment { get; set; }

    public double GetFitness(IDataConverter converter) {
      if (converter == null) return 0;
      var fitness = GetBaseFitness(converter);
      return fitness > 0 ? fitness + FitnessAdjustment : fitness;
    }

    protected abstract double GetBaseFitness(IDataConverter converter);

    /// <summary>Text box: strings best, then other values; never a list.</summary>
    protected double GetStandardTextBoxFitness(IDataConverter converter) {
      if (converter is ListConverter) return 0;
      var type = Nullable.GetUnderlyingType(converter.DataType) ?? converter.DataType;
      if (type == typeof(string)) return 70;
      if (converter is NumericConverter) return 40;
      if (type == typeof(DateTime)) return 20;
      if (type == typeof(bool)) return 10;
      return 50;
    }

    protected double GetStandardCheckBoxFitness(IDataConverter converter) {
      return (Nullable.GetUnderlyingType(converter.DataType) ?? converter.DataType) == typeof(bool) ? 100 : 0;
    }

    protected double GetStandardDatePickerFitness(IDataConverter converter) {
      return (Nullable.GetUnderlyingType(converter.DataType) ?? converter.DataType) == typeof(DateTime) ? 60 : 0;
    }

    protected double GetStandardComboBoxFitness(IDataConverter converter) {
      return converter is ListConverter ? 80 : 0;
    }
  }

  /// <summary>The binders of one kind (controls, grid columns), found by reflection.</summary>
  public abstract class UIDataBinderMap {
    readonly List<IUIBinder> mBinders = new List<IUIBinder>();

    /// <summary>Adds an instance of every concrete binder type of <paramref name="assembly"/> deriving from <paramref name="binderBaseType"/>.</summary>
    protected void UpdateMap(Assembly assembly, Type binderBaseType) {
      foreach (var type in assembly.GetTypes()) {
        if (type.IsAbstract || !binderBaseType.IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) continue;
        if (mBinders.Any(b => b.GetType() == type)) continue;
        mBinders.Add((IUIBinder)Activator.CreateInstance(type));
      }
    }

    /// <summary>Adds an instance of the binder type (once).</summary>
    public void UpdateMap(Type binderType) {
      if (mBinders.Any(b => b.GetType() == binderType)) return;
      mBinders.Add((IUIBinder)Activator.CreateInstance(binderType));
    }

    /// <summary>The fittest binder for the converter (the first on a tie); null when none fits.</summary>
    public IUIBinder GetBinder(IDataConverter converter) {
      IUIBinder best = null;
      double bestFitness = 0;
      foreach (var binder in mBinders) {
        var fitness = binder.GetFitness(converter);
        if (fitness > bestFitness) { best = binder; bestFitness = fitness; }
      }
      return best;
    }

    /// <summary>The binder for the control type, or for its nearest base control type.</summary>
    public virtual IUIBinder GetBinder(Type controlType) {
      return mBinders.Where(b => b.ControlType.IsAssignableFrom(controlType))
        .OrderByDescending(b => Depth(b.ControlType)).FirstOrDefault();
    }

    public IUIBinder GetBinderOfType(Type binderType) { return mBinders.FirstOrDefault(b => b.GetType() == binderType); }

    public void AdjustBinderFitness(Type binderType, double adjustment) {
      var binder = GetBinderOfType(binderType) as DataBinder;
      if (binder != null) binder.FitnessAdjustment += adjustment;
    }

    public IList GetControlTypes() { return new ArrayList(mBinders.Select(b => b.ControlType).Distinct().ToList()); }
    public IList GetBinders() { return new ArrayList(mBinders); }

    static int Depth(Type type) { int depth = 0; for (; type != null; type = type.BaseType) depth++; return depth; }
  }
}
