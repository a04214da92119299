/*
 * Shows a message dialog on top of MetroForm. The caller sets Message, can pick an icon through
 * SetMessageIcon or MessageIcon, and can pick a button set through AddButtons before showing the
 * form. OnLoad does the layout: UpdateLabelSize measures the text and grows the form, the buttons
 * are placed in one centred row, ResizeForm fits the height to that row, and the form is centred
 * on its owner or the screen. OnPaint draws the icon at the left, and GetMessageLocation keeps the
 * text just right of it using the same 40-pixel cap. AddButton reuses the designer's btnOk as the
 * first entry of the buttons list, and any button click closes the form with that button's
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Logging;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Summary description for ExtendedMessageBox.
    /// </summary>
    public sealed class ExtendedMessageBox : MetroForm
    {
        #region Fields
       
        /// <summary>
        /// Requested minimum size of message bar
        /// </summary>
        private readonly Size minMessageSize;

        /// <summary>
        /// Default string format
        /// </summary>
        private readonly StringFormat stringFormat;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        
        /// <summary>
        /// Size of message icon
        /// </summary>
        private Size iconSize = new Size(32, 32);

        /// <summary>
        /// Message icon
        /// </summary>
        private Icon iconMessage = SystemIcons.Question;

        /// <summary>
        /// Text size including width and height
        /// </summary>
        private SizeF sizeF = new SizeF();

        /// <summary>
        /// Inner form padding
        /// </summary>
        private int innerPadding = 40;

        /// <summary>
        /// Buttons on message box
        /// </summary>
        private readonly List<Button> buttons = new List<Button>();
        #endregion

        #region Helper controls

        /// <summary>
        /// btnOk is the layout reference: its top sets the button row's top and its bottom sets the
        /// form's final height.
        /// </summary>
        private Button btnOk;
        /// <summary>
        /// A LinkLabel, so ranges added through Links can be clicked and handled by
        /// lblMessage_LinkClicked.
        /// </summary>
        private LinkLabel lblMessage;
        #endregion

        #region Ctors

        /// <summary>
        /// ctor
        /// </summary>
        public ExtendedMessageBox()
        {
            Font = SystemFonts.MessageBoxFont;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Layout is suspended while the scale mode, font and padding change, so a single
            // layout pass runs at ResumeLayout.
            SuspendLayout();

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = SystemFonts.MessageBoxFont;
            Padding = new Padding(1);

            ResumeLayout();

            // MeasureString uses this format when wrapping text to its maximum width: trailing
            // spaces count toward the width, nothing is clipped, and lines break at words.
            stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip);
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.Trimming = StringTrimming.Word;

            // The designer size becomes the floor that SetMessageText measures its growth from.
            MinimumSize = Size;

            // This is the room the text gets without growing the form: the client width less three
            // Origin gaps (3 × 60 = 180) and the icon width at this point (32 by default), and the
            // height up to btnOk's top less two gaps (120). It is set once here, so a later
            // MessageIcon call does not change it.
            minMessageSize = new Size(ClientSize.Width - 3 * Origin - iconSize.Width, btnOk.Top - 2 * Origin);

            lblMessage.AutoSize = true;
            lblMessage.FlatStyle = FlatStyle.System;
            lblMessage.UseCompatibleTextRendering = false;

            // The form starts with a single OK button, which AddButtons replaces.
            AddButton("OK", DialogResult.OK);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Custom padding between controls
        /// </summary>
        private int Origin
        {
            get
            {
                // With the default innerPadding this is 40 × 3 / 2 = 60; integer division rounds
                // odd results down, so a padding of 41 gives 61.
                return innerPadding * 3 / 2;
            }
        }
        #endregion

        #region Overridden methods

        /// <summary>
        /// OnLoad event handler
        /// </summary>
        /// <param name="e">event arguments</param>
        protected override void OnLoad(EventArgs e)
        {
            // Resets the floor to the size at load time, which SetMessageText then uses as its
            // base.
            MinimumSize = Size;
            // The caption is replaced by the product name on every load, so any Text set before
            // showing is overwritten.
            Text = ProductInfo.Instance.ProductName;
            base.OnLoad(e);

            // In the designer, measuring and button layout are skipped.
            if (DesignMode)
            {
                return;
            }

            UpdateLabelSize();

            // The row width counts each button plus one innerPadding per button: three 72-pixel
            // buttons give 216 + 3 × 40 = 336.
            int buttonWidth = 0;
            foreach (Button bt in buttons)
            {
                buttonWidth += bt.Width;
            }
            buttonWidth += buttons.Count * innerPadding;

            Size size = ClientSize;
            // The form is widened when the row plus a 40-pixel margin on each side does not fit,
            // e.g. 336 + 80 = 416; the outer Size with its width replaced is assigned as
            // ClientSize.
            if (size.Width < buttonWidth + innerPadding + innerPadding)
            {
                Size formSize = Size;
                formSize.Width = buttonWidth + innerPadding + innerPadding;
                ClientSize = formSize;
            }

            // Centres the row: at 416 wide, left = (416 − 336) / 2 = 40, and the buttons land at
            // 40, 152 and 264, each step being one button width plus innerPadding; all share
            // btnOk's top.
            int left = (ClientSize.Width - buttonWidth) / 2;
            int top = btnOk.Location.Y;
            
            foreach (Button bt in buttons)
            {
                bt.Location = new Point(left, top);
                left += bt.Width + innerPadding;
            }

            // The height is fitted only after the buttons are placed, because it is read from
            // btnOk's bottom.
            ResizeForm();

            if (Owner == null)
            {
                CenterToScreen();
            }
            else
            {
                CenterToParent();
            }
        }

        /// <summary>
        /// Get location of message
        /// </summary>
        private Point GetMessageLocation()
        {
            // The text starts two Origins in and one down, (120, 60) with defaults, then moves
            // right by the icon width capped at 40: a 32-pixel icon gives (152, 60), a 48-pixel
            // icon gives (160, 60), and no icon gives (120, 60).
            Point pos = new Point(2 * Origin, Origin);
            if (iconMessage != null)
            {
                if ((iconMessage.Width > 40) || (iconMessage.Height > 40))
                {
                    pos.X += 40;
                }
                else
                {
                    pos.X += iconMessage.Width;
                }
            }

            return pos;
        }

        /// <summary>
        /// OnPaint event hanlder
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            PointF pos = new PointF(2 * Origin, Origin);

            if (iconMessage != null)
            {
                // Icons larger than 40 pixels in either dimension are scaled into a 40 × 40 box at
                // (Origin, Origin); smaller ones are drawn at their own size, matching the offset
                // GetMessageLocation adds for the text.
                if ((iconMessage.Width > 40) || (iconMessage.Height > 40))
                {
                    Rectangle rect = new Rectangle(Origin, Origin, 40, 40);
                    e.Graphics.DrawIcon(iconMessage, rect);
                    pos.X += 40;
                }
                else
                {
                    e.Graphics.DrawIcon(iconMessage, Origin, Origin);
                    pos.X += iconMessage.Width;
                }
            }
        }

        /// <summary>
        /// Set message size
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private Size SetMessageText(string message)
        {
            Size textSize = MeasureString(message);

            // dx and dy are how far the measured text exceeds minMessageSize; either one can be
            // negative.
            int dx = textSize.Width - minMessageSize.Width;
            int dy = textSize.Height - minMessageSize.Height;

            // The width grows only when the text is wider, by exactly the excess over the floor
            // width, and btnOk moves right by half of it, e.g. dx = 300 moves it 150.
            if (dx > 0)
            {
                Width = MinimumSize.Width + dx;
                btnOk.Left += dx / 2;
            }
            // The height follows dy in both directions: a shorter text lowers it below the floor
            // and a taller one raises it, and the floor height moves along with it. Only a
            // non-positive result is skipped.
            int newHeight = MinimumSize.Height + dy;
            if (newHeight > 0)
            {
                MinimumSize = new Size(MinimumSize.Width, newHeight);
                Height = newHeight;
            }

            // The measured box is returned so UpdateLabelSize can cap the label with it.
            return textSize;
        }

        /// <summary>
        /// Calculate size of string
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private Size MeasureString(string text)
        {
            Size size = new Size(0, 0);

            // Reading Handle creates the window if it does not exist yet; the Message setter waits
            // for IsHandleCreated before measuring.
            Graphics gfx = Graphics.FromHwnd(Handle);

            // While the top-level form is hidden, an empty rectangle at the origin is passed, so
            // the working area comes from the screen that contains that point.
            Rectangle srvArea = TopLevelControl.Visible ? TopLevelControl.Bounds : new Rectangle(0, 0, 0, 0);

            srvArea = Screen.GetWorkingArea(srvArea);
            // The wrap width is half the working area but at least 400: a 1920-pixel area gives
            // 960, and a 700-pixel area gives 400.
            int maxWidth = srvArea.Width / 2;
            if(maxWidth < 400)
            {
                maxWidth = 400;
            }

            sizeF = gfx.MeasureString(text, Font, maxWidth, stringFormat);
            // Fractional sizes round up by truncating and adding one, so 123.4 becomes 124 and an
            // exact 123.0 also becomes 124.
            size.Width = ((int)sizeF.Width + 1);
            size.Height = ((int)sizeF.Height + 1);

            return size;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set message icon
        /// </summary>
        public Icon MessageIcon
        {
            set
            {
                iconMessage = value;
                // A null icon means no icon is drawn and the text starts at 2 × Origin.
                if (iconMessage == null)
                {
                    iconSize = Size.Empty;
                }
                else
                {
                    iconSize = iconMessage.Size;
                }
            }
        }

        /// <summary>
        /// Set message icon according to type
        /// </summary>
        /// <param name="iconType"></param>
        public void SetMessageIcon(MessageBoxIcon iconType)
        {
            MessageBoxIcon icon = iconType;
            // Error and Stop share Hand's value, Warning shares Exclamation's and Information
            // shares Asterisk's, so they land in the same cases; None falls to default and removes
            // the icon.
            switch (icon)
            {
                case MessageBoxIcon.Asterisk:
                    MessageIcon = SystemIcons.Asterisk;
                    break;
                case MessageBoxIcon.Hand:
                    MessageIcon = SystemIcons.Error;
                    break;
                case MessageBoxIcon.Exclamation:
                    MessageIcon = SystemIcons.Exclamation;
                    break;
                case MessageBoxIcon.Question:
                    MessageIcon = SystemIcons.Question;
                    break;
                default:
                    MessageIcon = null;
                    break;
            }
        }

        /// <summary>
        /// Add button to message box
        /// </summary>
        /// <param name="buttonText"></param>
        /// <param name="dr"></param>
        private void AddButton(string buttonText, DialogResult dr)
        {
            Button bt;

            // The first button reuses btnOk, which the designer made the AcceptButton. Further
            // buttons are created and added straight to the form, copying btnOk's anchor, style
            // and size; they grow with their text but never shrink below that size.
            if (buttons.Count == 0)
            {
                bt = btnOk;
            }
            else
            {
                bt = new Button();
                bt.Anchor = btnOk.Anchor;
                bt.FlatStyle = btnOk.FlatStyle;
                bt.Size = btnOk.Size;
                bt.AutoSizeMode = AutoSizeMode.GrowOnly;
                bt.AutoSize = true;
                // Each new button copies the previous button's TabIndex.
                bt.TabIndex = buttons[buttons.Count - 1].TabIndex;
                Controls.Add(bt);
            }
            bt.Text = buttonText;
            bt.Visible = true;
            bt.DialogResult = dr;
            // Every button, including the reused btnOk, is hooked to Btn_Click.
            bt.Click += Btn_Click;
            bt.Padding = new Padding(Padding.Left, 0, Padding.Right, 0);

            buttons.Add(bt);
        }

        /// <summary>
        /// Add buttons
        /// </summary>
        /// <param name="btns"></param>
        public void AddButtons(MessageBoxButtons btns)
        {
            // The default OK button from the constructor is replaced by the requested set.
            if (buttons.Count == 1)
            {
                // Only a list of exactly one button is cleared. The handler is detached first
                // because the next AddButton attaches it to btnOk again.
                btnOk.Click -= Btn_Click;
                buttons.Clear();
            }

            // A value matching no case adds no buttons.
            switch (btns)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    AddButton("Abort", DialogResult.Abort);
                    AddButton("Retry", DialogResult.Retry);
                    AddButton("Ignore", DialogResult.Ignore);
                    break;
                case MessageBoxButtons.OK:
                    AddButton("OK", DialogResult.OK);
                    break;
                case MessageBoxButtons.OKCancel:
                    AddButton("OK", DialogResult.OK);
                    AddButton("Cancel", DialogResult.Cancel);
                    break;
                case MessageBoxButtons.RetryCancel:
                    AddButton("Retry", DialogResult.Retry);
                    AddButton("Cancel", DialogResult.Cancel);
                    break;
                case MessageBoxButtons.YesNo:
                    AddButton("Yes", DialogResult.Yes);
                    AddButton("No", DialogResult.No);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AddButton("Yes", DialogResult.Yes);
                    AddButton("No", DialogResult.No);
                    AddButton("Cancel", DialogResult.Cancel);
                    break;
            }
        }

        /// <summary>
        /// Button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(Object sender, EventArgs e)
        {
            // Only buttons are hooked to this handler, so sender is a Button; its DialogResult
            // becomes the form's before the form closes.
            Button btn = (Button) sender;
            DialogResult = btn.DialogResult;
            Close();
        }

        /// <summary>
        /// Set new form size
        /// </summary>
        private void ResizeForm()
        {
            // Anchors are cleared while ClientSize changes, so the bottom-anchored buttons do not
            // move with the new height. Every button then gets btnOk's original anchor back, even
            // if resizing throws.
            AnchorStyles oldStyle = btnOk.Anchor;

            try
            {
                SuspendLayout();

                foreach (Button btn in buttons)
                {
                    btn.Anchor = AnchorStyles.None;
                }

                // The new client height ends one innerPadding below btnOk's bottom.
                int heigth = btnOk.Bottom + innerPadding;
                ClientSize = new Size(ClientSize.Width, heigth);
            }
            finally
            {
                foreach (Button btn in buttons)
                {
                    btn.Anchor = oldStyle;
                }
                ResumeLayout(false);
                PerformLayout();
            }
        }
        #endregion

        #region Public members

        /// <summary>
        /// Get message label links
        /// </summary>
        public LinkLabel.LinkCollection Links
        {
            get
            {
                // Callers add link ranges here; a string in a link's LinkData is what a click
                // opens.
                return lblMessage.Links;
            }
        }
        /// <summary>
        /// Get error message
        /// </summary>	
        public string Message
        {
            get
            {
                return lblMessage.Text;
            }
            set
            {
                lblMessage.Text = value;

                // Before the handle exists, sizing waits for OnLoad, which calls UpdateLabelSize
                // itself.
                if (IsHandleCreated)
                {
                    UpdateLabelSize();
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Udpates bounds of labels text
        /// </summary>
        private void UpdateLabelSize()
        {
            Point pos = GetMessageLocation();
            lblMessage.Location = pos;

            Size textSize = SetMessageText(lblMessage.Text);
            // MaximumSize caps the auto-sized label at the measured box, so it wraps at the width
            // MeasureString used; the label then takes its preferred size within that cap.
            lblMessage.MaximumSize = textSize;
            lblMessage.Size = lblMessage.PreferredSize;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.LinkLabel();
            this.usrBottomBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // usrBottomBar
            // 
            this.usrBottomBar.Controls.Add(this.btnOk);
            this.usrBottomBar.Location = new System.Drawing.Point(0, 116);
            this.usrBottomBar.Size = new System.Drawing.Size(414, 47);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(331, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(126, 74);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(59, 13);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TabStop = true;
            this.lblMessage.Text = "linkLabel1";
            this.lblMessage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMessage_LinkClicked);
            // 
            // ExtendedMessageBox
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(414, 163);
            this.Controls.Add(this.lblMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtendedMessageBox";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "ExtendedMessageBox";
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.usrBottomBar, 0);
            this.usrBottomBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void lblMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only string LinkData is used, and a null or empty string does nothing. Otherwise the
            // string goes to Process.Start, and any exception is passed to MetroMessage.Exception
            // instead of escaping the event.
            String linkAddress = e.Link.LinkData as String;

            if (String.IsNullOrEmpty(linkAddress))
            {
                return;
            }

            try
            {
                Process.Start(linkAddress);
            }
            catch (Exception ex)
            {

                MetroMessage.Exception(ex);
            }
        }

        #endregion
    }
}
