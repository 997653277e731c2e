using System;
using System.Windows.Forms;

namespace EveMeep3.UserControls
{
    /// <summary>
    /// Shows one page at a time, docked to fill.
    /// </summary>
    public class PageContentPanel : Panel
    {
        /// <summary>
        /// Puts the page in place of the current one.
        /// </summary>
        /// <returns>The page.</returns>
        public Control SwitchPage(Control page)
        {
            SuspendLayout();
            Controls.Clear();
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            ResumeLayout();

            if (page is IPageInterface) ((IPageInterface)page).Initialize(this);
            return page;
        }

        /// <summary>
        /// Creates a page of the given type and puts it in place of the current one.
        /// </summary>
        public Control SwitchPage(Type pageType)
        {
            return SwitchPage((Control)Activator.CreateInstance(pageType));
        }
    }
}
