using System.Drawing;

namespace SelsaRen.Clean.Forms
{
    public partial class DependencyViewerOptionsForm : Common.Metro.MetroForm
    {
        private void InitializeRowLabelsAndColours()
        {
            this.colorAssemblyShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorAssemblyShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorAssemblyShape.ColorPicker.Location = new Point(0, 0);
            this.colorAssemblyShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorAssemblyShape.ColorPicker.Name = "";
            this.colorAssemblyShape.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorAssemblyShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorAssemblyShape.ColorPicker.ShowToolTips = false;
            this.colorAssemblyShape.ColorPicker.Size = new Size(100, 100);
            this.colorAssemblyShape.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorAssemblyShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorAssemblyShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorAssemblyShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorAssemblyShape.ColorPicker.TabIndex = 0;
            this.colorAssemblyShape.ColorPicker.UseThemes = false;
            this.colorAssemblyShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorAssemblyShape.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorAssemblyShape.Location = new Point(289, 23);
            this.colorAssemblyShape.Name = "colorAssemblyShape";
            this.colorAssemblyShape.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorAssemblyShape.ShowFocusRectangle = false;
            this.colorAssemblyShape.Size = new Size(50, 20);
            this.colorAssemblyShape.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorAssemblyShape.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorAssemblyShape.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorAssemblyShape.TabIndex = 1;
            this.colorAssemblyShape.UseColorName = false;
            this.colorAssemblyShape.UseThemes = false;
            this.colorAssemblyShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.FromArgb(68, 68, 68);
            this.label4.Location = new Point(285, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 18);
            this.label4.TabIndex = 55;
            this.label4.Text = "Shape color";
            // 
            // colorFCShape
            // 
            this.colorFCShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorFCShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorFCShape.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorFCShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorFCShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorFCShape.ColorPicker.Location = new Point(0, 0);
            this.colorFCShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorFCShape.ColorPicker.Name = "";
            this.colorFCShape.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorFCShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorFCShape.ColorPicker.ShowToolTips = false;
            this.colorFCShape.ColorPicker.Size = new Size(100, 100);
            this.colorFCShape.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorFCShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorFCShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorFCShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorFCShape.ColorPicker.TabIndex = 0;
            this.colorFCShape.ColorPicker.UseThemes = false;
            this.colorFCShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorFCShape.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorFCShape.Location = new Point(289, 166);
            this.colorFCShape.Name = "colorFCShape";
            this.colorFCShape.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorFCShape.ShowFocusRectangle = false;
            this.colorFCShape.Size = new Size(50, 20);
            this.colorFCShape.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorFCShape.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorFCShape.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorFCShape.TabIndex = 16;
            this.colorFCShape.UseColorName = false;
            this.colorFCShape.UseThemes = false;
            this.colorFCShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorRouteText
            // 
            this.colorRouteText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorRouteText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorRouteText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorRouteText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorRouteText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorRouteText.ColorPicker.Location = new Point(0, 0);
            this.colorRouteText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorRouteText.ColorPicker.Name = "";
            this.colorRouteText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorRouteText.ColorPicker.ShowMoreColorsButton = false;
            this.colorRouteText.ColorPicker.ShowToolTips = false;
            this.colorRouteText.ColorPicker.Size = new Size(100, 100);
            this.colorRouteText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorRouteText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorRouteText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorRouteText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorRouteText.ColorPicker.TabIndex = 0;
            this.colorRouteText.ColorPicker.UseThemes = false;
            this.colorRouteText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorRouteText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorRouteText.Location = new Point(357, 334);
            this.colorRouteText.Name = "colorRouteText";
            this.colorRouteText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorRouteText.ShowFocusRectangle = false;
            this.colorRouteText.Size = new Size(50, 20);
            this.colorRouteText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorRouteText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorRouteText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorRouteText.TabIndex = 38;
            this.colorRouteText.UseColorName = false;
            this.colorRouteText.UseThemes = false;
            this.colorRouteText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // pbxPS
            // 
            this.pbxPS.BackColor = Color.Transparent;
            this.pbxPS.Location = new Point(8, 263);
            this.pbxPS.Name = "pbxPS";
            this.pbxPS.Size = new Size(16, 16);
            this.pbxPS.TabIndex = 82;
            this.pbxPS.TabStop = false;
            // 
            // lblAssembly
            // 
            this.lblAssembly.BackColor = Color.Transparent;
            this.lblAssembly.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblAssembly.Location = new Point(32, 24);
            this.lblAssembly.Name = "lblAssembly";
            this.lblAssembly.Size = new Size(128, 16);
            this.lblAssembly.TabIndex = 50;
            this.lblAssembly.Text = "Assemblies";
            // 
            // lblPF
            // 
            this.lblPF.BackColor = Color.Transparent;
            this.lblPF.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblPF.Location = new Point(32, 239);
            this.lblPF.Name = "lblPF";
            this.lblPF.Size = new Size(128, 16);
            this.lblPF.TabIndex = 78;
            this.lblPF.Text = "Partition functions";
            // 
            // lblFC
            // 
            this.lblFC.BackColor = Color.Transparent;
            this.lblFC.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblFC.Location = new Point(32, 167);
            this.lblFC.Name = "lblFC";
            this.lblFC.Size = new Size(128, 16);
            this.lblFC.TabIndex = 68;
            this.lblFC.Text = "Fulltext catalogs";
            // 
            // lblService
            // 
            this.lblService.BackColor = Color.Transparent;
            this.lblService.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblService.Location = new Point(32, 359);
            this.lblService.Name = "lblService";
            this.lblService.Size = new Size(128, 16);
            this.lblService.TabIndex = 98;
            this.lblService.Text = "Services";
            // 
            // lblQueue
            // 
            this.lblQueue.BackColor = Color.Transparent;
            this.lblQueue.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblQueue.Location = new Point(32, 287);
            this.lblQueue.Name = "lblQueue";
            this.lblQueue.Size = new Size(128, 16);
            this.lblQueue.TabIndex = 88;
            this.lblQueue.Text = "Queues";
            // 
            // lblEN
            // 
            this.lblEN.BackColor = Color.Transparent;
            this.lblEN.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblEN.Location = new Point(32, 143);
            this.lblEN.Name = "lblEN";
            this.lblEN.Size = new Size(128, 16);
            this.lblEN.TabIndex = 63;
            this.lblEN.Text = "Event notifications";
            // 
            // lblRoute
            // 
            this.lblRoute.BackColor = Color.Transparent;
            this.lblRoute.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblRoute.Location = new Point(32, 335);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new Size(128, 16);
            this.lblRoute.TabIndex = 93;
            this.lblRoute.Text = "Routes";
            // 
            // lblSynonym
            // 
            this.lblSynonym.BackColor = Color.Transparent;
            this.lblSynonym.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblSynonym.Location = new Point(32, 456);
            this.lblSynonym.Name = "lblSynonym";
            this.lblSynonym.Size = new Size(128, 16);
            this.lblSynonym.TabIndex = 103;
            this.lblSynonym.Text = "Synonyms";
            // 
            // lblContract
            // 
            this.lblContract.BackColor = Color.Transparent;
            this.lblContract.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblContract.Location = new Point(32, 95);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new Size(128, 16);
            this.lblContract.TabIndex = 58;
            this.lblContract.Text = "Contracts";
            // 
            // lblXSC
            // 
            this.lblXSC.BackColor = Color.Transparent;
            this.lblXSC.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblXSC.Location = new Point(32, 480);
            this.lblXSC.Name = "lblXSC";
            this.lblXSC.Size = new Size(132, 16);
            this.lblXSC.TabIndex = 108;
            this.lblXSC.Text = "XML schema collections";
            // 
            // lblMT
            // 
            this.lblMT.BackColor = Color.Transparent;
            this.lblMT.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblMT.Location = new Point(32, 215);
            this.lblMT.Name = "lblMT";
            this.lblMT.Size = new Size(128, 16);
            this.lblMT.TabIndex = 73;
            this.lblMT.Text = "Message types";
            // 
            // lblPS
            // 
            this.lblPS.BackColor = Color.Transparent;
            this.lblPS.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblPS.Location = new Point(32, 263);
            this.lblPS.Name = "lblPS";
            this.lblPS.Size = new Size(128, 16);
            this.lblPS.TabIndex = 83;
            this.lblPS.Text = "Partition schemes";
            // 
            // lblShapeColor
            // 
            this.lblShapeColor.BackColor = Color.Transparent;
            this.lblShapeColor.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblShapeColor.Location = new Point(235, 16);
            this.lblShapeColor.Name = "lblShapeColor";
            this.lblShapeColor.Size = new Size(70, 18);
            this.lblShapeColor.TabIndex = 42;
            this.lblShapeColor.Text = "Shape color";
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.FromArgb(68, 68, 68);
            this.label1.Location = new Point(304, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 18);
            this.label1.TabIndex = 41;
            this.label1.Text = "Text color";
            // 
            // lblShape
            // 
            this.lblShape.BackColor = Color.Transparent;
            this.lblShape.ForeColor = Color.FromArgb(68, 68, 68);
            this.lblShape.Location = new Point(105, 16);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new Size(48, 18);
            this.lblShape.TabIndex = 40;
            this.lblShape.Text = "Shape";
            // 
            // colorViewText
            // 
            this.colorViewText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorViewText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorViewText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorViewText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorViewText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorViewText.ColorPicker.Location = new Point(0, 0);
            this.colorViewText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorViewText.ColorPicker.Name = "";
            this.colorViewText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorViewText.ColorPicker.ShowMoreColorsButton = false;
            this.colorViewText.ColorPicker.ShowToolTips = false;
            this.colorViewText.ColorPicker.Size = new Size(100, 100);
            this.colorViewText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorViewText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorViewText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorViewText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorViewText.ColorPicker.TabIndex = 0;
            this.colorViewText.ColorPicker.UseThemes = false;
            this.colorViewText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorViewText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorViewText.Location = new Point(304, 256);
            this.colorViewText.Name = "colorViewText";
            this.colorViewText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorViewText.ShowFocusRectangle = false;
            this.colorViewText.Size = new Size(50, 20);
            this.colorViewText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorViewText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorViewText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorViewText.TabIndex = 29;
            this.colorViewText.UseColorName = false;
            this.colorViewText.UseThemes = false;
            this.colorViewText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorTriggerText
            // 
            this.colorTriggerText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorTriggerText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorTriggerText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorTriggerText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorTriggerText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorTriggerText.ColorPicker.Location = new Point(0, 0);
            this.colorTriggerText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorTriggerText.ColorPicker.Name = "";
            this.colorTriggerText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorTriggerText.ColorPicker.ShowMoreColorsButton = false;
            this.colorTriggerText.ColorPicker.ShowToolTips = false;
            this.colorTriggerText.ColorPicker.Size = new Size(100, 100);
            this.colorTriggerText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorTriggerText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorTriggerText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorTriggerText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorTriggerText.ColorPicker.TabIndex = 0;
            this.colorTriggerText.ColorPicker.UseThemes = false;
            this.colorTriggerText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorTriggerText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorTriggerText.Location = new Point(304, 206);
            this.colorTriggerText.Name = "colorTriggerText";
            this.colorTriggerText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorTriggerText.ShowFocusRectangle = false;
            this.colorTriggerText.Size = new Size(50, 20);
            this.colorTriggerText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorTriggerText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorTriggerText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorTriggerText.TabIndex = 23;
            this.colorTriggerText.UseColorName = false;
            this.colorTriggerText.UseThemes = false;
            this.colorTriggerText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorRuleText
            // 
            this.colorRuleText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorRuleText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorRuleText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorRuleText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorRuleText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorRuleText.ColorPicker.Location = new Point(0, 0);
            this.colorRuleText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorRuleText.ColorPicker.Name = "";
            this.colorRuleText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorRuleText.ColorPicker.ShowMoreColorsButton = false;
            this.colorRuleText.ColorPicker.ShowToolTips = false;
            this.colorRuleText.ColorPicker.Size = new Size(100, 100);
            this.colorRuleText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorRuleText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorRuleText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorRuleText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorRuleText.ColorPicker.TabIndex = 0;
            this.colorRuleText.ColorPicker.UseThemes = false;
            this.colorRuleText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorRuleText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorRuleText.Location = new Point(304, 158);
            this.colorRuleText.Name = "colorRuleText";
            this.colorRuleText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorRuleText.ShowFocusRectangle = false;
            this.colorRuleText.Size = new Size(50, 20);
            this.colorRuleText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorRuleText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorRuleText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorRuleText.TabIndex = 17;
            this.colorRuleText.UseColorName = false;
            this.colorRuleText.UseThemes = false;
            this.colorRuleText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorDefaultText
            // 
            this.colorDefaultText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorDefaultText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorDefaultText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDefaultText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorDefaultText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorDefaultText.ColorPicker.Location = new Point(0, 0);
            this.colorDefaultText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorDefaultText.ColorPicker.Name = "";
            this.colorDefaultText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDefaultText.ColorPicker.ShowMoreColorsButton = false;
            this.colorDefaultText.ColorPicker.ShowToolTips = false;
            this.colorDefaultText.ColorPicker.Size = new Size(100, 100);
            this.colorDefaultText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDefaultText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorDefaultText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorDefaultText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorDefaultText.ColorPicker.TabIndex = 0;
            this.colorDefaultText.ColorPicker.UseThemes = false;
            this.colorDefaultText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorDefaultText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDefaultText.Location = new Point(304, 63);
            this.colorDefaultText.Name = "colorDefaultText";
            this.colorDefaultText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDefaultText.ShowFocusRectangle = false;
            this.colorDefaultText.Size = new Size(50, 20);
            this.colorDefaultText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDefaultText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorDefaultText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorDefaultText.TabIndex = 5;
            this.colorDefaultText.UseColorName = false;
            this.colorDefaultText.UseThemes = false;
            this.colorDefaultText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorDatatypeText
            // 
            this.colorDatatypeText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorDatatypeText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorDatatypeText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDatatypeText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorDatatypeText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorDatatypeText.ColorPicker.Location = new Point(0, 0);
            this.colorDatatypeText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorDatatypeText.ColorPicker.Name = "";
            this.colorDatatypeText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDatatypeText.ColorPicker.ShowMoreColorsButton = false;
            this.colorDatatypeText.ColorPicker.ShowToolTips = false;
            this.colorDatatypeText.ColorPicker.Size = new Size(100, 100);
            this.colorDatatypeText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDatatypeText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorDatatypeText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorDatatypeText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorDatatypeText.ColorPicker.TabIndex = 0;
            this.colorDatatypeText.ColorPicker.UseThemes = false;
            this.colorDatatypeText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorDatatypeText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDatatypeText.Location = new Point(304, 39);
            this.colorDatatypeText.Name = "colorDatatypeText";
            this.colorDatatypeText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDatatypeText.ShowFocusRectangle = false;
            this.colorDatatypeText.Size = new Size(50, 20);
            this.colorDatatypeText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDatatypeText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorDatatypeText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorDatatypeText.TabIndex = 2;
            this.colorDatatypeText.UseColorName = false;
            this.colorDatatypeText.UseThemes = false;
            this.colorDatatypeText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorFunctionText
            // 
            this.colorFunctionText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorFunctionText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorFunctionText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorFunctionText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorFunctionText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorFunctionText.ColorPicker.Location = new Point(0, 0);
            this.colorFunctionText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorFunctionText.ColorPicker.Name = "";
            this.colorFunctionText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorFunctionText.ColorPicker.ShowMoreColorsButton = false;
            this.colorFunctionText.ColorPicker.ShowToolTips = false;
            this.colorFunctionText.ColorPicker.Size = new Size(100, 100);
            this.colorFunctionText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorFunctionText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorFunctionText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorFunctionText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorFunctionText.ColorPicker.TabIndex = 0;
            this.colorFunctionText.ColorPicker.UseThemes = false;
            this.colorFunctionText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorFunctionText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorFunctionText.Location = new Point(304, 87);
            this.colorFunctionText.Name = "colorFunctionText";
            this.colorFunctionText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorFunctionText.ShowFocusRectangle = false;
            this.colorFunctionText.Size = new Size(50, 20);
            this.colorFunctionText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorFunctionText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorFunctionText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorFunctionText.TabIndex = 8;
            this.colorFunctionText.UseColorName = false;
            this.colorFunctionText.UseThemes = false;
            this.colorFunctionText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorProcedureText
            // 
            this.colorProcedureText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorProcedureText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorProcedureText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorProcedureText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorProcedureText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorProcedureText.ColorPicker.Location = new Point(0, 0);
            this.colorProcedureText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorProcedureText.ColorPicker.Name = "";
            this.colorProcedureText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorProcedureText.ColorPicker.ShowMoreColorsButton = false;
            this.colorProcedureText.ColorPicker.ShowToolTips = false;
            this.colorProcedureText.ColorPicker.Size = new Size(100, 100);
            this.colorProcedureText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorProcedureText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorProcedureText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorProcedureText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorProcedureText.ColorPicker.TabIndex = 0;
            this.colorProcedureText.ColorPicker.UseThemes = false;
            this.colorProcedureText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorProcedureText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorProcedureText.Location = new Point(304, 111);
            this.colorProcedureText.Name = "colorProcedureText";
            this.colorProcedureText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorProcedureText.ShowFocusRectangle = false;
            this.colorProcedureText.Size = new Size(50, 20);
            this.colorProcedureText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorProcedureText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorProcedureText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorProcedureText.TabIndex = 11;
            this.colorProcedureText.UseColorName = false;
            this.colorProcedureText.UseThemes = false;
            this.colorProcedureText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorTableText
            // 
            this.colorTableText.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorTableText.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorTableText.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorTableText.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorTableText.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorTableText.ColorPicker.Location = new Point(0, 0);
            this.colorTableText.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorTableText.ColorPicker.Name = "";
            this.colorTableText.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorTableText.ColorPicker.ShowMoreColorsButton = false;
            this.colorTableText.ColorPicker.ShowToolTips = false;
            this.colorTableText.ColorPicker.Size = new Size(100, 100);
            this.colorTableText.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorTableText.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorTableText.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorTableText.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorTableText.ColorPicker.TabIndex = 0;
            this.colorTableText.ColorPicker.UseThemes = false;
            this.colorTableText.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorTableText.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorTableText.Location = new Point(304, 182);
            this.colorTableText.Name = "colorTableText";
            this.colorTableText.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorTableText.ShowFocusRectangle = false;
            this.colorTableText.Size = new Size(50, 20);
            this.colorTableText.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorTableText.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorTableText.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorTableText.TabIndex = 20;
            this.colorTableText.UseColorName = false;
            this.colorTableText.UseThemes = false;
            this.colorTableText.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorViewShape
            // 
            this.colorViewShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorViewShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorViewShape.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorViewShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorViewShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorViewShape.ColorPicker.Location = new Point(0, 0);
            this.colorViewShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorViewShape.ColorPicker.Name = "";
            this.colorViewShape.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorViewShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorViewShape.ColorPicker.ShowToolTips = false;
            this.colorViewShape.ColorPicker.Size = new Size(100, 100);
            this.colorViewShape.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorViewShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorViewShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorViewShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorViewShape.ColorPicker.TabIndex = 0;
            this.colorViewShape.ColorPicker.UseThemes = false;
            this.colorViewShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorViewShape.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorViewShape.Location = new Point(235, 256);
            this.colorViewShape.Name = "colorViewShape";
            this.colorViewShape.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorViewShape.ShowFocusRectangle = false;
            this.colorViewShape.Size = new Size(50, 20);
            this.colorViewShape.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorViewShape.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorViewShape.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorViewShape.TabIndex = 28;
            this.colorViewShape.UseColorName = false;
            this.colorViewShape.UseThemes = false;
            this.colorViewShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorTriggerShape
            // 
            this.colorTriggerShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorTriggerShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorTriggerShape.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorTriggerShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorTriggerShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorTriggerShape.ColorPicker.Location = new Point(0, 0);
            this.colorTriggerShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorTriggerShape.ColorPicker.Name = "";
            this.colorTriggerShape.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorTriggerShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorTriggerShape.ColorPicker.ShowToolTips = false;
            this.colorTriggerShape.ColorPicker.Size = new Size(100, 100);
            this.colorTriggerShape.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorTriggerShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorTriggerShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorTriggerShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorTriggerShape.ColorPicker.TabIndex = 0;
            this.colorTriggerShape.ColorPicker.UseThemes = false;
            this.colorTriggerShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorTriggerShape.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorTriggerShape.Location = new Point(235, 206);
            this.colorTriggerShape.Name = "colorTriggerShape";
            this.colorTriggerShape.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorTriggerShape.ShowFocusRectangle = false;
            this.colorTriggerShape.Size = new Size(50, 20);
            this.colorTriggerShape.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorTriggerShape.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorTriggerShape.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorTriggerShape.TabIndex = 22;
            this.colorTriggerShape.UseColorName = false;
            this.colorTriggerShape.UseThemes = false;
            this.colorTriggerShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorRuleShape
            // 
            this.colorRuleShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorRuleShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorRuleShape.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorRuleShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorRuleShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorRuleShape.ColorPicker.Location = new Point(0, 0);
            this.colorRuleShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorRuleShape.ColorPicker.Name = "";
            this.colorRuleShape.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorRuleShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorRuleShape.ColorPicker.ShowToolTips = false;
            this.colorRuleShape.ColorPicker.Size = new Size(100, 100);
            this.colorRuleShape.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorRuleShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorRuleShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorRuleShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorRuleShape.ColorPicker.TabIndex = 0;
            this.colorRuleShape.ColorPicker.UseThemes = false;
            this.colorRuleShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorRuleShape.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorRuleShape.Location = new Point(235, 158);
            this.colorRuleShape.Name = "colorRuleShape";
            this.colorRuleShape.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorRuleShape.ShowFocusRectangle = false;
            this.colorRuleShape.Size = new Size(50, 20);
            this.colorRuleShape.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorRuleShape.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorRuleShape.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorRuleShape.TabIndex = 16;
            this.colorRuleShape.UseColorName = false;
            this.colorRuleShape.UseThemes = false;
            this.colorRuleShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorDefaultShape
            // 
            this.colorDefaultShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorDefaultShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorDefaultShape.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDefaultShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorDefaultShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorDefaultShape.ColorPicker.Location = new Point(0, 0);
            this.colorDefaultShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorDefaultShape.ColorPicker.Name = "";
            this.colorDefaultShape.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDefaultShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorDefaultShape.ColorPicker.ShowToolTips = false;
            this.colorDefaultShape.ColorPicker.Size = new Size(100, 100);
            this.colorDefaultShape.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDefaultShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorDefaultShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorDefaultShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorDefaultShape.ColorPicker.TabIndex = 0;
            this.colorDefaultShape.ColorPicker.UseThemes = false;
            this.colorDefaultShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorDefaultShape.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDefaultShape.Location = new Point(235, 63);
            this.colorDefaultShape.Name = "colorDefaultShape";
            this.colorDefaultShape.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDefaultShape.ShowFocusRectangle = false;
            this.colorDefaultShape.Size = new Size(50, 20);
            this.colorDefaultShape.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDefaultShape.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorDefaultShape.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorDefaultShape.TabIndex = 4;
            this.colorDefaultShape.UseColorName = false;
            this.colorDefaultShape.UseThemes = false;
            this.colorDefaultShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorDatatypeShape
            // 
            this.colorDatatypeShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorDatatypeShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorDatatypeShape.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDatatypeShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorDatatypeShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorDatatypeShape.ColorPicker.Location = new Point(0, 0);
            this.colorDatatypeShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
            this.colorDatatypeShape.ColorPicker.Name = "";
            this.colorDatatypeShape.ColorPicker.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDatatypeShape.ColorPicker.ShowMoreColorsButton = false;
            this.colorDatatypeShape.ColorPicker.ShowToolTips = false;
            this.colorDatatypeShape.ColorPicker.Size = new Size(100, 100);
            this.colorDatatypeShape.ColorPicker.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDatatypeShape.ColorPicker.StateStyles.HotFormatStyle.BackColor = Color.White;
            this.colorDatatypeShape.ColorPicker.StateStyles.PressedFormatStyle.BackColor = Color.White;
            this.colorDatatypeShape.ColorPicker.StateStyles.SelectedFormatStyle.BackColor = Color.White;
            this.colorDatatypeShape.ColorPicker.TabIndex = 0;
            this.colorDatatypeShape.ColorPicker.UseThemes = false;
            this.colorDatatypeShape.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.colorDatatypeShape.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorDatatypeShape.Location = new Point(235, 39);
            this.colorDatatypeShape.Name = "colorDatatypeShape";
            this.colorDatatypeShape.SelectedColor = Color.FromArgb(38, 38, 38);
            this.colorDatatypeShape.ShowFocusRectangle = false;
            this.colorDatatypeShape.Size = new Size(50, 20);
            this.colorDatatypeShape.StateStyles.FormatStyle.BackColor = Color.White;
            this.colorDatatypeShape.StateStyles.HotFormatStyle.BackColor = Color.FromArgb(223, 223, 223);
            this.colorDatatypeShape.StateStyles.PressedFormatStyle.BackColor = Color.FromArgb(187, 187, 187);
            this.colorDatatypeShape.TabIndex = 1;
            this.colorDatatypeShape.UseColorName = false;
            this.colorDatatypeShape.UseThemes = false;
            this.colorDatatypeShape.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // colorFunctionShape
            // 
            this.colorFunctionShape.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.colorFunctionShape.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.colorFunctionShape.ColorPicker.FlatBorderColor = Color.FromArgb(171, 171, 171);
            this.colorFunctionShape.ColorPicker.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.colorFunctionShape.ColorPicker.ForeColor = Color.FromArgb(38, 38, 38);
            this.colorFunctionShape.ColorPicker.Location = new Point(0, 0);
            this.colorFunctionShape.ColorPicker.MoreColorsButtonFormatStyle.BackColor = Color.White;
        }
    }
}
