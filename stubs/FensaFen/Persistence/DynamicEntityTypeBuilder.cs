// Stand-in for the FensaFen framework (FensaFen.Persistence): entity types made at run time for the rows of ad-hoc
// queries (stored procedures): one Entity subclass per shape, with a column per DataTable column.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;

namespace FensaFen.Persistence
{
  public static class DynamicEntityTypeBuilder
  {
    static readonly Dictionary<string, Type> msTypes = new Dictionary<string, Type>();
    static ModuleBuilder msModule;

    /// <summary>The entity type named pTypeName whose columns are those of pShape (made once per name).</summary>
    public static Type CreateType(string pTypeName, string pDataSourceKeyName, DataTable pShape)
    {
      lock (msTypes) {
        Type type;
        if (msTypes.TryGetValue(pTypeName, out type)) {
          return type;
        }
        if (msModule == null) {
          AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("FensaFen.DynamicEntities"),
            AssemblyBuilderAccess.Run);
          msModule = assembly.DefineDynamicModule("FensaFen.DynamicEntities");
        }
        TypeBuilder builder = msModule.DefineType("FensaFen.DynamicEntities." + pTypeName,
          TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.Class, typeof(DynamicEntity));
        ConstructorInfo baseConstructor = typeof(DynamicEntity).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic,
          null, new[] { typeof(DataRowBuilder) }, null);
        ConstructorBuilder constructor = builder.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard,
          new[] { typeof(DataRowBuilder) });
        ILGenerator il = constructor.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Call, baseConstructor);
        il.Emit(OpCodes.Ret);
        type = builder.CreateType();
        bool first = true;
        foreach (DataColumn column in pShape.Columns) {
          // the first column is the key of the rows
          new EntityColumn(type, column.ColumnName, column.DataType, !first, first, false, DataSourceAccessType.ReadOnly);
          first = false;
        }
        msTypes[pTypeName] = type;
        return type;
      }
    }
  }
}
