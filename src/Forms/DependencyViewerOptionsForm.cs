/*
 * Lets the user edit how the dependency viewer draws each kind of database object: a shape and
 * colours per object type, plus general settings such as scale and fit-to-page. The form starts
 * from the shared DependencyViewerOption held in CleanCommon.RootOptions. It can also load values
 * from a fresh ViewerOptions or from an imported XML file. OK writes the controls back into that
 * shared object, while Cancel, Escape and closing without OK leave it untouched. Export and import
 * pass options through ViewerOptions.AsXml, wrapped in a single root element named by
 * XEL_DEP_OPTIONS. The window layout is loaded from LayoutStorage on Load and saved back to it
 * when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.Metro;
using SelsaRen.Common.Misc;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Clean.Controls;

namespace SelsaRen.Clean.Forms
{
	public partial class DependencyViewerOptionsForm : MetroForm
	{
		/// <summary>
		/// Name of the root element of exported options files; import looks for a child of the
		/// document with this exact name and reads its inner XML.
		/// </summary>
		public const string XEL_DEP_OPTIONS = "DependencyViewerOptions";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pbxTable;
		private System.Windows.Forms.Label lblTable;
		private System.Windows.Forms.PictureBox pbxProcedure;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pbxTrigger;
		private System.Windows.Forms.Label lblTrigger;
		private System.Windows.Forms.PictureBox pbxRule;
		private System.Windows.Forms.Label lblRule;
		private System.Windows.Forms.PictureBox pbxDefault;
		private System.Windows.Forms.Label lblDefault;
		private System.Windows.Forms.PictureBox pbxDatatype;
		private System.Windows.Forms.Label lblDatatype;
		private System.Windows.Forms.PictureBox pbxFuncion;
		private System.Windows.Forms.Label lblFunction;
		private System.Windows.Forms.PictureBox pbxView;
		private System.Windows.Forms.Label lblView;
		private Janus.Windows.EditControls.UIComboBox cbxTableShape;
		private Janus.Windows.EditControls.UIComboBox cbxViewShape;
		private Janus.Windows.EditControls.UIComboBox cbxProcedureShape;
		private Janus.Windows.EditControls.UIComboBox cbxTriggerShape;
		private Janus.Windows.EditControls.UIComboBox cbxRuleShape;
		private Janus.Windows.EditControls.UIComboBox cbxDefaultShape;
		private Janus.Windows.EditControls.UIComboBox cbxDatatypeShape;
		private Janus.Windows.EditControls.UIComboBox cbxFunctionShape;
		private Janus.Windows.EditControls.UIColorButton colorTableShape;
		private Janus.Windows.EditControls.UIColorButton colorFunctionShape;
		private Janus.Windows.EditControls.UIColorButton colorDatatypeShape;
		private Janus.Windows.EditControls.UIColorButton colorDefaultShape;
		private Janus.Windows.EditControls.UIColorButton colorRuleShape;
		private Janus.Windows.EditControls.UIColorButton colorTriggerShape;
		private Janus.Windows.EditControls.UIColorButton colorViewShape;
		private Janus.Windows.EditControls.UIColorButton colorViewText;
		private Janus.Windows.EditControls.UIColorButton colorTriggerText;
		private Janus.Windows.EditControls.UIColorButton colorRuleText;
		private Janus.Windows.EditControls.UIColorButton colorDefaultText;
		private Janus.Windows.EditControls.UIColorButton colorDatatypeText;
		private Janus.Windows.EditControls.UIColorButton colorFunctionText;
		private Janus.Windows.EditControls.UIColorButton colorProcedureText;
		private Janus.Windows.EditControls.UIColorButton colorTableText;
		private System.Windows.Forms.Label lblShape;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblShapeColor;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private Janus.Windows.EditControls.UIColorButton colorProcedureShape;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Janus.Windows.EditControls.UIColorButton colorAssemblyText;
		private Janus.Windows.EditControls.UIComboBox cbxAssemblyShape;
		private System.Windows.Forms.PictureBox pbxAssembly;
		private System.Windows.Forms.Label lblAssembly;
		private System.Windows.Forms.Label lblContract;
		private System.Windows.Forms.Label lblPF;
		private System.Windows.Forms.Label lblPS;
		/// <summary>
		/// Holds the rows for the newer object types; Load hides it when the server version is
		/// below 90 and resizes the form to match.
		/// </summary>
		private Janus.Windows.EditControls.UIGroupBox gbx2005Objects;
		private System.Windows.Forms.Label lblQueue;
		private System.Windows.Forms.Label lblRoute;
		private Janus.Windows.EditControls.UIColorButton colorAssemblyShape;
		private Janus.Windows.EditControls.UIColorButton colorContractText;
		private Janus.Windows.EditControls.UIColorButton colorContractShape;
		private Janus.Windows.EditControls.UIComboBox cbxContractShape;
		private System.Windows.Forms.PictureBox pbxContract;
		private Janus.Windows.EditControls.UIColorButton colorENText;
		private Janus.Windows.EditControls.UIColorButton colorENShape;
		private Janus.Windows.EditControls.UIComboBox cbxENShape;
		private System.Windows.Forms.PictureBox pbxEN;
		private System.Windows.Forms.Label lblEN;
		private Janus.Windows.EditControls.UIColorButton colorFCText;
		private Janus.Windows.EditControls.UIColorButton colorFCShape;
		private Janus.Windows.EditControls.UIComboBox cbxFCShape;
		private System.Windows.Forms.PictureBox pbxFC;
		private System.Windows.Forms.Label lblFC;
		private Janus.Windows.EditControls.UIColorButton colorMTText;
		private Janus.Windows.EditControls.UIColorButton colorMTShape;
		private Janus.Windows.EditControls.UIComboBox cbxMTShape;
		private System.Windows.Forms.PictureBox pbxMT;
		private System.Windows.Forms.Label lblMT;
		private Janus.Windows.EditControls.UIColorButton colorPFText;
		private Janus.Windows.EditControls.UIColorButton colorPFShape;
		private Janus.Windows.EditControls.UIComboBox cbxPFShape;
		private System.Windows.Forms.PictureBox pbxPF;
		private Janus.Windows.EditControls.UIColorButton colorPSText;
		private Janus.Windows.EditControls.UIColorButton colorPSShape;
		private Janus.Windows.EditControls.UIComboBox cbxPSShape;
		private System.Windows.Forms.PictureBox pbxPS;
		private Janus.Windows.EditControls.UIColorButton colorQueueText;
		private Janus.Windows.EditControls.UIColorButton colorQueueShape;
        private Janus.Windows.EditControls.UIComboBox cbxQueueShape;
		private System.Windows.Forms.PictureBox pbxQueue;
		private Janus.Windows.EditControls.UIColorButton colorRouteText;
		private Janus.Windows.EditControls.UIColorButton colorRouteShape;
		private Janus.Windows.EditControls.UIComboBox cbxRouteShape;
		private System.Windows.Forms.PictureBox pbxRoute;
		private Janus.Windows.EditControls.UIColorButton colorServiceText;
		private Janus.Windows.EditControls.UIColorButton colorServiceShape;
        private Janus.Windows.EditControls.UIComboBox cbxServiceShape;
		private System.Windows.Forms.Label lblService;
		private Janus.Windows.EditControls.UIColorButton colorSynonymText;
		private Janus.Windows.EditControls.UIColorButton colorSynonymShape;
		private Janus.Windows.EditControls.UIComboBox cbxSynonymShape;
		private System.Windows.Forms.PictureBox pbxSynonym;
		private System.Windows.Forms.Label lblSynonym;
		private Janus.Windows.EditControls.UIColorButton colorXSCText;
		private Janus.Windows.EditControls.UIColorButton colorXSCShape;
		private Janus.Windows.EditControls.UIComboBox cbxXSCShape;
		private System.Windows.Forms.PictureBox pbxXSC;
		private System.Windows.Forms.Label lblXSC;
        private System.Windows.Forms.PictureBox pbxService;
        private System.Windows.Forms.PictureBox pbxDDLTrigger;
        private Janus.Windows.EditControls.UIColorButton colorDDLTriggerText;
        private Janus.Windows.EditControls.UIColorButton colorDDLTriggerShape;
        private System.Windows.Forms.Label lblDDLTrigger;
        private Janus.Windows.EditControls.UIColorButton colorRemoteServiceBindingShape;
        private Janus.Windows.EditControls.UIComboBox cbxRemoteServiceBindingShape;
        private System.Windows.Forms.PictureBox pbxRemoteServiceBinding;
        private Janus.Windows.EditControls.UIColorButton colorRemoteServiceBindingText;
        private System.Windows.Forms.Label lblRemoteServiceBinding;
        private Janus.Windows.EditControls.UIComboBox cbxDDLTriggerShape;
		private Janus.Windows.EditControls.UIGroupBox gbxAllOptions;
		private System.Windows.Forms.Button bntExport;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnDefault;
		private System.Windows.Forms.Button btnReset;
		/// <summary>
		/// Its Region is clipped to the page area in HideTabs, and every tab change is cancelled in
		/// tabsOptions_ChangingSelectedTab.
		/// </summary>
		private Janus.Windows.UI.Tab.UITab tabsOptions;
		private Janus.Windows.UI.Tab.UITabPage tabShape;
		private Janus.Windows.EditControls.UICheckBox cbShowOwner;
		private Janus.Windows.UI.Tab.UITabPage tabGeneral;
		private Janus.Windows.GridEX.EditControls.NumericEditBox numScale;
		private Label lblScale;
		private Janus.Windows.EditControls.UICheckBox cbFitToPage;
        private Janus.Windows.EditControls.UIColorButton colorRoleText;
        private Janus.Windows.EditControls.UIColorButton colorRoleShape;
        private Janus.Windows.EditControls.UIComboBox cbxRoleShape;
        private System.Windows.Forms.PictureBox pbxRoles;
        private System.Windows.Forms.Label lblRoles;
        private Janus.Windows.EditControls.UIColorButton colorUserText;
        private Janus.Windows.EditControls.UIColorButton colorUserShape;
        private Janus.Windows.EditControls.UIComboBox cbxUserShape;
        private System.Windows.Forms.PictureBox pbxUsers;
        private System.Windows.Forms.Label lblUsers;
        private Janus.Windows.EditControls.UIColorButton colorSymetricKeyShape;
        private Janus.Windows.EditControls.UIColorButton colorSymetricKeyText;
        private System.Windows.Forms.PictureBox pbxSymetricKey;
        private Janus.Windows.EditControls.UIComboBox cbxSymetricKey;
        private System.Windows.Forms.Label lblSymetricKey;
        private Janus.Windows.EditControls.UIColorButton colorAsymetricKeysShape;
        private Janus.Windows.EditControls.UIColorButton colorAsymetricKeysText;
        private System.Windows.Forms.PictureBox pbxAsymetricKeys;
        private Janus.Windows.EditControls.UIComboBox cbxAsymetricKeysShape;
        private System.Windows.Forms.Label lblAsymetricKeys;
        private Janus.Windows.EditControls.UIColorButton colorFTSLShape;
        private Janus.Windows.EditControls.UIColorButton colorFTSLText;
        private System.Windows.Forms.PictureBox pbxFullTextStopLists;
        private Janus.Windows.EditControls.UIComboBox cbxFTSL;
        private System.Windows.Forms.Label lblFTSL;
        private Janus.Windows.EditControls.UIColorButton colorCertificatesShape;
        private Janus.Windows.EditControls.UIColorButton colorCertificatesText;
        private System.Windows.Forms.PictureBox pbxCertificates;
        private Janus.Windows.EditControls.UIComboBox cbxCertificatesShape;
        private System.Windows.Forms.Label lblCertificates;
        private Janus.Windows.EditControls.UIColorButton colorSearchPropertyListShape;
        private Janus.Windows.EditControls.UIColorButton colorSearchPropertyListText;
        private System.Windows.Forms.PictureBox pbxSearchPropertyList;
        private Janus.Windows.EditControls.UIComboBox cbxSearchPropertyListShape;
        private System.Windows.Forms.Label lblSearchPropertyList;
        private Janus.Windows.EditControls.UIColorButton colorSequenceShape;
        private Janus.Windows.EditControls.UIColorButton colorSequenceText;
        private System.Windows.Forms.PictureBox pbxSequence;
        private Janus.Windows.EditControls.UIComboBox cbxSequenceShape;
		private System.Windows.Forms.Label lblSequence;
		private Janus.Windows.ButtonBar.ButtonBar buttonBar;
		private System.Windows.Forms.TableLayoutPanel tlpMainContainer;
		private System.Windows.Forms.TableLayoutPanel tlpButtonBarContainer;
		private AxMetroButton mbtShape;
		private AxMetroButton mbtGeneral;
		private TableLayoutPanel tableLayoutPanel1;
		private Label lblImagesOpts;
		private Label lblPageSetup;
		private TableLayoutPanel tableLayoutPanel2;
		private Label label3;
		private TableLayoutPanel tlpBottomBarContainer;
		private TableLayoutPanel tlpShowOwner;
		private ToolTipControl tipShowOwner;
		private TableLayoutPanel tlpFitToPage;
		private ToolTipControl tipFitToPage;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.PictureBox pbxExternalFileFormat;
        private Janus.Windows.EditControls.UIComboBox cbxExternalFileFormatsShape;
        private Janus.Windows.EditControls.UIColorButton colorExternalFileFormatsText;
        private Janus.Windows.EditControls.UIColorButton colorExternalFileFormatsShape;
        private System.Windows.Forms.Label lblExternalFileFormats;
        private System.Windows.Forms.PictureBox pbxExternalDataSource;
        private Janus.Windows.EditControls.UIComboBox cbxExternalDataSourcesShape;
        private Janus.Windows.EditControls.UIColorButton colorExternalDataSourcesText;
        private Janus.Windows.EditControls.UIColorButton colorExtDataSourcesShape;
        private System.Windows.Forms.Label lblExternalDataSources;

		/// <summary>
		/// InitializeComponent must run before HideTabs, because HideTabs reads the bounds of
		/// tabGeneral and assigns a Region to tabsOptions, and both controls only exist once
		/// InitializeComponent has run.
		/// </summary>
		public DependencyViewerOptionsForm()
		{
			InitializeComponent();
			HideTabs();
		}

		/// <summary>
		/// Restricts the visible area of the tab control to the rectangle of the General page,
		/// measured in the tab control's own coordinates, so anything outside that rectangle is not
		/// drawn or clickable.
		/// </summary>
		private void HideTabs()
		{
			this.tabsOptions.Region = new Region(new RectangleF(this.tabGeneral.Left, this.tabGeneral.Top, this.tabGeneral.Width, this.tabGeneral.Height));
		}

		/// <summary>
		/// Maps a stencil value to the name used for it as text and throws ArgumentException for
		/// any value not listed. Circle and Ellipse both give "Ellipse", and GetShapeByName turns
		/// "Ellipse" back into Ellipse, so a Circle sent through both methods comes back as
		/// Ellipse.
		/// </summary>
		private static string GetNamyByShape(ItemStencil shape)
		{
			switch(shape)
			{
				case ItemStencil.BottomTriangle:
					return "BottomTriangle";
				case ItemStencil.Circle:
					return "Ellipse";
				case ItemStencil.Diamond:
					return "Diamond";
				case ItemStencil.Ellipse:
					return "Ellipse";
				case ItemStencil.LeftTriangle:
					return "LeftTriangle";
				case ItemStencil.Octagon:
					return "Octagon";
				case ItemStencil.Rectangle:
					return "Rectangle";
				case ItemStencil.RightTriangle:
					return "RightTriangle";
				case ItemStencil.RoundedRectangle:
					return "RoundedRectangle";
				case ItemStencil.TopTriangle:
					return "TopTriangle";
				case ItemStencil.Table:
					return "Table";
			}
			throw new ArgumentException("Unknown shape:" + shape.ToString());
		}

		/// <summary>
		/// Reverse of GetNamyByShape, with an exact, case-sensitive match on the name. Both
		/// "Circle" and "Ellipse" give ItemStencil.Ellipse; any other text not in the list, such as
		/// "circle", throws ArgumentException.
		/// </summary>
		private static ItemStencil GetShapeByName(string shape)
		{
			switch(shape)
			{
				case "BottomTriangle":
					return ItemStencil.BottomTriangle;
				case "Circle":
					return ItemStencil.Ellipse;
				case "Diamond":
					return ItemStencil.Diamond;
				case "Ellipse":
					return ItemStencil.Ellipse;
				case "LeftTriangle":
					return ItemStencil.LeftTriangle;
				case "Octagon":
					return ItemStencil.Octagon;
				case "Rectangle":
					return ItemStencil.Rectangle;
				case "RightTriangle":
					return ItemStencil.RightTriangle;
				case "RoundedRectangle":
					return ItemStencil.RoundedRectangle;
				case "TopTriangle":
					return ItemStencil.TopTriangle;
				case "Table":
					return ItemStencil.Table;
				default:
					throw new ArgumentException("Unknown shape:" + shape.ToString());
			}
		}

		/// <summary>
		/// Cancels every tab change this event reports, so the selected page stays whatever was
		/// last set in code.
		/// </summary>
		private void tabsOptions_ChangingSelectedTab(object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// Builds a new ViewerOptions from the current state of the controls, not from the stored
		/// options, and saves it as XML. Edits not yet confirmed with OK are therefore exported
		/// too.
		/// </summary>
		private void bntExport_Click(object sender, EventArgs e)
		{
			string strFileName;
			// The dialog call sits in its own try block so that a failure while preparing or
			// showing the dialog is reported as a warning and ends the export before any file is
			// written.
			try
			{
				// The suggested file name and folder come from the stored ProfilePath, which
				// btnImport_Click updates, so the dialog opens near the profile last imported.
				strFileName = CleanDialogHelper.ShowSaveFileDialog("Export Options File", "XML Files (*.xml)|*.xml|All Files (*.*)|*.*", 0, StrUtils.ExtractFileName(CleanCommon.RootOptions.DependencyViewerOption.ProfilePath), Path.Combine(StrUtils.ExtractFilePath(CleanCommon.RootOptions.DependencyViewerOption.ProfilePath), @"\"));
			}
			catch (Exception ex)
			{
				MetroMessage.Warning(string.Format(GuiStrings.CantWriteFile, ex.Message), MessageBoxButtons.OK);
				return;
			}

			// An empty or missing file name means the dialog was cancelled, and nothing is
			// written.
			if (StringUtils.HasLength(strFileName))
			{
				try
				{
					XmlDocument xmlDoc = new XmlDocument();
					var options = new ViewerOptions();

					// FormToOptions writes into the fresh object here, leaving
					// CleanCommon.RootOptions.DependencyViewerOption unchanged.
					FormToOptions(options);

					// Produces a document whose root element is named by XEL_DEP_OPTIONS and holds
					// the XML from AsXml as its content; btnImport_Click expects exactly this
					// shape.
					XmlElement optionsNode = xmlDoc.CreateElement(DependencyViewerOptionsForm.XEL_DEP_OPTIONS);
					optionsNode.InnerXml = options.AsXml;
					xmlDoc.AppendChild(optionsNode);
					xmlDoc.Save(strFileName);
				}
				catch (Exception ex)
				{
					MetroMessage.Warning(string.Format(GuiStrings.CantWriteFile, ex.Message), MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// Setting DialogResult on a form shown modally closes it, and RootOptions are left as they
		/// were because FormToOptions is never called on this path.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Fills the controls from a newly constructed ViewerOptions, so its constructor defines
		/// the defaults. Nothing is stored until OK is pressed.
		/// </summary>
		private void btnDefault_Click(object sender, EventArgs e)
		{
			ViewerOptions defaultOptions = new ViewerOptions();

			OptionsToForm(defaultOptions);
		}

		/// <summary>
		/// Loads an options file into the controls only. The shared options change later, and only
		/// if the user presses OK.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			string strFileName = Common.UI.DialogHelper.ShowOpenFileDialog("Import Options File", "XML Files (*.xml)|*.xml|All Files (*.*)|*.*", String.Empty, Path.Combine(StrUtils.ExtractFilePath(CleanCommon.RootOptions.DependencyViewerOption.ProfilePath), @"\"));
			if(StringUtils.HasLength(strFileName))
			{
				// The chosen path is stored as the profile path before the file is checked, so
				// even a missing or unreadable file becomes the folder and name the next export or
				// import dialog starts from.
				CleanCommon.RootOptions.DependencyViewerOption.ProfilePath = strFileName;

				if(!File.Exists(strFileName))
				{
					MetroMessage.Warning(GuiStrings.FileNotFound, MessageBoxButtons.OK);
					return;
				}

				try
				{
					XmlDocument xmlDoc = new XmlDocument();
					// With no resolver, Load does not fetch external DTDs or entities that the
					// file refers to.
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(strFileName);

					var options = new ViewerOptions();
					// The XmlDocument indexer returns the first child element with this name. If
					// the root element has a different name the result is null, the InnerXml
					// access throws, and the catch below reports a parse error.
					options.AsXml = xmlDoc[XEL_DEP_OPTIONS].InnerXml;

					// Controls are updated only after the whole file has been read and parsed, so
					// a file that fails to load leaves the form as it was.
					OptionsToForm(options);
				}
				catch(Exception)
				{
					MetroMessage.Warning(GuiStrings.DepViewerOptionsFileParseError, MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// The only handler shown that writes into the shared options object. It copies the
		/// controls in before setting DialogResult, which closes a modal form.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			FormToOptions(CleanCommon.RootOptions.DependencyViewerOption);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Discards edits and imported values by reloading the controls from the stored options,
		/// which only btnOk_Click changes.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			OptionsToForm(CleanCommon.RootOptions.DependencyViewerOption);
		}

		private void chkFitToPage_CheckedChanged(object sender, EventArgs e)
		{
			UpdateScale();
		}

		/// <summary>
		/// Saves the window layout on every close, whether through OK, Cancel or Escape. It pairs
		/// with LayoutStorage.Instance.LoadForm in the Load handler.
		/// </summary>
		private void DependencyViewerOptions_Closed(Object sender, EventArgs e)
		{
			LayoutStorage.Instance.SaveForm(this);
		}

		/// <summary>
		/// The two key checks are independent: Escape cancels and closes like btnCancel_Click, and
		/// F1 opens help without closing the form.
		/// </summary>
		private void DependencyViewerOptions_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
			}

			if (e.KeyCode == Keys.F1)
			{
				ShowHelp();
			}
		}

		/// <summary>
		/// Sets up the form in a fixed order: object icons, saved layout, a size that depends on
		/// the server version, then the control values taken from the shared options.
		/// </summary>
		private void DependencyViewerOptions_Load(object sender, EventArgs e)
		{
			pbxDatatype.Image = Images.Instance[Png16.OBJECT_DATATYPE];
			pbxDefault.Image = Images.Instance[Png16.OBJECT_DEFAULT];
			pbxFuncion.Image = Images.Instance[Png16.OBJECT_FUNCTION];
			pbxProcedure.Image = Images.Instance[Png16.OBJECT_PROCEDURE];
			pbxRule.Image = Images.Instance[Png16.OBJECT_RULE];
			pbxRoles.Image = Images.Instance[Png16.OBJECT_ROLE];
			pbxTable.Image = Images.Instance[Png16.OBJECT_TABLE];
			pbxTrigger.Image = Images.Instance[Png16.OBJECT_TRIGGER];
			pbxUsers.Image = Images.Instance[Png16.OBJECT_USER];
			pbxView.Image = Images.Instance[Png16.OBJECT_VIEW];
			pbxAssembly.Image = Images.Instance[Png16.OBJECT_ASSEMBLY];
			pbxAsymetricKeys.Image = Images.Instance[Png16.OBJECT_ASYMMETRIC];
			pbxCertificates.Image = Images.Instance[Png16.OBJECT_CERTIFICATE];
			pbxContract.Image = Images.Instance[Png16.OBJECT_CONTRACT];
			pbxEN.Image = Images.Instance[Png16.OBJECT_EVENT_NOTIFY];
			pbxFC.Image = Images.Instance[Png16.OBJECT_FULLTEXT_CATALOG];
			pbxFullTextStopLists.Image = Images.Instance[Png16.OBJECT_FULLTEXT_STOPLIST];
			pbxMT.Image = Images.Instance[Png16.OBJECT_MESSAGE_TYPE];
			pbxPF.Image = Images.Instance[Png16.OBJECT_PARTITION_FUNCTION];
			pbxPS.Image = Images.Instance[Png16.OBJECT_PARTITION_SCHEME];
			pbxQueue.Image = Images.Instance[Png16.OBJECT_QUEUE];
			pbxRoute.Image = Images.Instance[Png16.OBJECT_ROUTE];
            pbxDDLTrigger.Image = Images.Instance[Png16.OBJECT_DDL_TRIGGER];
            pbxRemoteServiceBinding.Image = Images.Instance[Png16.OBJECT_REMOTE_SERVICE_BINDING];
			pbxService.Image = Images.Instance[Png16.OBJECT_SERVICE];
            pbxSequence.Image = SelsaRen.Clean.Classes.Images.Instance[SelsaRen.Clean.Classes.Png16.OBJECT_SEQUENCE];
            pbxSearchPropertyList.Image = Images.Instance[Png16.OBJECT_SEARCH_PROPERTY_LIST];
			pbxSymetricKey.Image = Images.Instance[Png16.OBJECT_SYMMETRIC];
			pbxSynonym.Image = Images.Instance[Png16.OBJECT_SYNONYM];
			pbxXSC.Image = Images.Instance[Png16.OBJECT_XML_SCHEMA_COLLECTION];

			// Runs before the width and height are set below, so for the properties set there, the
			// values written here win over anything restored from the saved layout.
			LayoutStorage.Instance.LoadForm(this);

			// Below server version 90, the group box of newer object types is hidden and the
			// smaller layout is used.
			if(CleanCommon.CurrentProject.DatabaseInfo.ServerVersion < 90)
			{
				this.gbx2005Objects.Visible = false;
				this.Width = 508;
				this.Height = 333;
				// Grows the height when the last shape row and a margin of four times tabShape.Top
				// do not fit in 333. For example, with cbxViewShape.Bottom at 300 and tabShape.Top
				// at 20, the height becomes max(300 + 80, 333) = 380.
				this.Height = Math.Max(cbxViewShape.Bottom + tabShape.Top * 4, Height);
			}
			else
			{
				this.gbx2005Objects.Visible = true;
				this.Width = 924;
				this.Height = 460;
				// Same rule for the wider layout, measured to the bottom of the newer-objects
				// group. For example, a bottom of 430 with tabShape.Top at 20 gives max(430 + 80,
				// 460) = 510.
				this.Height = Math.Max(gbx2005Objects.Bottom + tabShape.Top * 4, Height);
			}

			UpdateShapesOptions();
			// The first view always shows the stored options, not defaults or the last imported
			// file. UpdateShapesOptions runs just before this call.
			OptionsToForm(CleanCommon.RootOptions.DependencyViewerOption);
			UpdateScale();
			SetToolTipTexts();
		}

		/// <summary>
		/// The title-bar help button and the HelpRequested event (for example F1) both lead to the
		/// same ShowHelp call as F1 in the KeyDown handler.
		/// </summary>
		private void DependencyViewerOptionsForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ShowHelp();
		}

		private void DependencyViewerOptionsFormHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowHelp();
		}
	}
}
