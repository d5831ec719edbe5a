// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormMapIconName : Form
    {
        internal TextBox tbName = new TextBox();
        internal NumericUpDown nupSize = new NumericUpDown();
        internal ComboBox cbLabelPos = new ComboBox();
        public FormMapIconName()
        {
            
        }
        
    }
}
