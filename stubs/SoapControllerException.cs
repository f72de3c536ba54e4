// Stand-in for the maker's SOAP controller library (SELLELOR.Controller.SoapController.Exceptions):
// the error a device call ends with, carrying the device's result code.
using System;

namespace SELLELOR.Controller.SoapController.Exceptions
{
    public class SoapControllerException : Exception
    {
        public SoapControllerException(string resultCode)
            : base(resultCode)
        {
            ResultCode = resultCode;
        }

        /// <summary>The device's result code, e.g. "ACCESS_ERROR".</summary>
        public string ResultCode { get; private set; }
    }
}
