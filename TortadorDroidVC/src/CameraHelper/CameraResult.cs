/*
 * Carries a capture's outcome: a file path and whether the front camera was used.
 */
namespace Tortador.DroidVC.CameraHelper
{
    public class CameraResult
    {
        public string FilePath { get; set; }

        public bool FrontCameraUsed { get; set; }
    }

}
