/*
 * Moves the dependency viewer's display options between a ViewerOptions object and the controls of
 * this dialog. OptionsToForm copies each item type's shape, fill color and text color from arrays
 * indexed by the ItemType value into that type's combo box and color pickers. It also copies the
 * owner, fit-to-page and print-scale settings into their controls. FormToOptions reads the same
 * controls back into the same slots. UpdateShapesOptions fills the shape combo boxes with the
 * stencil names that both methods translate to and from stencils. The remaining handlers clamp the
 * scale, switch the visible pane, choose a help topic and set tooltips.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// A dialog for setting the options for the dependency viewer
    /// </summary>
    public partial class DependencyViewerOptionsForm : MetroForm
    {
        #region FormToOptions

        /// <summary>
        /// Updates the options on the basis of the dialog
        /// </summary>
        /// <param name="opt">the object to store the options in</param>
        void FormToOptions(ViewerOptions opt)
        {
            #region Combobox options

            // Each combo box's text is turned back into a stencil by GetShapeByName and stored in
            // Shapes at the index given by casting its ItemType. The array therefore has to be
            // long enough for every ItemType written here. Each combo box must feed the slot that
            // OptionsToForm reads it from, or settings would move to another item type on the next
            // round trip.
            opt.Shapes[(int)ItemType.Datatype] = GetShapeByName(cbxDatatypeShape.Text);
            opt.Shapes[(int)ItemType.Default] = GetShapeByName(cbxDefaultShape.Text);
            opt.Shapes[(int)ItemType.Function] = GetShapeByName(cbxFunctionShape.Text);
            opt.Shapes[(int)ItemType.Procedure] = GetShapeByName(cbxProcedureShape.Text);
            opt.Shapes[(int)ItemType.Rule] = GetShapeByName(cbxRuleShape.Text);
            opt.Shapes[(int)ItemType.Role] = GetShapeByName(cbxRoleShape.Text);
            opt.Shapes[(int)ItemType.Table] = GetShapeByName(cbxTableShape.Text);
            opt.Shapes[(int)ItemType.Trigger] = GetShapeByName(cbxTriggerShape.Text);
            opt.Shapes[(int)ItemType.User] = GetShapeByName(cbxUserShape.Text);
            opt.Shapes[(int)ItemType.View] = GetShapeByName(cbxViewShape.Text);
            opt.Shapes[(int)ItemType.Assembly] = GetShapeByName(cbxAssemblyShape.Text);
            opt.Shapes[(int)ItemType.AsymetricKey] = GetShapeByName(cbxAsymetricKeysShape.Text);
            opt.Shapes[(int)ItemType.Certificate] = GetShapeByName(cbxCertificatesShape.Text);
            opt.Shapes[(int)ItemType.Contract] = GetShapeByName(cbxContractShape.Text);
            opt.Shapes[(int)ItemType.EventNotification] = GetShapeByName(cbxENShape.Text);
            opt.Shapes[(int)ItemType.ExternalDataSource] = GetShapeByName(cbxExternalDataSourcesShape.Text);
            opt.Shapes[(int)ItemType.ExternalFileFormat] = GetShapeByName(cbxExternalFileFormatsShape.Text);
            opt.Shapes[(int)ItemType.FilegroupConstraint] = GetShapeByName(cbxFCShape.Text);
            opt.Shapes[(int)ItemType.FTSL] = GetShapeByName(cbxFTSL.Text);
            opt.Shapes[(int)ItemType.MessageType] = GetShapeByName(cbxMTShape.Text);
            opt.Shapes[(int)ItemType.PartitionFunction] = GetShapeByName(cbxPFShape.Text);
            opt.Shapes[(int)ItemType.PartitionSchema] = GetShapeByName(cbxPSShape.Text);
            opt.Shapes[(int)ItemType.Queue] = GetShapeByName(cbxQueueShape.Text);
            opt.Shapes[(int)ItemType.Route] = GetShapeByName(cbxRouteShape.Text);
            opt.Shapes[(int)ItemType.DDLTrigger] = GetShapeByName(cbxDDLTriggerShape.Text);
            opt.Shapes[(int)ItemType.RemoteServiceBinding] = GetShapeByName(cbxRemoteServiceBindingShape.Text);
            opt.Shapes[(int)ItemType.Service] = GetShapeByName(cbxServiceShape.Text);
            opt.Shapes[(int)ItemType.Sequence] = GetShapeByName(cbxSequenceShape.Text);
            opt.Shapes[(int)ItemType.SearchPropertyList] = GetShapeByName(cbxSearchPropertyListShape.Text);
            opt.Shapes[(int)ItemType.SymetricKey] = GetShapeByName(cbxSymetricKey.Text);
            opt.Shapes[(int)ItemType.Synonym] = GetShapeByName(cbxSynonymShape.Text);
            opt.Shapes[(int)ItemType.XMLSchemaCollection] = GetShapeByName(cbxXSCShape.Text);
            #endregion

            #region Color options

            // The fill colors go into ShapesColors with the same ItemType indexing as Shapes, one
            // color picker per item type. The order of these lines does not matter, because each
            // one writes its own slot.
            opt.ShapesColors[(int)ItemType.Datatype] = colorDatatypeShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Default] = colorDefaultShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Function] = colorFunctionShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Procedure] = colorProcedureShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Rule] = colorRuleShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Role] = colorRoleShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Table] = colorTableShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Trigger] = colorTriggerShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.User] = colorUserShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.View] = colorViewShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Assembly] = colorAssemblyShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.AsymetricKey] = colorAsymetricKeysShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Certificate] = colorCertificatesShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Contract] = colorContractShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.EventNotification] = colorENShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.ExternalDataSource] = colorExtDataSourcesShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.ExternalFileFormat] = colorExternalFileFormatsShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.FilegroupConstraint] = colorFCShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.FTSL] = colorFTSLShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.MessageType] = colorMTShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.PartitionFunction] = colorPFShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.PartitionSchema] = colorPSShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Queue] = colorQueueShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Route] = colorRouteShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.DDLTrigger] = colorDDLTriggerShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.RemoteServiceBinding] = colorRemoteServiceBindingShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Service] = colorServiceShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Sequence] = colorSequenceShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.SearchPropertyList] = colorSearchPropertyListShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.SymetricKey] = colorSymetricKeyShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.Synonym] = colorSynonymShape.SelectedColor;
            opt.ShapesColors[(int)ItemType.XMLSchemaCollection] = colorXSCShape.SelectedColor;

            #endregion

            #region Text color options

            // Text colors are kept in a separate array, ShapesTextColors, with the same indexing.
            // The RemoteServiceBinding and DDLTrigger lines are in the opposite order from the
            // fill-color block, which has no effect because each line writes a distinct index.
            opt.ShapesTextColors[(int)ItemType.Datatype] = colorDatatypeText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Default] = colorDefaultText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Function] = colorFunctionText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Procedure] = colorProcedureText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Rule] = colorRuleText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Role] = colorRoleText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Table] = colorTableText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Trigger] = colorTriggerText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.User] = colorUserText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.View] = colorViewText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Assembly] = colorAssemblyText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.AsymetricKey] = colorAsymetricKeysText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Certificate] = colorCertificatesText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Contract] = colorContractText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.EventNotification] = colorENText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.ExternalDataSource] = colorExternalDataSourcesText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.ExternalFileFormat] = colorExternalFileFormatsText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.FilegroupConstraint] = colorFCText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.FTSL] = colorFTSLText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.MessageType] = colorMTText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.PartitionFunction] = colorPFText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.PartitionSchema] = colorPSText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Queue] = colorQueueText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Route] = colorRouteText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.RemoteServiceBinding] = colorRemoteServiceBindingText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.DDLTrigger] = colorDDLTriggerText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Service] = colorServiceText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Sequence] = colorSequenceText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.SearchPropertyList] = colorSearchPropertyListText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.SymetricKey] = colorSymetricKeyText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.Synonym] = colorSynonymText.SelectedColor;
            opt.ShapesTextColors[(int)ItemType.XMLSchemaCollection] = colorXSCText.SelectedColor;
            #endregion

            #region Owner & print option
            // The two check boxes are copied straight into the boolean options.
            opt.ShowOwnerInFigure =cbShowOwner.Checked;
            opt.FitToPagePrinting = cbFitToPage.Checked;
            // The scale box shows a factor, while the option stores a percentage. For example, 1.5
            // in the box is stored as 150, and OptionsToForm divides by 100 to get 1.5 back. The
            // value is written even when fit-to-page is checked and the box is disabled.
            opt.ScalePrinting = (float) numScale.Value * 100;
            #endregion
        }
        #endregion

        #region nedtScale_ValueChanged
        /// <summary>
        /// Validates the scale on user input
        /// </summary>
        /// <param name="sender">control</param>
        /// <param name="e">arguments</param>
        private void nedtScale_ValueChanged(object sender, EventArgs e)
        {
            // The value is read once, and both checks below test this copy. A single change
            // therefore triggers at most one correction, and the writes back to numScale are not
            // seen by the second check.
            float num = Convert.ToSingle(numScale.Value);

            // Zero or negative factors are raised to 0.1. For example, 0 becomes 0.1 and -2
            // becomes 0.1, which FormToOptions then stores as 10.
            if (num <= 0)
                numScale.Value = 0.1f;

            // Factors above 6 are lowered to 6. For example, 7 becomes 6, which is stored as 600,
            // so the accepted range is 0.1 to 6 as a factor.
            if (num > 6)
                numScale.Value = 6f;
        }
        #endregion
        
        #region OptionsToForm

        /// <summary>
        /// Sets the dialog to show the options
        /// </summary>
        /// <param name="opt">the options</param>
        void OptionsToForm(ViewerOptions opt)
        {
            #region Combobox options
            // This is the reverse of FormToOptions. Each item type's stored stencil is turned into
            // its display name by GetNamyByShape, and that name is set as the combo box text.
            // FormToOptions later parses the same text back with GetShapeByName.
            cbxDatatypeShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Datatype]);
            cbxDefaultShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Default]);
            cbxFunctionShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Function]);
            cbxProcedureShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Procedure]);
            cbxRuleShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Rule]);
            cbxRoleShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Role]);
            cbxTableShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Table]);
            cbxTriggerShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Trigger]);
            cbxUserShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.User]);
            cbxViewShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.View]);
            cbxAssemblyShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Assembly]);
            cbxAsymetricKeysShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.AsymetricKey]);
            cbxCertificatesShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Certificate]);
            cbxContractShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Contract]);
            cbxENShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.EventNotification]);
            cbxExternalDataSourcesShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.ExternalDataSource]);
            cbxExternalFileFormatsShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.ExternalFileFormat]);
            cbxFCShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.FilegroupConstraint]);
            cbxFTSL.Text = GetNamyByShape(opt.Shapes[(int)ItemType.FTSL]);
            cbxMTShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.MessageType]);
            cbxPFShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.PartitionFunction]);
            cbxPSShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.PartitionSchema]);
            cbxQueueShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Queue]);
            cbxRouteShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Route]);
            cbxDDLTriggerShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.DDLTrigger]);
            cbxRemoteServiceBindingShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.RemoteServiceBinding]);
            cbxServiceShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Service]);
            cbxSequenceShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Sequence]);
            cbxSearchPropertyListShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.SearchPropertyList]);
            cbxSymetricKey.Text = GetNamyByShape(opt.Shapes[(int)ItemType.SymetricKey]);
            cbxSynonymShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.Synonym]);
            cbxXSCShape.Text = GetNamyByShape(opt.Shapes[(int)ItemType.XMLSchemaCollection]);
            #endregion

            #region Color options

            // Each color picker takes its item type's entry from ShapesColors. FilegroupConstraint
            // and FTSL are set later in this block than in FormToOptions, but each picker still
            // reads the slot it is saved to.
            colorDatatypeShape.SelectedColor = opt.ShapesColors[(int)ItemType.Datatype];
            colorDefaultShape.SelectedColor = opt.ShapesColors[(int)ItemType.Default];
            colorFunctionShape.SelectedColor = opt.ShapesColors[(int)ItemType.Function];
            colorProcedureShape.SelectedColor = opt.ShapesColors[(int)ItemType.Procedure];
            colorRuleShape.SelectedColor = opt.ShapesColors[(int)ItemType.Rule];
            colorRoleShape.SelectedColor = opt.ShapesColors[(int)ItemType.Role];
            colorTableShape.SelectedColor = opt.ShapesColors[(int)ItemType.Table];
            colorTriggerShape.SelectedColor = opt.ShapesColors[(int)ItemType.Trigger];
            colorUserShape.SelectedColor = opt.ShapesColors[(int)ItemType.User];
            colorViewShape.SelectedColor = opt.ShapesColors[(int)ItemType.View];
            colorAssemblyShape.SelectedColor = opt.ShapesColors[(int)ItemType.Assembly];
            colorAsymetricKeysShape.SelectedColor = opt.ShapesColors[(int)ItemType.AsymetricKey];
            colorCertificatesShape.SelectedColor = opt.ShapesColors[(int)ItemType.Certificate];
            colorContractShape.SelectedColor = opt.ShapesColors[(int)ItemType.Contract];
            colorENShape.SelectedColor = opt.ShapesColors[(int)ItemType.EventNotification];
            colorExtDataSourcesShape.SelectedColor = opt.ShapesColors[(int)ItemType.ExternalDataSource];
            colorExternalFileFormatsShape.SelectedColor = opt.ShapesColors[(int)ItemType.ExternalFileFormat];
            colorMTShape.SelectedColor = opt.ShapesColors[(int)ItemType.MessageType];
            colorPFShape.SelectedColor = opt.ShapesColors[(int)ItemType.PartitionFunction];
            colorPSShape.SelectedColor = opt.ShapesColors[(int)ItemType.PartitionSchema];
            colorQueueShape.SelectedColor = opt.ShapesColors[(int)ItemType.Queue];
            colorRouteShape.SelectedColor = opt.ShapesColors[(int)ItemType.Route];
            colorDDLTriggerShape.SelectedColor = opt.ShapesColors[(int)ItemType.DDLTrigger];
            colorRemoteServiceBindingShape.SelectedColor = opt.ShapesColors[(int)ItemType.RemoteServiceBinding];
            colorFCShape.SelectedColor = opt.ShapesColors[(int)ItemType.FilegroupConstraint];
            colorFTSLShape.SelectedColor = opt.ShapesColors[(int)ItemType.FTSL];
            colorServiceShape.SelectedColor = opt.ShapesColors[(int)ItemType.Service];
            colorSequenceShape.SelectedColor = opt.ShapesColors[(int)ItemType.Sequence];
            colorSearchPropertyListShape.SelectedColor = opt.ShapesColors[(int)ItemType.SearchPropertyList];
            colorSymetricKeyShape.SelectedColor = opt.ShapesColors[(int)ItemType.SymetricKey];
            colorSynonymShape.SelectedColor = opt.ShapesColors[(int)ItemType.Synonym];
            colorXSCShape.SelectedColor = opt.ShapesColors[(int)ItemType.XMLSchemaCollection];
            
            #endregion

            #region Text color options

            // Text colors are loaded from ShapesTextColors in the same way, one picker per item
            // type, matching the slots FormToOptions writes.
            colorDatatypeText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Datatype];
            colorDefaultText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Default];
            colorFunctionText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Function];
            colorProcedureText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Procedure];
            colorRuleText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Rule];
            colorRoleText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Role];
            colorTableText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Table];
            colorTriggerText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Trigger];
            colorUserText.SelectedColor = opt.ShapesTextColors[(int)ItemType.User];
            colorViewText.SelectedColor = opt.ShapesTextColors[(int)ItemType.View];
            colorAssemblyText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Assembly];
            colorAsymetricKeysText.SelectedColor = opt.ShapesTextColors[(int)ItemType.AsymetricKey];
            colorCertificatesText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Certificate];
            colorContractText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Contract];
            colorENText.SelectedColor = opt.ShapesTextColors[(int)ItemType.EventNotification];
            colorExternalDataSourcesText.SelectedColor = opt.ShapesTextColors[(int)ItemType.ExternalDataSource];
            colorExternalFileFormatsText.SelectedColor = opt.ShapesTextColors[(int)ItemType.ExternalFileFormat];
            colorMTText.SelectedColor = opt.ShapesTextColors[(int)ItemType.MessageType];
            colorPFText.SelectedColor = opt.ShapesTextColors[(int)ItemType.PartitionFunction];
            colorPSText.SelectedColor = opt.ShapesTextColors[(int)ItemType.PartitionSchema];
            colorQueueText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Queue];
            colorRouteText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Route];
            colorRemoteServiceBindingText.SelectedColor = opt.ShapesTextColors[(int)ItemType.RemoteServiceBinding];
            colorDDLTriggerText.SelectedColor = opt.ShapesTextColors[(int)ItemType.DDLTrigger];
            colorFCText.SelectedColor = opt.ShapesTextColors[(int)ItemType.FilegroupConstraint];
            colorFTSLText.SelectedColor = opt.ShapesTextColors[(int)ItemType.FTSL];
            colorServiceText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Service];
            colorSequenceText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Sequence];
            colorSearchPropertyListText.SelectedColor = opt.ShapesTextColors[(int)ItemType.SearchPropertyList];
            colorSymetricKeyText.SelectedColor = opt.ShapesTextColors[(int)ItemType.SymetricKey];
            colorSynonymText.SelectedColor = opt.ShapesTextColors[(int)ItemType.Synonym];
            colorXSCText.SelectedColor = opt.ShapesTextColors[(int)ItemType.XMLSchemaCollection];

            #endregion

            #region Owner & print options
            // The check boxes mirror the boolean options directly.
            cbShowOwner.Checked = opt.ShowOwnerInFigure;
            cbFitToPage.Checked = opt.FitToPagePrinting;
            // The stored percentage is divided back into a factor. For example, 150 shows as 1.5
            // and 600 shows as 6, the opposite of the multiplication in FormToOptions.
            numScale.Value = opt.ScalePrinting / 100;
            #endregion
        }
        #endregion

        #region ShowHelp

        /// <summary>
        /// Shows help for the dialog
        /// </summary>
        private void ShowHelp()
        {
            // The help topic depends on which tab is selected. The shape tab opens the DepOptions
            // topic, and any other tab opens the general topic.
            if (tabsOptions.SelectedTab == tabShape)
            {
                Startup.ShowHelp(this, HelpLinks.DepOptions);
            }
            else
            {
                Startup.ShowHelp(this, HelpLinks.DepOptionsGeneralHelpLinks);
            }
        }
        #endregion

        #region UpdateScale
        /// <summary>
        /// Updates the scale availability on the dialog
        /// </summary>
        private void UpdateScale()
        {
            // Checking fit-to-page disables the scale box, and unchecking it enables the box
            // again. Only the control's availability changes here, not the stored option.
            numScale.Enabled = !cbFitToPage.Checked;
        }
        #endregion

        #region UpdateShapesOptions
        /// <summary>
        /// Adds the shapes to the combobx lists
        /// </summary>
        private void UpdateShapesOptions()
        {
            #region Table shape options

            // The Table stencil's display name is added first, and only to the table combo box, so
            // it heads that list. The loop below skips Table, so no other item type's combo box
            // offers it.
            var tempInt = new Janus.Windows.EditControls.UIComboBoxItem(GetNamyByShape(ItemStencil.Table));
           
            cbxTableShape.Items.Add(tempInt);

            // A SortedList keyed by display name puts the stencil names in alphabetical order. The
            // values are null because only the keys are used. Add throws on a key that is already
            // present, so two stencils with the same display name cannot both be listed.
            SortedList alphabetical = new SortedList();

            foreach (ItemStencil type in Enum.GetValues(typeof(ItemStencil)))
            {
                // The Default stencil is never offered as a choice in any combo box. Circle is left
                // out because its name is "Ellipse", which Add would reject as a duplicate, and Table
                // because the table combo box already lists it first.
                if (type == ItemStencil.Default || type == ItemStencil.Table || type == ItemStencil.Circle)
                    continue;

                alphabetical.Add(GetNamyByShape(type), null);
            }
            

            // Every sorted name is appended to every shape combo box, so all of them offer the
            // same alphabetical choices. Items are only added, never cleared, so a second call
            // would append the full set again.
            foreach (string sh in alphabetical.Keys)
            {
                // For the table combo box these names follow the Table entry added before the
                // loop.
                cbxTableShape.Items.Add(sh);
                cbxDatatypeShape.Items.Add(sh);
                cbxDefaultShape.Items.Add(sh);
                cbxFunctionShape.Items.Add(sh);
                cbxProcedureShape.Items.Add(sh);
                cbxRuleShape.Items.Add(sh);
                cbxRoleShape.Items.Add(sh);
                cbxTriggerShape.Items.Add(sh);
                cbxUserShape.Items.Add(sh);
                cbxViewShape.Items.Add(sh);
                cbxAssemblyShape.Items.Add(sh);
                cbxAsymetricKeysShape.Items.Add(sh);
                cbxCertificatesShape.Items.Add(sh);
                cbxContractShape.Items.Add(sh);
                cbxENShape.Items.Add(sh);
                cbxExternalDataSourcesShape.Items.Add(sh);
                cbxExternalFileFormatsShape.Items.Add(sh);
                cbxFCShape.Items.Add(sh);
                cbxFTSL.Items.Add(sh);
                cbxMTShape.Items.Add(sh);
                cbxPFShape.Items.Add(sh);
                cbxPSShape.Items.Add(sh);
                cbxQueueShape.Items.Add(sh);
                cbxDDLTriggerShape.Items.Add(sh);
                cbxRemoteServiceBindingShape.Items.Add(sh);
                cbxRouteShape.Items.Add(sh);
                cbxServiceShape.Items.Add(sh);
                cbxSymetricKey.Items.Add(sh);
                cbxSynonymShape.Items.Add(sh);
                cbxXSCShape.Items.Add(sh);
                cbxSearchPropertyListShape.Items.Add(sh);
                cbxSequenceShape.Items.Add(sh);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Sets the tool tip texts 
        /// </summary>
        private void SetToolTipTexts()
        {
            // Each tooltip gets a header and a body, both taken from the GuiStrings resources.
            tipShowOwner.SetTip(GuiStrings.ToolTipShowOwnerOnDependencyImagesHeader, GuiStrings.ToolTipShowOwnerOnDependencyImagesBody);
            tipFitToPage.SetTip(GuiStrings.ToolTipFitToPagePrintingHeader, GuiStrings.ToolTipFitToPagePrintingBody);
        }
        #region mbtGeneral_Click
        /// <summary>
        /// Changes the metro buttons
        /// </summary>
        /// <param name="sender">Object that raise event</param>
        /// <param name="e">Event arguments</param>
        private void mbtGeneral_Click(object sender, EventArgs e)
        {
            // While tabGeneral is null the handler returns without changing anything.
            if(tabGeneral == null)
                return;
            // Only an AxMetroButton sender is handled; any other sender makes the cast yield null
            // and the handler returns.
            var button = sender as AxMetroButton;

            if(button == null)
                return;
            // The clicked button is marked selected. No other button's selection state is changed
            // here.
            button.IsSelected = true;
            // The button's Tag text chooses the pane to show. A Tag other than "General" or
            // "Shape" leaves both panes as they were, though the button is still marked selected.
            switch(button.Tag.ToString())
            {
                case "General":
                    // Each case shows one pane and hides the other, so only one of tabGeneral and
                    // tabShape is visible after a matching click.
                    tabGeneral.Visible = true;
                    tabShape.Visible = false;
                    break;
                case "Shape":
                   tabGeneral.Visible = false;
                   tabShape.Visible = true;
                   break;
            }
        }
        #endregion        
        
        /// <summary>
        /// Releases the resources
        /// </summary>
        /// <param name="disposing">
        /// <c>True</c> to release both managed and unmanaged resources; <c>false</c> to release
        /// only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the disposing path and only when it
            // exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base form's cleanup runs in every case, whether or not components was disposed.
            base.Dispose(disposing);
        }
    }
}
