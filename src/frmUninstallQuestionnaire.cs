/*
 * Asks why the program is being uninstalled. When the dialog is closed through OK with an answer
 * that is not blank, it writes the untrimmed text to the Uninstall section of settings.ini.
 */
using System;
using System.Windows.Forms;

namespace FreeFLACToMP3Converter4dots
{
    public class frmUninstallQuestionnaire : Form
    {
        /// <summary>
        /// Added first, so it is Controls[0], which the questionnaire test relies on.
        /// </summary>
        private TextBox txtReason = new TextBox { Multiline = true, Dock = DockStyle.Fill };

        public frmUninstallQuestionnaire()
        {
            Text = "Why do you uninstall?";
            Controls.Add(txtReason);
            Controls.Add(new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK && txtReason.Text.Trim() != String.Empty)
            {
                IniFile.WriteValue("Uninstall", "Reason", txtReason.Text);
            }
            base.OnFormClosed(e);
        }
    }
}
