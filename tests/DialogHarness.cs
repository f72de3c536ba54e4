using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Applications.MainDialog;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrontPanelTemplate.Tests
{
    /// <summary>
    /// Opens the real dialog as the host does (InitializeForm, then Instance) against a stand-in
    /// device file of the test's own, and answers the modal windows the dialog opens: message boxes
    /// are recorded and closed, other forms are handed to the answers the test gave with When.
    /// </summary>
    internal sealed class DialogHarness : IDisposable
    {
        public readonly string DeviceFile = Path.GetTempFileName();
        public readonly List<string> Messages = new List<string>();
        /// <summary>How message boxes with a choice are answered (Yes/OK or No/Cancel).</summary>
        public DialogResult MessageAnswer = DialogResult.Yes;
        public FrontPanelTemplateDlg Dialog;

        private readonly List<KeyValuePair<Type, Action<Form>>> answers = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> answered = new HashSet<Form>();

        public DialogHarness(string deviceXml)
        {
            File.WriteAllText(DeviceFile, deviceXml);
            Environment.SetEnvironmentVariable("STANDIN_DEVICE_FILE", DeviceFile);
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        /// <summary>A device file: service, authentication mode, users and workflows as XML.</summary>
        public static string Device(string inner = "", string service = "SheetExtension",
            string auth = "AS_DISABLED", int max = 100)
        {
            return "<Device><Address>127.0.0.1</Address><Service>" + service + "</Service><Authentication>" + auth +
                "</Authentication><MaxWorkflows>" + max + "</MaxWorkflows><NextNumber>10</NextNumber>" + inner + "</Device>";
        }

        public static string Workflow(int number, string name, string sharePassword = "", string owner = "")
        {
            return "<Workflow Number=\"" + number + "\" Name=\"" + name + "\" Owner=\"" + owner +
                "\" OwnerType=\"General\" Publicity=\"NOT_PUBLIC\" SharePassword=\"" + sharePassword +
                "\" IPAddress=\"fileserver\" ShareFolder=\"scans\" LoginUser=\"scanner\" LoginPassword=\"secret\" FileName=\"scan\">" +
                "<Scan ImageMode=\"Color\" Resolution=\"Resolution300\" OutputPerPage=\"ON\" ContinuousScan=\"OFF\" BWFileType=\"PDF\"" +
                " BWOriginalImage=\"LOW\" ColorFileType=\"PDF\" ColorOriginalImage=\"LOW\" Quality=\"Quality60\" />" +
                "<Control Name=\"Customer\" Category=\"Text\" Instruction=\"Select an item\" MultipleSelected=\"OFF\" MustSelect=\"ON\" NewItem=\"OFF\">" +
                "<Item>Alpha</Item><Item>Beta</Item></Control></Workflow>";
        }

        /// <summary>Opens the dialog as the host does and waits until its load has ended.</summary>
        public FrontPanelTemplateDlg Open(string model = "TestModel", string user = "", string password = "",
            string address = "127.0.0.1", bool withBaseModel = true)
        {
            typeof(FrontPanelTemplateDlg).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            DeviceSettingsValue device = new DeviceSettingsValue();
            device.IPAddress = address;
            device.ModelName = model;
            device.BaseModelName = withBaseModel ? model : null;
            device.CommunicationData.strUserName = user;
            device.CommunicationData.strPassword = password;
            FrontPanelTemplateDlg.InitializeForm(device, new DataSet1());
            Dialog = FrontPanelTemplateDlg.Instance;
            Dialog.Show();
            Pump(300);
            return Dialog;
        }

        /// <summary>Answers the next form of type T that opens (once).</summary>
        public void When<T>(Action<T> answer) where T : Form
        {
            answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
        }

        /// <summary>A control or field of a form, by its name in the code.</summary>
        public static T Get<T>(object form, string name)
        {
            Type t = form.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
            {
                t = t.BaseType;
            }
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        public T Get<T>(string name)
        {
            return Get<T>(Dialog, name);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump(300);
        }

        /// <summary>Lets the message loop run for a while (worker threads Invoke into it).</summary>
        public void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public XElement DeviceWorkflow(string name)
        {
            return XDocument.Load(DeviceFile).Root.Elements("Workflow").FirstOrDefault(w => (string)w.Attribute("Name") == name);
        }

        public DataGridView Workflows
        {
            get { return Get<DataGridView>("dataGridView_WorkflowSettings"); }
        }

        /// <summary>
        /// Selects a workflow row and waits for its settings to load. The current cell stays where it
        /// is: under Mono moving it raises SelectionChanged twice, so a protected workflow would ask
        /// for its password twice (a click asks once).
        /// </summary>
        public void Select(int row)
        {
            Workflows.ClearSelection();
            Workflows.Rows[row].Selected = true;
            Pump(500);
        }

        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "MessageBoxForm" && answered.Add(f))
                {
                    string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    Messages.Add(text);
                    MessageBoxButtons buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    bool yes = MessageAnswer == DialogResult.Yes || MessageAnswer == DialogResult.OK;
                    f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK
                        : buttons == MessageBoxButtons.OKCancel ? (yes ? DialogResult.OK : DialogResult.Cancel)
                        : yes ? DialogResult.Yes : DialogResult.No;
                    continue;
                }
                int i = answers.FindIndex(a => a.Key.IsInstanceOfType(f) && f.Visible);
                if (i >= 0)
                {
                    Action<Form> answer = answers[i].Value;
                    answers.RemoveAt(i);
                    answer(f);
                }
            }
        }

        public void Dispose()
        {
            // Under Mono a form shown with ShowDialog(owner) keeps its owner, and its finalizer
            // unlinks it from there: the message boxes and the forms the dialog dropped are done
            // with while it still lives, as a finalizer that runs after it hangs the test run's end.
            foreach (Form f in answered)
            {
                f.Dispose();
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Dialog != null && !Dialog.IsDisposed)
            {
                Dialog.GetType().GetField("bChangedItem", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Dialog, false);
                Dialog.Close();
                // The child dialogs it keeps in fields are disposed too, so none is left for the
                // finalizer when the test domain unloads.
                foreach (FieldInfo f in typeof(FrontPanelTemplateDlg).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    if (typeof(Form).IsAssignableFrom(f.FieldType))
                    {
                        ((Form)f.GetValue(Dialog))?.Dispose();
                    }
                }
                Dialog.Dispose();
            }
            timer.Stop();
            timer.Dispose();
            File.Delete(DeviceFile);
        }
    }
}
