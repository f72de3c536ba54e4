// Stand-in for the host program (SELLELOR.Applications.MainDialog): its device data set, its
// error provider and the main list's string resources (MainList.resx).
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;

namespace SELLELOR.Applications.MainDialog
{
    /// <summary>The host's device data set; the dialog only passes it along.</summary>
    public class DataSet1 : DataSet
    {
    }

    public class CustomErrorProvider : ErrorProvider
    {
        public CustomErrorProvider(IContainer container) : base(container)
        {
        }
    }
}

namespace SELLELOR.Applications.MainDialog.GUI
{
    public class MainList
    {
        public static ResourceManager resmgr =
            new ResourceManager("SELLELOR.Applications.MainDialog.GUI.MainList", typeof(MainList).Assembly);
    }
}
