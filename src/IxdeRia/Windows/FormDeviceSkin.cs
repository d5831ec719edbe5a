// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormDeviceSkin : Form
    {

        public FormDeviceSkin(Device dev, Panel panel, QUANOMEXSystem sys, FormTray fmTray, bool bParam)
        {
            
        }
        
    }
}
