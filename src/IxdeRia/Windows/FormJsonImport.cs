// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormJsonImport : Form
    {
        internal TextBox tbDescription = new TextBox();
        internal TextBox tbAddress = new TextBox();
        internal TextBox tbPanType = new TextBox();
        internal ComboBox cbReplacePanel = new ComboBox();
        internal ComboBox cbUpdatePanel = new ComboBox();
        internal string DefaultUpdatePanel;
        internal PictureBox pBoxWarning = new PictureBox();
        internal Label lbMaxPanels = new Label();
        internal RadioButton rbAdd = new RadioButton();
        internal RadioButton rbUpdate = new RadioButton();
        internal RadioButton rbIgnore = new RadioButton();
        internal RadioButton rbReplace = new RadioButton();
        public FormJsonImport()
        {
            
        }
        
    }
}
