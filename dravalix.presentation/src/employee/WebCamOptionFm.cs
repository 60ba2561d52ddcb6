/*
 * Lets the user pick a video input, a video compressor and an audio input with DirectShow,
 * previews the chosen camera live in a panel and, on capture, stores one JPEG frame in
 * ImageBuffer. The constructor fills the combo boxes with device names, and each selection change
 * creates the matching filter via CreateFilter. Load calls StartWebCam, which has SetupGraph build
 * a capture-to-sample-grabber-to-renderer graph and then runs it. A later selection change
 * rebuilds the graph only once pMediaControl exists. WebCamCaptureToImage reads the grabber's
 * buffered frame, and FormClosing tears the graph down through CloseInterface.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using DirectShowLib;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace dravalix.presentation.view.employee
{
    public partial class WebCamOptionFm : BasicStyleFm
    {
        #region 参数

        /// <summary>
        /// The currently selected filters, each created from a combo-box name; a selection change
        /// releases the old one first.
        /// </summary>
        IBaseFilter theDevice;
        IBaseFilter AudDevice;
        IBaseFilter theCompressor;
        /// <summary>
        /// The graph object; pMediaControl and pVideoWindow are obtained from it by casting, and
        /// all are reset in CloseInterface.
        /// </summary>
        IGraphBuilder pGraphBuilder;
        IMediaControl pMediaControl;
        ICaptureGraphBuilder2 pCaptureGraphBuilder2;
        IVideoWindow pVideoWindow;
        IBaseFilter pVideoRenderer;
        /// <summary>
        /// The sample grabber sits between the camera and the renderer so the last preview frame
        /// can be copied out on capture.
        /// </summary>
        IBaseFilter pSampleGrabberFilter;
        ISampleGrabber pSampleGrabber;
        /// <summary>
        /// Frame size read from the grabber's connected media type in SetupGraph;
        /// WebCamCaptureToImage relies on it to lay out the bitmap.
        /// </summary>
        int Video_Width;
        int Video_Height;
        public Image CaptureImage;
        /// <summary>
        /// JPEG bytes of the captured frame, filled by btnCapture_Click before the dialog returns
        /// OK.
        /// </summary>
        public byte[] ImageBuffer;
        #endregion
     

        #region 接口key
        /// <summary>
        /// The OLE API that shows a modal property sheet for the given objects and pages; it
        /// returns an HRESULT that callers pass to DsError.ThrowExceptionForHR.
        /// </summary>
        [DllImport("oleaut32.dll")]
        public static extern int OleCreatePropertyFrame(IntPtr hwndOwner, //Parent window
                                                        int x, //Horzontal position for dialog box relative to parent.
                                                        int y, //Vertical position for dialog box relative to parent.
                                                        [MarshalAs(UnmanagedType.LPWStr)]
                                                      string lpszCaption, //Caption for dialog box.
                                                        int cObjects, //Number of objects for which properties will be displayed.
                                                         [MarshalAs(UnmanagedType.Interface)]
                                                        ref object ppUnk, //Pointer to the objects' IUnknown interfaces.
                                                        int cPages, //Number of property pages.
                                                        IntPtr lpPageClsID, //Pointer to array of property page CLSIDs.
                                                        int lcid, //Locale identifier.
                                                        int dwReserved, //Reserved.
                                                        IntPtr lpvReserved   //Reserved.

                                                      );
        #endregion
        public WebCamOptionFm()
        {
            InitializeComponent();
            
            //输入视频设备
            foreach (DsDevice dev in DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice))
            {
                // Only the friendly name is kept; CreateFilter later finds the device again by
                // comparing names, so with duplicate names the first match wins.
                this.cbbDevice.Items.Add(dev.Name);
            }

            //压缩视频设备
            foreach (DsDevice dev in DsDevice.GetDevicesOfCat(FilterCategory.VideoCompressorCategory))
            {
                this.cbbCompressor.Items.Add(dev.Name);
            }
            
            //输入音频设备
            foreach (DsDevice dev in DsDevice.GetDevicesOfCat(FilterCategory.AudioInputDevice))
            {
                this.cbbAudDevice.Items.Add(dev.Name);
            }
            // Setting SelectedIndex fires SelectedIndexChanged, which creates the filter;
            // pMediaControl is still null here, so no graph is started yet. An empty category
            // leaves its filter null.
            if (this.cbbDevice.Items.Count > 0) this.cbbDevice.SelectedIndex = 0;
            if (this.cbbCompressor.Items.Count > 0) this.cbbCompressor.SelectedIndex = 0;
            if (this.cbbAudDevice.Items.Count > 0) this.cbbAudDevice.SelectedIndex = 0;
        }

        #region 视频
        private void WebCamOptionFm_Load(object sender, EventArgs e)
        {
            // The preview starts here, after the constructor has already created the default
            // filters through the selection handlers.
            this.StartWebCam();
        }
        private void StartWebCam()
        {
            // A graph left over from an earlier run is stopped and released before a new one is
            // built.
            if (this.pGraphBuilder != null)
            {
                this.CloseInterface();
            }
            // An empty file name makes SetupGraph skip the compressor and AVI branch, so only the
            // preview stream is built.
            this.SetupGraph(String.Empty);
            this.pMediaControl.Run();
        }
        #endregion
       

        #region 界面文字
        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings looked up by key; the
        /// three option buttons share one text.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            this.lblDevice.Text = MultiLanguage.GetText(MultiLanUnique.TDS_VIDEODEVICE);
            this.lblCompressor.Text = MultiLanguage.GetText(MultiLanUnique.TDS_COMPRESSIONCODEC);
            this.lblAudDevice.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUDIODEVICE);
            this.btnDeviceOption.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OPTION);
            this.btnCompreOption.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OPTION);
            this.btnAudiOption.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OPTION);
            this.btnCapture.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CAPTURE);
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.TDS_Cancel);
        }
        #endregion
        public override void InitFont()
        {
            base.InitFont();

        }
        /// <summary>
        /// Creates filters for the first device of each category without going through the combo
        /// boxes.
        /// </summary>
        public void InitData()
        {
            //视频设备
            string strDevice;
            if (DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice) != null)
            {
                strDevice = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice)[0].Name;
                theDevice = CreateFilter(FilterCategory.VideoInputDevice, strDevice);
            }

            if (DsDevice.GetDevicesOfCat(FilterCategory.VideoCompressorCategory) != null)
            {
                strDevice = DsDevice.GetDevicesOfCat(FilterCategory.VideoCompressorCategory)[0].Name;
                theCompressor = CreateFilter(FilterCategory.VideoCompressorCategory, strDevice);
            }
            //音频设备
            if (DsDevice.GetDevicesOfCat(FilterCategory.AudioInputDevice) != null)
            {
                strDevice = DsDevice.GetDevicesOfCat(FilterCategory.AudioInputDevice)[0].Name;
                AudDevice = CreateFilter(FilterCategory.AudioInputDevice, strDevice);
            }
        }
        private void btnDeviceOption_Click(object sender, EventArgs e)
        {
            // With a null filter the casts in DisplayPropertyPage yield null and it returns
            // without showing anything.
            DisplayPropertyPage(theDevice);

        }

        private void btnCompreOption_Click(object sender, EventArgs e)
        {
            DisplayPropertyPage(theCompressor);
        }

        private void btnAudiOption_Click(object sender, EventArgs e)
        {
            DisplayPropertyPage(AudDevice);
        }

        //改变视频设备
        private void cbbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old filter is released before the new one is bound, so only one instance per
            // category is held.
            if (theDevice != null)
            {
                Marshal.ReleaseComObject(theDevice);
                theDevice = null;
            }
            string strDevice = this.cbbDevice.SelectedItem.ToString();
            theDevice = CreateFilter(FilterCategory.VideoInputDevice, strDevice);
            // Rebuilding is needed because the running graph still holds the previously selected
            // filter.
            if (this.pMediaControl != null)
            {
                this.StartWebCam();
            }
        }

        //改变压缩设备
        private void cbbCompressor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (theCompressor != null)
            {
                Marshal.ReleaseComObject(theCompressor);
                theCompressor = null;
            }
            string strDevice = this.cbbCompressor.SelectedItem.ToString();
            theCompressor = CreateFilter(FilterCategory.VideoCompressorCategory, strDevice);
            if (this.pMediaControl != null)
            {
                this.StartWebCam();
            }
        }

        //改变音频设备
        private void cbbAudDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AudDevice != null)
            {
                Marshal.ReleaseComObject(AudDevice);
                AudDevice = null;
            }
            string strDevice = this.cbbAudDevice.SelectedItem.ToString();
            AudDevice = CreateFilter(FilterCategory.AudioInputDevice, strDevice);
            if (this.pMediaControl != null)
            {
                this.StartWebCam();
            }
        }


        #region  方法
        /// <summary>
        /// Shows a modal settings dialog for a filter. Filters that do not expose
        /// ISpecifyPropertyPages get the VfW compressor configuration dialog if they support it,
        /// otherwise nothing. Otherwise the filter's property pages and those of its first output
        /// pin are merged into one sheet.
        /// </summary>
        private void DisplayPropertyPage(IBaseFilter dev)
        {
            //获取设备接口
            ISpecifyPropertyPages pPropPages = dev as ISpecifyPropertyPages;
            int hr = 0;

            if (pPropPages == null)
            {
                //压缩设备接口
                IAMVfwCompressDialogs compressDialog = dev as IAMVfwCompressDialogs;
                if (compressDialog != null)
                {
                    hr = compressDialog.ShowDialog(VfwCompressDialogs.Config, IntPtr.Zero);
                    DsError.ThrowExceptionForHR(hr);

                }
                return;
            }
            //Get the name of the filter from the FilterInfo struct.
            FilterInfo filterInfo;
            // QueryFilterInfo supplies the caption and adds a reference to the owning graph, which
            // is released at the end.
            hr = dev.QueryFilterInfo(out filterInfo);
            DsError.ThrowExceptionForHR(hr);
            //Get the propertypages from the property bag.
            DsCAUUID caGUID;
            hr = pPropPages.GetPages(out caGUID);
            DsError.ThrowExceptionForHR(hr);

            //Get pin for dialog.
            IPin pPin = DsFindPin.ByDirection(dev, PinDirection.Output, 0);
            ISpecifyPropertyPages pSpecifyProrertyPages = pPin as ISpecifyPropertyPages;
            DsCAUUID pPinPropPageCAUUID;
            if (pSpecifyProrertyPages != null)
            {
                hr = pSpecifyProrertyPages.GetPages(out pPinPropPageCAUUID);
                DsError.ThrowExceptionForHR(hr);
                // Merges the two CLSID arrays byte by byte into one CoTaskMem block. With 2 filter
                // pages, 1 pin page and a 16-byte Guid, 48 bytes are allocated; bytes 0–31 come
                // from the filter and the pin's 16 bytes are written from offset 32.
                if (pPinPropPageCAUUID.cElems > 0)
                {
                    int iSizeOfGUID = Marshal.SizeOf(typeof(Guid));
                    IntPtr pCookies = Marshal.AllocCoTaskMem((caGUID.cElems + pPinPropPageCAUUID.cElems) * iSizeOfGUID);
                    for (int c = 0; c < (caGUID.cElems * iSizeOfGUID); c++)
                    {
                        Marshal.WriteByte(pCookies, c, Marshal.ReadByte(caGUID.pElems, c));
                    }
                    for (int c = 0; c < (pPinPropPageCAUUID.cElems * iSizeOfGUID); c++)
                    {
                        Marshal.WriteByte(pCookies, c + (caGUID.cElems * iSizeOfGUID), Marshal.ReadByte(pPinPropPageCAUUID.pElems, c));
                    }
                    // Both source arrays are freed once copied, and caGUID then points at the
                    // merged block with the summed count, so the single free after the dialog
                    // covers it.
                    Marshal.FreeCoTaskMem(caGUID.pElems);
                    Marshal.FreeCoTaskMem(pPinPropPageCAUUID.pElems);
                    caGUID.pElems = pCookies;
                    caGUID.cElems = caGUID.cElems + pPinPropPageCAUUID.cElems;
                }
            }

            //Create and display the OlePropertyFrame.
            object oDevice = dev;
            // Blocks until the user closes the sheet; the form's handle makes it the owner window
            // and the filter name is the caption.
            hr = OleCreatePropertyFrame(Handle, 0, 0, filterInfo.achName, 1, ref oDevice, caGUID.cElems, caGUID.pElems, 0, 0, IntPtr.Zero);
            DsError.ThrowExceptionForHR(hr);
            //Release COM objects.
            Marshal.FreeCoTaskMem(caGUID.pElems);
            pPropPages = null;
            if (filterInfo.pGraph != null)
            {
                Marshal.ReleaseComObject(filterInfo.pGraph);
            }

        }

        /// <summary>
        /// Binds the first device in the category whose friendly name matches exactly to an
        /// IBaseFilter; if no name matches, source stays null and null is returned.
        /// </summary>
        private IBaseFilter CreateFilter(Guid category, String friendlyname)
        {
            object source = null;
            Guid iid = typeof(IBaseFilter).GUID;
            foreach (DsDevice device in DsDevice.GetDevicesOfCat(category))
            {
                if (device.Name.CompareTo(friendlyname) == 0)
                {
                    device.Mon.BindToObject(null, null, ref iid, out source);
                    break;
                }
            }

            return (IBaseFilter)source;
        }
        /// <summary>
        /// Builds the graph: the camera feeds the sample grabber, which feeds the video renderer. A
        /// non-empty file name also routes the capture pin through the compressor into an AVI file.
        /// The calls are ordered so the grabber's format is fixed before connecting and its real
        /// size is read after.
        /// </summary>
        private void SetupGraph(string filename)
        {
            //Create new instances of Graph, Grabbers and AmMediatype.
            AMMediaType pAmMediaType = new AMMediaType();
            pSampleGrabber = new SampleGrabber();
            pSampleGrabberFilter = (IBaseFilter)pSampleGrabber;
            pVideoRenderer = new VideoRenderer();
            pGraphBuilder = new FilterGraph();
            pMediaControl = (IMediaControl)pGraphBuilder;
            pCaptureGraphBuilder2 = new CaptureGraphBuilder2();

            //Specify the video format for the capture filter.
            pCaptureGraphBuilder2.SetFiltergraph(pGraphBuilder);

            pAmMediaType.majorType = MediaType.Video;
            pAmMediaType.subType = MediaSubType.RGB24;
            pAmMediaType.formatType = FormatType.VideoInfo;

            // Restricting the grabber to RGB24 video makes each buffered pixel 3 bytes, which the
            // stride arithmetic in WebCamCaptureToImage assumes.
            pSampleGrabber.SetMediaType(pAmMediaType);


            // Add the capture device, the sample grabber and the video renderer to the filtergraph.
            pGraphBuilder.AddFilter(theDevice, "WebCam Source");
            pGraphBuilder.AddFilter(pSampleGrabberFilter, "Sample Grabber");
            pGraphBuilder.AddFilter(pVideoRenderer, "Video Render");

            //Write the video through the compressor to a file if a file name is given.
            if (filename != String.Empty)
            {
                // The compressor only joins the graph on this branch; the preview path below never
                // uses it.
                this.pGraphBuilder.AddFilter(this.theCompressor, "Compressor filter");

                IBaseFilter muxO;
                IFileSinkFilter sinkO;
                //Create muxer.
                pCaptureGraphBuilder2.SetOutputFileName(MediaSubType.Avi, filename, out muxO, out sinkO);
                pCaptureGraphBuilder2.RenderStream(PinCategory.Capture, MediaType.Video, theDevice, theCompressor, muxO);
                // SetOutputFileName returns referenced mux and sink objects; the graph keeps its
                // own references, so these are released here.
                Marshal.ReleaseComObject(muxO);
                Marshal.ReleaseComObject(sinkO);

            }
            // Connects the camera's preview output through the sample grabber to the renderer,
            // inserting intermediate filters as needed.
            pCaptureGraphBuilder2.RenderStream(PinCategory.Preview, MediaType.Video, theDevice, pSampleGrabberFilter, pVideoRenderer);



            //Display the preview Window on the screen.
            this.initWinDow(panel1);

            //Get the size of the internal buffer.
            pSampleGrabber.GetConnectedMediaType(pAmMediaType);
            // The format block is read only after connection, since only then does it hold the
            // camera's actual width and height.
            VideoInfoHeader pVideoHeader = (VideoInfoHeader)Marshal.PtrToStructure(pAmMediaType.formatPtr, typeof(VideoInfoHeader));
            if (pVideoHeader != null)
            {
                string.Format("size = {0} x {1}", pVideoHeader.BmiHeader.Width, pVideoHeader.BmiHeader.Height);
                this.Video_Width = pVideoHeader.BmiHeader.Width;
                this.Video_Height = pVideoHeader.BmiHeader.Height;
            }
            // The media type's format memory is freed once the size has been copied into the
            // fields.
            DsUtils.FreeAMMediaType(pAmMediaType);

            // Without buffering, GetCurrentBuffer would have no frame to return at capture time.
            pSampleGrabber.SetBufferSamples(true);
        }
        //显示winPanel图像
        private void initWinDow(Control winPanel)
        {
            // The renderer's window is made a child of the panel and clipped against sibling
            // controls, so the preview is drawn inside the form.
            this.pVideoWindow = (IVideoWindow)pGraphBuilder;
            pVideoWindow.put_Owner(winPanel.Handle);
            pVideoWindow.put_WindowStyle(WindowStyle.Child | WindowStyle.ClipSiblings);
            Rectangle rect = winPanel.ClientRectangle;
            // The window fills the panel's client rectangle from its top-left corner.
            pVideoWindow.SetWindowPosition(0, 0, rect.Right, rect.Bottom);
        }
        //清空Graph→capture相关参数
        private void CloseInterface()
        {
            // Stops the graph, detaches the video window from the panel, then releases the graph
            // interfaces and the capture builder and clears the fields.
            if (this.pMediaControl != null)
            {
                this.pMediaControl.StopWhenReady();
            }
            if (this.pVideoWindow != null)
            {
                // Hiding and unparenting the video window first keeps it from staying on the form
                // after the graph is gone.
                this.pVideoWindow.put_Visible(OABool.False);
                this.pVideoWindow.put_Owner(IntPtr.Zero);
            }

         
            Marshal.ReleaseComObject(pGraphBuilder); pGraphBuilder = null;
            Marshal.ReleaseComObject(pMediaControl); pMediaControl = null;
            Marshal.ReleaseComObject(pVideoWindow); pVideoWindow = null;

            Marshal.ReleaseComObject(pCaptureGraphBuilder2); pCaptureGraphBuilder2 = null;
            
        }

        /// <summary>
        /// Copies the grabber's last frame and encodes it as JPEG. With 640×480 RGB24 the size is
        /// 921600 bytes; stored bottom-up, the top image row starts at offset 921600 − 1920, and a
        /// stride of −1920 walks upward row by row.
        /// </summary>
        private void WebCamCaptureToImage()
        {
            int size = 0;
            // The first call with a null pointer only reports the needed size; a size below 1
            // means no frame is buffered, and ImageBuffer then stays as it was.
            this.pSampleGrabber.GetCurrentBuffer(ref size, IntPtr.Zero);
            if (size < 1) return;
            //Allocate the memory for the Buffer.
            IntPtr buffer = Marshal.AllocCoTaskMem(size);
            //Get the Buffer from the Sample Grabber.
            this.pSampleGrabber.GetCurrentBuffer(ref size, buffer);
            //取视频的宽高，构建一个参考视频的Bitmap对象
            int stride = this.Video_Width * (-3);
            //位图数列处理          
            IntPtr topPtr = new IntPtr(buffer.ToInt64() + (size - 3 * this.Video_Width));
            // The Bitmap wraps the unmanaged buffer without copying it, so it is saved to JPEG
            // before the buffer is freed.
            Bitmap b = new Bitmap(this.Video_Width, this.Video_Height, stride, PixelFormat.Format24bppRgb, topPtr);
            MemoryStream stream = new MemoryStream();
            b.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
            this.ImageBuffer = stream.ToArray();
            Marshal.FreeCoTaskMem(buffer);
        }

       
        #endregion

       

        #region 事件
        private void btnCapture_Click(object sender, EventArgs e)
        {
            // The frame is grabbed before Close, because closing runs CloseInterface and releases
            // the graph.
            this.WebCamCaptureToImage();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so ImageBuffer is not filled on this path.
            this.Close();
        }

        private void WebCamOptionFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every way of closing ends here, so the graph is released whether capture or cancel
            // was chosen.
            this.CloseInterface();
        }

        #endregion

    }
}
