/*
 * Draws a SimpleButton from a set of images, one each for normal, mouse-over, pressed and
 * disabled, in place of the standard painting. Mouse and focus events move the private State
 * between Normal, MouseOver and Pressed. Each change of state, or of an image, recomputes the
 * current image through SetCurrentImage, which also resizes the button to that image. OnPaint then
 * draws the current image, or a plain button when there is none.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public class CustomButton : SimpleButton
    {

        private CustomButtonState m_ButtonState;
        /// <summary>
        /// This is the image OnPaint draws. It is chosen by SetCurrentImage from Enabled and
        /// m_ButtonState.
        /// </summary>
        private Image m_CurrentImage;
        /// <summary>
        /// This stays true between mouse enter and leave, so that releasing the mouse can decide
        /// between MouseOver and Normal.
        /// </summary>
        private bool m_IsMouseOver;

        private Image m_ImageFocused;
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to be displayed while the button state is in normal state")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageFocused
        {
            get
            {
                return m_ImageFocused;
            }
            set
            {
                m_ImageFocused = value;
                // Each image setter recomputes the current image at once, so the change is picked
                // up on the next repaint.
                SetCurrentImage();
            }
        }

        private Image m_ImageNormal;
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to be displayed while the button has focus")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageNormal
        {
            get
            {
                return m_ImageNormal;
            }
            set
            {
                m_ImageNormal = value;
                SetCurrentImage();
            }
        }

        private Image m_ImageDisabled;
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to be displayed while the button is disabled")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageDisabled
        {
            get
            {
                return m_ImageDisabled;
            }
            set
            {
                m_ImageDisabled = value;
                SetCurrentImage();
            }
        }

        private Image m_ImagePressed;
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to be displayed while the button state is pressed")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImagePressed
        {
            get
            {
                return m_ImagePressed;
            }
            set
            {
                m_ImagePressed = value;
                SetCurrentImage();
            }
        }

        private Image m_ImageMouseOver;
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to be displayed while the button state is MouseOver")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image ImageMouseOver
        {
            get
            {
                return m_ImageMouseOver;
            }
            set
            {
                m_ImageMouseOver = value;
                SetCurrentImage();
            }
        }

        public CustomButtonState State
        {
            get { return m_ButtonState; }
            private set
            {
                // Returning on an unchanged state avoids a needless image lookup and repaint on
                // repeated mouse events.
                if (m_ButtonState == value)
                {
                    return;
                }
                m_ButtonState = value;
                SetCurrentImage();
                Invalidate();
            }
        }
        
        public CustomButton()
        {
            State = CustomButtonState.Normal;
        }

        private void SetCurrentImage()
        {
            // A disabled button always shows ImageDisabled, whatever its state.
            if (!Enabled)
            {
                m_CurrentImage = ImageDisabled;
                return;
            }

            switch (m_ButtonState)
            {
                case (CustomButtonState.Pressed):
                    m_CurrentImage = ImagePressed;
                    break;

                case (CustomButtonState.MouseOver):
                    m_CurrentImage = ImageMouseOver;
                    break;

                case (CustomButtonState.Normal):
                    m_CurrentImage = ImageNormal;
                    break;

                default:
                    return;
            }

            // A null image leaves the size as it is. Otherwise the button takes exactly the
            // image's size, which lets OnPaint draw it unscaled at 0,0.
            if (m_CurrentImage != null)
            {
                Size = m_CurrentImage.Size;
            }
        }

        /// <summary>
        /// Base painting is not called, so the image or a standard button face is the only thing
        /// drawn, with a focus rectangle added over it when the button has focus.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_CurrentImage == null)
            {
                ControlPaint.DrawButton(e.Graphics, e.ClipRectangle, ButtonState.Normal);
            }
            else
            {
                e.Graphics.DrawImageUnscaled(m_CurrentImage, 0, 0);
            }

            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, e.ClipRectangle);
            }
        }
        #region Mouse Events
        //Keeps track of the mouse state to preserve the display, while mouse down
        //even if the mouse leaves the cursor
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            m_IsMouseOver = true;
            State = CustomButtonState.MouseOver;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            m_IsMouseOver = false;
            // Leaving the button with the left button still held keeps it pressed, so the pressed
            // look holds while dragging outside.
            State = MouseButtons == MouseButtons.Left ? CustomButtonState.Pressed : CustomButtonState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            State = CustomButtonState.Pressed;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            State = m_IsMouseOver ? CustomButtonState.MouseOver : CustomButtonState.Normal;
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Enabled is not part of State, so the image has to be chosen again and repainted
            // here.
            SetCurrentImage();
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            State = CustomButtonState.Normal;
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            // Keyboard focus shows the mouse-over image, and losing focus goes back to Normal.
            State = CustomButtonState.MouseOver;
        }
        #endregion
        
    }
}
