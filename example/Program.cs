// The start: does the host program's part and no more. It builds the device settings from the
// command line, calls InitializeForm as the host does and shows the dialog it made.
using System;
using System.Windows.Forms;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Applications.MainDialog;
using SELLELOR.Data.DeviceInfoData.ValueObject;

namespace FrontPanelTemplateExample
{
    internal static class Program
    {
        /// <summary>
        /// Usage: FrontPanelTemplateExample.exe device-address model-name [user password]
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: FrontPanelTemplateExample.exe <device address> <model name> [<user> <password>]");
                Environment.Exit(2);
            }
            Application.EnableVisualStyles();
            DeviceSettingsValue device = new DeviceSettingsValue();
            device.IPAddress = args[0];
            device.ModelName = args[1];
            device.BaseModelName = args[1];
            if (args.Length >= 4)
            {
                device.CommunicationData.strUserName = args[2];
                device.CommunicationData.strPassword = args[3];
            }
            FrontPanelTemplateDlg.InitializeForm(device, new DataSet1());
            FrontPanelTemplateDlg.Instance.ShowDialog();
        }
    }
}
