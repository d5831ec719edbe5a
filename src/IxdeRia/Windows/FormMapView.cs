// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormMapView : Form
    {
        internal long CurrentMapId;
        public FormMapView(FormTray fmTray)
        {
            
        }
        internal void SetMap(long nMapId) { }
        internal void RefreshMap() { }
    }
}
