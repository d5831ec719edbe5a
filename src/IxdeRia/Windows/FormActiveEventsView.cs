// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormActiveEventsView : Form
    {
        internal EventType ListType;
        public FormActiveEventsView(FormTray fmTray, EventType type)
        {
            ListType = type;
        }
        internal void RefreshList() { }
    }
}
