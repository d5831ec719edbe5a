// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormChangePassword : Form
    {
        internal User User;
        public FormChangePassword(FormTray fmTray, User user)
        {
            
        }
        
    }
}
