/*
 * Checks the user ID and key fields, then builds a profile, updates it, makes it the current
 * profile and closes the wizard. On a bad field it writes a message and stops.
 */
using System;
using System.Windows.Forms;
using EveAPI;

namespace EveMeep3.Wizards
{
    /// <summary>
    /// Makes a profile from an EVE API account.
    /// </summary>
    public partial class NewProfilePage : UserControl, WizardInterface
    {
        public NewProfilePage()
        {
            InitializeComponent();
        }

        #region WizardInterface Members

        /// <summary>
        /// The wizard window sizes itself from these, which give the page's designer size.
        /// </summary>
        public int PageWidth
        {
            get { return this.Width; }
        }

        public int PageHeight
        {
            get { return this.Height; }
        }

        public string PageTitle
        {
            get { return "New Profile"; }
        }

        public WizardWindow WizardParent { get; set; }

        #endregion

        private void finishButton_Click(object sender, EventArgs e)
        {
            int userID;
            // The user ID must parse as an int, so an empty field and "abc" both fail.
            if (!int.TryParse(userIDTextBox.Text, out userID))
            {
                messageLabel.Text = "Enter your API user ID, a number.";
                return;
            }
            if (apiKeyTextBox.Text.Length == 0)
            {
                messageLabel.Text = "Enter your API key.";
                return;
            }

            Profile profile = new Profile(userID, apiKeyTextBox.Text);
            // The profile is updated before it becomes the current one.
            profile.Update();
            Common.Profile = profile;
            WizardParent.CloseWizard();
        }
    }
}
