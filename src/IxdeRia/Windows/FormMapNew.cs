// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormMapNew : Form
    {
        internal TextBox tbDescription = new TextBox();
        internal TextBox tbFileName = new TextBox();
        public FormMapNew(FormTray fmTray, MapLocal[] arrMaps)
        {
            
        }
        
    }
}
