// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormWait : Form
    {
        internal Label labelMain = new Label();
        internal bool CanClose;
        public FormWait(FormTray fmTray)
        {
            
        }
        
    }
}
