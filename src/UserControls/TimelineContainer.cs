/*
 * Wraps a Timeline with zoom buttons, a zoom-level label, previous and next buttons and a date
 * picker. The picker is bound to the timeline's StartDate. Each button calls the timeline and then
 * refreshes the label or the picker from the timeline's state.
 */
using System;
using System.Windows.Forms;

namespace EveMeep3.UserControls
{
    public partial class TimelineContainer : UserControl
    {
#region Constructors

        public TimelineContainer()
        {
            InitializeComponent();

            // StartDate is set before the binding, so the picker opens at the current time rather
            // than the designer's date.
            timeline1.StartDate = DateTime.Now;
            // OnPropertyChanged writes the picker's value back to StartDate as soon as it changes.
            dateTimePicker1.DataBindings.Add("Value", timeline1, "StartDate", false, DataSourceUpdateMode.OnPropertyChanged);            
        }


#endregion

#region Exposed Properties

        /// <summary>
        /// Exposes the Timeline user control.
        /// </summary>
        public Timeline TimelineControl
        {
            get { return timeline1; }
        }

        /// <summary>
        /// Exposes the date picker control.
        /// </summary>
        public DateTimePicker DateTimeControl
        {
            get { return dateTimePicker1; }
        }

#endregion

#region Event Handlers

        public void Initialize()
        {
            // Passes through to the timeline and has to be called by the owner.
            timeline1.Initialize();
        }

        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            timeline1.ZoomOut();
            // The label shows the name of the TimeLength enum member, for example "Day".
            zoomLevelLabel.Text = timeline1.TimeLength.ToString();
        }

        private void zoomInButton_Click(object sender, EventArgs e)
        {
            timeline1.ZoomIn();
            zoomLevelLabel.Text = timeline1.TimeLength.ToString();
        }

        private void datePrevButton_Click(object sender, EventArgs e)
        {
            timeline1.TimeSpanPrev();
            // After stepping, the picker is set from StartDate.
            dateTimePicker1.Value = timeline1.StartDate;
        }

        private void dateNextButton_Click(object sender, EventArgs e)
        {
            timeline1.TimeSpanNext();
            dateTimePicker1.Value = timeline1.StartDate;
        }

        private void timeline1_HeaderClickedEvent(object sender, Timeline.TimelineClickEventArgs e)
        {
            // An ID of -1 means no header was hit, but the label and picker are refreshed either
            // way.
            if (e.ClickedID != -1) timeline1.ZoomIn(e.ClickedID);

            zoomLevelLabel.Text = timeline1.TimeLength.ToString();
            dateTimePicker1.Value = timeline1.StartDate;
        }
#endregion
    }
}
