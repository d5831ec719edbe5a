// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormDisabledDevices : Form
    {

        public FormDisabledDevices(FormTray fmTray)
        {
            
        }
        internal void RefreshList() { }
    }
}
