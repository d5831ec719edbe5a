// SKELETON: placeholder until its issue lands
using System.Windows.Forms;
using IxdeRia.WCF;
using Panel = IxdeRia.WCF.Panel;

namespace IxdeRia
{
    public class FormZoneConfig : Form
    {
        internal Zone Zone;
        public FormZoneConfig(Zone zone)
        {
            Zone = zone;
        }
        
    }
}
