// Stand-in for the DirectShowLib library (DirectShow webcam capture, a device). No camera is
// attached: every device category enumerates none, and a filter graph built without a source
// connects nothing, so the grabber never holds a frame and capture hands back no image.
// Only the members that dravalix.presentation (employee/WebCamOptionFm.cs) calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
        public static readonly Guid VideoCompressorCategory = new Guid("33D9A760-90C8-11d0-BD43-00A0C911CE86");
        public static readonly Guid AudioInputDevice = new Guid("33D9A762-90C8-11d0-BD43-00A0C911CE86");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid Avi = new Guid("e436eb88-524f-11ce-9f53-0020af0ba770");
    }

    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }

    public static class PinCategory
    {
        public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
        public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
    }

    public enum PinDirection { Input, Output }

    public enum OABool { False = 0, True = -1 }

    [Flags]
    public enum WindowStyle { Child = 0x40000000, ClipSiblings = 0x04000000 }

    public enum VfwCompressDialogs { Config = 1 }

    // HRESULTs the stand-in answers with.
    internal static class HR
    {
        public const int S_OK = 0;
        public const int E_POINTER = unchecked((int)0x80004003);
        public const int E_NOINTERFACE = unchecked((int)0x80004002);
        public const int E_NOTIMPL = unchecked((int)0x80004001);
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int VFW_E_NOT_CONNECTED = unchecked((int)0x80040209);
        public const int VFW_E_CANNOT_CONNECT = unchecked((int)0x80040217);
        public const int VFW_E_WRONG_STATE = unchecked((int)0x80040227);
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);
        }
    }

    public class DsDevice
    {
        private DsDevice() { }

        public string Name { get; private set; }
        public IMoniker Mon { get; private set; }

        // No capture hardware: every category lists no device.
        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            // DirectShowLib builds this list from the system's device enumerator, so a real
            // attached camera would appear there; this stub returns an empty array for any
            // category.
            return new DsDevice[0];
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsCAUUID
    {
        public int cElems;
        public IntPtr pElems;
    }

    public struct FilterInfo
    {
        public string achName;
        public IFilterGraph pGraph;
    }

    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        public Guid formatType;
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsRect
    {
        public int left, top, right, bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }

    // Layout of the VIDEOINFOHEADER format block, read with Marshal.PtrToStructure.
    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public DsRect SrcRect;
        public DsRect TargetRect;
        public int BitRate;
        public int BitErrorRate;
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    public static class DsUtils
    {
        public static void FreeAMMediaType(AMMediaType mt)
        {
            if (mt == null) return;
            if (mt.formatPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(mt.formatPtr);
                mt.formatPtr = IntPtr.Zero;
            }
        }
    }

    public interface IPin { }

    public interface IFileSinkFilter { }

    public interface IBaseFilter
    {
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    public interface ISpecifyPropertyPages
    {
        int GetPages(out DsCAUUID pPages);
    }

    public interface IAMVfwCompressDialogs
    {
        int ShowDialog(VfwCompressDialogs iDialog, IntPtr hwnd);
    }

    public interface IFilterGraph
    {
        int AddFilter(IBaseFilter pFilter, string pName);
    }

    public interface IGraphBuilder : IFilterGraph { }

    public interface IMediaControl
    {
        int Run();
        int StopWhenReady();
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr owner);
        int put_WindowStyle(WindowStyle windowStyle);
        int SetWindowPosition(int left, int top, int width, int height);
        int put_Visible(OABool visible);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int SetOutputFileName(Guid pType, string lpstrFile, out IBaseFilter ppbf, out IFileSinkFilter ppSink);
        int RenderStream(Guid PinCategory, Guid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
    }

    public interface ISampleGrabber
    {
        int SetMediaType(AMMediaType pmt);
        int GetConnectedMediaType(AMMediaType pmt);
        int SetBufferSamples(bool BufferThem);
        int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);
    }

    public static class DsFindPin
    {
        // The stand-in filters have no pins.
        public static IPin ByDirection(IBaseFilter vSource, PinDirection vDir, int iIndex)
        {
            return null;
        }
    }

    // A filter of the stand-in: it knows its name and graph once added, and has no pins.
    public abstract class StandInFilter : IBaseFilter
    {
        internal string name;
        internal IFilterGraph graph;

        public int QueryFilterInfo(out FilterInfo pInfo)
        {
            pInfo = new FilterInfo { achName = name, pGraph = graph };
            return HR.S_OK;
        }
    }

    public class VideoRenderer : StandInFilter { }

    public class SampleGrabber : StandInFilter, ISampleGrabber
    {
        public int SetMediaType(AMMediaType pmt)
        {
            return pmt == null ? HR.E_POINTER : HR.S_OK;
        }

        // Nothing upstream delivers samples, so the grabber's input pin is never connected.
        public int GetConnectedMediaType(AMMediaType pmt)
        {
            return HR.VFW_E_NOT_CONNECTED;
        }

        public int SetBufferSamples(bool BufferThem)
        {
            return HR.S_OK;
        }

        // No sample has arrived: the size stays as it was and nothing is copied.
        public int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer)
        {
            return HR.VFW_E_WRONG_STATE;
        }
    }

    public class FilterGraph : IGraphBuilder, IMediaControl, IVideoWindow
    {
        private readonly List<IBaseFilter> filters = new List<IBaseFilter>();
        public int AddFilter(IBaseFilter pFilter, string pName)
        {
            if (pFilter == null) return HR.E_POINTER;
            if (filters.Contains(pFilter)) return HR.E_FAIL;
            filters.Add(pFilter);
            StandInFilter f = pFilter as StandInFilter;
            if (f != null)
            {
                // A null pName is stored here as null, whereas the DirectShow filter graph manager
                // makes up a unique name for a filter added without one.
                f.name = pName;
                f.graph = this;
            }
            return HR.S_OK;
        }

        internal bool Contains(object filter)
        {
            return filter != null && filters.Contains(filter as IBaseFilter);
        }

        // A graph whose filters are not connected runs and stops without streaming anything.
        public int Run()
        {
            return HR.S_OK;
        }

        public int StopWhenReady()
        {
            return HR.S_OK;
        }

        // The graph forwards window calls to a connected video renderer; none is ever connected.
        public int put_Owner(IntPtr owner) { return HR.E_NOINTERFACE; }
        public int put_WindowStyle(WindowStyle windowStyle) { return HR.E_NOINTERFACE; }
        public int SetWindowPosition(int left, int top, int width, int height) { return HR.E_NOINTERFACE; }
        public int put_Visible(OABool visible) { return HR.E_NOINTERFACE; }
    }

    public class CaptureGraphBuilder2 : ICaptureGraphBuilder2
    {
        private FilterGraph graph;

        public int SetFiltergraph(IGraphBuilder pfg)
        {
            graph = pfg as FilterGraph;
            return pfg == null ? HR.E_POINTER : HR.S_OK;
        }

        public int SetOutputFileName(Guid pType, string lpstrFile, out IBaseFilter ppbf, out IFileSinkFilter ppSink)
        {
            // The real capture graph builder creates a multiplexer and a file writer for the named
            // file and adds them to the graph. This stub creates neither, leaves both out values
            // null and returns E_NOTIMPL.
            ppbf = null;
            ppSink = null;
            return HR.E_NOTIMPL;
        }

        // Connecting needs a source filter in the graph; with no capture device there is none,
        // and the stand-in filters have no pins to connect.
        public int RenderStream(Guid PinCategory, Guid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer)
        {
            if (pSource == null) return HR.E_POINTER;
            if (graph == null || !graph.Contains(pSource)) return HR.E_FAIL;
            return HR.VFW_E_CANNOT_CONNECT;
        }
    }
}

namespace DirectShowLib.SBE
{
    // The namespace is imported by employee/InfoEmployeeFm_Basic.ButtonColors.cs; no type of it is used.
    internal static class Imported { }
}
