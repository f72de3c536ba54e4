// Stand-in for the maker's model-capability library (SELLELOR.Data.SupportModels): what a device
// model supports, read from SupportModels.xml beside this assembly.
using System;
using System.IO;
using System.Xml;

namespace SELLELOR.Data.SupportModels
{
    public class SupportModels
    {
        private const string FILE_NAME = "SupportModels.xml";

        public int Workflow_Max { get; private set; }
        public int Workflow_item_max { get; private set; }
        public int Workflow_itemlist_max { get; private set; }
        public bool HiPDF { get; private set; }
        public bool AutoColor { get; private set; }
        public bool Password_Policy { get; private set; }

        /// <summary>Looks the model up; a null or unknown name gets the default row.</summary>
        public SupportModels(string modelName)
        {
            // CodeBase, not Location: a test runner may run a shadow copy without the data file.
            string folder = Path.GetDirectoryName(new Uri(typeof(SupportModels).Assembly.CodeBase).LocalPath);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(folder, FILE_NAME));

            XmlElement row = null;
            if (modelName != null)
            {
                foreach (XmlElement model in doc.DocumentElement.GetElementsByTagName("Model"))
                {
                    if (model.GetAttribute("Name") == modelName)
                    {
                        row = model;
                        break;
                    }
                }
            }
            if (row == null)
            {
                row = (XmlElement)doc.DocumentElement.SelectSingleNode("Default");
            }

            Workflow_Max = XmlConvert.ToInt32(row.GetAttribute("Workflow_Max"));
            Workflow_item_max = XmlConvert.ToInt32(row.GetAttribute("Workflow_item_max"));
            Workflow_itemlist_max = XmlConvert.ToInt32(row.GetAttribute("Workflow_itemlist_max"));
            HiPDF = XmlConvert.ToBoolean(row.GetAttribute("HiPDF"));
            AutoColor = XmlConvert.ToBoolean(row.GetAttribute("AutoColor"));
            Password_Policy = XmlConvert.ToBoolean(row.GetAttribute("Password_Policy"));
        }
    }
}
