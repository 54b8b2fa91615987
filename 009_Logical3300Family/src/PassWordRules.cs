using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// Shows the user name and password rules UserForm checks.
    /// </summary>
    public class PassWordRules : AdvForm
    {
        public PassWordRules()
        {
            Text = "Password Rules";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(430, 260);
            Label rules = new Label();
            rules.Location = new Point(12, 12);
            rules.Size = new Size(406, 236);
            rules.Text =
                "User name:\n" +
                " - 1 to 20 characters, letters, digits and # - _ . @ !\n" +
                " - must not start with #\n\n" +
                "Password:\n" +
                " - 8 to 20 characters\n" +
                " - at least one lower case and one upper case letter\n" +
                " - at least one digit\n" +
                " - symbols only among # * % - _ . @ ! and not # first\n" +
                " - not the user name, and no \"password\" or \"passw0rd\"\n" +
                " - no character three times in a row, and no run of three\n" +
                "   consecutive characters (abc, 987) at the start or the end";
            Controls.Add(rules);
        }
    }
}
