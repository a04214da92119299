/*
 * Configures the look, position, size, tab order and captions of the controls that make up several
 * rows of DependencyViewerOptionsForm, with captions such as certificates, DDL triggers, remote
 * service bindings and symmetric keys. Each row follows one grid: a 16x16 picture box at x=8, a
 * caption label at x=32, a drop-down list at x=160, and two 50-pixel color buttons at x=289 and
 * x=357 whose field names end in Shape and Text. InitializeKeyAndBindingRows does all of it by
 * assigning properties of controls already held in fields of the partial class. It constructs no
 * controls, only Font, Point, Size and Color values, so every field it touches must hold an
 * instance before it runs. Colors come from a small set of gray levels, given as equal red, green
 * and blue values and repeated from control to control, so the rows share one look.
 */
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Forms
{
    public partial class DependencyViewerOptionsForm : MetroForm
    {
        #region Controls
        /// <summary>
        /// Each statement sets one property of one control held in a field; if a field is still
        /// null when its first statement runs, that statement throws NullReferenceException and the
        /// remaining controls are left unstyled. The method never touches any Controls collection,
        /// and a WinForms control only appears once it belongs to a container, so placing these
        /// controls on the form is not done here. The blocks do not follow the on-screen row order:
        /// certificates, symmetric key, remote binding and DDL trigger controls are interleaved.
        /// </summary>
        private void InitializeKeyAndBindingRows()
        {
            // 
            // cbxCertificatesShape
            // 
            this.cbxCertificatesShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // FromArgb with three arguments makes a fully opaque color, and equal red, green and
            // blue values give a neutral gray, where lower is darker. Gray 38 is the darkest text
            // tone in the palette and is used for selected, pressed and window text. Gray 68 is
            // used for normal-state and label text, so a highlighted value reads slightly darker
            // than an unhighlighted one.
            this.cbxCertificatesShape.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // Every combo in these rows starts at x=160. The y value of 71 puts this combo in the
            // certificates row, where the caption label also sits at y=71. That label starts at
            // x=32 and is 132 wide, so its box runs to x=164 and extends 4 pixels past the combo's
            // left edge.
            this.cbxCertificatesShape.Location = new System.Drawing.Point(160, 71);
            // Name repeats the field name. WinForms lookups such as Controls.Find or the string
            // indexer on a Controls collection match this string, not the field. Renaming the
            // field without updating Name leaves any such lookup on the old text, and the same
            // holds for every Name assignment below.
            this.cbxCertificatesShape.Name = "cbxCertificatesShape";
            // The highlighted list item is drawn as gray 38 text on gray 223, the same pair the
            // Pressed and Selected state styles use further down. An item therefore looks the same
            // whether it is highlighted in the list or shown while the control is pressed.
            this.cbxCertificatesShape.SelectedItemFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxCertificatesShape.SelectedItemFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // All combos here are 120x22. Starting at x=160, this one ends at x=280, which leaves
            // a 9-pixel gap before the shape color button at x=289. A wider combo would run into
            // that button unless both button columns move right by the same amount.
            this.cbxCertificatesShape.Size = new System.Drawing.Size(120, 22);
            // When disabled, the combo switches to a gray 246 background with gray 160 text,
            // compared with white and gray 68 in the normal state below. The lighter text on a
            // near-white field is the only visual difference between the two states that these
            // styles define.
            this.cbxCertificatesShape.StateStyles.DisabledFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.cbxCertificatesShape.StateStyles.DisabledFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.cbxCertificatesShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.cbxCertificatesShape.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            // Pressed and Selected state styles both use the gray 223 and gray 38 pair, so the
            // combo looks the same while pressed as while selected.
            this.cbxCertificatesShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxCertificatesShape.StateStyles.PressedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxCertificatesShape.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxCertificatesShape.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // Tab order follows ascending TabIndex among controls that share a parent, not the
            // order of these statements. The other combos here take small numbers next to their
            // own color buttons, for example 33, 34 and 35 in the remote service binding row. This
            // combo uses 132, a value in the range the labels and picture boxes use, so keyboard
            // focus reaches it only after every lower-numbered sibling.
            this.cbxCertificatesShape.TabIndex = 132;
            this.cbxCertificatesShape.UseCompatibleTextRendering = false;
            this.cbxCertificatesShape.UseThemes = false;
            // Unlike the other combos configured in this method, this block assigns no BackColor,
            // BorderStyle, ComboStyle or ControlAppearance. Those properties keep whatever values
            // the control already holds when the method runs.
            this.cbxCertificatesShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblCertificates
            // 
            this.lblCertificates.BackColor = System.Drawing.Color.Transparent;
            // Labels use gray 68, the same tone as the combos' normal-state text, so a caption and
            // an unhighlighted combo value read alike. The Transparent background set just above
            // lets the parent's background show through the caption.
            this.lblCertificates.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            // Captions start at x=32. The 16-pixel icon at x=8 ends at x=24, which leaves an
            // 8-pixel gap between icon and caption in every row.
            this.lblCertificates.Location = new System.Drawing.Point(32, 71);
            this.lblCertificates.Name = "lblCertificates";
            // The height of 16 matches the 16x16 icons, so a caption and its icon at the same y
            // line up. Most captions here are 132 wide; the DDL trigger caption uses 128.
            this.lblCertificates.Size = new System.Drawing.Size(132, 16);
            // The caption text has no ampersand, so it defines no mnemonic, and a WinForms Label
            // does not take keyboard focus itself. This number therefore only places the label
            // among its siblings' TabIndex values.
            this.lblCertificates.TabIndex = 136;
            // This is the visible caption. It is independent of both Name and the field name, so
            // renaming either leaves the text the user sees unchanged.
            this.lblCertificates.Text = "Certificates";
            // 
            // colorSymetricKeyShape
            // 
            this.colorSymetricKeyShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The color button has a nested ColorPicker object with its own border, font, colors,
            // size and VisualStyle. The button itself uses Office2007 while the picker uses
            // Office2003, and neither setting follows the other, so restyling one leaves the other
            // as it is.
            this.colorSymetricKeyShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorSymetricKeyShape.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // Each button's picker is given its own new Segoe UI 8.25-point Font object. The same
            // statement is repeated in every color button block, so changing the picker font means
            // editing each block.
            this.colorSymetricKeyShape.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorSymetricKeyShape.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // The picker's location of (0, 0) and its 100x100 size are the same for every color
            // button in this method. All pickers therefore share one size.
            this.colorSymetricKeyShape.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorSymetricKeyShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyShape.ColorPicker.Name = "";
            // The picker starts with gray 38 selected, and the button's own SelectedColor, set
            // further down, is also gray 38. The two values are assigned separately, so changing
            // the initial color in only one place leaves the button and its picker starting with
            // different selections.
            this.colorSymetricKeyShape.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // Both the more-colors button and tool tips are switched off on the picker, and this
            // is the same in every color button block here.
            this.colorSymetricKeyShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorSymetricKeyShape.ColorPicker.ShowToolTips = false;
            this.colorSymetricKeyShape.ColorPicker.Size = new System.Drawing.Size(100, 100);
            // All four picker state styles (normal, hot, pressed and selected) use white, so the
            // picker's background stays the same whatever the mouse does. The button itself is
            // different: its hover and pressed backgrounds below are gray 223 and gray 187.
            this.colorSymetricKeyShape.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyShape.ColorPicker.TabIndex = 0;
            this.colorSymetricKeyShape.ColorPicker.UseThemes = false;
            this.colorSymetricKeyShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // Gray 171 is the one border tone in this method. It is used by every combo, every
            // color button and every nested picker, so changing the border look means changing
            // every FlatBorderColor line.
            this.colorSymetricKeyShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // Shape buttons sit at x=289 and text buttons at x=357; at 50 pixels wide they span
            // 289 to 339 and 357 to 407, an 18-pixel gap between them. The y value of 430 is one
            // pixel above the symmetric key combo, icon and caption at y=431. Every row here keeps
            // the same one-pixel offset, for example 310/311, 118/119 and 46/47.
            this.colorSymetricKeyShape.Location = new System.Drawing.Point(289, 430);
            this.colorSymetricKeyShape.Name = "colorSymetricKeyShape";
            this.colorSymetricKeyShape.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // The focus rectangle is turned off, yet the button still has a TabIndex (43), so
            // keyboard focus can rest on it between the symmetric key combo at 42 and the text
            // button at 44.
            this.colorSymetricKeyShape.ShowFocusRectangle = false;
            // The button is 20 tall against the combo's 22. In this row the button spans y=430 to
            // 450 and the combo spans y=431 to 453, so their bottom edges differ by three pixels.
            this.colorSymetricKeyShape.Size = new System.Drawing.Size(50, 20);
            this.colorSymetricKeyShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            // The button rests on white, lightens to gray 223 on hover and darkens to gray 187
            // when pressed. Gray 187 is the darkest background in the palette, so a press looks
            // deeper than a hover.
            this.colorSymetricKeyShape.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorSymetricKeyShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The shape button's TabIndex sits between its row's combo and text button (42, 43,
            // 44), so Tab moves left to right across the row.
            this.colorSymetricKeyShape.TabIndex = 43;
            this.colorSymetricKeyShape.UseColorName = false;
            this.colorSymetricKeyShape.UseThemes = false;
            this.colorSymetricKeyShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorRemoteServiceBindingShape
            // 
            this.colorRemoteServiceBindingShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // This block matches the symmetric key shape button line for line. Across all color
            // buttons in this method, only Location, Name and TabIndex differ, so a style change
            // has to be copied into each block to keep them alike.
            this.colorRemoteServiceBindingShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorRemoteServiceBindingShape.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorRemoteServiceBindingShape.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorRemoteServiceBindingShape.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRemoteServiceBindingShape.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorRemoteServiceBindingShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingShape.ColorPicker.Name = "";
            this.colorRemoteServiceBindingShape.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRemoteServiceBindingShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorRemoteServiceBindingShape.ColorPicker.ShowToolTips = false;
            this.colorRemoteServiceBindingShape.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorRemoteServiceBindingShape.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingShape.ColorPicker.TabIndex = 0;
            this.colorRemoteServiceBindingShape.ColorPicker.UseThemes = false;
            this.colorRemoteServiceBindingShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorRemoteServiceBindingShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The y value of 310 places this button in the remote service binding row, one pixel
            // above that row's combo, icon and caption at y=311.
            this.colorRemoteServiceBindingShape.Location = new System.Drawing.Point(289, 310);
            this.colorRemoteServiceBindingShape.Name = "colorRemoteServiceBindingShape";
            this.colorRemoteServiceBindingShape.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRemoteServiceBindingShape.ShowFocusRectangle = false;
            this.colorRemoteServiceBindingShape.Size = new System.Drawing.Size(50, 20);
            this.colorRemoteServiceBindingShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingShape.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorRemoteServiceBindingShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The remote service binding row tabs combo 33, shape 34, text 35. The route shape
            // button at 37 follows, and 36 is not assigned in this method.
            this.colorRemoteServiceBindingShape.TabIndex = 34;
            this.colorRemoteServiceBindingShape.UseColorName = false;
            this.colorRemoteServiceBindingShape.UseThemes = false;
            this.colorRemoteServiceBindingShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbxRemoteServiceBindingShape
            // 
            this.cbxRemoteServiceBindingShape.BackColor = System.Drawing.Color.White;
            // From this combo on, each combo also sets BackColor, BorderStyle, ComboStyle and
            // ControlAppearance, which the certificates combo leaves unassigned.
            this.cbxRemoteServiceBindingShape.BorderStyle = Janus.Windows.UI.BorderStyle.Solid;
            // DropDownList, the style named after the standard WinForms combo mode, lets the user
            // pick only an item already in the list rather than type a value. This method adds no
            // items, so the list is empty until items are added to it.
            this.cbxRemoteServiceBindingShape.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            // The ControlAppearance colors repeat the state styles: white control and window
            // backgrounds, gray 68 control text, gray 38 window text, and gray 223 for hover and
            // the scroll bar. Gray 223 is the same tone used for the highlighted item, so the
            // drop-down reads as one piece with the highlight.
            this.cbxRemoteServiceBindingShape.ControlAppearance.ButtonAppearance = Janus.Windows.EditControls.ButtonAppearance.Flat;
            this.cbxRemoteServiceBindingShape.ControlAppearance.ControlColor = System.Drawing.Color.White;
            this.cbxRemoteServiceBindingShape.ControlAppearance.ControlTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cbxRemoteServiceBindingShape.ControlAppearance.HoverBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxRemoteServiceBindingShape.ControlAppearance.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxRemoteServiceBindingShape.ControlAppearance.WindowColor = System.Drawing.Color.White;
            this.cbxRemoteServiceBindingShape.ControlAppearance.WindowTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxRemoteServiceBindingShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.cbxRemoteServiceBindingShape.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // This places the combo at the shared x=160 column. Its top at y=311 and its height of
            // 22 put the bottom edge at y=333, one pixel above the route shape button at y=334.
            this.cbxRemoteServiceBindingShape.Location = new System.Drawing.Point(160, 311);
            this.cbxRemoteServiceBindingShape.Name = "cbxRemoteServiceBindingShape";
            this.cbxRemoteServiceBindingShape.SelectedItemFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxRemoteServiceBindingShape.SelectedItemFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxRemoteServiceBindingShape.Size = new System.Drawing.Size(120, 22);
            this.cbxRemoteServiceBindingShape.StateStyles.DisabledFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.cbxRemoteServiceBindingShape.StateStyles.DisabledFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.cbxRemoteServiceBindingShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.cbxRemoteServiceBindingShape.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cbxRemoteServiceBindingShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxRemoteServiceBindingShape.StateStyles.PressedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxRemoteServiceBindingShape.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxRemoteServiceBindingShape.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // This combo is the first stop in its row's tab sequence, 33, followed by the shape
            // and text buttons at 34 and 35.
            this.cbxRemoteServiceBindingShape.TabIndex = 33;
            this.cbxRemoteServiceBindingShape.UseCompatibleTextRendering = false;
            this.cbxRemoteServiceBindingShape.UseThemes = false;
            this.cbxRemoteServiceBindingShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorSymetricKeyText
            // 
            this.colorSymetricKeyText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // This text button is set up the same way as the shape buttons. Only its position in
            // the right-hand column and its TabIndex tell it apart.
            this.colorSymetricKeyText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorSymetricKeyText.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorSymetricKeyText.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorSymetricKeyText.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorSymetricKeyText.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorSymetricKeyText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyText.ColorPicker.Name = "";
            this.colorSymetricKeyText.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorSymetricKeyText.ColorPicker.ShowMoreColorsButton = false;
            this.colorSymetricKeyText.ColorPicker.ShowToolTips = false;
            this.colorSymetricKeyText.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorSymetricKeyText.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyText.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyText.ColorPicker.TabIndex = 0;
            this.colorSymetricKeyText.ColorPicker.UseThemes = false;
            this.colorSymetricKeyText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorSymetricKeyText.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The text column starts at x=357, which is 18 pixels after the shape button ends at
            // x=339 (289 + 50). The y value of 430 is shared with the shape button in the same
            // row.
            this.colorSymetricKeyText.Location = new System.Drawing.Point(357, 430);
            this.colorSymetricKeyText.Name = "colorSymetricKeyText";
            this.colorSymetricKeyText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorSymetricKeyText.ShowFocusRectangle = false;
            this.colorSymetricKeyText.Size = new System.Drawing.Size(50, 20);
            this.colorSymetricKeyText.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSymetricKeyText.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorSymetricKeyText.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 44 closes the symmetric key row's sequence of 42, 43, 44. The next number
            // assigned here is 47, on the synonym text button.
            this.colorSymetricKeyText.TabIndex = 44;
            this.colorSymetricKeyText.UseColorName = false;
            this.colorSymetricKeyText.UseThemes = false;
            this.colorSymetricKeyText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // pbxRemoteServiceBinding
            // 
            this.pbxRemoteServiceBinding.BackColor = System.Drawing.Color.Transparent;
            // The icon column is x=8 with a 16x16 size. No Image is set in this method, so nothing
            // is drawn here until one is assigned, and the Transparent background shows the parent
            // through the empty box.
            this.pbxRemoteServiceBinding.Location = new System.Drawing.Point(8, 311);
            this.pbxRemoteServiceBinding.Name = "pbxRemoteServiceBinding";
            this.pbxRemoteServiceBinding.Size = new System.Drawing.Size(16, 16);
            this.pbxRemoteServiceBinding.TabIndex = 117;
            // TabStop is false, so the picture box is skipped by keyboard navigation and its
            // TabIndex of 117 only orders it among siblings. The next number, 118, goes to the
            // caption of the same row.
            this.pbxRemoteServiceBinding.TabStop = false;
            // 
            // pbxSymetricKey
            // 
            this.pbxSymetricKey.BackColor = System.Drawing.Color.Transparent;
            // The y value of 431 matches the symmetric key combo and caption, and is one pixel
            // below that row's color buttons at 430.
            this.pbxSymetricKey.Location = new System.Drawing.Point(8, 431);
            this.pbxSymetricKey.Name = "pbxSymetricKey";
            this.pbxSymetricKey.Size = new System.Drawing.Size(16, 16);
            this.pbxSymetricKey.TabIndex = 130;
            this.pbxSymetricKey.TabStop = false;
            // 
            // colorRemoteServiceBindingText
            // 
            this.colorRemoteServiceBindingText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The remote service binding text button uses the same configuration as every other
            // color button; only Location, Name and TabIndex differ.
            this.colorRemoteServiceBindingText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorRemoteServiceBindingText.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorRemoteServiceBindingText.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorRemoteServiceBindingText.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRemoteServiceBindingText.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorRemoteServiceBindingText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingText.ColorPicker.Name = "";
            this.colorRemoteServiceBindingText.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRemoteServiceBindingText.ColorPicker.ShowMoreColorsButton = false;
            this.colorRemoteServiceBindingText.ColorPicker.ShowToolTips = false;
            this.colorRemoteServiceBindingText.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorRemoteServiceBindingText.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingText.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingText.ColorPicker.TabIndex = 0;
            this.colorRemoteServiceBindingText.ColorPicker.UseThemes = false;
            this.colorRemoteServiceBindingText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorRemoteServiceBindingText.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The value x=357 is the text column, and y=310 is the remote service binding row, one
            // pixel above that row's combo and caption.
            this.colorRemoteServiceBindingText.Location = new System.Drawing.Point(357, 310);
            this.colorRemoteServiceBindingText.Name = "colorRemoteServiceBindingText";
            this.colorRemoteServiceBindingText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRemoteServiceBindingText.ShowFocusRectangle = false;
            this.colorRemoteServiceBindingText.Size = new System.Drawing.Size(50, 20);
            this.colorRemoteServiceBindingText.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRemoteServiceBindingText.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorRemoteServiceBindingText.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 35 ends the remote service binding row's tab sequence.
            this.colorRemoteServiceBindingText.TabIndex = 35;
            this.colorRemoteServiceBindingText.UseColorName = false;
            this.colorRemoteServiceBindingText.UseThemes = false;
            this.colorRemoteServiceBindingText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblRemoteServiceBinding
            // 
            this.lblRemoteServiceBinding.BackColor = System.Drawing.Color.Transparent;
            this.lblRemoteServiceBinding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            // The caption at y=311 sits level with its icon and combo, and one pixel below the
            // row's color buttons.
            this.lblRemoteServiceBinding.Location = new System.Drawing.Point(32, 311);
            this.lblRemoteServiceBinding.Name = "lblRemoteServiceBinding";
            this.lblRemoteServiceBinding.Size = new System.Drawing.Size(132, 16);
            // Icons and captions pair up as n and n+1: the remote service binding icon is 117 and
            // this caption is 118; the symmetric key and DDL trigger rows follow as 130/131 and
            // 112/113.
            this.lblRemoteServiceBinding.TabIndex = 118;
            // The visible caption is set here; it is independent of the Name and field strings.
            this.lblRemoteServiceBinding.Text = "Remote service bindings";
            // 
            // cbxSymetricKey
            // 
            this.cbxSymetricKey.BackColor = System.Drawing.Color.White;
            this.cbxSymetricKey.BorderStyle = Janus.Windows.UI.BorderStyle.Solid;
            // Like the other fully configured combos, this one uses DropDownList, so its value can
            // only be one of the items added to it.
            this.cbxSymetricKey.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxSymetricKey.ControlAppearance.ButtonAppearance = Janus.Windows.EditControls.ButtonAppearance.Flat;
            this.cbxSymetricKey.ControlAppearance.ControlColor = System.Drawing.Color.White;
            this.cbxSymetricKey.ControlAppearance.ControlTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cbxSymetricKey.ControlAppearance.HoverBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxSymetricKey.ControlAppearance.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxSymetricKey.ControlAppearance.WindowColor = System.Drawing.Color.White;
            this.cbxSymetricKey.ControlAppearance.WindowTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxSymetricKey.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.cbxSymetricKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // The combo at x=160, y=431 shares its y with the symmetric key icon and caption; the
            // color buttons sit at y=430.
            this.cbxSymetricKey.Location = new System.Drawing.Point(160, 431);
            this.cbxSymetricKey.Name = "cbxSymetricKey";
            this.cbxSymetricKey.SelectedItemFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxSymetricKey.SelectedItemFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxSymetricKey.Size = new System.Drawing.Size(120, 22);
            this.cbxSymetricKey.StateStyles.DisabledFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.cbxSymetricKey.StateStyles.DisabledFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.cbxSymetricKey.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.cbxSymetricKey.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cbxSymetricKey.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxSymetricKey.StateStyles.PressedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxSymetricKey.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxSymetricKey.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // The value 42 starts the symmetric key row's sequence, followed by the shape button
            // at 43 and the text button at 44.
            this.cbxSymetricKey.TabIndex = 42;
            this.cbxSymetricKey.UseCompatibleTextRendering = false;
            this.cbxSymetricKey.UseThemes = false;
            this.cbxSymetricKey.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbxDDLTriggerShape
            // 
            this.cbxDDLTriggerShape.BackColor = System.Drawing.Color.White;
            this.cbxDDLTriggerShape.BorderStyle = Janus.Windows.UI.BorderStyle.Solid;
            // This is the same DropDownList setup as the other fully configured combos.
            this.cbxDDLTriggerShape.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxDDLTriggerShape.ControlAppearance.ButtonAppearance = Janus.Windows.EditControls.ButtonAppearance.Flat;
            this.cbxDDLTriggerShape.ControlAppearance.ControlColor = System.Drawing.Color.White;
            this.cbxDDLTriggerShape.ControlAppearance.ControlTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cbxDDLTriggerShape.ControlAppearance.HoverBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxDDLTriggerShape.ControlAppearance.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxDDLTriggerShape.ControlAppearance.WindowColor = System.Drawing.Color.White;
            this.cbxDDLTriggerShape.ControlAppearance.WindowTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxDDLTriggerShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.cbxDDLTriggerShape.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // The y value of 118 is the DDL trigger row. This combo is one pixel above that row's
            // icon and caption at y=119, and level with its color buttons at 118, unlike the other
            // rows, where the combo shares the caption's y.
            this.cbxDDLTriggerShape.Location = new System.Drawing.Point(160, 118);
            this.cbxDDLTriggerShape.Name = "cbxDDLTriggerShape";
            this.cbxDDLTriggerShape.SelectedItemFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxDDLTriggerShape.SelectedItemFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxDDLTriggerShape.Size = new System.Drawing.Size(120, 22);
            this.cbxDDLTriggerShape.StateStyles.DisabledFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.cbxDDLTriggerShape.StateStyles.DisabledFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.cbxDDLTriggerShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.cbxDDLTriggerShape.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cbxDDLTriggerShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxDDLTriggerShape.StateStyles.PressedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.cbxDDLTriggerShape.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.cbxDDLTriggerShape.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            // The value 9 is the lowest combo TabIndex in this method. The DDL trigger row runs 9,
            // 10, 11 from combo to shape to text.
            this.cbxDDLTriggerShape.TabIndex = 9;
            this.cbxDDLTriggerShape.UseCompatibleTextRendering = false;
            this.cbxDDLTriggerShape.UseThemes = false;
            this.cbxDDLTriggerShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // pbxDDLTrigger
            // 
            this.pbxDDLTrigger.BackColor = System.Drawing.Color.Transparent;
            // The icon at x=8, y=119 lines up with the DDL trigger caption at y=119.
            this.pbxDDLTrigger.Location = new System.Drawing.Point(8, 119);
            this.pbxDDLTrigger.Name = "pbxDDLTrigger";
            this.pbxDDLTrigger.Size = new System.Drawing.Size(16, 16);
            // This index follows the icon-then-caption pairing, 112 here and 113 for the caption;
            // TabStop is false, as for every picture box in this method.
            this.pbxDDLTrigger.TabIndex = 112;
            this.pbxDDLTrigger.TabStop = false;
            // 
            // lblSymetricKey
            // 
            this.lblSymetricKey.BackColor = System.Drawing.Color.Transparent;
            // The caption uses the same gray 68 text on a transparent background as the other
            // captions.
            this.lblSymetricKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblSymetricKey.Location = new System.Drawing.Point(32, 431);
            this.lblSymetricKey.Name = "lblSymetricKey";
            this.lblSymetricKey.Size = new System.Drawing.Size(132, 16);
            // The value 131 follows the symmetric key icon's 130, keeping the icon-then-caption
            // pairing.
            this.lblSymetricKey.TabIndex = 131;
            // The caption text is spelled independently of the field and Name strings; changing
            // one does not change the other.
            this.lblSymetricKey.Text = "Symmetric keys";
            // 
            // colorDDLTriggerText
            // 
            this.colorDDLTriggerText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The DDL trigger text button is configured in its block before the shape button, but
            // tab order still puts the shape button first (10 before 11), because TabIndex alone
            // decides it.
            this.colorDDLTriggerText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorDDLTriggerText.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorDDLTriggerText.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorDDLTriggerText.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorDDLTriggerText.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorDDLTriggerText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerText.ColorPicker.Name = "";
            this.colorDDLTriggerText.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorDDLTriggerText.ColorPicker.ShowMoreColorsButton = false;
            this.colorDDLTriggerText.ColorPicker.ShowToolTips = false;
            this.colorDDLTriggerText.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorDDLTriggerText.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerText.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerText.ColorPicker.TabIndex = 0;
            this.colorDDLTriggerText.ColorPicker.UseThemes = false;
            this.colorDDLTriggerText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorDDLTriggerText.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The value x=357 is the text column, and y=118 is the DDL trigger row.
            this.colorDDLTriggerText.Location = new System.Drawing.Point(357, 118);
            this.colorDDLTriggerText.Name = "colorDDLTriggerText";
            this.colorDDLTriggerText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorDDLTriggerText.ShowFocusRectangle = false;
            this.colorDDLTriggerText.Size = new System.Drawing.Size(50, 20);
            this.colorDDLTriggerText.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerText.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorDDLTriggerText.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 11 ends the DDL trigger row's sequence.
            this.colorDDLTriggerText.TabIndex = 11;
            this.colorDDLTriggerText.UseColorName = false;
            this.colorDDLTriggerText.UseThemes = false;
            this.colorDDLTriggerText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorDDLTriggerShape
            // 
            this.colorDDLTriggerShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The DDL trigger shape button has the shared color button configuration; only
            // Location, Name and TabIndex are specific to it.
            this.colorDDLTriggerShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorDDLTriggerShape.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorDDLTriggerShape.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorDDLTriggerShape.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorDDLTriggerShape.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorDDLTriggerShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerShape.ColorPicker.Name = "";
            this.colorDDLTriggerShape.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorDDLTriggerShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorDDLTriggerShape.ColorPicker.ShowToolTips = false;
            this.colorDDLTriggerShape.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorDDLTriggerShape.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerShape.ColorPicker.TabIndex = 0;
            this.colorDDLTriggerShape.ColorPicker.UseThemes = false;
            this.colorDDLTriggerShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorDDLTriggerShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The value x=289 is the shape column, and y=118 is the DDL trigger row.
            this.colorDDLTriggerShape.Location = new System.Drawing.Point(289, 118);
            this.colorDDLTriggerShape.Name = "colorDDLTriggerShape";
            this.colorDDLTriggerShape.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorDDLTriggerShape.ShowFocusRectangle = false;
            this.colorDDLTriggerShape.Size = new System.Drawing.Size(50, 20);
            this.colorDDLTriggerShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorDDLTriggerShape.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorDDLTriggerShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 10 puts the shape button between the DDL trigger combo (9) and text button
            // (11).
            this.colorDDLTriggerShape.TabIndex = 10;
            this.colorDDLTriggerShape.UseColorName = false;
            this.colorDDLTriggerShape.UseThemes = false;
            this.colorDDLTriggerShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblDDLTrigger
            // 
            this.lblDDLTrigger.BackColor = System.Drawing.Color.Transparent;
            // This caption uses the same gray 68 and transparent background as the other captions.
            this.lblDDLTrigger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblDDLTrigger.Location = new System.Drawing.Point(32, 119);
            this.lblDDLTrigger.Name = "lblDDLTrigger";
            // At 128 wide, this caption spans x=32 to 160 and ends exactly where the combo column
            // begins, whereas the 132-wide captions reach x=164.
            this.lblDDLTrigger.Size = new System.Drawing.Size(128, 16);
            // The value 113 follows the DDL trigger icon's 112.
            this.lblDDLTrigger.TabIndex = 113;
            this.lblDDLTrigger.Text = "DDL triggers";
            // 
            // colorAsymetricKeysShape
            // 
            this.colorAsymetricKeysShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The asymmetric key shape button uses the shared color button setup.
            this.colorAsymetricKeysShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorAsymetricKeysShape.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorAsymetricKeysShape.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorAsymetricKeysShape.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorAsymetricKeysShape.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorAsymetricKeysShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysShape.ColorPicker.Name = "";
            this.colorAsymetricKeysShape.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorAsymetricKeysShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorAsymetricKeysShape.ColorPicker.ShowToolTips = false;
            this.colorAsymetricKeysShape.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorAsymetricKeysShape.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysShape.ColorPicker.TabIndex = 0;
            this.colorAsymetricKeysShape.ColorPicker.UseThemes = false;
            this.colorAsymetricKeysShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorAsymetricKeysShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The y value of 46 is the asymmetric key row, one pixel above its icon at y=47. At
            // x=289 this is the shape column.
            this.colorAsymetricKeysShape.Location = new System.Drawing.Point(289, 46);
            this.colorAsymetricKeysShape.Name = "colorAsymetricKeysShape";
            this.colorAsymetricKeysShape.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorAsymetricKeysShape.ShowFocusRectangle = false;
            this.colorAsymetricKeysShape.Size = new System.Drawing.Size(50, 20);
            this.colorAsymetricKeysShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysShape.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorAsymetricKeysShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 4 is the lowest TabIndex assigned in this method, so among siblings this
            // button comes before every other control set here.
            this.colorAsymetricKeysShape.TabIndex = 4;
            this.colorAsymetricKeysShape.UseColorName = false;
            this.colorAsymetricKeysShape.UseThemes = false;
            this.colorAsymetricKeysShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorSynonymText
            // 
            this.colorSynonymText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The synonym text button uses the shared color button setup.
            this.colorSynonymText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorSynonymText.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorSynonymText.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorSynonymText.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorSynonymText.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorSynonymText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSynonymText.ColorPicker.Name = "";
            this.colorSynonymText.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorSynonymText.ColorPicker.ShowMoreColorsButton = false;
            this.colorSynonymText.ColorPicker.ShowToolTips = false;
            this.colorSynonymText.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorSynonymText.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSynonymText.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSynonymText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSynonymText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSynonymText.ColorPicker.TabIndex = 0;
            this.colorSynonymText.ColorPicker.UseThemes = false;
            this.colorSynonymText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorSynonymText.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The synonym text button sits at y=455, 25 pixels below the symmetric key row at
            // y=430. At x=357 this is the text column.
            this.colorSynonymText.Location = new System.Drawing.Point(357, 455);
            this.colorSynonymText.Name = "colorSynonymText";
            this.colorSynonymText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorSynonymText.ShowFocusRectangle = false;
            this.colorSynonymText.Size = new System.Drawing.Size(50, 20);
            this.colorSynonymText.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorSynonymText.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorSynonymText.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 47 is the highest color button TabIndex in this method.
            this.colorSynonymText.TabIndex = 47;
            this.colorSynonymText.UseColorName = false;
            this.colorSynonymText.UseThemes = false;
            this.colorSynonymText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorRouteShape
            // 
            this.colorRouteShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The route shape button uses the shared color button setup.
            this.colorRouteShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorRouteShape.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorRouteShape.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorRouteShape.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRouteShape.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorRouteShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRouteShape.ColorPicker.Name = "";
            this.colorRouteShape.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRouteShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorRouteShape.ColorPicker.ShowToolTips = false;
            this.colorRouteShape.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorRouteShape.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRouteShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRouteShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRouteShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRouteShape.ColorPicker.TabIndex = 0;
            this.colorRouteShape.ColorPicker.UseThemes = false;
            this.colorRouteShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorRouteShape.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The y value of 334 is 24 pixels below the remote service binding row's 310. It is
            // also one pixel below that row's combo, which ends at y=333 (311 + 22), so the two do
            // not overlap.
            this.colorRouteShape.Location = new System.Drawing.Point(289, 334);
            this.colorRouteShape.Name = "colorRouteShape";
            this.colorRouteShape.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorRouteShape.ShowFocusRectangle = false;
            this.colorRouteShape.Size = new System.Drawing.Size(50, 20);
            this.colorRouteShape.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorRouteShape.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorRouteShape.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 37 comes after the remote service binding row's 33 to 35.
            this.colorRouteShape.TabIndex = 37;
            this.colorRouteShape.UseColorName = false;
            this.colorRouteShape.UseThemes = false;
            this.colorRouteShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorAsymetricKeysText
            // 
            this.colorAsymetricKeysText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // The asymmetric key text button has the same shared configuration as the other color
            // buttons.
            this.colorAsymetricKeysText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorAsymetricKeysText.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorAsymetricKeysText.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorAsymetricKeysText.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorAsymetricKeysText.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorAsymetricKeysText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysText.ColorPicker.Name = "";
            this.colorAsymetricKeysText.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorAsymetricKeysText.ColorPicker.ShowMoreColorsButton = false;
            this.colorAsymetricKeysText.ColorPicker.ShowToolTips = false;
            this.colorAsymetricKeysText.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorAsymetricKeysText.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysText.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysText.ColorPicker.TabIndex = 0;
            this.colorAsymetricKeysText.ColorPicker.UseThemes = false;
            this.colorAsymetricKeysText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorAsymetricKeysText.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The value x=357 is the text column, and y=46 is the asymmetric key row, level with
            // its shape button.
            this.colorAsymetricKeysText.Location = new System.Drawing.Point(357, 46);
            this.colorAsymetricKeysText.Name = "colorAsymetricKeysText";
            this.colorAsymetricKeysText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorAsymetricKeysText.ShowFocusRectangle = false;
            this.colorAsymetricKeysText.Size = new System.Drawing.Size(50, 20);
            this.colorAsymetricKeysText.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorAsymetricKeysText.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorAsymetricKeysText.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 5 directly follows the asymmetric key shape button's 4, so Tab moves from
            // the shape button to the text button.
            this.colorAsymetricKeysText.TabIndex = 5;
            this.colorAsymetricKeysText.UseColorName = false;
            this.colorAsymetricKeysText.UseThemes = false;
            this.colorAsymetricKeysText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // pbxFC
            // 
            this.pbxFC.BackColor = System.Drawing.Color.Transparent;
            // The icon at y=167 is one pixel below the text button at y=166, the same one-pixel
            // offset the other rows use.
            this.pbxFC.Location = new System.Drawing.Point(8, 167);
            this.pbxFC.Name = "pbxFC";
            this.pbxFC.Size = new System.Drawing.Size(16, 16);
            this.pbxFC.TabIndex = 67;
            // TabStop is false, so TabIndex 67 does not affect keyboard navigation.
            this.pbxFC.TabStop = false;
            // 
            // pbxAsymetricKeys
            // 
            this.pbxAsymetricKeys.BackColor = System.Drawing.Color.Transparent;
            // The icon at y=47 is one pixel below the asymmetric key color buttons at y=46.
            this.pbxAsymetricKeys.Location = new System.Drawing.Point(8, 47);
            this.pbxAsymetricKeys.Name = "pbxAsymetricKeys";
            this.pbxAsymetricKeys.Size = new System.Drawing.Size(16, 16);
            this.pbxAsymetricKeys.TabIndex = 125;
            // The value 125 only orders this picture box among its siblings; TabStop is false.
            this.pbxAsymetricKeys.TabStop = false;
            // 
            // colorFCText
            // 
            this.colorFCText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // This text button has the same configuration as every other color button here.
            this.colorFCText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorFCText.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorFCText.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorFCText.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorFCText.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorFCText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorFCText.ColorPicker.Name = "";
            this.colorFCText.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorFCText.ColorPicker.ShowMoreColorsButton = false;
            this.colorFCText.ColorPicker.ShowToolTips = false;
            this.colorFCText.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorFCText.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorFCText.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorFCText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorFCText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorFCText.ColorPicker.TabIndex = 0;
            this.colorFCText.ColorPicker.UseThemes = false;
            this.colorFCText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorFCText.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The value x=357 is the text column, and y=166 is one pixel above the icon at y=167.
            this.colorFCText.Location = new System.Drawing.Point(357, 166);
            this.colorFCText.Name = "colorFCText";
            this.colorFCText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorFCText.ShowFocusRectangle = false;
            this.colorFCText.Size = new System.Drawing.Size(50, 20);
            this.colorFCText.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorFCText.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorFCText.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 17 places this button between the DDL trigger row (9 to 11) and the later
            // rows.
            this.colorFCText.TabIndex = 17;
            this.colorFCText.UseColorName = false;
            this.colorFCText.UseThemes = false;
            this.colorFCText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorPSText
            // 
            this.colorPSText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            // This text button has the same configuration as every other color button here.
            this.colorPSText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorPSText.ColorPicker.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.colorPSText.ColorPicker.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colorPSText.ColorPicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorPSText.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.colorPSText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorPSText.ColorPicker.Name = "";
            this.colorPSText.ColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorPSText.ColorPicker.ShowMoreColorsButton = false;
            this.colorPSText.ColorPicker.ShowToolTips = false;
            this.colorPSText.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.colorPSText.ColorPicker.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorPSText.ColorPicker.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorPSText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorPSText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            this.colorPSText.ColorPicker.TabIndex = 0;
            this.colorPSText.ColorPicker.UseThemes = false;
            this.colorPSText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorPSText.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // The value x=357 is the text column, and y=262 sits between the rows at 166 and 310.
            this.colorPSText.Location = new System.Drawing.Point(357, 262);
            this.colorPSText.Name = "colorPSText";
            this.colorPSText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.colorPSText.ShowFocusRectangle = false;
            this.colorPSText.Size = new System.Drawing.Size(50, 20);
            this.colorPSText.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.colorPSText.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.colorPSText.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            // The value 29 places this button before the remote service binding row's 33 to 35.
            this.colorPSText.TabIndex = 29;
            this.colorPSText.UseColorName = false;
            this.colorPSText.UseThemes = false;
            this.colorPSText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbxAsymetricKeysShape
            // 
            this.cbxAsymetricKeysShape.BackColor = System.Drawing.Color.White;
            // This combo gets the same solid border and white background as the other fully
            // configured combos.
            this.cbxAsymetricKeysShape.BorderStyle = Janus.Windows.UI.BorderStyle.Solid;
            // This is the last statement of the method, so this combo's Location, Size, TabIndex,
            // colors and styles keep whatever values the control already holds.
            this.cbxAsymetricKeysShape.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
        }

        #endregion
    }
}
