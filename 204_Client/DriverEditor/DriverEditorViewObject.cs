/*
 * Wraps a driver detail entity for an editor view. It keeps the driver's photo both as a
 * displayable bitmap and as bytes, validates the wrapped entity on demand, and raises change
 * notifications. The constructor decodes the entity's photo bytes through the DisplayPhoto setter,
 * which re-encodes the image as BMP into Photo and raises DisplayPhotoChanged. Validate runs the
 * entity's rules only while IsValidated is false, and announces IsValid on a UI context when one
 * is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    public class DriverEditorViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        private readonly IDriverDetail m_DriverDetail;
        private Bitmap m_DisplayPhoto;

        #region Implementation of INotifyPropertyChanged
        
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public ISequoiaEntity WrappedEntity
        {
            get { return m_DriverDetail; }
        }

        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        #region Implementation of ISequoiaEntityWrapper

        public IList<string> IdentificationTypes { get; set; }

        #region Properties

        public string IdentificationType { get; set; }

        public string Name { get; set; }

        public string DriverId { get; set; }

        public string ContactNumber { get; set; }

        public string DefaultVehicle { get; set; }

        public string EmailAddress { get; set; }

        public string TransportCompany { get; set; }

        public byte[] Photo { get; set; }

        public Bitmap DisplayPhoto
        {
            get { return m_DisplayPhoto; }
            // Photo always follows this setter: a bitmap becomes BMP bytes, even if the entity
            // held another format, and null becomes an empty array rather than null.
            set
            {
                m_DisplayPhoto = value;

                if (value != null)
                {
                    // The bytes are saved from a copy of the assigned bitmap, not from the
                    // caller's instance.
                    var bitmap565 = new Bitmap(value);

                    using (var memory = new MemoryStream())
                    {
                        bitmap565.Save(memory, ImageFormat.Bmp);

                        Photo = memory.ToArray();
                    }
                }
                else
                {
                    m_DisplayPhoto = null;
                    Photo = new byte[0];
                }

                RaiseDisplayPhotoChanged();
            }
        }

        #endregion

        #region IDirtyDataSupport

        public bool IsDirty { get; set; }

        #endregion

        #endregion

        public DriverEditorViewObject(IDriverDetail driverDetail)
        {
            this.m_DriverDetail = driverDetail;
            // This goes through the setter, so Photo is rebuilt from the decoded image.
            // DisplayPhotoChanged fires with no subscribers yet.
            DisplayPhoto = ConvertDriverPhotoToBitmap(driverDetail.Photo);
        }

        private Bitmap ConvertDriverPhotoToBitmap(byte[] photo)
        {
            // A missing or empty photo yields null, which the setter turns into an empty Photo
            // array.
            if (photo == null || photo.Length == 0)
            {
                return null;
            }

            using (var memory = new MemoryStream(photo))
            using (var image = new Bitmap(memory))
            {
                // A copy is returned because a Bitmap built from a stream needs that stream to
                // stay open, and this stream is disposed on exit.
                return new Bitmap(image);    
            }
        }

        #region Validation

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // Nothing here sets IsValidated. Once a caller sets it, later calls skip validation
            // and return the stored list unchanged.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                if (PropertyChanged != null)
                {
                    // With a UI context, the IsValid notification is queued asynchronously on it.
                    // Otherwise it is raised on the calling thread.
                    if (uiContext != null)
                        uiContext.SafeInvokeAsync(x =>
                                                  PropertyChanged(this, new PropertyChangedEventArgs(
                                                                            this.GetMemberName(y => y.IsValid))));
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                }
            }

            return ValidationErrors;
        }


        #endregion

        /// <summary>
        /// Raised on every DisplayPhoto assignment, including null.
        /// </summary>
        public event EventHandler DisplayPhotoChanged;

        private void RaiseDisplayPhotoChanged()
        {
            if (DisplayPhotoChanged != null)
            {
                DisplayPhotoChanged(this, EventArgs.Empty);
            }
        }
    }
}
