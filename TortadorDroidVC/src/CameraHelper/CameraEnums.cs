/*
 * Declares three enums with explicit values starting at 0: camera error kinds, layout modes and
 * surface orientations, whose zero values are Undefined, FitToParent and Auto.
 */
namespace Tortador.DroidVC.CameraHelper
{
    public enum CameraErrorType
    {
        Undefined = 0,
        CameraOpenError = 1,
        PreviewIoError = 2,
        PreviewSizeError = 3,
        StorageError = 4,
        CaptureError = 5,
        Wtf = 6,
        CameraActivityError = 7,
    }

    public enum LayoutMode
    {
        FitToParent = 0,
        NoBlank = 1,
    }

    public enum SurfaceOrientation
    {
        Auto = 0,
        Portrait = 1,
        Landscape = 2,
    }
}
