using System;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Stand-in for the webcam capture control. The part holds no device code (the Windows capture
    /// API does not exist here), so no camera is ever found: Start reports that through an
    /// InvalidOperationException, the program's error path, and ImageCaptured is never raised.
    /// </summary>
    public class WebCamCapture : UserControl
    {
        public delegate void WebCamEventHandler(object source, WebcamEventArgs e);

#pragma warning disable 0067 // raised only by a capture, which never starts here
        public event WebCamEventHandler ImageCaptured;
#pragma warning restore 0067

        public int CaptureWidth { get; set; }

        public int CaptureHeight { get; set; }

        /// <summary>
        /// Number of the next frame to deliver; Start sets it.
        /// </summary>
        public ulong FrameNumber { get; set; }

        /// <summary>
        /// Interval between two captured frames.
        /// </summary>
        public int TimeToCapture_milliseconds { get; set; }

        public void Start(ulong frameNumber)
        {
            FrameNumber = frameNumber;
            throw new InvalidOperationException("No webcam is attached.");
        }

        /// <summary>
        /// Nothing is ever capturing, so there is nothing to stop.
        /// </summary>
        public void Stop()
        {
        }
    }

    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage { get; set; }

        public ulong FrameNumber { get; set; }
    }
}
