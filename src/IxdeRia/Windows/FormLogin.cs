// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormLogin : Form
    {
        internal TextBox tbUser = new TextBox();
        internal TextBox tbPassword = new TextBox();
        public FormLogin()
        {
            
        }
        
    }
}
