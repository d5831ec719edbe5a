// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormNotificationTarget : Form
    {
        internal ComboBox cbType = new ComboBox();
        internal TextBox tbAddress = new TextBox();
        public FormNotificationTarget()
        {
            
        }
        
    }
}
