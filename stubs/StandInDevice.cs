// Stand-in for the multifunction printer itself: one device whose state (address, service,
// authentication mode, users, workflows) lives in an XML file named by the environment variable
// STANDIN_DEVICE_FILE ("standin-device.xml" in the current directory when it is not set).
// Every call loads the file and every change saves it, so the device keeps its workflows
// between runs. A missing file is an empty SheetExtension device at 127.0.0.1 with
// authentication off. The file format is described in README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;

namespace SELLELOR.Controller.SoapController
{
    /// <summary>The stand-in device's state as kept in its file.</summary>
    public class StandInDevice
    {
        public enum AccountState
        {
            OK,
            Locked,
            PasswordPolicy,
            PasswordExpired
        }

        public class User
        {
            public string Name = "";
            public string Password = "";
            public AccessLevel Level = AccessLevel.User;
            public AccountState State = AccountState.OK;
        }

        /// <summary>Held around every load, change and save (the dialog calls from worker threads).</summary>
        public static readonly object Gate = new object();

        public string Address = "127.0.0.1";
        public DeviceSettingsValue.SUPPORT_TYPE Service = DeviceSettingsValue.SUPPORT_TYPE.SheetExtension;
        public AuthenticationStatus Authentication = AuthenticationStatus.AS_DISABLED;
        public int MaxWorkflows = 100;
        public int NextNumber = 1;
        public List<User> Users = new List<User>();
        public List<WorkflowSettingsValue> Workflows = new List<WorkflowSettingsValue>();

