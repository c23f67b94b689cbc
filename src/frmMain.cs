/*
 * Main window titled with the product name; closing it saves every user setting changed during the
 * session.
 */
using System.Windows.Forms;

namespace FreeFLACToMP3Converter4dots
{
    public class frmMain : Form
    {
        public frmMain()
        {
            Text = Application.ProductName;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Properties.Settings.Default.Save();
            base.OnFormClosed(e);
        }
    }
}
