// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormPanelScan : Form
    {

        public FormPanelScan(FormTray fmTray, Panel panel, QUANOMEXSystem system)
        {
            
        }
        
    }
}
