/*
 * A Krypton panel that wraps a borderless TextBox to give it a hint, optional masking, a border
 * image and an optional flag icon. The box's Enter handler clears the hint and turns masking on,
 * and its Leave handler restores an unmasked grey hint when the box is left empty. OnPaint draws
 * the border and flag for the current focus state and lays the box out again on every paint. The
 * Text property reports text equal to the hint as empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    public class CLEdit : KryptonPanel
    {
        #region Field
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent, so the constructor must call that before configuring or
        /// wiring the box.
        /// </summary>
        public TextBox Edit;
        private Image _imgFlagNormal;
        private Image _imgFlagActive;
        private string _textHint;
        private bool _passwordChar;
        #endregion

        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            Edit = new TextBox();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            Edit.Location = new Point(0, 0);
            Edit.Name = "Edit";
            Edit.Size = new Size(100, 21);
            Edit.TabIndex = 0;
            base.Size = new Size(390, 97);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Attribute
        [Browsable(true), DefaultValue(null)]
        public Image ImageFlagNormal
        {
            get
            {
                return _imgFlagNormal;
            }
            set
            {
                _imgFlagNormal = value;
            }
        }

        [Browsable(true), DefaultValue(null)]
        public Image ImageFlagActive
        {
            get
            {
                return _imgFlagActive;
            }
            set
            {
                _imgFlagActive = value;
            }
        }

        [Browsable(true), DefaultValue("")]
        public string Hint
        {
            get
            {
                return _textHint;
            }
            set
            {
                _textHint = value;
                // The new hint replaces whatever is in the box, and the Text getter then reports
                // it as "".
                Edit.Text = _textHint;
            }
        }

        [Browsable(true), DefaultValue(false)]
        public bool IsPasswordChar
        {
            get
            {
                return _passwordChar;
            }
            set
            {
                _passwordChar = value;
            }
        }

        [DefaultValue("")]
        public string Text
        {
            get
            {
                // For example, with Hint "User" and the box showing "User", this returns "".
                if (!Edit.Text.Equals(_textHint))
                    return Edit.Text;
                else
                    return "";
            }
            set
            {
                Edit.Text = value;
                // Non-empty text turns black and is masked only if masking is on and it is not the
                // hint; empty text only turns grey.
                if (value.Length > 0)
                {
                    Edit.ForeColor = Color.Black;
                    if (_passwordChar && !value.Equals(_textHint))
                        Edit.PasswordChar = '*';
                }
                else
                {
                    Edit.ForeColor = Color.FromArgb(0xd3, 0xd3, 0xd3);
                }
            }
        }

        [Browsable(true)]
        public Font TextFont
        {
            get
            {
                return Edit.Font;
            }
            set
            {
                Edit.Font = value;
            }
        }
        #endregion

        public CLEdit()
            : base()
        {
            // Set before anything reads it, because the Length checks in the Enter and Leave
            // handlers and OnPaint would fail on null.
            _textHint = "";
            InitializeComponent();
            this.StateCommon.Color1 = Color.Transparent;
            this.StateCommon.Color2 = Color.Transparent;
            // With a transparent, undrawn background, the images painted in OnPaint are what
            // shows.
            this.StateCommon.Draw = InheritBool.False;
            Edit.Visible = true;
            Edit.ForeColor = Color.FromArgb(0xd3, 0xd3, 0xd3);
            Edit.BorderStyle = BorderStyle.None;
            Edit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            Edit.Enter += new EventHandler(txt_Enter);
            Edit.Leave += new EventHandler(txt_Leave);
            Controls.Add(Edit);
        }

        private void txt_Enter(object sender, EventArgs e)
        {
            try
            {
                // Masking is switched on after any hint is cleared, so the hint itself is
                // never shown as asterisks.
                if (_textHint.Length > 0 && Edit.Text.Equals(_textHint))
                {
                    Edit.Text = string.Empty;
                    Edit.ForeColor = Color.Black;
                }
                if (_passwordChar)
                    Edit.PasswordChar = '*';
                // Repaint so OnPaint switches to the active border and flag.
                Invalidate();
            }
            catch
            {
            }
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_textHint.Length > 0 && Edit.Text.Length == 0)
                {
                    // Unmask before restoring the hint so it reads as plain text.
                    if (_passwordChar)
                        Edit.PasswordChar = '\0';
                    Edit.Text = _textHint;
                    Edit.ForeColor = Color.FromArgb(0xd3, 0xd3, 0xd3);
                }
                Invalidate();
            }
            catch
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Edit.Focused)
                e.Graphics.DrawImage(Properties.Resources.editbord_active, new Rectangle(0, 0, this.Width, this.Height));
            else
            {
                e.Graphics.DrawImage(Properties.Resources.editbord, new Rectangle(0, 0, this.Width, this.Height));
                // An unfocused empty box is refilled with the hint here, but its colour is not
                // changed.
                if (Edit.Text.Length == 0)
                    Edit.Text = _textHint;
            }
            // Layout is a 6 px margin, then the flag and a 6 px gap. With width 200 and a 16 px
            // flag, nLeft becomes 28 and the box is 200-28-3 = 169 wide.
            int nLeft = 6;
            if (_imgFlagNormal != null)
            {
                // The active image is used only when the box is focused and that image is set. No
                // flag is drawn unless a normal image exists.
                Image imgFlag = (Edit.Focused && _imgFlagActive != null) ? _imgFlagActive : _imgFlagNormal;
                e.Graphics.DrawImage(imgFlag, new Point(nLeft, (this.Height - imgFlag.Height) / 2));
                nLeft += imgFlag.Width + 6;
            }

            Edit.Left = nLeft;
            Edit.Width = this.Width - nLeft - 3;
            // This centres the box vertically; a 97 px panel with a 21 px box gives Top = 38.
            Edit.Top = (this.Height - Edit.Height) / 2;            
        }
    }
}
