// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormPanelConfig : Form
    {
        internal Panel Panel;
        public FormPanelConfig(FormTray fmTray, Panel panel)
        {
            Panel = panel;
        }
        
    }
}
