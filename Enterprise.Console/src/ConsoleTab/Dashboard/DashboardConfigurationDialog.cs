/*
 * Lets the user choose which dashboard widgets are shown, by ticking one checkbox per widget type.
 * The caller assigns Widgets before showing the dialog. When the form is first shown, the checkbox
 * of each visible widget is ticked by matching the widget's Name. When the user presses OK, the
 * widgets already in the list are shown or hidden to match the checkboxes. Then a new widget
 * object is appended for each ticked box that has no widget of that name yet. Cancel leaves
 * Widgets untouched. The three name-to-checkbox mappings (two switch statements and the if chain)
 * use the same strings and must be kept in step when a widget type is added or renamed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Enterprise.Logging;

namespace Enterprise.Console.ConsoleTab.Dashboard
{
    public partial class DashboardConfigurationDialog : DevExpress.XtraEditors.XtraForm
    {
        public string DashboardName { get; set; }
        /// <summary>
        /// The dashboard's widget list. The dialog edits IsVisible on the same list object the
        /// caller assigned and appends new widgets to it, so the caller sees the changes without
        /// any copy back. It must be set before the form is shown, because the Shown handler
        /// enumerates it without a null check.
        /// </summary>
        public List<WidgetControl> Widgets { get; set; }

        /// <summary>
        /// Builds the controls from the designer code. The designer sets no Checked value, so every
        /// checkbox starts unticked and only the Shown handler ticks them.
        /// </summary>
        public DashboardConfigurationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first displayed. It only ticks boxes and never unticks them,
        /// which relies on the all-unticked starting state from the constructor. A widget whose
        /// IsVisible is already false leaves its box unticked.
        /// </summary>
        private void DashboardConfigurationDialog_Shown(object sender, EventArgs e)
        {
            // The icon is taken from the branding helper when the form is shown, not from the
            // form's resources.
            Icon = Brand.BrandedIcon;

            // check the items that are visible on the current dashboard
            foreach (var widget in Widgets)
            {
                // Hidden widgets are skipped, so their boxes stay unticked. When OK is pressed
                // those widgets are hidden again unless the user ticks them.
                if (!widget.IsVisible)
                    continue;

                // The match is an exact, case-sensitive string comparison on the widget's Name. A
                // name that differs only in case falls through to default and no box is ticked.
                switch (widget.Name)
                {
                    case "MessageOfTheDayWidget":
                        cbMessageOfTheDayWidget.Checked = true;
                        break;
                    case "RegistrationWidget":
                        cbRegistrationWidget.Checked = true;
                        break;
                    // The widget names and checkbox names do not follow one pattern. For example,
                    // SubSystemControllerStatusRYGWidget maps to
                    // cbSubSystemControllerStatusWidget, and AgentsNotSayingHelloRYGWidget maps to
                    // cbAgentsNotSayingHello. Always match on the case strings, not on the control
                    // names.
                    case "SubSystemControllerStatusRYGWidget":
                        cbSubSystemControllerStatusWidget.Checked = true; 
                        break;
                    case "AgentsNotSayingHelloRYGWidget":
                        cbAgentsNotSayingHello.Checked = true;
                        break;
                    case "AgentsNotScanningRYGWidget":
                        cbAgentsNotScanningRYGWidget.Checked = true;
                        break;
                    case "ThreatLevelsDetectedRYGWidget":
                        cbThreatLevelsDetectedRYG.Checked = true;
                        break;
                    case "AgentStatusRYGWidget":
                        cbAgentStatusRYGWidget.Checked = true;
                        break;
                    case "Last10AgentsWModerateRisksWidget":
                        cbLast10AgentsReportingModerateRisks.Checked = true;
                        break;
                    case "Last10AgentsWLowRisksWidget":
                        cbLast10AgentsReportingLowRisks.Checked = true;
                        break;
                    case "Last10AgentsWHighRisksWidget":
                        cbLast10AgentsReportingHighRisks.Checked = true;
                        break;
                    case "Last10AgentsWElevatedRisksWidget":
                        cbLast10AgentsReportingElevatedRisks.Checked = true;
                        break;
                    case "Last10AgentsWSevereRisksWidget":
                        cbLast10AgentsReportingSevereRisks.Checked = true;
                        break;
                    case "Last10AgentsWThreatsWidget":
                        cbLast10AgentsWThreatsWidget.Checked = true;
                        break;
                    // TenNewestAgentsWidget is tied to cb10NewestAgents. The same pairing appears
                    // again in the OK handler's switch and in its creation chain.
                    case "TenNewestAgentsWidget":
                        cb10NewestAgents.Checked = true;
                        break;
                    case "HighThreatsByPolicyPieWidget":
                        cbHighThreatsByPolicy.Checked = true;
                        break;
                    case "SevereThreatsByPolicyPieWidget":
                        cbSevereThreatsByPolicy.Checked = true;
                        break;
                    case "ModerateThreatsByPolicyPieWidget":
                        cbModerateThreatsByPolicy.Checked = true;
                        break;
                    case "LowThreatsByPolicyPieWidget":
                        cbLowThreatsByPolicy.Checked = true;
                        break;
                    case "ElevatedThreatsByPolicyPieWidget":
                        cbElevatedThreatsByPolicy.Checked = true;
                        break;
                    case "ThreatDetectionBySeverityPieWidget":
                        cbThreatDetectionbySeverity.Checked = true;
                        break;
                    case "ThreatDefinitionsPieWidget":
                        cbThreatDefinitionsInstalled.Checked = true;
                        break;
                    case "AgentVersionsPieWidget":
                        cbAgentVersionsPieWidget.Checked = true;
                        break;
                    case "AgentStatusPieWidget":
                        cbAgentStatusPieWidget.Checked = true;
                        break;
                    case "AgentsReportingSeverePieWidget":
                        cbAgentsReportingSevere.Checked = true;
                        break;
                    case "AgentsReportingNonePieWidget":
                        cbAgentsReportingNone.Checked = true;
                        break;
                    case "AgentsReportingModeratePieWidget":
                        cbAgentsReportingModerate.Checked = true;
                        break;
                    case "AgentsReportingLowPieWidget":
                        cbAgentsReportingLow.Checked = true;
                        break;
                    case "AgentsReportingHighPieWidget":
                        cbAgentsReportingHigh.Checked = true;
                        break;
                    case "AgentsReportingElevatedPieWidget":
                        cbAgentsReportingElevated.Checked = true;
                        break;
                    // Widgets with names not listed here get no checkbox. The OK handler then
                    // hides them, because it resets every widget to hidden first.
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Works in two phases. First, every widget already in the list is reset to hidden and then
        /// made visible if its box is ticked. Second, a new widget is appended for each ticked box
        /// that has no widget of that name yet. Existing widgets are never removed: unticking a box
        /// only hides its widget. Example: the list holds a visible MessageOfTheDayWidget and a
        /// hidden AgentStatusPieWidget. The user unticks the first, ticks the second and also ticks
        /// cb10NewestAgents. Phase one sets MessageOfTheDayWidget hidden and AgentStatusPieWidget
        /// visible. Phase two appends one new TenNewestAgentsWidget, giving three widgets in all.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // interate through each widget and set the correct visibility
            // the value is controled by use via the checkbox
            foreach (var widget in Widgets)
            {
                // default the widget to non-visible
                widget.IsVisible = false;

                // This mapping must match the Shown handler's switch case for case. Otherwise a
                // widget's box can open ticked while OK hides that widget.
                switch (widget.Name)
                {
                    case "MessageOfTheDayWidget":
                        widget.IsVisible = cbMessageOfTheDayWidget.Checked;
                        break;
                    case "RegistrationWidget":
                        widget.IsVisible = cbRegistrationWidget.Checked;
                        break;
                    case "SubSystemControllerStatusRYGWidget":
                        widget.IsVisible = cbSubSystemControllerStatusWidget.Checked; 
                        break;
                    case "AgentsNotSayingHelloRYGWidget":
                        widget.IsVisible = cbAgentsNotSayingHello.Checked;
                        break;
                    case "AgentsNotScanningRYGWidget":
                        widget.IsVisible = cbAgentsNotScanningRYGWidget.Checked;
                        break;
                    case "ThreatLevelsDetectedRYGWidget":
                        widget.IsVisible = cbThreatLevelsDetectedRYG.Checked;
                        break;
                    case "AgentStatusRYGWidget":
                        widget.IsVisible = cbAgentStatusRYGWidget.Checked;
                        break;
                    case "Last10AgentsWModerateRisksWidget":
                        widget.IsVisible = cbLast10AgentsReportingModerateRisks.Checked;
                        break;
                    case "Last10AgentsWLowRisksWidget":
                        widget.IsVisible = cbLast10AgentsReportingLowRisks.Checked;
                        break;
                    case "Last10AgentsWHighRisksWidget":
                        widget.IsVisible = cbLast10AgentsReportingHighRisks.Checked;
                        break;
                    case "Last10AgentsWElevatedRisksWidget":
                        widget.IsVisible = cbLast10AgentsReportingElevatedRisks.Checked;
                        break;
                    case "Last10AgentsWSevereRisksWidget":
                        widget.IsVisible = cbLast10AgentsReportingSevereRisks.Checked;
                        break;
                    case "Last10AgentsWThreatsWidget":
                        widget.IsVisible = cbLast10AgentsWThreatsWidget.Checked;
                        break;
                    case "TenNewestAgentsWidget":
                        widget.IsVisible = cb10NewestAgents.Checked;
                        break;
                    case "HighThreatsByPolicyPieWidget":
                        widget.IsVisible = cbHighThreatsByPolicy.Checked;
                        break;
                    case "SevereThreatsByPolicyPieWidget":
                        widget.IsVisible = cbSevereThreatsByPolicy.Checked;
                        break;
                    case "ModerateThreatsByPolicyPieWidget":
                        widget.IsVisible = cbModerateThreatsByPolicy.Checked;
                        break;
                    case "LowThreatsByPolicyPieWidget":
                        widget.IsVisible = cbLowThreatsByPolicy.Checked;
                        break;
                    case "ElevatedThreatsByPolicyPieWidget":
                        widget.IsVisible = cbElevatedThreatsByPolicy.Checked;
                        break;
                    case "ThreatDetectionBySeverityPieWidget":
                        widget.IsVisible = cbThreatDetectionbySeverity.Checked;
                        break;
                    case "ThreatDefinitionsPieWidget":
                        widget.IsVisible = cbThreatDefinitionsInstalled.Checked;
                        break;
                    case "AgentVersionsPieWidget":
                        widget.IsVisible = cbAgentVersionsPieWidget.Checked;
                        break;
                    case "AgentStatusPieWidget":
                        widget.IsVisible = cbAgentStatusPieWidget.Checked;
                        break;
                    case "AgentsReportingSeverePieWidget":
                        widget.IsVisible = cbAgentsReportingSevere.Checked;
                        break;
                    case "AgentsReportingNonePieWidget":
                        widget.IsVisible = cbAgentsReportingNone.Checked;
                        break;
                    case "AgentsReportingModeratePieWidget":
                        widget.IsVisible = cbAgentsReportingModerate.Checked;
                        break;
                    case "AgentsReportingLowPieWidget":
                        widget.IsVisible = cbAgentsReportingLow.Checked;
                        break;
                    case "AgentsReportingHighPieWidget":
                        widget.IsVisible = cbAgentsReportingHigh.Checked;
                        break;
                    case "AgentsReportingElevatedPieWidget":
                        widget.IsVisible = cbAgentsReportingElevated.Checked;
                        break;
                    // An unlisted name keeps the false set just above. Any widget type not mapped
                    // here is therefore hidden every time OK is pressed.
                    default:
                        break;
                }
            }

            // check to see if the widget is checked and is already on the page - if not create the object and add to the widget List collection
            WidgetControl widgetControl = new WidgetControl();

            // A widget is only created when its box is ticked and no widget with that name is in
            // the list. Running OK again with the same ticks therefore adds nothing. The check
            // scans the whole list, including widgets appended earlier in this same click. Each
            // box maps to a different name, so one append never blocks another.
            if (cbMessageOfTheDayWidget.Checked && !AlreadyContainsWidget("MessageOfTheDayWidget"))
            {
                // Each block makes a fresh object of the matching widget type, so every appended
                // widget is a separate instance.
                widgetControl = new MessageOfTheDayWidget();
                // The condition above required the box to be ticked, so this always sets the new
                // widget to visible.
                widgetControl.IsVisible = cbMessageOfTheDayWidget.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbRegistrationWidget.Checked && !AlreadyContainsWidget("RegistrationWidget"))
            {
                widgetControl = new RegistrationWidget();
                widgetControl.IsVisible = cbRegistrationWidget.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbSubSystemControllerStatusWidget.Checked && !AlreadyContainsWidget("SubSystemControllerStatusRYGWidget"))
            {
                widgetControl = new SubSystemControllerStatusRYGWidget();
                widgetControl.IsVisible = cbSubSystemControllerStatusWidget.Checked; 
                Widgets.Add(widgetControl);
            }

            if (cbAgentsNotSayingHello.Checked && !AlreadyContainsWidget("AgentsNotSayingHelloRYGWidget"))
            {
                widgetControl = new AgentsNotSayingHelloRYGWidget();
                widgetControl.IsVisible = cbAgentsNotSayingHello.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentsNotScanningRYGWidget.Checked && !AlreadyContainsWidget("AgentsNotScanningRYGWidget"))
            {
                widgetControl = new AgentsNotScanningRYGWidget();
                widgetControl.IsVisible = cbAgentsNotScanningRYGWidget.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbThreatLevelsDetectedRYG.Checked && !AlreadyContainsWidget("ThreatLevelsDetectedRYGWidget"))
            {
                widgetControl = new ThreatLevelsDetectedRYGWidget();
                widgetControl.IsVisible = cbThreatLevelsDetectedRYG.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentStatusRYGWidget.Checked && !AlreadyContainsWidget("AgentStatusRYGWidget"))
            {
                widgetControl = new AgentStatusRYGWidget();
                widgetControl.IsVisible = cbAgentStatusRYGWidget.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbLast10AgentsReportingModerateRisks.Checked && !AlreadyContainsWidget("Last10AgentsWModerateRisksWidget"))
            {
                widgetControl = new Last10AgentsWModerateRisksWidget();
                widgetControl.IsVisible = cbLast10AgentsReportingModerateRisks.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbLast10AgentsReportingLowRisks.Checked && !AlreadyContainsWidget("Last10AgentsWLowRisksWidget"))
            {
                widgetControl = new Last10AgentsWLowRisksWidget();
                widgetControl.IsVisible = cbLast10AgentsReportingLowRisks.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbLast10AgentsReportingHighRisks.Checked && !AlreadyContainsWidget("Last10AgentsWHighRisksWidget"))
            {
                widgetControl = new Last10AgentsWHighRisksWidget();
                widgetControl.IsVisible = cbLast10AgentsReportingHighRisks.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbLast10AgentsReportingElevatedRisks.Checked && !AlreadyContainsWidget("Last10AgentsWElevatedRisksWidget"))
            {
                widgetControl = new Last10AgentsWElevatedRisksWidget();
                widgetControl.IsVisible = cbLast10AgentsReportingElevatedRisks.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbLast10AgentsReportingSevereRisks.Checked && !AlreadyContainsWidget("Last10AgentsWSevereRisksWidget"))
            {
                widgetControl = new Last10AgentsWSevereRisksWidget();
                widgetControl.IsVisible = cbLast10AgentsReportingSevereRisks.Checked;
                Widgets.Add(widgetControl);
            }

            // The new widgets are appended to the end of the list in the order of this chain. They
            // are not appended in the order the user ticked them.
            if (cbLast10AgentsWThreatsWidget.Checked && !AlreadyContainsWidget("Last10AgentsWThreatsWidget"))
            {
                widgetControl = new Last10AgentsWThreatsWidget();
                widgetControl.IsVisible = cbLast10AgentsWThreatsWidget.Checked;
                Widgets.Add(widgetControl);
            }

            if (cb10NewestAgents.Checked && !AlreadyContainsWidget("TenNewestAgentsWidget"))
            {
                widgetControl = new TenNewestAgentsWidget();
                widgetControl.IsVisible = cb10NewestAgents.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbHighThreatsByPolicy.Checked && !AlreadyContainsWidget("HighThreatsByPolicyPieWidget"))
            {
                widgetControl = new HighThreatsByPolicyPieWidget();
                widgetControl.IsVisible = cbHighThreatsByPolicy.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbSevereThreatsByPolicy.Checked && !AlreadyContainsWidget("SevereThreatsByPolicyPieWidget"))
            {
                widgetControl = new SevereThreatsByPolicyPieWidget();
                widgetControl.IsVisible = cbSevereThreatsByPolicy.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbModerateThreatsByPolicy.Checked && !AlreadyContainsWidget("ModerateThreatsByPolicyPieWidget"))
            {
                widgetControl = new ModerateThreatsByPolicyPieWidget();
                widgetControl.IsVisible = cbModerateThreatsByPolicy.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbLowThreatsByPolicy.Checked && !AlreadyContainsWidget("LowThreatsByPolicyPieWidget"))
            {
                widgetControl = new LowThreatsByPolicyPieWidget();
                widgetControl.IsVisible = cbLowThreatsByPolicy.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbElevatedThreatsByPolicy.Checked && !AlreadyContainsWidget("ElevatedThreatsByPolicyPieWidget"))
            {
                widgetControl = new ElevatedThreatsByPolicyPieWidget();
                widgetControl.IsVisible = cbElevatedThreatsByPolicy.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbThreatDetectionbySeverity.Checked && !AlreadyContainsWidget("ThreatDetectionBySeverityPieWidget"))
            {
                widgetControl = new ThreatDetectionBySeverityPieWidget();
                widgetControl.IsVisible = cbThreatDetectionbySeverity.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbThreatDefinitionsInstalled.Checked && !AlreadyContainsWidget("ThreatDefinitionsPieWidget"))
            {
                widgetControl = new ThreatDefinitionsPieWidget();
                widgetControl.IsVisible = cbThreatDefinitionsInstalled.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentVersionsPieWidget.Checked && !AlreadyContainsWidget("AgentVersionsPieWidget"))
            {
                widgetControl = new AgentVersionsPieWidget();
                widgetControl.IsVisible = cbAgentVersionsPieWidget.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentStatusPieWidget.Checked && !AlreadyContainsWidget("AgentStatusPieWidget"))
            {
                widgetControl = new AgentStatusPieWidget();
                widgetControl.IsVisible = cbAgentStatusPieWidget.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentsReportingSevere.Checked && !AlreadyContainsWidget("AgentsReportingSeverePieWidget"))
            {
                widgetControl = new AgentsReportingSeverePieWidget();
                widgetControl.IsVisible = cbAgentsReportingSevere.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentsReportingNone.Checked && !AlreadyContainsWidget("AgentsReportingNonePieWidget"))
            {
                widgetControl = new AgentsReportingNonePieWidget();
                widgetControl.IsVisible = cbAgentsReportingNone.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentsReportingModerate.Checked && !AlreadyContainsWidget("AgentsReportingModeratePieWidget"))
            {
                widgetControl = new AgentsReportingModeratePieWidget();
                widgetControl.IsVisible = cbAgentsReportingModerate.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentsReportingLow.Checked && !AlreadyContainsWidget("AgentsReportingLowPieWidget"))
            {
                widgetControl = new AgentsReportingLowPieWidget();
                widgetControl.IsVisible = cbAgentsReportingLow.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentsReportingHigh.Checked && !AlreadyContainsWidget("AgentsReportingHighPieWidget"))
            {
                widgetControl = new AgentsReportingHighPieWidget();
                widgetControl.IsVisible = cbAgentsReportingHigh.Checked;
                Widgets.Add(widgetControl);
            }

            if (cbAgentsReportingElevated.Checked && !AlreadyContainsWidget("AgentsReportingElevatedPieWidget"))
            {
                widgetControl = new AgentsReportingElevatedPieWidget();
                widgetControl.IsVisible = cbAgentsReportingElevated.Checked;
                Widgets.Add(widgetControl);
            }

            // The OK button has no DialogResult of its own in the designer, so setting it here is
            // what closes the modal dialog with OK. If an exception is thrown earlier in this
            // method, the dialog stays open. Any visibility changes already written to the widgets
            // stay in place.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A linear scan that stops at the first widget whose Name equals widgetName exactly, using
        /// a case-sensitive comparison. It returns false for an empty list or when nothing matches.
        /// It reads the live Widgets list, so widgets appended earlier in the same OK click are
        /// counted.
        /// </summary>
        private bool AlreadyContainsWidget(string widgetName)
        {
            bool exists = false;            
            
            foreach (WidgetControl widget in Widgets)
            {
                if (widget.Name == widgetName)
                {
                    exists = true;
                    break;
                }
            }

            return exists;
        }

        /// <summary>
        /// Closes the dialog without touching Widgets, so all visibility values and the list length
        /// stay as they were. The designer also gives this button a Cancel result and makes it the
        /// form's CancelButton, so pressing Escape ends the dialog the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
