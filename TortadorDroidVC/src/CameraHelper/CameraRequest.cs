/*
 * Holds the settings for a camera capture as plain properties: Margins stores four edge offsets,
 * Overlay pairs a resource id with optional Margins, and CameraRequest collects camera,
 * orientation, storage, naming, size and quality options along with an Overlay. Only
 * CompressionQuality does any work, clamping what is set into 1 to 100.
 */
using System;

namespace Tortador.DroidVC.CameraHelper
{
    public class Margins
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public Margins(int left, int top, int right, int bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        /// <summary>
        /// Sets all four edges to one value: new Margins(8) gives Left, Top, Right and Bottom all
        /// equal to 8.
        /// </summary>
        public Margins(int margin)
        {
            this.Left = margin;
            this.Top = margin;
            this.Right = margin;
            this.Bottom = margin;
        }
    }

    public class Overlay
    {
        public int Resource { get; set; }

        public Margins Margins { get; set; }

        public Overlay(int resource, int marginLeft, int marginTop, int marginRight, int marginBottom)
        {
            this.Resource = resource;
            this.Margins = new Margins(marginLeft, marginTop, marginRight, marginBottom);
        }

        /// <summary>
        /// Leaves Margins null, so code reading Overlay.Margins must allow for null.
        /// </summary>
        public Overlay(int resource)
        {
            this.Resource = resource;
        }

        public Overlay(int resource, int margin)
        {
            this.Resource = resource;
            this.Margins = new Margins(margin);
        }
    }

    public class CameraRequest
    {
        public bool UseFrontCamera { get; set; }

        public SurfaceOrientation Orientation { get; set; }

        public string PicturesDirectory { get; set; } = "CameraPics";

        public string ImageNamePrefix { get; set; } = "";

        public string InitialMessage { get; set; }

        public LayoutMode LayoutMode { get; set; }

        /// <summary>
        /// Starts at 100, the top of the range the setter allows; the initializer does not go
        /// through the clamp.
        /// </summary>
        private int _compressionQuality = 100;
        public int CompressionQuality
        {
            get
            {
                return _compressionQuality;
            }
            set
            {
                // Clamps into 1 to 100: setting 0 stores 1, 150 stores 100, and 75 is kept as it
                // is.
                _compressionQuality = Math.Min(100, Math.Max(value, 1));
            }
        }

        public int MaxWidthOrHeight { get; set; }

        public int ReqWidth { get; set; }

        public int ReqHeight { get; set; }

        public Overlay Overlay { get; set; }

        public int ShootButtonResource { get; set; }

        public string[] ColorEffects { get; set; }
    }

}
