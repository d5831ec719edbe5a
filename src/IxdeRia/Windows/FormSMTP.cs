// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormSMTP : Form
    {
        internal TextBox tbAddress = new TextBox();
        internal NumericUpDown nupPort = new NumericUpDown();
        internal CheckBox cbUseSSL = new CheckBox();
        internal TextBox tbEmailAddress = new TextBox();
        internal TextBox tbEmailPassword = new TextBox();
        public FormSMTP(FormTray fmTray)
        {
            
        }
        
    }
}
