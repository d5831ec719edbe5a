// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormDeviceConfig : Form
    {
        internal Device Dev;
        public FormDeviceConfig(bool bFFPlayAvailable, int nOEMId, Device dev, string sAddress, string sZone)
        {
            Dev = dev;
        }
        
    }
}
