using System;
using System.Windows.Forms;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// Main window class
    /// </summary>
    public partial class FrontPanelTemplateDlg : Form
    {
        /// <summary>
        /// Initializing the resource manager
        /// </summary>
        public static System.Resources.ResourceManager resmgr = new System.Resources.ResourceManager("SELLELOR.Applications.FrontPanelTemplate.Resources.StringResources", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Shared logger looked up by the name "SELLELOR.log"; internal static so other classes in
        /// this assembly write through the same logger.
        /// </summary>
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        ///     Item properties
        /// </summary>
        private struct ItemName
        {
            public string Name;                 // Item name
            public int IndexItemCategory;       // Item type (Copy / Scan / send / save / FAX)
            public string InstructionMessage;   // Related settings information
            public int Property;                // Item properties (eg not edited network address)
        }

        /// <summary>
        /// Carries a CultureInfo back through Result, which stays null until it is set.
        /// </summary>
        public class State
        {
            public System.Globalization.CultureInfo Result { get; set; }
        }

        /// <summary>
        /// Bundles a handler's sender and event args into one object; both are fixed at
        /// construction and read-only afterwards.
        /// </summary>
        public class SelectWorkflowParam
        {
            private readonly object _sender;
            public object Sender { get { return _sender; } }

            private readonly EventArgs _e;
            public EventArgs UIEvent { get { return _e; } }

            public SelectWorkflowParam(object sender, EventArgs e)
            {
                _sender = sender;
                _e = e;
            }
        }
    }
}
