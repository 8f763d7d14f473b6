using System;

namespace Tortador.DroidVC.CameraHelper
{
    public class CameraException : Exception
    {
        public CameraErrorType ErrorType { get; }

        public CameraException(CameraErrorType errorType, string message) : base(message)
        {
            ErrorType = errorType;
        }
    }

    public class CameraNotAvailableException : CameraException
    {
        public CameraNotAvailableException() : base(CameraErrorType.CameraOpenError, "Camera is not available") { }
    }

    public class PermissionNotGrantedException : CameraException
    {
        public PermissionNotGrantedException() : base(CameraErrorType.CameraOpenError, "Camera permission not granted") { }
    }

    public class CameraCancelledException : CameraException
    {
        public CameraCancelledException() : base(CameraErrorType.CameraActivityError, "Capture cancelled by the user") { }
    }
}
