/*
 * Wraps a DevExpress text editor so that typed text is resolved against reference data and held as
 * a bound entity. A behaviour chosen through LookupDescriptor supplies the mask, casing, lookup
 * and bound types, match column and queries. SetupControl must supply the Unity container before
 * validation or lookup do anything. On Validating, the trimmed and re-cased text is sent as a
 * single-match query, and exactly one result is bound, converted to the bound type when that
 * differs. Pressing '?' or a linked button opens a lookup dialog whose choice is bound the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using DevExpress.XtraEditors;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls
{
   /// <summary>
   /// A custom DevExpress text box that provides support for Sequoia reference data lookup, data-binding and masking.
   /// </summary>
   public class SequoiaEntityTextbox : TextEdit, IMaskableControl
   {
      private ISequoiaEntityLookupService m_LookupService;
      private SequoiaEntityTextboxBehaviourBase m_Behaviour;
      private IDomainEntitiesProvider m_DomainEntitiesProvider;
      private ISequoiaEntity m_BoundEntity;
      private IUnityContainer m_Container;

      /// <summary>
      /// Registers the data binder type with the shared ControlBinderMap once, when the type is
      /// first used, ahead of any instance.
      /// </summary>
      static SequoiaEntityTextbox()
      {
         FensaFen.UI.WinForms.ControlBinderMap.Instance.UpdateMap(typeof(SequoiaEntityLookupControlDataBinder));
      }

      [Editor(typeof(SequoiaEntityLookupDescriptorTypeEditor), typeof(UITypeEditor))]
      public string LookupDescriptor
      {
         get
         {
            // Falls back lazily to the cache's shared Empty behaviour when none has been set.
            if (m_Behaviour == null)
               m_Behaviour = SequoiaLookupBehaviourCache.Empty;
            return m_Behaviour.Name;
         }
         set
         {
            // Unknown names resolve to Empty rather than null, and the new mask and casing are
            // applied at once.
            m_Behaviour = SequoiaLookupBehaviourCache.GetLookupDescriptor(value);
            SetLookupDescriptor();
         }
      }


      [Browsable(false)]
      public ISequoiaEntity BoundEntity
      {
         get { return m_BoundEntity; }
         set
         {
            if (value == null)
            {
               Text = string.Empty;
               m_BoundEntity = null;
            }
            else
            {
               m_BoundEntity = value;
               // The display text is read by reflection from the property named by MatchColumn on
               // the entity's runtime type, so the bound type must expose a property of that name.
               Text = GetBoundEntityDisplayFieldValue();
            }
         }
      }


      /// <summary>
      /// Sets up the control by providing a container that can be used
      /// to fetch dependencies such as the Lookup and Domain services.
      /// </summary>
      /// <param name="container">Used for resolving dependencies.</param>
      public void SetupControl(IUnityContainer container)
      {
         // Until this runs, OnValidating skips lookup validation and DoLookup has no container to
         // resolve from.
         m_Container = container;
         m_LookupService = container.Resolve<ISequoiaEntityLookupService>();
         m_DomainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
      }


      #region Implementation of IMaskableControl

      [Browsable(false)]
      public string EditMask
      {
         get { return Properties.Mask.EditMask; }
         set { Properties.Mask.EditMask = value; }
      }


      [Browsable(false)]
      public MaskType MaskType
      {
         get { return Properties.Mask.MaskType; }
         set { Properties.Mask.MaskType = value; }
      }

      [Browsable(false)]
      public bool ShowPlaceHolders
      {
         get { return Properties.Mask.ShowPlaceHolders; }
         set { Properties.Mask.ShowPlaceHolders = value; }
      }

      [Browsable(false)]
      public bool UseMaskAsDisplayFormat
      {
         get { return Properties.Mask.UseMaskAsDisplayFormat; }
         set { Properties.Mask.UseMaskAsDisplayFormat = value; }
      }

      #endregion

      #region Private Methods

      private void SetLookupDescriptor()
      {
         RegExMaskExtenderProvider.ApplyMaskToControl(this, m_Behaviour.RegexMask);
         Properties.CharacterCasing = m_Behaviour.CharacterCasing;
      }

      private string GetBoundEntityDisplayFieldValue()
      {
         object value = BoundEntity.GetType().GetProperty(m_Behaviour.MatchColumn).GetValue(BoundEntity, null);
         return value.ToString();
      }

      #endregion


      #region Overridden Methods

      protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
      {
         if (m_Container == null)
         {
            base.OnValidating(e);
            return;
         }

         // Saved because a successful match rewrites Text through BoundEntity; if the event ends
         // cancelled, here or by a Validating handler, the typed text is put back.
         string priorText = Text;

         if (!ValidateControlInput())
         {
            e.Cancel = true;
         }

         base.OnValidating(e);

         if (e.Cancel)
            Text = priorText;
      }


      public virtual bool ValidateControlInput()
      {
         ResetErrorDetails();

         if (IsValueCleared())
            return true;

         IList<ISequoiaEntity> matchingEntities = QueryForMatchingRecord();

         // Zero hits and several hits both fail; the entity is unbound through the field alone, so
         // the typed text stays for the user to correct.
         if (matchingEntities.Count != 1)
         {
            m_BoundEntity = null;
            return false;
         }

         // Going through the property rather than the field also rewrites Text to the match's
         // display value.
         BoundEntity = ConvertSequoiaEntity(matchingEntities[0]);

         return true;
      }

      private ISequoiaEntity ConvertSequoiaEntity(ISequoiaEntity validEntity)
      {
         // When the lookup type is also the bound type, as for warehouse premises, the result is
         // used as is.
         if(m_Behaviour.BoundType == m_Behaviour.LookupType)
            return validEntity;

         // The bound type is known only at run time, so the generic factory call is built by
         // reflection. For the ISO country descriptor, an ICountryLookup result becomes a new
         // ICountry: like-named properties are injected from the result, and the property named by
         // BoundTypePrimaryKey is set to the result's Id.
         MethodInfo inifitializeMethod = GetType().GetMethod("MakeSequoiaEntity", BindingFlags.Instance | BindingFlags.NonPublic);
         MethodInfo initializeGenericMethod = inifitializeMethod.MakeGenericMethod(m_Behaviour.BoundType);
         var lookupEntity = (ISequoiaEntity)initializeGenericMethod.Invoke(this, null);
         lookupEntity.InjectFrom(validEntity);
         lookupEntity.GetType().GetProperty(m_Behaviour.BoundTypePrimaryKey, BindingFlags.Instance | BindingFlags.Public).SetValue(lookupEntity, validEntity.Id, null);
         return lookupEntity;
      }

      private ISequoiaEntity MakeSequoiaEntity<TEntityType>() where TEntityType : ISequoiaEntity
      {
         return m_DomainEntitiesProvider.CreateSequoiaEntity<TEntityType>();
      }


      private IList<ISequoiaEntity> QueryForMatchingRecord()
      {
         string queryText = GetQueryText();
         var query = m_Behaviour.MakeSingleMatchQuery(queryText);
         return m_LookupService.Lookup(m_Behaviour.LookupType, query).ToList();
      }


      private string GetQueryText()
      {
         // Trimming and re-casing follow the behaviour's casing, so " gb " under Upper casing
         // queries as "GB"; a casing value outside the three cases throws.
         if (string.IsNullOrEmpty(Text))
            return string.Empty;

         string enteredText = Text.Trim();

         if (string.IsNullOrEmpty(enteredText))
            return string.Empty;

         switch (m_Behaviour.CharacterCasing)
         {
            case CharacterCasing.Normal:
               return enteredText;
            case CharacterCasing.Upper:
               return enteredText.ToUpper();
            case CharacterCasing.Lower:
               return enteredText.ToLower();
            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      private void ResetErrorDetails()
      {
         ErrorText = string.Empty;
         ErrorIcon = null;
      }

      private bool IsValueCleared()
      {
         // Whitespace-only text counts as cleared and unbinds the entity, which also empties Text.
         if (!string.IsNullOrEmpty(Text.Trim()))
            return false;

         BoundEntity = null;
         return true;
      }

      /// <summary>
      /// Opens the lookup dialog when the question mark key is pressed.
      /// </summary>
      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         if (e.KeyChar == '?')
         {
            // Marking the key handled keeps the '?' out of the text before the dialog opens.
            e.Handled = true;
            DoLookup();
         }
         base.OnKeyPress(e);
      }

      #endregion

      internal void DoLookup()
      {
         // Disabled or read-only editors ignore lookup requests; a null dialog result leaves the
         // current binding untouched.
         if (!Enabled || Properties.ReadOnly)
            return;

         ILookupDialogService lookupDislogService = m_Container.Resolve<ILookupDialogService>();

         ISequoiaEntity boundEntity = PromptUserToLookupSequoiaEntity(lookupDislogService);
         if (boundEntity != null)
            BoundEntity = boundEntity;
      }

      private ISequoiaEntity PromptUserToLookupSequoiaEntity(ILookupDialogService lookupDislogService)
      {
         string queryText = GetQueryText();
         // Copied so that the added keys don't change the behaviour's own parameters; Add throws
         // if those parameters already hold either key.
         var dictionary = new Dictionary<string, object>(m_Behaviour.LookupParameters);
         dictionary.Add("ClientLookupService", m_LookupService);
         dictionary.Add("LookupText", queryText);

         var sequoiaEntity = lookupDislogService.Lookup("lookupDialog://sequoiaEntityLookupDefault",
            dictionary) as ISequoiaEntity;

         if (sequoiaEntity == null)
            return null;

         return ConvertSequoiaEntity(sequoiaEntity);
      }
   }
}
