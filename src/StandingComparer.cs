/*
 * Orders standingItem values for a list sort, either by name or by standing. The caller sets
 * SortColumn and Order before sorting. Column 0 compares names and every other column compares
 * standings. Descending negates the result, while Ascending and None leave it as it is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EveMeep3
{
    public class StandingComparer : IComparer<standingItem>
    {
        /* Private Declarations */
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;

        #region Construction / Initialization
        /// <summary>
        /// Default Constructor
        /// </summary>
        public StandingComparer()
        {
            // ColumnToSort starts at 0, so an untouched comparer sorts by name in ascending order.
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer(Application.CurrentCulture);
        }

        #endregion

        #region IComparer Members

        public int Compare(standingItem x, standingItem y)
        {
            int CompareResult;

            // Any column other than 0, including negative values, sorts by standing.
            if (ColumnToSort == 0)
            {
                CompareResult = x.name.CompareTo(y.name);
            }
            else
            {
                CompareResult = x.standing.CompareTo(y.standing);
            }
            // Negating the result turns, for example, -1 (x before y) into 1, which reverses the
            // order.
            if (OrderOfSort == SortOrder.Descending) return -CompareResult;
            else return (CompareResult);
        }

        #endregion

        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
