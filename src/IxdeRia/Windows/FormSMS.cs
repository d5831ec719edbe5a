// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormSMS : Form
    {
        internal TextBox tbAPIKey = new TextBox();
        public FormSMS(FormTray fmTray)
        {
            
        }
        
    }
}
