using System;

namespace Tortador.DroidVC.CameraHelper
{
    public class CameraException : Exception
    {
        public CameraErrorType ErrorType { get; }
    }

    public class CameraNotAvailableException : CameraException { }

    public class PermissionNotGrantedException : CameraException { }

    public class CameraCancelledException : CameraException { }
}
