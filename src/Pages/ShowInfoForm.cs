using System.Drawing;
using System.Windows.Forms;

namespace EveMeep3.Pages
{
    /// <summary>
    /// A small window with an item type's name and description.
    /// </summary>
    public class ShowInfoForm : Form
    {
        public ShowInfoForm(short typeID)
        {
            this.Text = "Show Info";
            this.ClientSize = new Size(320, 220);
            this.Controls.Add(new ItemPage(typeID) { Dock = DockStyle.Fill });
        }
    }
}
