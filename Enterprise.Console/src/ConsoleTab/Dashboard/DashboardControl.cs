/*
 * Hosts a dashboard of widget controls that users drag around a grid of 400-pixel columns and
 * 135-pixel rows, and persists their layout as XML. InitializeWidgets reads a DashboardXmlData
 * layout, creates one widget per visible entry by matching its name, and hands each to
 * InitialzeWidget, which wires the shared mouse handlers and adds it to _widgets. A drag runs
 * MouseDown, then MouseMove, then MouseUp: the widget follows the cursor, DropWidget snaps it to a
 * cell, Relocate moves any widget it lands on, and SaveSettings writes the layout back. maxY is
 * shared by the dragging, snapping and relocation code and grows as widgets are pushed below the
 * current bottom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal;
using Enterprise.Arsenal.SiteAccessLayer;
using DevExpress.XtraBars;
using ZENVIVIO.Foundation;
using ZENVIVIO.Business.CommonUI.Tools;
using System.Xml.Serialization;
using System.IO;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
    public partial class DashboardControl : XtraUserControl, IConsoleTabPage
    {
        /// <summary>
        /// Each widget gets this tree list when it is initialized, so it should be set before
        /// LoadControl or RefreshWidgets.
        /// </summary>
        public TreeList SiteTreeList { get; set; }
        /// <summary>
        /// Fixed help topic for this tab, whatever dashboard is shown.
        /// </summary>
        public ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_CONSOLE_DASHBOARD; }
        }
        public PopupMenu PopupGrid { get; set; }
        /// <summary>
        /// Copied into every widget in InitialzeWidget before the widget loads its data, so it must
        /// be assigned before widgets are built.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        private Point _widgetPointOfOrigin;
        /// <summary>
        /// Non-null only between a left MouseDown on a managed widget and the matching MouseUp;
        /// both the move and drop handlers do nothing while it is null.
        /// </summary>
        private WidgetControl _widgetMoving = null;

        /// <summary>
        /// Click offset captured on MouseDown and subtracted from the cursor position on every
        /// move, so the widget keeps the same grab point under the cursor.
        /// </summary>
        private int _xOffsetOnDashboardControl = 0;
        private int _yOffsetOnDashboardControl = 0;
        /// <summary>
        /// Location at drag start; MouseUp puts the widget back here when the snapped drop cell
        /// turns out to be the same cell.
        /// </summary>
        private Point _originalLocation;
        private string _dashboardName;
        /// <summary>
        /// Saved on MouseDown because the border is switched to Fixed3D while dragging and restored
        /// from this on drop.
        /// </summary>
        private BorderStyle _borderStyleBeforeDrag = BorderStyle.FixedSingle;
        /// <summary>
        /// Lowest pixel a widget may reach, kept as a multiple of 135 where it is recomputed; it
        /// bounds dragging, sets how many rows Relocate scans, and grows when Relocate runs out of
        /// free cells.
        /// </summary>
        private int maxY = 540;
        /// <summary>
        /// Column width used by the clamping and snapping code; with the 800-pixel width it allows
        /// two columns.
        /// </summary>
        private int maxX = 400;

        /// <summary>
        /// The name picks the layout file, since DashboardXmlData combines it with
        /// "DashboardLayout.xml"; the attribute only affects the designer, and the field itself
        /// starts out null.
        /// </summary>
        [Category("Data"), DefaultValue("EnterDashboardNameHere")]
        public string DashboardName
        {
            get { return _dashboardName; }
            set { _dashboardName = value; }
        }

        /// <summary>
        /// Widgets currently placed on the control; it is also what Relocate checks for occupied
        /// cells and what SaveSettings writes out.
        /// </summary>
        private List<WidgetControl> _widgets = new List<WidgetControl>();

        /// <summary>
        /// Constructor
        /// </summary>
        public DashboardControl()
        {
            // Creates the context menu and hooks the control's own scroll and mouse events.
            InitializeComponent();
        }

        /// <summary>
        /// Load the control
        /// </summary>
        /// <param name="policyGuids">Policy guids</param>
        public void LoadControl(List<string> policyGuids)
        {
            // Builds widgets at the X and Y stored in the layout without repacking, inside a
            // suspended layout so the control lays out once at the end.
            this.SuspendLayout();

            InitializeWidgets(false);
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Rebuilds every widget from the stored layout; with relocate true each widget is packed
        /// into the first free cell instead of its saved position, and the packed layout is then
        /// saved.
        /// </summary>
        protected void InitializeWidgets(bool relocate)
        {
            // Existing widgets are disposed and the list cleared first, so a refresh never leaves
            // duplicates behind.
            foreach (WidgetControl widget in _widgets)
            {
                widget.Dispose();
            }
            _widgets.Clear();

            WidgetControl widgetControl = new WidgetControl();

            // Load falls back to the installed default layout, or to an empty layout if the file
            // cannot be read, so this loop may run zero times.
            DashboardXmlData dXmlData = DashboardXmlData.Load(_dashboardName);

            // Widget entries are processed in file order, which decides who gets the earlier free
            // cells when relocating.
            foreach (WidgetXmlData wXmlData in dXmlData.Widgets)
            {
                if (wXmlData.IsVisible)
                {
                    // The stored name selects the concrete widget class; for a saved widget to
                    // come back, its Name must equal one of these labels.
                    switch (wXmlData.Name)
                    {
                        case ("MessageOfTheDayWidget"):
                            widgetControl = new MessageOfTheDayWidget();
                            break;
                        case ("RegistrationWidget"):
                            widgetControl = new RegistrationWidget();
                            break;
                        case ("SubSystemControllerStatusRYGWidget"):
                            widgetControl = new SubSystemControllerStatusRYGWidget();
                            break;
                        case ("AgentsNotSayingHelloRYGWidget"):
                            widgetControl = new AgentsNotSayingHelloRYGWidget();
                            break;
                        case ("AgentsNotScanningRYGWidget"):
                            widgetControl = new AgentsNotScanningRYGWidget();
                            break;
                        case ("ThreatLevelsDetectedRYGWidget"):
                            widgetControl = new ThreatLevelsDetectedRYGWidget();
                            break;
                        case ("AgentStatusRYGWidget"):
                            widgetControl = new AgentStatusRYGWidget();
                            break;
                        case ("Last10AgentsWModerateRisksWidget"):
                            widgetControl = new Last10AgentsWModerateRisksWidget();
                            break;
                        case ("Last10AgentsWLowRisksWidget"):
                            widgetControl = new Last10AgentsWLowRisksWidget();
                            break;
                        case ("Last10AgentsWHighRisksWidget"):
                            widgetControl = new Last10AgentsWHighRisksWidget();
                            break;
                        case ("Last10AgentsWElevatedRisksWidget"):
                            widgetControl = new Last10AgentsWElevatedRisksWidget();
                            break;
                        case ("Last10AgentsWSevereRisksWidget"):
                            widgetControl = new Last10AgentsWSevereRisksWidget();
                            break;
                        case ("Last10AgentsWThreatsWidget"):
                            widgetControl = new Last10AgentsWThreatsWidget();
                            break;
                        case ("TenNewestAgentsWidget"):
                            widgetControl = new TenNewestAgentsWidget();
                            break;
                        case ("HighThreatsByPolicyPieWidget"):
                            widgetControl = new HighThreatsByPolicyPieWidget();
                            break;
                        case ("SevereThreatsByPolicyPieWidget"):
                            widgetControl = new SevereThreatsByPolicyPieWidget();
                            break;
                        case ("ModerateThreatsByPolicyPieWidget"):
                            widgetControl = new ModerateThreatsByPolicyPieWidget();
                            break;
                        case ("LowThreatsByPolicyPieWidget"):
                            widgetControl = new LowThreatsByPolicyPieWidget();
                            break;
                        case ("ElevatedThreatsByPolicyPieWidget"):
                            widgetControl = new ElevatedThreatsByPolicyPieWidget();
                            break;
                        case ("ThreatDetectionBySeverityPieWidget"):
                            widgetControl = new ThreatDetectionBySeverityPieWidget();
                            break;
                        case ("ThreatDefinitionsPieWidget"):
                            widgetControl = new ThreatDefinitionsPieWidget();
                            break;
                        case ("AgentVersionsPieWidget"):
                            widgetControl = new AgentVersionsPieWidget();
                            break;
                        case ("AgentStatusPieWidget"):
                            widgetControl = new AgentStatusPieWidget();
                            break;
                        case ("AgentsReportingSeverePieWidget"):
                            widgetControl = new AgentsReportingSeverePieWidget();
                            break;
                        case ("AgentsReportingNonePieWidget"):
                            widgetControl = new AgentsReportingNonePieWidget();
                            break;
                        case ("AgentsReportingModeratePieWidget"):
                            widgetControl = new AgentsReportingModeratePieWidget();
                            break;
                        case ("AgentsReportingLowPieWidget"):
                            widgetControl = new AgentsReportingLowPieWidget();
                            break;
                        case ("AgentsReportingHighPieWidget"):
                            widgetControl = new AgentsReportingHighPieWidget();
                            break;
                        case ("AgentsReportingElevatedPieWidget"):
                            widgetControl = new AgentsReportingElevatedPieWidget();
                            break;
                        default:
                            break;
                    }//switch
                    // Relocate only sees widgets already added to _widgets, so with relocate true
                    // each widget is packed around those created before it.
                    if (relocate)
                    {
                        widgetControl.Location = Relocate(widgetControl);
                    } 
                    else
                    {
                        widgetControl.Location = new Point(wXmlData.X, wXmlData.Y);
                    }
                    // This is the step that adds the widget to _widgets and parents it on the
                    // dashboard.
                    InitialzeWidget(widgetControl);//set handlers and whatnot in the help method
                }//if isVisible
            }//foreach Widget
            // Saving only when entries exist keeps an empty or unreadable layout from being
            // written back over the file.
            if (relocate && dXmlData.Widgets.Count > 0)
            {
                SaveSettings(); 
            }
        }

        /// <summary>
        /// Initialize a single widget control
        /// </summary>
        /// <param name="widgetControl">the widgetControl</param>
        protected void InitialzeWidget(WidgetControl widgetControl)
        {
            // Parenting happens first so the widget sits on the dashboard and its Location is
            // measured in dashboard coordinates.
            widgetControl.Parent = this;
            widgetControl.SALC = SALC;
            widgetControl.SiteTreeList = SiteTreeList;
            // Data is loaded only after SALC and SiteTreeList are copied in, since those are what
            // the widget receives for it.
            widgetControl.LoadControlsData();

            // Grows the control to fit a widget lying below its bottom; for example a 135-high
            // widget at Y 540 makes Height 675, and maxY becomes (675 / 135) * 135 = 675, so
            // dragging may reach that row.
            if (this.Height < (widgetControl.Location.Y + widgetControl.Height))
            {
                this.Height = widgetControl.Location.Y + widgetControl.Height;
                maxY = ((this.Height / 135) * 135);
            }

            // Every widget shares the dashboard's mouse handlers, which is how one set of handlers
            // drives dragging for all of them.
            widgetControl.MouseDown += new MouseEventHandler(MouseDownEventHandler);
            widgetControl.MouseUp += new MouseEventHandler(MouseUpEventHandler);
            widgetControl.MouseMove += new MouseEventHandler(MouseMoveEventHandler);

            _widgets.Add(widgetControl);
        }

        /// <summary>
        /// Refresh the widgets
        /// </summary>
        internal void RefreshWidgets()
        {
            // Unlike LoadControl, this repacks widgets into the first free cells and saves the
            // result.
            this.SuspendLayout();
            InitializeWidgets(true);
            this.ResumeLayout();
        }

        /// <summary>
        /// Starts a drag only for a left press on a widget held in _widgets, and only when no other
        /// drag is in progress; presses on the dashboard itself leave because sender is not a
        /// WidgetControl.
        /// </summary>
        protected virtual void MouseDownEventHandler(object sender, MouseEventArgs mouseEventArgs)
        {
            WidgetControl widget = sender as WidgetControl;
            if (widget == null) { return; }

            if (mouseEventArgs.Button == MouseButtons.Left)
            {
                if (_widgetMoving == null && _widgets.Contains(widget))
                {
                    // These offsets are subtracted from the cursor position in
                    // MouseMoveEventHandler to place the widget while it follows the mouse.
                    _xOffsetOnDashboardControl = mouseEventArgs.X - this.Parent.Location.X;
                    _yOffsetOnDashboardControl = mouseEventArgs.Y - this.Parent.Location.Y;

                    int xOffsetOnWidget = _xOffsetOnDashboardControl + ((WidgetControl)sender).Location.X;
                    int yOffsetOnWidget = _yOffsetOnDashboardControl + ((WidgetControl)sender).Location.Y;

                    _widgetPointOfOrigin = new Point(xOffsetOnWidget, yOffsetOnWidget);
                    _widgetMoving = (WidgetControl)sender;
                    _originalLocation = _widgetMoving.Location;

                    _borderStyleBeforeDrag = _widgetMoving.BorderStyle;
                    // Brought to the front so the dragged widget draws over the others, and given
                    // a 3D border to show it is being dragged.
                    _widgetMoving.BringToFront();
                    _widgetMoving.BorderStyle = BorderStyle.Fixed3D;
                }
            }
        }

        /// <summary>
        /// This method causes the widget being moved to follow the mouse
        /// </summary>
        protected virtual void MouseMoveEventHandler(object sender, MouseEventArgs mouseEventArgs)
        {
            // Moves only while the left button is held and a drag started on MouseDown; the thread
            // sleeps 100 ms on each such event.
            if (mouseEventArgs.Button == MouseButtons.Left && _widgetMoving != null)
            {

                System.Threading.Thread.Sleep(100);

                ///The displacement of the _widgetMoving.left and Top must be in reference to the _dashboardControl
                ///Widgets are created on the _dashboardControl, therfore widgets left and top are actually the displacement of this widgets point of origin against the _dashboardControl
                Point cursorPoint = Cursor.Position;

                int displacementX, displacementY;
                // The cursor is converted to dashboard client coordinates and the press offset
                // subtracted; 27 more pixels are taken off Y.
                displacementX = this.PointToClient(cursorPoint).X - _xOffsetOnDashboardControl;
                displacementY = (this.PointToClient(cursorPoint).Y - _yOffsetOnDashboardControl) - 27;

                // Keeps the widget inside the grid: X runs from 0 to 800 minus maxX times ColSpan,
                // so a two-column widget is pinned to X 0, and the bottom edge may not pass maxY.
                if (displacementX < 0) { displacementX = 0; }
                if (displacementX > 800 - (maxX * _widgetMoving.ColSpan)) { displacementX = 800 - (maxX * _widgetMoving.ColSpan); }
                if (displacementY < 0) { displacementY = 0; }
                if ((displacementY + _widgetMoving.Height) > maxY) { displacementY = maxY - _widgetMoving.Height; }

                _widgetMoving.Left = displacementX;
                _widgetMoving.Top = displacementY; 
            }
        }

        /// <summary>
        /// This method will cause widgets to change their displacement based on where the _widgetMoving was dropped
        /// </summary>
        protected virtual void MouseUpEventHandler(object sender, MouseEventArgs mouseEventArgs)
        {
            // Completes a drag: snaps the dropped widget to a cell, pushes aside any widget whose
            // corners it now covers, and saves, or puts it back if it snapped to its starting
            // cell.
            if (mouseEventArgs.Button == MouseButtons.Left && _widgetMoving != null)
            {
                ///The displacement of the _widgetMoving.left and Top must be in reference to the _dashboardControl
                ///Widgets are created on the _dashboardControl, therfore widgets left and top are actually the displacement of this widgets point of origin against the _dashboardControl
                
                #region if widget moves, handle relocation of all widgets

                Point wPoint;
                // The drop point is the current location of the widget that raised the event,
                // which MouseMove has been updating during the drag.
                Point wPointD = ((WidgetControl)sender).Location;
                wPoint = new Point(wPointD.X, ((WidgetControl)sender).Location.Y);
                wPoint = DropWidget(wPoint);

                // Comparing the snapped cell with the start location treats a drag that ends in
                // the same cell as no move, so nothing is relocated or saved.
                if (_originalLocation != wPoint)
                {
                    // The wait cursor is shown while the other widgets are checked and possibly
                    // relocated.
                    using (new WaitCursorChanger(this))
                    {
                        _widgetMoving.Location = wPoint;

                        Point wLocation;
                        Point wSouthLocation;
                        Point wEastLocation;
                        Point wSouthEastLocation;

                        foreach (WidgetControl widget in _widgets)
                        {
                            if (widget != _widgetMoving)
                            {
                                // Besides the top-left corner, the points 400 pixels right and 135
                                // pixels down are tested for widgets spanning two columns or rows;
                                // for single spans they equal the location, so only one point is
                                // really tested.
                                wLocation = widget.Location;//original location
                                wSouthLocation = widget.Location;
                                wEastLocation = widget.Location;
                                wSouthEastLocation = widget.Location;
                                if (widget.ColSpan == 2)
                                {
                                    Point pointD = widget.Location;
                                    wEastLocation = new Point(pointD.X + 400, widget.Location.Y);
                                }
                                if (widget.RowSpan == 2)
                                {
                                    Point pointD = widget.Location;
                                    wSouthLocation = new Point(pointD.X, widget.Location.Y + 135);
                                }
                                if (widget.ColSpan == 2 && widget.RowSpan == 2)
                                {
                                    Point pointD = widget.Location;
                                    wSouthEastLocation = new Point(pointD.X + 400, widget.Location.Y + 135);
                                }


                                // Any widget with one of these corners inside the dropped widget's
                                // bounds is moved to the first free cell found by Relocate; the
                                // dropped widget keeps the cell the user picked.
                                if ((_widgetMoving.Bounds.Contains(widget.Location))
                                    || (_widgetMoving.Bounds.Contains(wEastLocation))
                                    || (_widgetMoving.Bounds.Contains(wSouthLocation))
                                    || (_widgetMoving.Bounds.Contains(wSouthEastLocation)))//if the displaced widgets includes anything inside of the displacedWidget
                                {
                                    widget.Location = Relocate(widget);
                                }
                            }
                        } 
                    }

                    // Height is recomputed and the new layout saved only after a real move.
                    ResizeHeight();
                    SaveSettings(); 
                }
                else
                {
                    // Undoes the pixel offsets MouseMove applied, so the widget sits exactly where
                    // it started.
                    _widgetMoving.Location = _originalLocation;
                }
                
                #endregion

                // Ending the drag: border restored and _widgetMoving cleared so the next MouseDown
                // can start a new drag.
                _widgetMoving.BorderStyle = _borderStyleBeforeDrag;
                _widgetMoving = null;
            }
        }

        /// <summary>
        /// This method is used to resize the height of the DashboardControl when a widget is added below the current height of the control
        /// </summary>
        private void ResizeHeight()
        {
            // Height is reset to the 540 minimum and then raised to the lowest bottom edge of any
            // visible widget, so the control can also shrink after widgets move up.
            this.Height = 540;
            foreach (WidgetControl widget in _widgets)
            {
                if (widget.Visible)
                {
                    Point pointD = widget.Location;
                    if ((pointD.Y + widget.Height) > this.Height)
                    {
                        this.Height = widget.Location.Y + widget.Height;
                    }
                }
            }
        }

        /// <summary>
        /// This methood is used to specify a new widget location
        /// </summary>
        /// <param name="displacedWidget"></param>
        /// <returns>a Poing that is the location of the specified widget</returns>
        private Point Relocate(WidgetControl displacedWidget)
        {
            // Scans cells row by row and, within a row, column by column and returns the first
            // cell where none of the widget's tested corners falls inside another visible widget;
            // if none is free it appends the widget below maxY.
            int x = 0;
            int y = 0;
            bool search = true;
            Point wpd = new Point(0, 0);

            // Rows run from 0 to maxY / 135 inclusive, so with maxY 540 rows 0 to 4 are tried, the
            // last starting exactly at maxY.
            for (int row = 0; row < ((maxY / 135) + 1); row++)
            {
                y = row * 135;
                // 3 minus ColSpan columns are tried: columns 0 and 1 for a single-width widget,
                // only column 0 for a double-width one.
                for (int col = 0; col < (3 - displacedWidget.ColSpan); col++)
                {
                    x = col * 400;
                    wpd = new Point(x, y);
                    Point wEastPoint = wpd;
                    Point wSouthPoint = wpd;
                    Point wSouthEastPoint = wpd;
                    // The candidate's far corners are tested only for spans of 2; for spans of 1
                    // they stay equal to the candidate point.
                    if (displacedWidget.ColSpan == 2) { wEastPoint = new Point(wpd.X + 400, wpd.Y); }
                    if (displacedWidget.RowSpan == 2) { wSouthPoint = new Point(wpd.X, wpd.Y + 135); }
                    if (displacedWidget.ColSpan == 2 && displacedWidget.RowSpan == 2) { wSouthEastPoint = new Point(wpd.X + 400, wpd.Y + 135); }

                    search = true;
                    foreach (WidgetControl widget in _widgets)
                    {
                        if (widget != displacedWidget && widget.IsVisible)
                        {
                            if (widget.Bounds.Contains(wpd) 
                                || widget.Bounds.Contains(wEastPoint) 
                                || widget.Bounds.Contains(wSouthPoint)
                                || widget.Bounds.Contains(wSouthEastPoint))
                            {
                                search = false;
                                break;
                            }
                        }
                    }
                    // The search flag ends both loops at the first free cell, leaving wpd on that
                    // cell.
                    if (search) { break; }
                }
                if (search) { break; }
            }

            // When every cell was occupied, the widget goes to column 0 at the old maxY, and both
            // maxY and Height grow by its row span times 135 to make room for it.
            if (!search)
            {
                wpd.Y = maxY;
                wpd.X = 0;
                maxY += displacedWidget.RowSpan * 135;
                this.Height += displacedWidget.RowSpan * 135;
            }

            // Height is raised further if the chosen cell leaves the widget's bottom below the
            // control, and maxY rounds down to a multiple of 135.
            if (this.Height < (wpd.Y + displacedWidget.Height))
            {
                this.Height = wpd.Y + displacedWidget.Height;
                maxY = ((this.Height / 135) * 135);
            }

            return wpd;
        }

        /// <summary>
        /// Snaps a drop point for _widgetMoving to the nearest cell, clamping it inside the grid
        /// first.
        /// </summary>
        private Point DropWidget(Point wpd)
        {
            if (wpd.Y < 0) { wpd.Y = 0; }
            if ((wpd.Y + _widgetMoving.Height) > maxY) { wpd.Y = maxY - _widgetMoving.Height; }

            // Rows are counted back from maxY: with maxY 540, dL starts at 4 and drops once for
            // each step of 135 from Y + 70 still below 540, so Y 200 runs twice and snaps to 270
            // while Y 190 runs three times and snaps to 135.
            int dL = (maxY / 135);
            int x;
            for (x = wpd.Y + 70; x < maxY; x += 135)
            {
                dL--;
            }
            wpd.Y = dL * 135;

            if (wpd.X < 0) { wpd.X = 0; }
            // After clamping, a single-width widget can have X up to 400 and a double-width one
            // only 0.
            if (wpd.X > 800 - (maxX * _widgetMoving.ColSpan)) { wpd.X = 800 - (maxX * _widgetMoving.ColSpan); }

            // Columns are counted back from two: starting at X + 201, each step of 400 below 800
            // removes one, so X 250 snaps to 400, X 150 to 0, and a double-width widget always
            // lands at 0.
            int dR = 2;
            for (x = wpd.X + (maxX / 2) + 1; x < 800; x += (maxX / 1))
            {
                dR--;
            }
            wpd.X = dR * maxX;

            return wpd;
        }

        private void configureDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigureDashboard();
        }

        /// <summary>
        /// This method will open the configuration dialog, pass it relative data, wait for a response and then deal with the response
        /// </summary>
        internal void ConfigureDashboard()
        {
            using (DashboardConfigurationDialog configDialog = new DashboardConfigurationDialog())
            {
                configDialog.DashboardName = _dashboardName;
                configDialog.Widgets = _widgets;

                if (DialogResult.OK == configDialog.ShowDialog())
                {
                    _widgets = configDialog.Widgets;
                    SaveSettings();
                    RefreshWidgets();
                }

            }//using
        }

        /// <summary>
        /// Writes every widget in _widgets with its Name, location and IsVisible, so positions from
        /// a drag or a repack survive the next load.
        /// </summary>
        private void SaveSettings()
        {
            DashboardXmlData xmlData = new DashboardXmlData();

            xmlData.Name = _dashboardName;

            ArrayList wxmlArray = new ArrayList();
            WidgetXmlData wxml;

            foreach (WidgetControl widget in _widgets)
            {
                wxml = new WidgetXmlData();
                wxml.Name = widget.Name;
                wxml.X = widget.Location.X;
                wxml.Y = widget.Location.Y;
                wxml.IsVisible = widget.IsVisible;
                wxmlArray.Add(wxml);
            }

            // Setting Name above also points the shared layout path at this dashboard's file,
            // which is where Save writes.
            xmlData.Widgets = wxmlArray;
            xmlData.Save();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshWidgets();
        }

        private void DashboardControl_Scroll(object sender, ScrollEventArgs e)
        {
            // Each scroll event pauses the UI thread for 100 ms.
            System.Threading.Thread.Sleep(100);
        }
    }//DashboardControl class

    [Serializable, XmlRoot("Dashboard")]
    public class DashboardXmlData
    {
        /// <summary>
        /// Static, so one path is shared by all instances; Load and every Name assignment overwrite
        /// it, and Save writes to whichever path was set last.
        /// </summary>
        private static string _dashboardLayoutPath = Path.Combine(Utility.GetConfigFilesPath(), "DashboardLayout.xml");
        private string _dashboardName = "";
        private ArrayList _widgetsData = new ArrayList();

        /// <summary>
        /// Constructor
        /// </summary>
        public DashboardXmlData()
        {

        }
        
        /// <summary>
        /// the name of this dashboard
        /// </summary>
        [XmlAttribute("Name", DataType = "string")]
        public string Name
        {
            get { return _dashboardName; }
            set 
            { 
                _dashboardName = value;
                // Deserializing sets Name through this setter too, so loading or parsing any
                // layout also redirects the shared path.
                _dashboardLayoutPath = Path.Combine(Utility.GetConfigFilesPath(), _dashboardName + "DashboardLayout.xml");
            }
        }

        /// <summary>
        /// the locations of the widgets on this dashboard
        /// </summary>
        [XmlElement("Widgets", Type = typeof(WidgetXmlData))]
        public ArrayList Widgets
        {
            get { return _widgetsData; }
            set { _widgetsData = value; }
        }

        /// <summary>
        /// Write this class's data to the XML layout file in the config folder
        /// </summary>
        public void Save()
        {
            XmlSerializerNamespaces xmlNameSpace = new XmlSerializerNamespaces();
            xmlNameSpace.Add("", "");

            // FileMode.Create replaces any existing file at the current shared path with the full
            // layout.
            using (System.IO.FileStream fs = new System.IO.FileStream(_dashboardLayoutPath, System.IO.FileMode.Create))
            {
                XmlSerializer xs = new XmlSerializer(typeof(DashboardXmlData));
                xs.Serialize(fs, this, xmlNameSpace);
                fs.Close();
            }
        }

        /// <summary>
        /// Factory method for creating a DashboardXmlData object by loading the data from the XML layout file in the config folder
        /// </summary>
        /// <param name="dashboardName"></param>
        /// <returns></returns>
        public static DashboardXmlData Load(string dashboardName)
        {
            // The file name is the dashboard name followed by "DashboardLayout.xml" in the config
            // folder.
            _dashboardLayoutPath = Path.Combine(Utility.GetConfigFilesPath(), dashboardName + "DashboardLayout.xml");
            if (!File.Exists(_dashboardLayoutPath))
            {
                // A missing per-dashboard file is seeded once by copying the installed default
                // layout, so later saves go to the copy.
                string defaultLayoutFile = Path.Combine(Utility.GetInstallPath(), "Config\\DashboardLayout.xml");
                if (File.Exists(defaultLayoutFile))
                {
                    File.Copy(defaultLayoutFile, _dashboardLayoutPath);
                }
            }

            DashboardXmlData dashboardXmlData = new DashboardXmlData();
            try
            {
                // If the file cannot be opened, for example because neither it nor the default
                // exists, the outer catch logs and returns an empty layout with no widgets.
                using (System.IO.FileStream fs = new System.IO.FileStream(_dashboardLayoutPath, System.IO.FileMode.Open))
                {
                    try
                    {
                        if (fs != null)
                        {
                            XmlSerializer xs = new XmlSerializer(typeof(DashboardXmlData));
                            dashboardXmlData = (DashboardXmlData)xs.Deserialize(fs);
                            fs.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A parse failure is logged and the empty instance created before the try
                        // is returned, so callers never get null from Load.
                        Logging.Logger.Instance.Error("Failed to load dashboard data. Error: {0} DataStream: {1}", Utility.GetExMessage(ex), fs);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.Instance.Error("Failed to open dashboard data. Error: {0} Path: {1}", Utility.GetExMessage(ex), _dashboardLayoutPath);
                dashboardXmlData = new DashboardXmlData();
            }
            return dashboardXmlData;
        }

        /// <summary>
        /// Convert a dashboard to XML
        /// </summary>
        /// <returns>XML</returns>
        public string ToXmlString()
        {
            // Produces the same XML as Save, without the namespace declarations, as a string
            // instead of a file.
            XmlSerializerNamespaces xmlNameSpace = new XmlSerializerNamespaces();
            xmlNameSpace.Add("", "");
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                XmlSerializer xs = new XmlSerializer(typeof(DashboardXmlData));
                xs.Serialize(writer, this, xmlNameSpace);
                string xmlStr = writer.ToString();
                writer.Close();
                return xmlStr;
            }
        }

        /// <summary>
        /// Convert a XML string to a dashboard
        /// </summary>
        /// <param name="xmlStr">XML string</param>
        /// <returns>Dashboard</returns>
        public static DashboardXmlData FromXmlString(string xmlStr)
        {
            // Parse errors are not caught here and reach the caller; parsing also updates the
            // shared path through the Name setter.
            using (System.IO.StringReader reader = new System.IO.StringReader(xmlStr))
            {
                XmlSerializer xs = new XmlSerializer(typeof(DashboardXmlData));
                DashboardXmlData xmlData = (DashboardXmlData)xs.Deserialize(reader);
                reader.Close();
                return xmlData;
            }
        }
    }//DashboardXmlData class

    [Serializable]
    public sealed class WidgetXmlData
    {
        /// <summary>
        /// These defaults stay in place when the XML omits an attribute, so an entry with no
        /// IsVisible counts as visible and one with no X or Y sits at 0.
        /// </summary>
        private string _widgetName = String.Empty;
        private int _x = 0, _y = 0;
        private bool _isVisible = true;

        /// <summary>
        /// the name chosen for this widget
        /// </summary>
        [XmlAttribute("Name", DataType = "string")]
        public string Name
        {
            get { return _widgetName; }
            set { _widgetName = value; }
        }

        /// <summary>
        /// the horizontal displacement of this widget from the origin
        /// </summary>
        [XmlAttribute("X", DataType = "int")]
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// the vertical displacement of this widget from the origin
        /// </summary>
        [XmlAttribute("Y", DataType = "int")]
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// the visible property of the widget
        /// </summary>
        [XmlAttribute("IsVisible", DataType = "boolean")]
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
    }//WidgetXmlData class
}//namespace