        public static string FilePath
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("STANDIN_DEVICE_FILE");
                return string.IsNullOrEmpty(file) ? "standin-device.xml" : file;
            }
        }

        public static StandInDevice Load()
        {
            StandInDevice device = new StandInDevice();
            if (!File.Exists(FilePath))
            {
                return device;
            }
            XElement root = XDocument.Load(FilePath).Root;
            device.Address = (string)root.Element("Address") ?? device.Address;
            device.Service = Parse((string)root.Element("Service"), device.Service);
            device.Authentication = Parse((string)root.Element("Authentication"), device.Authentication);
            device.MaxWorkflows = (int?)root.Element("MaxWorkflows") ?? device.MaxWorkflows;
            device.NextNumber = (int?)root.Element("NextNumber") ?? device.NextNumber;
            foreach (XElement u in root.Elements("User"))
            {
                device.Users.Add(new User
                {
                    Name = Text(u, "Name"),
                    Password = Text(u, "Password"),
                    Level = Parse(Text(u, "Level"), AccessLevel.User),
                    State = Parse(Text(u, "State"), AccountState.OK)
                });
            }
            foreach (XElement w in root.Elements("Workflow"))
            {
                device.Workflows.Add(ReadWorkflow(w));
            }
            return device;
        }

        public void Save()
        {
            new XDocument(new XElement("Device",
                new XElement("Address", Address),
                new XElement("Service", Name(Service)),
                new XElement("Authentication", Name(Authentication)),
                new XElement("MaxWorkflows", MaxWorkflows),
                new XElement("NextNumber", NextNumber),
                Users.Select(u => new XElement("User",
                    new XAttribute("Name", u.Name ?? ""),
                    new XAttribute("Password", u.Password ?? ""),
                    new XAttribute("Level", Name(u.Level)),
                    new XAttribute("State", Name(u.State)))),
                Workflows.Select(WriteWorkflow))).Save(FilePath);
        }

        /// <summary>The workflow as the device stores it: strings never null, one quality.</summary>
        public static WorkflowSettingsValue Stored(WorkflowSettingsValue value)
        {
            return ReadWorkflow(WriteWorkflow(value));
        }

        private static XElement WriteWorkflow(WorkflowSettingsValue w)
        {
            WorkflowSettingsValue.CommonSettings common = w.CommonSettingsData ?? new WorkflowSettingsValue.CommonSettings();
            WorkflowSettingsValue.BlackAndWhite bw = w.BlackAndWhiteData ?? new WorkflowSettingsValue.BlackAndWhite();
            WorkflowSettingsValue.ColorGrayscale color = w.ColorGrayscaleData ?? new WorkflowSettingsValue.ColorGrayscale();

            // One quality per workflow: a high-compression PDF keeps its compression level as the
            // matching JPEG quality.
            WorkflowSettingsValue.JpegImage quality = color.jpegImage;
            if (color.fileType == WorkflowSettingsValue.FileType.Encrypt)
            {
                switch (color.highCompressPDF)
                {
                    case WorkflowSettingsValue.HighCompressionPDFQuality.High:
                        quality = WorkflowSettingsValue.JpegImage.Quality100;
                        break;
                    case WorkflowSettingsValue.HighCompressionPDFQuality.Standard:
                        quality = WorkflowSettingsValue.JpegImage.Quality60;
                        break;
                    case WorkflowSettingsValue.HighCompressionPDFQuality.Normal:
                        quality = WorkflowSettingsValue.JpegImage.Quality20;
                        break;
                }
            }

            return new XElement("Workflow",
                new XAttribute("Number", w.WorkflowNumber),
                new XAttribute("Name", w.WorkflowName ?? ""),
                new XAttribute("Owner", w.OwnerName ?? ""),
                new XAttribute("OwnerType", Name(w.OwnerTypeData)),
                new XAttribute("Publicity", Name(w.PublicityData)),
                new XAttribute("SharePassword", w.SharePassword ?? ""),
                new XAttribute("IPAddress", w.IPAddress ?? ""),
                new XAttribute("ShareFolder", w.ShareFolder ?? ""),
                new XAttribute("LoginUser", w.LoginUserName ?? ""),
                new XAttribute("LoginPassword", w.LoginPassword ?? ""),
                new XAttribute("FileName", common.sFileName ?? ""),
                new XElement("Scan",
                    new XAttribute("ImageMode", Name(w.ImageModeData)),
                    new XAttribute("Resolution", Name(common.resolution)),
                    new XAttribute("OutputPerPage", Name(common.bOutputPerPage)),
                    new XAttribute("ContinuousScan", Name(common.bContinueScan)),
                    new XAttribute("BWFileType", Name(bw.fileType)),
                    new XAttribute("BWOriginalImage", Name(bw.originalImage)),
                    new XAttribute("ColorFileType", Name(color.fileType)),
                    new XAttribute("ColorOriginalImage", Name(color.originalImage)),
                    new XAttribute("Quality", Name(quality))),
                (w.DisplaySheetList ?? new List<WorkflowSettingsValue.DisplaySheet>()).Select(s => new XElement("Show", Name(s))),
                (w.WorkFlowList ?? new List<WorkflowSettingsValue.WorkflowData>()).Select(c => new XElement("Control",
                    new XAttribute("Name", c.sItemName ?? ""),
                    new XAttribute("Category", Name(c.indexCategory)),
                    new XAttribute("Instruction", c.sInstructionMessage ?? ""),
                    new XAttribute("MultipleSelected", Name(c.bMultipleSelected)),
                    new XAttribute("MustSelect", Name(c.bMustSelect)),
                    new XAttribute("NewItem", Name(c.bNewItem)),
                    (c.itemDataList ?? new List<string>()).Select(i => new XElement("Item", i ?? "")))));
        }

        private static WorkflowSettingsValue ReadWorkflow(XElement e)
        {
            XElement scan = e.Element("Scan") ?? new XElement("Scan");
            WorkflowSettingsValue w = new WorkflowSettingsValue();
            w.WorkflowNumber = (int?)e.Attribute("Number") ?? 0;
            w.WorkflowName = Text(e, "Name");
            w.OwnerName = Text(e, "Owner");
            w.OwnerTypeData = Parse(Text(e, "OwnerType"), default(WorkflowSettingsValue.OwnerType));
            w.PublicityData = Parse(Text(e, "Publicity"), WorkflowSettingsValue.Publicity.NOT_PUBLIC);
            w.SharePassword = Text(e, "SharePassword");
            w.AccessPermissionData = w.SharePassword == ""
                ? WorkflowSettingsValue.AccessPermission.FREE
                : WorkflowSettingsValue.AccessPermission.ALL;
            w.IPAddress = Text(e, "IPAddress");
            w.ShareFolder = Text(e, "ShareFolder");
            w.LoginUserName = Text(e, "LoginUser");
            w.LoginPassword = Text(e, "LoginPassword");
            w.ImageModeData = Parse(Text(scan, "ImageMode"), default(WorkflowSettingsValue.ImageMode));
            w.CommonSettingsData = new WorkflowSettingsValue.CommonSettings
            {
                sFileName = Text(e, "FileName"),
                resolution = Parse(Text(scan, "Resolution"), default(WorkflowSettingsValue.Resolution)),
                bOutputPerPage = Parse(Text(scan, "OutputPerPage"), WorkflowSettingsValue.OnOff.OFF),
                bContinueScan = Parse(Text(scan, "ContinuousScan"), WorkflowSettingsValue.OnOff.OFF)
            };
            w.BlackAndWhiteData = new WorkflowSettingsValue.BlackAndWhite
            {
                fileType = Parse(Text(scan, "BWFileType"), default(WorkflowSettingsValue.FileType)),
                originalImage = Parse(Text(scan, "BWOriginalImage"), default(WorkflowSettingsValue.OriginalImage))
            };
            w.ColorGrayscaleData = new WorkflowSettingsValue.ColorGrayscale
            {
                fileType = Parse(Text(scan, "ColorFileType"), default(WorkflowSettingsValue.FileType)),
                originalImage = Parse(Text(scan, "ColorOriginalImage"), default(WorkflowSettingsValue.OriginalImage)),
                jpegImage = Parse(Text(scan, "Quality"), default(WorkflowSettingsValue.JpegImage))
            };
            w.DisplaySheetList = e.Elements("Show")
                .Select(s => Parse(s.Value, default(WorkflowSettingsValue.DisplaySheet))).ToList();
            w.WorkFlowList = e.Elements("Control").Select(c => new WorkflowSettingsValue.WorkflowData
            {
                sItemName = Text(c, "Name"),
                indexCategory = Parse(Text(c, "Category"), default(WorkflowSettingsValue.IndexCategory)),
                sInstructionMessage = Text(c, "Instruction"),
                bMultipleSelected = Parse(Text(c, "MultipleSelected"), WorkflowSettingsValue.OnOff.OFF),
                bMustSelect = Parse(Text(c, "MustSelect"), WorkflowSettingsValue.OnOff.OFF),
                bNewItem = Parse(Text(c, "NewItem"), WorkflowSettingsValue.OnOff.OFF),
                itemDataList = c.Elements("Item").Select(i => i.Value).ToList()
            }).ToList();
            return w;
        }

        private static string Text(XElement e, string attribute)
        {
            return (string)e.Attribute(attribute) ?? "";
        }

        private static T Parse<T>(string text, T missing)
        {
            return string.IsNullOrEmpty(text) ? missing : (T)Enum.Parse(typeof(T), text.Trim());
        }

        /// <summary>The first declared name of an enum value, so aliases are written under the canonical name.</summary>
        private static string Name(object value)
        {
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null).Equals(value))
                {
                    return field.Name;
                }
            }
            return value.ToString();
        }
    }

    /// <summary>
    /// What HPSoapController and SESoapController do: each call checks that the device answers at the
    /// settings' address and runs this controller's service, else it throws INTERNAL_ERROR.
    /// </summary>
    public abstract class StandInSoapController : ISoapContoller
    {
        private readonly DeviceSettingsValue settings;
        private readonly DeviceSettingsValue.SUPPORT_TYPE service;

        protected StandInSoapController(DeviceSettingsValue settings, DeviceSettingsValue.SUPPORT_TYPE service)
        {
            this.settings = settings;
            this.service = service;
        }

        private bool IsHyPAS
        {
            get { return service == DeviceSettingsValue.SUPPORT_TYPE.HyPAS; }
        }

        private T Call<T>(bool change, Func<StandInDevice, T> call)
        {
            lock (StandInDevice.Gate)
            {
                StandInDevice device = StandInDevice.Load();
                string address = (settings.IPAddress ?? "").Replace("[", "").Replace("]", "");
                if (!string.Equals(address, device.Address, StringComparison.OrdinalIgnoreCase) || device.Service != service)
                {
                    throw new SoapControllerException("INTERNAL_ERROR");
                }
                T result = call(device);
                if (change)
                {
                    device.Save();
                }
                return result;
            }
        }

        private StandInDevice.User LoginUser(StandInDevice device)
        {
            return device.Users.Find(u => u.Name == settings.CommunicationData.strUserName);
        }

        /// <summary>The workflow, if the password opens it; an unknown number or a wrong password is ACCESS_ERROR.</summary>
        private static WorkflowSettingsValue Find(StandInDevice device, int workflowNumber, string password)
        {
            WorkflowSettingsValue w = device.Workflows.Find(x => x.WorkflowNumber == workflowNumber);
            if (w == null || (w.SharePassword != "" && w.SharePassword != password))
            {
                throw new SoapControllerException("ACCESS_ERROR");
            }
            return w;
        }

        public bool InitProc()
        {
            return Call(false, device =>
            {
                if (device.Authentication == AuthenticationStatus.AS_DISABLED)
                {
                    return true;
                }
                StandInDevice.User user = LoginUser(device);
                if (user == null || user.Password != (settings.CommunicationData.strPassword ?? ""))
                {
                    if (IsHyPAS)
                    {
                        return false;
                    }
                    throw new SoapControllerException(user == null ? "INVALID_USERID_ERROR" : "INVALID_PASSWORD_ERROR");
                }
                switch (user.State)
                {
                    case StandInDevice.AccountState.Locked:
                        throw new SoapControllerException("ACCOUNT_LOCKOUT_ERROR");
                    case StandInDevice.AccountState.PasswordPolicy:
                        throw new SoapControllerException("PASSWORD_POLICY_ERROR");
                    case StandInDevice.AccountState.PasswordExpired:
                        throw new SoapControllerException("PASSWORD_EXPIRED_ERROR");
                }
                return true;
            });
        }

        public bool Logout()
        {
            return true;
        }

        public bool GetServiceInformation()
        {
            return Call(false, device => true);
        }

        public bool GetAuthStatus(ref AuthenticationStatus status)
        {
            status = Call(false, device => device.Authentication);
            return true;
        }

        public bool GetUserInfomation(ref UserInformation info)
        {
            AccessLevel level = Call(false, device =>
            {
                StandInDevice.User user = LoginUser(device);
                return user == null ? AccessLevel.User : user.Level;
            });
            if (info == null)
            {
                info = new UserInformation();
            }
            info.accessLevel = level;
            return true;
        }

        public int GetWorkflowCount()
        {
            return Call(false, device => device.Workflows.Count);
        }

        public List<WorkflowSettingsValue> GetWorkflowList()
        {
            return Call(false, device => device.Workflows.Select(w => new WorkflowSettingsValue
            {
                WorkflowNumber = w.WorkflowNumber,
                WorkflowName = w.WorkflowName,
                OwnerName = w.OwnerName,
                PublicityData = w.PublicityData,
                AccessPermissionData = w.AccessPermissionData,
                SharePassword = w.SharePassword
            }).ToList());
        }

        public WorkflowSettingsValue GetWorkflowDetailData(int workflowNumber, string password)
        {
            return Call(false, device =>
            {
                WorkflowSettingsValue w = Find(device, workflowNumber, password);
                if (IsHyPAS)
                {
                    w.SharePassword = "";
                }
                return w;
            });
        }

        public int SetWorkflowData(WorkflowSettingsValue value)
        {
            return Call(true, device =>
            {
                if (device.Workflows.Count >= device.MaxWorkflows)
                {
                    throw new SoapControllerException("MAXIMUM_INFORMATION_ERROR");
                }
                while (device.Workflows.Exists(x => x.WorkflowNumber == device.NextNumber))
                {
                    device.NextNumber++;
                }
                WorkflowSettingsValue w = StandInDevice.Stored(value);
                w.WorkflowNumber = device.NextNumber++;
                device.Workflows.Add(w);
                return w.WorkflowNumber;
            });
        }

        public bool UpdateWorkflowData(WorkflowSettingsValue value, string password)
        {
            return Call(true, device =>
            {
                WorkflowSettingsValue old = Find(device, value.WorkflowNumber, password);
                WorkflowSettingsValue w = StandInDevice.Stored(value);
                if (!value.WorkflowPasswordSpecified)
                {
                    w.SharePassword = old.SharePassword;
                }
                if (!value.LoginUserPasswordSpecified)
                {
                    w.LoginPassword = old.LoginPassword;
                }
                // Publicity None and no owner name mean "not given": the stored ones stay.
                if (value.PublicityData == WorkflowSettingsValue.Publicity.None)
                {
                    w.PublicityData = old.PublicityData;
                }
                if (value.OwnerName == null)
                {
                    w.OwnerName = old.OwnerName;
                }
                device.Workflows[device.Workflows.IndexOf(old)] = w;
                return true;
            });
        }

        public bool DeleteWorkflowData(int workflowNumber, string password)
        {
            return Call(true, device => device.Workflows.Remove(Find(device, workflowNumber, password)));
        }

        public bool DeleteAllWorkflowData()
        {
            return Call(true, device =>
            {
                device.Workflows.Clear();
                return true;
            });
        }
    }
}
