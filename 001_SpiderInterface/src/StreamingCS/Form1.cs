/*
 * Drives a camera viewer through the Spider streaming library: one button creates a camera handle
 * and lists its channels, another starts or stops a stream for the chosen channel and transport,
 * and two more record the running stream to an AVI file. Frames arrive as a window message that
 * WndProc passes to OnStream, which reads each one into a shared byte buffer. _RecvFrameData then
 * either handles a status notice or lets DrawData copy the buffer into a bitmap for the picture
 * box. Handles, buffer and resolution are form fields, and closing the form stops streaming before
 * it destroys the camera handle and uninitialises the library.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using Spider_Interface;

namespace StreamingCS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Buffer size used for the first frame when the stream's resolution cannot be read and no
        /// earlier length is set.
        /// </summary>
        private const uint MAX_FRAME_SIZE = 36000000;

        /// <summary>
        /// Camera handle from SPIDER_CreateCameraHandle; zero means no camera. It is needed to list
        /// channels and to look up the streaming URL.
        /// </summary>
        private IntPtr m_hCamera;
        /// <summary>
        /// Streaming handle; nonzero means a stream is running. button2 uses it to choose between
        /// start and stop, and WndProc uses it to ignore frame messages when no stream exists.
        /// </summary>
        private IntPtr m_hStream;
        /// <summary>
        /// Frame buffer that SPIDER_GetFrameData writes into. It is created on the first frame and
        /// then kept, grows only when a size-change notice needs more room, and is set to null when
        /// the connection fails.
        /// </summary>
        private byte[] m_pFrame;
        /// <summary>
        /// Length of m_pFrame in bytes, compared against width times height times 4 when the size
        /// changes.
        /// </summary>
        private uint m_dwBufferLen;
        private uint m_dwWidth;
        private uint m_dwHeight;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets all state and disables every control that needs a camera handle or a stream. It
        /// then fills the transport list and initialises the streaming library before any handle is
        /// created.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            m_hCamera = IntPtr.Zero;
            m_hStream = IntPtr.Zero;
            m_pFrame = null;

            m_dwBufferLen = 0;
            m_dwWidth  = 0;
            m_dwHeight = 0;

            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

            this.tbIPAddress.Text = "192.168.0.126";
            this.comboBox1.Enabled = false;
            this.comboBox2.Enabled = false;
            this.button2.Enabled = false;
            this.buttonStartAVI.Enabled = false;
            this.buttonStopAVI.Enabled = false;

            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Items.Clear();
            // Item order matters: the selected index is passed on as the transport protocol
            // number, and index 2 skips the URL lookup in button2_Click.
            this.comboBox2.Items.Add("rtsp/udp");
            this.comboBox2.Items.Add("rtsp/tcp");
            this.comboBox2.Items.Add("http (jpg channel only)");
            this.comboBox2.SelectedIndex = 0;
            

            Spider.SPIDER_InitStreaming();
        }

        /// <summary>
        /// Order matters: the stream is stopped and destroyed before the camera handle, and the
        /// library is uninitialised last.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopStreaming();

            if (m_hCamera != IntPtr.Zero)
                Spider.SPIDER_DestroyCameraHandle(m_hCamera);
            m_hCamera = IntPtr.Zero;

            Spider.SPIDER_UninitStreaming();
        }

        /// <summary>
        /// Replaces any existing camera handle with one for the typed address, then fills comboBox1
        /// with one line per stream, e.g. "ch 0 :: h.264( 1920 x 1080 )". The list index is later
        /// passed on as the channel number.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (m_hCamera != IntPtr.Zero)
            {
                Spider.SPIDER_DestroyCameraHandle(m_hCamera);
                m_hCamera = IntPtr.Zero;
            }

            string strIPAddress = tbIPAddress.Text;

            // A zero result is treated as failure: both lists are emptied and all stream controls
            // stay disabled.
            IntPtr hCamera = Spider.SPIDER_CreateCameraHandle(strIPAddress, 80, "admin", "1234");
            if (hCamera == IntPtr.Zero)
            {
                this.comboBox1.Enabled = false;
                this.comboBox2.Enabled = false;
                this.button2.Enabled = false;

                comboBox1.Items.Clear();
                comboBox2.Items.Clear();               
                MessageBox.Show("Failed to create camera handle");
                return;
            }

            m_hCamera = hCamera;
            
            this.comboBox1.Enabled = true;
            this.comboBox2.Enabled = true;
            // A failed connect empties the transport list; it is filled again in the same order.
            if (this.comboBox2.Items.Count == 0)
            {
                this.comboBox2.Items.AddRange(new object[] { "rtsp/udp", "rtsp/tcp", "http (jpg channel only)" });
                this.comboBox2.SelectedIndex = 0;
            }
            
           
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.Clear();
            
            // With zero streams the list gets a single placeholder, so the SelectedIndex = 0 below
            // still has an item to select, and streaming stays disabled.
            int nStreamCount = Spider.SPIDER_GetStreamCount(hCamera);
            if (nStreamCount == 0)
            {
                this.comboBox1.Items.Add("no channel info");
                this.button2.Enabled = false;
            }
            else
                this.button2.Enabled = true;

            string strItems;
            int res = 0;
            ST_SPIDER_STREAM_INFO streamInfo = new ST_SPIDER_STREAM_INFO();
            for (int i = 0; i < nStreamCount; i++)
            {
                strItems = "ch ";
                strItems += i.ToString();
                strItems += " :: ";

                // A failed lookup still adds an item, so list positions keep matching channel
                // numbers.
                res = Spider.SPIDER_GetStreamInfo(hCamera, i, ref streamInfo);
                if (res != (int)RESULT_CODE.RES_SUCCESS)
                {
                    strItems += "failed to get stream info.";
                    comboBox1.Items.Add(strItems);
                    continue;
                }

                switch (streamInfo.stVideo.nsVideoCodecType)
                {
                    case (int)VIDEO_CODEC_TYPE.VIDEOCODEC_MP4V: strItems += "mpeg4"; break;
                    case (int)VIDEO_CODEC_TYPE.VIDEOCODEC_JPEG: strItems += "mjpeg"; break;
                    case (int)VIDEO_CODEC_TYPE.VIDEOCODEC_H264: strItems += "h.264"; break;
                    default: strItems += "unknown"; break;
                }
                string strTemp = "( ";
                strTemp += streamInfo.stVideo.nWidth.ToString();
                strTemp += " x ";
                strTemp += streamInfo.stVideo.nHeight.ToString();
                strTemp += " )";
                strItems += strTemp;

                comboBox1.Items.Add(strItems);
            }

            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Works as a toggle. With a stream running, it stops it; otherwise it builds the address,
        /// starts a stream on the selected channel and transport, and enables AVI recording on
        /// success.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (m_hStream != IntPtr.Zero)
            {
                StopStreaming();
                this.button2.Text = "Start Streaming";
                return;
            }
            
            StringBuilder url = new StringBuilder(250);

            int nChannel = comboBox1.SelectedIndex;
            int nTransportProtocol = comboBox2.SelectedIndex;
            
            // The builder starts with the typed address. For the two RTSP choices the same builder
            // is then handed to SPIDER_GetStreamingURL, while for HTTP (index 2) it is passed on
            // as it is.
            url.Append(tbIPAddress.Text);
            if (nTransportProtocol != 2)
                Spider.SPIDER_GetStreamingURL(m_hCamera, nChannel, url);

            // An empty address is rejected before any streaming handle is created.
            if (url.Length==0)
            {
                MessageBox.Show("Failed to get url address.");
                return ;
            }

            if (!StartStreaming(url.ToString(), nTransportProtocol, nChannel))
            {
                // StopStreaming also clears the picture and disables the AVI buttons after a
                // failed start.
                StopStreaming();
                MessageBox.Show("Failed to start streaming.");
                return ;
            }

            this.button2.Text = "Stop Streaming";
            this.buttonStartAVI.Enabled = true;
            this.buttonStopAVI.Enabled = false;

            return;
        }
        /// <summary>
        /// Passes this window's handle, so frame notices come back through WndProc. If starting
        /// fails, the new handle is destroyed and m_hStream reset to zero, so the caller sees no
        /// running stream.
        /// </summary>
        public bool StartStreaming(string lpszAddress, int nTransportProtocol, int nChannel)
        {
            int pb_interval = 1;

            this.m_hStream = Spider.SPIDER_CreateStreamingHandle(this.Handle, IntPtr.Zero,
                                        lpszAddress, "root", "pass",
                                        nTransportProtocol, pb_interval, nChannel, 80); 

            if (m_hStream == IntPtr.Zero)
                return false;
            
            if (Spider.SPIDER_StartStreaming(m_hStream) != (int)RESULT_CODE.RES_SUCCESS)
            {
                Spider.SPIDER_DestroyStreamingHandle(m_hStream);
                m_hStream = IntPtr.Zero;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calls nothing in the library when no stream exists, so it can run on close or after a
        /// failed start. An AVI recording is stopped before the stream itself. The shown image is
        /// detached before it is disposed, so the picture box never holds a disposed image.
        /// </summary>
        public void StopStreaming()
        {
            if (m_hStream != IntPtr.Zero)
            {
                if (Spider.SPIDER_IsAVIWriting(m_hStream))
                    Spider.SPIDER_StopAVIWrite(m_hStream);

                Spider.SPIDER_StopStreaming(m_hStream);
                Spider.SPIDER_DestroyStreamingHandle(m_hStream);
                m_hStream = IntPtr.Zero;
            }

            Image interImage;

            interImage = this.pictureBox1.Image;
            this.pictureBox1.Image = null;
            if (interImage != null)
                interImage.Dispose();

            this.buttonStartAVI.Enabled = false;
            this.buttonStopAVI.Enabled = false;
            
        }
        /// <summary>
        /// Base handling runs first; WM_ADD_STREAM messages are then forwarded only while a stream
        /// handle exists.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if(m.Msg == (int)Spider.STREAMING_WINDOWS_MESSAGE_CODE.WM_ADD_STREAM)
            {
                if (m_hStream == IntPtr.Zero) return;
                OnStream(m.WParam, m.LParam);
            }
        }

        public int OnStream(IntPtr wParam, IntPtr lParam)
        {
            // Messages still queued for a stream that was stopped and destroyed are dropped, since
            // their handle is no longer valid.
            IntPtr hStream = wParam;
            if (hStream == IntPtr.Zero || hStream != m_hStream)
                return 0;

            uint dwLen = 0;
            int nType = 0;
            Boolean bAudio = false;

            // The buffer gets width times height times 4 bytes, e.g. 640 x 480 gives 1,228,800. If
            // the resolution call fails, the previous length is kept, and a length of zero falls
            // back to MAX_FRAME_SIZE.
            if (m_pFrame == null)
            {
                if (Spider.SPIDER_GetResolution(hStream, ref m_dwWidth, ref m_dwHeight) == (int)RESULT_CODE.RES_SUCCESS)
                    m_dwBufferLen = m_dwWidth * m_dwHeight * 4;

                if (m_dwBufferLen == 0)
                    m_dwBufferLen = MAX_FRAME_SIZE;

                m_pFrame = new byte[m_dwBufferLen];
            }


            // The frame type, byte count and audio flag come back by reference, and only a
            // successful read is passed on.
            int nRecved = Spider.SPIDER_GetFrameData(hStream, ref nType, ref dwLen, m_pFrame, ref bAudio);

            if (nRecved ==(int)RESULT_CODE.RES_SUCCESS)
                _RecvFrameData(hStream, nType, dwLen, bAudio);
            
            return 0;
        }
        /// <summary>
        /// Handles status notices by frame type and returns early for each one; only a non-audio
        /// frame of any other type reaches DrawData.
        /// </summary>
        private void _RecvFrameData(IntPtr hStream, int nType, uint len, Boolean bAudio)
        {
            

            // A new resolution grows the buffer when it is too small but never shrinks it. Going
            // from 640 x 480 to 1280 x 720, for example, needs 3,686,400 bytes and replaces the
            // 1,228,800-byte array. Nothing is drawn for this notice.
            if (nType == (int)Spider.FRAME_INFO.FRAME_INFO_CODE_SIZECHANGED)
            {
                Spider.SPIDER_GetResolution(hStream, ref m_dwWidth, ref m_dwHeight);
                if (m_dwBufferLen < (m_dwWidth * m_dwHeight * 4))
                {
                    this.m_pFrame = null;
                    m_dwBufferLen = m_dwWidth * m_dwHeight * 4;
                    m_pFrame = new byte[m_dwBufferLen];
                }
                return;
            }
            else if (nType == (int)Spider.FRAME_INFO.FRAME_INFO_CODE_CONNECT_FAILED)
            {
                // Setting the buffer to null makes DrawData skip drawing and makes OnStream size a
                // fresh buffer for the next stream.
                this.m_pFrame = null;
                
                // The handle is destroyed only when the notice is for the current stream. OnStream
                // already drops notices from a handle already replaced.
                if (m_hStream == hStream)
                {
                    if (Spider.SPIDER_IsAVIWriting(m_hStream))
                        Spider.SPIDER_StopAVIWrite(m_hStream);
                    Spider.SPIDER_StopStreaming(m_hStream);
                    Spider.SPIDER_DestroyStreamingHandle(m_hStream);
                    m_hStream = IntPtr.Zero;
                    this.button2.Text = "Start Streaming";
                    this.buttonStartAVI.Enabled = false;
                    this.buttonStopAVI.Enabled = false;
                }

                MessageBox.Show("Streaming Stopped. Disconnected.");
                return;
            }
            else if (nType == (int)Spider.FRAME_INFO.FRAME_INFO_CODE_IR_INSERT ||
                    nType == (int)Spider.FRAME_INFO.FRAME_INFO_CODE_IR_REMOVE)
            {
                return;
            }
            else if (nType == (int)Spider.FRAME_INFO.FRAME_INFO_CODE_INITDECODER ||
                    nType == (int)Spider.FRAME_INFO.FRAME_INFO_CODE_UNINITDECODER)
                return;

            // An audio frame holds no picture.
            if (bAudio)
                return;

            DrawData((int)len, nType);
        }
       
        /// <summary>
        /// Builds a new 24-bit bitmap at the current resolution and fills it from the start of the
        /// shared buffer, then swaps it into the picture box.
        /// </summary>
        public void DrawData(int dwLen, int nType)
        {
            
            if (this.m_pFrame == null) 
                return;

            Rectangle rect = new Rectangle(0, 0, (int)m_dwWidth, (int)m_dwHeight);
            Bitmap bitmap = new Bitmap((int)m_dwWidth, (int)m_dwHeight);
            
            System.Drawing.Imaging.BitmapData data = bitmap.LockBits(rect,
                                                                     System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                                                     System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            IntPtr ptr = data.Scan0;
            // Stride is each row's byte width padded to a multiple of 4, so for width 641 at 3
            // bytes per pixel it is 1924, not 1923.
            int nBytes = Math.Abs(data.Stride) * bitmap.Height;
            Marshal.Copy(m_pFrame, 0, ptr, nBytes);
            bitmap.UnlockBits(data);

            System.Drawing.Image interImage;
            interImage = pictureBox1.Image;
            pictureBox1.Image = bitmap;
            // Rotating 180 degrees and then mirroring horizontally adds up to a single vertical
            // flip of the image.
            pictureBox1.Image.RotateFlip(RotateFlipType.Rotate180FlipX);

            pictureBox1.Invalidate();

            // The previous image is disposed only after the new one is assigned, so the picture
            // box never shows a disposed bitmap.
            if (interImage != null)
            {
                interImage.Dispose();
            }
            
        }


        /// <summary>
        /// Records to Streaming_Data.avi in the executable's folder; the Stop button is enabled
        /// only when the library reports success.
        /// </summary>
        private void buttonStartAVI_Click(object sender, EventArgs e)
        {
            if (m_hStream == IntPtr.Zero)
                return;

            StringBuilder strFile = new StringBuilder(500);
            strFile.Append(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            strFile.Append("\\");
            strFile.Append("Streaming_Data.avi");

            if (Spider.SPIDER_StartAVIWrite(m_hStream, strFile) != (int)RESULT_CODE.RES_SUCCESS)
            {
                this.buttonStopAVI.Enabled = false;
                MessageBox.Show("Failed to write avi.");
            }
            else
            {
                this.buttonStartAVI.Enabled = false;
                this.buttonStopAVI.Enabled = true;
                MessageBox.Show("Start to write avi. \r\n\r\n" + strFile);
            }
        }

        /// <summary>
        /// The result of SPIDER_StopAVIWrite is not checked; the buttons swap back either way.
        /// </summary>
        private void buttonStopAVI_Click(object sender, EventArgs e)
        {
            if (m_hStream == IntPtr.Zero)
                return;

            Spider.SPIDER_StopAVIWrite(m_hStream);
            this.buttonStartAVI.Enabled = true;
            this.buttonStopAVI.Enabled = false;
        }
    }
}
