// Stand-in for the maker's SOAP controller library (SELLELOR.Controller.SoapController): the
// controllers that reach the device's HyPAS service (port 8080) and SheetExtension service
// (port 9090). Both work against the stand-in device of StandInDevice.cs instead of the network.
using System.Collections.Generic;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;

namespace SELLELOR.Controller.SoapController
{
    /// <summary>The device's authentication mode (AS_*); Admin and User are the caller's own values.</summary>
    public enum AuthenticationStatus
    {
        AS_DISABLED,
        AS_LOCAL,
        AS_NETWORK,
        Admin,
        User,
        None = AS_DISABLED
    }

    public enum AccessLevel
    {
        Admin,
        User
    }

    public class UserInformation
    {
        public AccessLevel accessLevel = AccessLevel.User;
    }

    /// <summary>The calls the dialog makes on a device (the name is spelled as the callers spell it).</summary>
    public interface ISoapContoller
    {
        /// <summary>Logs in with the settings' CommunicationData when the device authenticates.</summary>
        bool InitProc();
        bool Logout();
        bool GetServiceInformation();
        bool GetAuthStatus(ref AuthenticationStatus status);
        bool GetUserInfomation(ref UserInformation info);
        int GetWorkflowCount();
        List<WorkflowSettingsValue> GetWorkflowList();
        WorkflowSettingsValue GetWorkflowDetailData(int workflowNumber, string password);
        /// <summary>Stores a new workflow and returns its number.</summary>
        int SetWorkflowData(WorkflowSettingsValue value);
        bool UpdateWorkflowData(WorkflowSettingsValue value, string password);
        bool DeleteWorkflowData(int workflowNumber, string password);
        bool DeleteAllWorkflowData();
    }

    /// <summary>Controller for the HyPAS service.</summary>
    public class HPSoapController : StandInSoapController
    {
        public HPSoapController(DeviceSettingsValue settings, int port)
            : base(settings, DeviceSettingsValue.SUPPORT_TYPE.HyPAS)
        {
        }
    }

    /// <summary>Controller for the SheetExtension service.</summary>
    public class SESoapController : StandInSoapController
    {
        public SESoapController(DeviceSettingsValue settings, int port)
            : base(settings, DeviceSettingsValue.SUPPORT_TYPE.SheetExtension)
        {
        }
    }
}
