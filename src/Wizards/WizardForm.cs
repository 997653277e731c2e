/*
 * Hosts one wizard page at a time: Switch replaces the form's contents with the given page and
 * resizes the form to fit it.
 */
using System.Windows.Forms;

namespace EveMeep3.Wizards
{
    public partial class WizardForm : Form, WizardWindow
    {
        public WizardForm()
        {
            InitializeComponent();
        }

        #region WizardWindow Members
 

        public void CloseWizard()
        {
            this.Close();
        }

        public void Switch(WizardInterface uc)
        {
            // Pages that are not UserControls are ignored.
            if (uc is UserControl)
            {
                this.Controls.Clear();
                // Adds 8 and 30 pixels to the page size, so a 300×250 page gives a 308×280 form.
                this.Width = uc.PageWidth + 8;
                this.Height = uc.PageHeight + 30;
                this.Text = uc.PageTitle;
 	            this.Controls.Add((UserControl)uc);
                // Gives the page a reference back to this window.
                uc.WizardParent = this;

            }
        }

        #endregion
    }
}
