/*
 * Holds the field and dispose part of a partial ribbon form that implements IProgressInfo2. It
 * declares the zoom bounds as float constants, then designer-style fields for Janus rebars,
 * commands, docking panels, a grid, a ribbon and context menus, mixed with standard WinForms
 * controls. The m_ fields hold run-time state: the current project, a DependencyViewer, progress
 * flags and a progress form, schema items, selection keys, saved regex error details and a
 * GridHelper. Dispose releases the component container before handing off to the base form.
 */
using System;
using System.Windows.Forms;

using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Controls.DepViewer;
using SelsaRen.Clean.Forms;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.DependencyViewer.UI;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI.Forms;

using Crainiate.Diagramming;
using Crainiate.ERM4;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using SelsaRen.Common.Metro;
using Janus.Windows.EditControls;
using Janus.Windows.FilterEditor;
using Janus.Windows.Ribbon;
using SelsaRen.Clean.Gui;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Defines dependency viewer form
    /// </summary>
    public partial class DependencyViewerForm : MetroRibbonForm, IProgressInfo2
    {
        /// <summary>
        /// Min zoom value
        /// </summary>
        private const float MIN_ZOOM = 10f;
        /// <summary>
        /// Max zoom value
        /// </summary>
        private const float MAX_ZOOM = 1000f;

        /// <summary>
        /// Component container released in Dispose below; it may stay null, which is why Dispose
        /// checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ImageList imgCommandManager;
        /// <summary>
        /// Janus UIRebar strips; five TopRebar/LeftRebar/RightRebar/BottomRebar names carry a 1 or
        /// 2 and three carry a 3, with uiRebar1 declared separately further down.
        /// </summary>
        private UIRebar TopRebar2;
        private UIRebar LeftRebar2;
        private UIRebar RightRebar2;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private UIRebar BottomRebar1;
        /// <summary>
        /// UICommand fields ending in a digit, such as cmdSave1 or ShowObject1, are separate fields
        /// from the ones without digits (HideObject, ViewDDL and so on), so each name refers to its
        /// own command object.
        /// </summary>
        private UICommand cmdSave1;
        private UICommand cmdPreview1;
        private UICommand cmdOptions1;
        private UICommand cmdDepend2;
        /// <summary>
        /// Janus docking panel manager; the UIPanel, UIPanelGroup and UIPanelInnerContainer fields
        /// that follow are the Janus docking types it works with.
        /// </summary>
        private UIPanelManager pmPanelManager;
        private UIPanel Overview;
        private UIPanelInnerContainer OverviewContainer;
        private DependencyOverview depOver;
        private UIPanel ObjectBrowser;
        private UIPanelInnerContainer ObjectBrowserContainer;
        /// <summary>
        /// Janus GridEX, named with its full namespace in the declaration, for the object browser;
        /// GridHelper is kept in m_gridHelper further down.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gexObjects;
        private UIPanelGroup uiPanelGroup1;
        private UICommand Separator2;
        private UICommand Separator3;
        private UICommand Separator4;
        private UIPanel Dependencies;
        private UIPanelInnerContainer DependenciesContainer;
        /// <summary>
        /// Standard WinForms TreeView rather than a Janus control, fully qualified in the
        /// declaration; m_currentNode and m_objectKey hold a TreeNode and a string key of the same
        /// kind it uses.
        /// </summary>
        private System.Windows.Forms.TreeView tvDeps;
        private UICommand Separator5;
        private UICommand HideObject;
        private UICommand CopyObjectToClipboard;
        /// <summary>
        /// First of three Janus context menus, alongside cmTreeView and cmObjBrowser.
        /// </summary>
        private UIContextMenu cmDepViewer;
        private UICommand ShowObject1;
        private UICommand CopyObjectToClipboard1;
        private UICommand ViewDDL;
        private UICommand ViewDDL1;
        private UICommand uiCommand1;
        private UIContextMenu cmTreeView;
        private UICommand SelectInMainGrid1;
        /// <summary>
        /// One of two separate command managers; uiCommandManager is declared further down as a
        /// second UICommandManager.
        /// </summary>
        private UICommandManager cmgObjectBrowser;
        private UICommand ShowFilterRow;
        private UICommand ChooseColumns;
        private UICommand GroupRows;
        private UICommand ExpandAll;
        private UICommand CollapseAll;
        private UICommand CheckAll;
        private UICommand CheckSelectedObjects;
        private UICommand SelectAll;
        private UICommand SelectAll1;
        private UICommand Separator8;
        private UICommand CheckAll1;
        private UICommand UnCheckAll1;
        private UICommand CheckSelectedObjects1;
        private UICommand UnCheckSelectedObjects1;
        private UICommand Separator9;
        private UICommand ExpandAll2;
        private UICommand CollapseAll1;
        private UICommand Separator10;
        private UICommand GroupRows2;
        private UIGroupBox gbxObjectBrowser;
        private UIRebar BottomRebar2;
        private UIRebar LeftRebar3;
        private UIRebar RightRebar3;
        private UICommandManager uiCommandManager;
        private UICommand UnCheckAll;
        private UICommand UnCheckSelectedObjects;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel tableLayoutPanel2;
        private UIPanel uiObjectFilterPanel;
        private UIPanelInnerContainer uiObjectFilterPanelContainer;
        /// <summary>
        /// Janus Ribbon declared with its full namespace; the RibbonGroup, RibbonTab, ButtonCommand
        /// and ComboBoxCommand fields below are ribbon element types.
        /// </summary>
        private Janus.Windows.Ribbon.Ribbon rbnMain;
        private RibbonGroup rbnGroupProjects;
        private RibbonGroup rbnGroupTools;
        private RibbonTab rbnTabView;
        private ButtonCommand btnOptions;
        private RibbonGroup rbnGroupShowPanels;
        private RibbonGroup rbnGroupZoomOptions;
        private AxDependencyViewerObjectFilter dvObjectFilter1;
        private ButtonCommand btnShowObjectFilterPanel;
        private ButtonCommand btnShowOverviewPanel;
        private ButtonCommand btnShowObjectBrowserPanel;
        private ButtonCommand btnShowDependenciesPanel;
        private ButtonCommand btnSave;
        private ButtonCommand btnFitToPage;
        private ButtonCommand btnZoomIn;
        private ButtonCommand btnZoomOut;
        private ButtonCommand btnZoom100;
        private RibbonGroup rbnGroupNavigation;
        /// <summary>
        /// Ribbon combo box for scale; cmbLayout1 and cmbDepend1 below are the same ComboBoxCommand
        /// type.
        /// </summary>
        private ComboBoxCommand cmbScale1;
        private ButtonCommand btnBack;
        private ButtonCommand btnNext;
        private ComboBoxCommand cmbLayout1;
        private ComboBoxCommand cmbDepend1;
        private UIRebar TopRebar1;
        /// <summary>
        /// Standard WinForms TableLayoutPanel, distinct from tableLayoutPanel2, which despite its
        /// name is declared as a plain Panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpBottomControlsContainer;
        /// <summary>
        /// Plain WinForms Button, unlike the AxMetroButton fields.
        /// </summary>
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pbServer;
        /// <summary>
        /// Server and database each get a PictureBox and Label pair.
        /// </summary>
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.PictureBox pbDatabase;
        private System.Windows.Forms.Label lblDatabase;
        private UIPanelGroup uiPanelGroupLeft;
        /// <summary>
        /// Metro-styled button from the SelsaRen.Common.Metro namespace; mbtExpandAll1,
        /// mbtCollapseAll1, mbtGroupRows1 and mbtChooseColumns1 use the same type.
        /// </summary>
        private AxMetroButton mbtClearFilter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private AxMetroButton mbtExpandAll1;
        private AxMetroButton mbtCollapseAll1;
        private AxMetroButton mbtGroupRows1;
        private AxMetroButton mbtChooseColumns1;
        /// <summary>
        /// Janus UICommand, the same type as the other command fields; Help carries no digit
        /// suffix.
        /// </summary>
        private UICommand Help;
        private UICommand ExpandAll3;
        private UICommand CollapseAll2;
        private UICommand GroupRows3;
        private UICommand ChooseColumns2;
        private UICommand CheckAll2;
        private UICommand UnCheckAll2;
        private UIContextMenu cmObjBrowser;
        private UICommand cmdClearFilter;
        private UIRebar uiRebar1;
        private UICommand SelectAll2;
        private UICommand Separator1;
        private UICommand CheckAll3;
        private UICommand UnCheckAll3;
        private UICommand CheckSelectedObjects2;
        private UICommand UnCheckSelectedObjects2;
        private UICommand Separator6;
        private UICommand ExpandAll1;
        private UICommand CollapseAll3;
        private UICommand Separator7;
        private UICommand GroupRows1;

        /// <summary>
        /// Signal if all objects are selected
        /// </summary>
        private bool m_allSelected = false;
        /// <summary>
        /// Signal if progress is cancelled
        /// </summary>
        private bool m_cancelProgress = false;
        /// <summary>
        /// Signal if first viewer is displayed
        /// </summary>
        private bool m_firstCall = false;
        /// <summary>
        /// Signal if options are initialized
        /// </summary>
        private bool m_initOptions = true;
        /// <summary>
        /// Signal progress is started
        /// </summary>
        private bool m_progressStarted = false;
        /// <summary>
        /// Current active project
        /// </summary>
        private CleanProject m_currentProject = null;
        /// <summary>
        /// Dependency viewer object
        /// </summary>
        private DependencyViewer m_viewer = null;
        /// <summary>
        /// Integer field without a documentation comment or initializer, so it starts at 0 until
        /// assigned.
        /// </summary>
        private int m_panelWidth120Dpi;
        /// <summary>
        /// Progress bar form object
        /// </summary>
        private ProgressBarForm m_progressBar = null;
        /// <summary>
        /// Schema item object
        /// </summary>
        private SchemaItem m_schemaItem = null;
        /// <summary>
        /// Schem item collection
        /// </summary>
        private SchemaItemCollection m_itemsCollection = null;
        /// <summary>
        /// Key for selected tree node
        /// </summary>
        private string m_objectKey = string.Empty;
        /// <summary>
        /// Saved faulty regex location
        /// </summary>
        private string m_savedFaultyRegexLocation = string.Empty;
        /// <summary>
        /// Saved faulty regex name
        /// </summary>
        private string m_savedFaultyRegexName = string.Empty;        
        /// <summary>
        /// String array of selected objects to animate
        /// </summary>
        private string[] m_objects = null;
        /// <summary>
        /// Current tree node
        /// </summary>
        private TreeNode m_currentNode = null;
        /// <summary>
        /// Grid view helper object
        /// </summary>
        private GridHelper m_gridHelper = null;
        /// <summary>
        /// Signal if filters are applied
        /// </summary>
        bool m_filterApplied = false;

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="SelsaRen.Clean.Forms.DependencyViewerForm"></see> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            // Both conditions matter: when disposing is false the call comes from finalization,
            // where other managed objects must not be touched, and components stays null if
            // nothing was ever added to the container.
            if( disposing && ( components != null ) )
            {
                // Disposing the container disposes every component registered in it, so those
                // components need no separate Dispose calls here.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always gets to release its
            // own handle and resources, and it comes last so this class's components are gone
            // before the base tears down.
            base.Dispose( disposing );
        }
    }
}
