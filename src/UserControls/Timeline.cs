/*
 * Draws a chart of the current profile's industry jobs. Initialize turns each job into a labelled
 * row with local begin and end times. OnPaint draws the header parts from GetParts and one bar per
 * visible row, with XOf mapping times to x positions across the width right of the label column.
 * StartDate and TimeLength set the period shown, and setting either one, or Filter, repaints. A
 * header click reports the index of the part under the mouse, which callers can pass to
 * ZoomIn(int).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core;
using EveAPI;
using EveAPI.API;
using invTypesRow = Core.Database.EveDatabaseDataSet.invTypesRow;

namespace EveMeep3.UserControls
{
    /// <summary>
    /// Shows the profile's industry jobs as bars over one TimeLength from StartDate, under a
    /// header that splits the period into its parts.
    /// </summary>
    public class Timeline : UserControl
    {
        public enum TimePeriod { Hour, Day, Week, Month, Year }

        public class TimelineClickEventArgs : EventArgs
        {
            public TimelineClickEventArgs(int clickedID)
            {
                ClickedID = clickedID;
            }

            /// <summary>
            /// Index of the header part that was clicked; -1 for none.
            /// </summary>
            public int ClickedID { get; private set; }
        }

        /// <summary>
        /// One job as drawn: the label at the left and a bar from Begin to End, both in local time.
        /// </summary>
        internal class TimelineRow
        {
            public string Label;
            public DateTime Begin;
            public DateTime End;
        }

        /// <summary>
        /// Height of the header strip; rows start below it, and clicks above it count as header
        /// clicks.
        /// </summary>
        private const int HeaderHeight = 20;
        /// <summary>
        /// Width kept for row labels; the time axis runs from here to the right edge of the display
        /// rectangle.
        /// </summary>
        private const int LabelWidth = 150;
        private DateTime m_startDate = DateTime.Now;
        private TimePeriod m_timeLength = TimePeriod.Day;
        private string m_filter = "";
        private List<TimelineRow> m_rows = new List<TimelineRow>();

        public event EventHandler<TimelineClickEventArgs> HeaderClickedEvent;

        public Timeline()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            GridColor = Color.Gray;
            HeaderColor = Color.Transparent;
            LineThickness = 1;
            MinRowHeight = 8;
        }

        #region Properties

        public DateTime StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; Invalidate(); }
        }

        public TimePeriod TimeLength
        {
            get { return m_timeLength; }
            set { m_timeLength = value; Invalidate(); }
        }

        /// <summary>
        /// Only rows whose label contains the filter are shown; an empty filter shows all.
        /// </summary>
        public string Filter
        {
            get { return m_filter; }
            set { m_filter = value; Invalidate(); }
        }

        public Color GridColor { get; set; }

        public bool GridLines { get; set; }

        public Color HeaderColor { get; set; }

        public int LineThickness { get; set; }

        public int MinRowHeight { get; set; }

        public bool Multiselect { get; set; }

        public Rectangle Selection { get; set; }

        /// <summary>
        /// Month and Year use AddMonths and AddYears, so the length of the period varies with the
        /// calendar.
        /// </summary>
        private DateTime EndDate
        {
            get { return Add(m_startDate, m_timeLength, 1); }
        }

        /// <summary>
        /// At least MinRowHeight, otherwise the font height plus 4 pixels of padding; a 13-pixel
        /// font gives 17.
        /// </summary>
        private int RowHeight
        {
            get { return Math.Max(MinRowHeight, Font.Height + 4); }
        }

        internal List<TimelineRow> VisibleRows
        {
            // Contains matches substrings case-sensitively, and the filtered list is rebuilt on
            // each call, so OnPaint reads it once.
            get { return string.IsNullOrEmpty(m_filter) ? m_rows : m_rows.FindAll(w => w.Label.Contains(m_filter)); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads a row for each industry job of the profile's entities.
        /// </summary>
        public void Initialize()
        {
            m_rows.Clear();
            if (Common.Profile != null)
                foreach (BaseEntity be in Common.Profile.EntityList)
                    foreach (IndustryJob job in be.API.Industry)
                    {
                        // The type ID is cast to short for the lookup; a type that isn't found
                        // leaves the numeric ID as the label.
                        invTypesRow type = CoreClass.EveDataset.invTypes.FindBytypeID((short)job.installedItemTypeID);
                        m_rows.Add(new TimelineRow()
                        {
                            Label = type != null ? type.typeName : job.installedItemTypeID.ToString(),
                            Begin = job.beginProductionTime.ToLocalTime(),
                            End = job.endProductionTime.ToLocalTime()
                        });
                    }

            // The scroll height covers the header plus every row, filtered or not; the width is
            // kept as it was.
            AutoScrollMinSize = new Size(AutoScrollMinSize.Width, HeaderHeight + m_rows.Count * RowHeight);
            Invalidate();
        }

        public void ZoomIn()
        {
            // Hour is the smallest period, so zooming in from it does nothing.
            if (m_timeLength > TimePeriod.Hour) TimeLength = m_timeLength - 1;
        }

        /// <summary>
        /// Shows a header part: the view starts at the part, one period down.
        /// </summary>
        public void ZoomIn(int id)
        {
            // The part becomes StartDate before the period shrinks, so GetParts is read under the
            // old period; part 9 of a Day view starts nine hours in and becomes a one-hour view.
            StartDate = GetParts()[id];
            ZoomIn();
        }

        public void ZoomOut()
        {
            if (m_timeLength < TimePeriod.Year) TimeLength = m_timeLength + 1;
        }

        public void TimeSpanPrev()
        {
            StartDate = Add(m_startDate, m_timeLength, -1);
        }

        public void TimeSpanNext()
        {
            StartDate = Add(m_startDate, m_timeLength, 1);
        }

        /// <summary>
        /// Shared by EndDate and the step methods; Week is seven days, and anything past Month
        /// counts in years.
        /// </summary>
        private static DateTime Add(DateTime date, TimePeriod period, int count)
        {
            switch (period)
            {
                case TimePeriod.Hour: return date.AddHours(count);
                case TimePeriod.Day: return date.AddDays(count);
                case TimePeriod.Week: return date.AddDays(7 * count);
                case TimePeriod.Month: return date.AddMonths(count);
                default: return date.AddYears(count);
            }
        }

        /// <summary>
        /// Start times of the header's parts: an hour's quarters, a day's hours, a week's or a
        /// month's days, a year's months.
        /// </summary>
        private List<DateTime> GetParts()
        {
            List<DateTime> parts = new List<DateTime>();
            // Parts start at StartDate and continue while before EndDate, so a Day gives 24 parts,
            // an Hour 4, a Week 7, a Year 12 and a Month as many as its days.
            for (DateTime part = m_startDate; part < EndDate; )
            {
                parts.Add(part);
                switch (m_timeLength)
                {
                    case TimePeriod.Hour: part = part.AddMinutes(15); break;
                    case TimePeriod.Day: part = part.AddHours(1); break;
                    case TimePeriod.Year: part = part.AddMonths(1); break;
                    default: part = part.AddDays(1); break;
                }
            }
            return parts;
        }

        /// <summary>
        /// Where a time stands on the chart; times outside the period stand at its edges.
        /// </summary>
        private int XOf(DateTime time)
        {
            // Clamping keeps bars of jobs that start before or end after the period inside the
            // chart.
            if (time < m_startDate) time = m_startDate;
            if (time > EndDate) time = EndDate;
            // The tick offset is multiplied by the axis width before dividing; with a 750-pixel
            // display width the axis is 600 pixels, so noon in a Day view maps to 150 + 300 = 450.
            return LabelWidth + (int)((time - m_startDate).Ticks * (DisplayRectangle.Width - LabelWidth) / (EndDate - m_startDate).Ticks);
        }

        #endregion

        #region Events

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Drawing is shifted by the scroll position, so the coordinates below are in
            // unscrolled content space.
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);

            // The label format suits the period: minutes for an Hour, the hour for a Day, weekday
            // and day for a Week, day for a Month and month name for a Year.
            string format = m_timeLength == TimePeriod.Hour ? "HH:mm" : m_timeLength == TimePeriod.Day ? "HH"
                          : m_timeLength == TimePeriod.Week ? "ddd dd" : m_timeLength == TimePeriod.Month ? "dd" : "MMM";
            List<DateTime> parts = GetParts();
            List<TimelineRow> rows = VisibleRows;
            int rowHeight = RowHeight;

            using (Brush header = new SolidBrush(HeaderColor))
            using (Brush text = new SolidBrush(ForeColor))
            using (Pen grid = new Pen(GridColor, LineThickness))
            {
                g.FillRectangle(header, 0, 0, DisplayRectangle.Width, HeaderHeight);
                for (int i = 0; i < parts.Count; i++)
                {
                    int x = XOf(parts[i]);
                    g.DrawString(parts[i].ToString(format), Font, text, x + 2, 3);
                    if (GridLines) g.DrawLine(grid, x, 0, x, DisplayRectangle.Height);
                }

                for (int r = 0; r < rows.Count; r++)
                {
                    // Rows are placed by their index among visible rows, so filtering closes up
                    // the gaps.
                    int y = HeaderHeight + r * rowHeight;
                    int begin = XOf(rows[r].Begin), end = XOf(rows[r].End);
                    g.DrawString(rows[r].Label, Font, text, 2, y + 2);
                    // A job wholly outside the period clamps both ends to the same edge and draws
                    // no bar.
                    if (end > begin) g.FillRectangle(SystemBrushes.Highlight, begin, y + 2, end - begin, rowHeight - 4);
                }
            }
        }

        /// <summary>
        /// A click in the header raises HeaderClickedEvent with the part under the mouse.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The click's y is turned into content coordinates; anything at or below the header is
            // ignored.
            if (e.Y - AutoScrollPosition.Y >= HeaderHeight) return;

            int x = e.X - AutoScrollPosition.X, clicked = -1;
            List<DateTime> parts = GetParts();
            // The last part whose left edge is at or left of x wins, so a click in the label
            // column gives -1.
            for (int i = 0; i < parts.Count; i++)
                if (x >= XOf(parts[i])) clicked = i;

            if (HeaderClickedEvent != null) HeaderClickedEvent(this, new TimelineClickEventArgs(clicked));
        }

        #endregion
    }
}
