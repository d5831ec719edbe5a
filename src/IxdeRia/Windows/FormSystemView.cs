// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormSystemView : Form
    {

        public FormSystemView(FormTray fmTray)
        {
            
        }
        internal void RefreshViewer() { }
    }
}
