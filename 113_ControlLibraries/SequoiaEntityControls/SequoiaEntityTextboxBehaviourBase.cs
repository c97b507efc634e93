using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls
{
   /// <summary>
   /// A base implementation of object being used as the lookup behaviour in a SequoiaEntityTextbox.
   /// Implementations must be attributed with a DisplayName that is unique in this assembly.
   /// </summary>
   abstract class SequoiaEntityTextboxBehaviourBase
   {
      /// <summary>
      /// An ISequoiaEntity type that will returned when a lookup is requested.
      /// </summary>
      public Type LookupType { get; set; }

      /// <summary>
      /// The queryable column that will be matched against an input value.
      /// </summary>
      public string MatchColumn { get; set; }

      /// <summary>
      /// An ISequoiaEntity type that gets bound on a control.
      /// </summary>
      public Type BoundType { get; set; }

      /// <summary>
      /// The primary key of the type the control is bound to.
      /// This allows lookup types and bound types to be different and in such cases
      /// we need to know the primary key of the bound type.
      /// </summary>
      public string BoundTypePrimaryKey { get; set; }

      public string Name
      {
         get
         {
            object[] customAttributes = GetType().GetCustomAttributes(typeof(DisplayNameAttribute), true);

            if (customAttributes.Length == 0)
               return string.Empty;

            return ((DisplayNameAttribute)customAttributes[0]).DisplayName;
         }
      }

      public string RegexMask { get; set; }

      public CharacterCasing CharacterCasing { get; set; }

      public Dictionary<string, object> LookupParameters { get; set; }

      protected SequoiaEntityTextboxBehaviourBase()
      {
         RegexMask = "^$";
         CharacterCasing = CharacterCasing.Normal;
         LookupParameters = new Dictionary<string, object>();
      }


      public virtual ISequoiaQuery MakeSingleMatchQuery(string queryText)
      {
         return new SequoiaQuery(string.Format("[{0}] = '{1}'", MatchColumn, (queryText ?? string.Empty).Replace("'", "''")));
      }

   }
}
