/*
 * Drives the StreamingCS form through its controls against the camera program of Camera.cs and
 * checks the channel list, the transports offered, the streamed picture, an AVI file and the error
 * messages shown. Most tests start a camera and type its address before clicking button1 to list
 * the channels. They then pick a channel and a transport by index and click button2 to start or
 * stop streaming. Expected codecs and sizes are those of the camera's configured channels. The
 * picture checks rely on what the camera draws: a red band over the top eighth, a
 * navy-to-dark-green gradient from top to bottom, and a white bar that moves every frame.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class StreamingTests
    {
        /// <summary>
        /// Indexes into comboBox2, in the order the transport test expects its items: rtsp/udp,
        /// rtsp/tcp, then http.
        /// </summary>
        const int RtspUdp = 0, RtspTcp = 1, Http = 2;

        static Ui Open()
        {
            return new Ui(new StreamingCS.Form1());
        }

        /// <summary>
        /// Types the address and clicks button1. The no-camera tests pass an address with nothing
        /// behind it, including an empty one.
        /// </summary>
        static void GetChannelList(Ui ui, string address = "127.0.0.1")
        {
            ui.Type("tbIPAddress", address);
            ui.Click("button1");
        }

        static Bitmap StartStreaming(Ui ui, int channel, int protocol)
        {
            ui.Choose("comboBox1", channel);
            ui.Choose("comboBox2", protocol);
            ui.Click("button2");
            PictureBox picture = ui.Get<PictureBox>("pictureBox1");
            Assert.True(ui.Pump(5000, () => picture.Image != null), "no picture drawn");
            // The result is a copy made with new Bitmap(Image), so frames drawn into the box later
            // do not change it; SameBar relies on this when comparing an early frame with a later
            // one.
            return new Bitmap(picture.Image);
        }

        /// <summary>
        /// Loose bounds around pure red, the colour of the band the camera draws over the top
        /// eighth of each picture.
        /// </summary>
        static bool IsRed(Color c)
        {
            return c.R > 200 && c.G < 60 && c.B < 60;
        }

        [Fact]
        public void FormOpensAndClosesThroughTheLibrary()
        {
            using (Ui ui = Open())
                Assert.True(ui.Form.Visible);
        }

        [Fact]
        public void GetChannelListShowsEachChannelOfTheCamera()
        {
            using (new CameraProcess())
            using (Ui ui = Open())
            {
                GetChannelList(ui);
                // Each entry is built from the camera's INFO answer for that index (codec, width,
                // height). A successful listing must also enable button2 and show no message.
                Assert.Equal(new object[] { "ch 0 :: mjpeg( 640 x 480 )", "ch 1 :: h.264( 320 x 240 )", "ch 2 :: mpeg4( 800 x 600 )" },
                             ui.Get<ComboBox>("comboBox1").Items.Cast<object>());
                Assert.True(ui.Get<Button>("button2").Enabled);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void ChannelWithoutStreamInfoKeepsItsPlaceInTheList()
        {
            // channel1=off makes the camera hold null at index 1, so COUNT still answers 3 while
            // INFO 1 answers ERR index. The failed entry must still sit at index 1, between
            // channels 0 and 2.
            using (new CameraProcess("channel1=off"))
            using (Ui ui = Open())
            {
                GetChannelList(ui);
                Assert.Equal(new object[] { "ch 0 :: mjpeg( 640 x 480 )", "ch 1 :: failed to get stream info.", "ch 2 :: mpeg4( 800 x 600 )" },
                             ui.Get<ComboBox>("comboBox1").Items.Cast<object>());
            }
        }

        [Fact]
        public void FailedConnectThenASuccessfulOneOffersTheTransportsAgain()
        {
            using (Ui ui = Open())
            {
                // This first listing runs before any camera is started and fails. The second one,
                // inside the camera's using block, must bring back all three transports with
                // rtsp/udp selected.
                GetChannelList(ui);
                using (new CameraProcess())
                    GetChannelList(ui);
                ComboBox transports = ui.Get<ComboBox>("comboBox2");
                Assert.Equal(new object[] { "rtsp/udp", "rtsp/tcp", "http (jpg channel only)" }, transports.Items.Cast<object>());
                Assert.Equal(RtspUdp, transports.SelectedIndex);
            }
        }

        [Fact]
        public void StreamingOverHttpShowsTheLivePictureUprightUntilStopped()
        {
            using (new CameraProcess())
            using (Ui ui = Open())
            {
                GetChannelList(ui);
                // The camera answers HTTP only for mjpeg channels, and channel 0 is the mjpeg one
                // in the listing test.
                Bitmap first = StartStreaming(ui, 0, Http);
                Assert.Equal(new Size(640, 480), first.Size);
                // Red at row 5 and none at row 470 of a 480-row picture shows the rows were not
                // flipped.
                Assert.True(IsRed(first.GetPixel(320, 5)) && !IsRed(first.GetPixel(320, 470)), "picture is not upright");
                PictureBox picture = ui.Get<PictureBox>("pictureBox1");
                // The white bar crosses the middle row and moves 7 pixels per frame. On 640 pixels
                // with a 64-pixel bar it wraps every 576, so any new frame changes the sampled
                // row.
                Assert.True(ui.Pump(3000, () => !SameBar(first, new Bitmap(picture.Image))), "picture does not change");

                // A second click on button2 stops streaming: the picture box must be cleared and
                // the button text go back to Start Streaming.
                ui.Click("button2");
                Assert.Null(picture.Image);
                Assert.Equal("Start Streaming", ui.Get<Button>("button2").Text);
                Assert.Empty(ui.Messages);
            }
        }

        /// <summary>
        /// Compares every fourth pixel of the middle row, which runs through the moving bar; true
        /// means no sampled pixel changed.
        /// </summary>
        static bool SameBar(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x += 4)
                if (a.GetPixel(x, a.Height / 2) != b.GetPixel(x, b.Height / 2))
                    return false;
            return true;
        }

        [Fact]
        public void AviWriteRecordsTheStreamedFramesAtTheStreamSize()
        {
            string avi = Path.Combine(Path.GetDirectoryName(typeof(StreamingCS.Form1).Assembly.Location), "Streaming_Data.avi");
            // Deleting the file first keeps one left by an earlier run from passing the checks
            // below.
            File.Delete(avi);
            using (new CameraProcess())
            using (Ui ui = Open())
            {
                GetChannelList(ui);
                // Channel 1 is 320 x 240, the size the header and frame checks below expect.
                StartStreaming(ui, 1, RtspUdp);
                ui.Click("buttonStartAVI");
                Assert.StartsWith("Start to write avi.", ui.Messages[0]);
                ui.Pump(1000);
                ui.Click("buttonStopAVI");
                ui.Click("button2");
            }

            byte[] file = File.ReadAllBytes(avi);
            // Standard RIFF AVI layout: the RIFF size excludes its own 8-byte header. With the
            // avih header at byte 24, bytes 48, 64 and 68 hold its total frame count, width and
            // height.
            Assert.Equal("RIFF", Text(file, 0));
            Assert.Equal(file.Length - 8, BitConverter.ToInt32(file, 4));
            Assert.Equal("AVI ", Text(file, 8));
            int frames = BitConverter.ToInt32(file, 48);
            Assert.InRange(frames, 1, 100);
            Assert.Equal(320, BitConverter.ToInt32(file, 64));
            Assert.Equal(240, BitConverter.ToInt32(file, 68));
            // Frames are uncompressed at 3 bytes per pixel, 230400 bytes each, plus an 8-byte
            // chunk header. With frame data starting at byte 224 and 10 frames, idx1 starts at 224
            // + 10 * 230408 = 2304304.
            int frameBytes = 320 * 3 * 240;
            int idx1 = 224 + frames * (8 + frameBytes);
            Assert.Equal("idx1", Text(file, idx1));
            // Each idx1 entry is 16 bytes, one per frame, and the index must end the file.
            Assert.Equal(16 * frames, BitConverter.ToInt32(file, idx1 + 4));
            Assert.Equal(file.Length, idx1 + 8 + 16 * frames);
        }

        /// <summary>
        /// Reads the four ASCII bytes at an offset, the width of a RIFF chunk or form-type tag.
        /// </summary>
        static string Text(byte[] b, int at)
        {
            return System.Text.Encoding.ASCII.GetString(b, at, 4);
        }

        [Theory]
        [InlineData("127.0.0.1")]
        [InlineData("")]
        public void NoCameraAtTheAddressFailsToCreateTheHandle(string address)
        {
            using (Ui ui = Open())
            {
                GetChannelList(ui, address);
                Assert.Equal(new[] { "Failed to create camera handle" }, ui.Messages);
                Assert.False(ui.Get<Button>("button2").Enabled);
            }
        }

        [Fact]
        public void HttpOnAChannelThatIsNotMjpegFailsToStart()
        {
            using (new CameraProcess())
            using (Ui ui = Open())
            {
                GetChannelList(ui);
                // Channel 1 is not mjpeg, and the camera answers ERR unsupported to HTTP on such a
                // channel. Starting must therefore fail with one message and keep no stream
                // handle.
                ui.Choose("comboBox1", 1);
                ui.Choose("comboBox2", Http);
                ui.Click("button2");
                Assert.Equal(new[] { "Failed to start streaming." }, ui.Messages);
                Assert.Equal(IntPtr.Zero, ui.Get<IntPtr>("m_hStream"));
            }
        }

        [Fact]
        public void CameraGoneMidStreamShowsDisconnected()
        {
            using (Ui ui = Open())
            {
                using (new CameraProcess())
                {
                    GetChannelList(ui);
                    // The camera's using block ends while streaming over rtsp/tcp, so the camera
                    // goes away mid-stream. The form must then report the disconnect and clear
                    // m_hStream.
                    StartStreaming(ui, 0, RtspTcp);
                }
                Assert.Equal("Streaming Stopped. Disconnected.", ui.WaitForMessage());
                Assert.Equal(IntPtr.Zero, ui.Get<IntPtr>("m_hStream"));
            }
        }

        [Fact]
        public void LargerChannelAfterASmallerOneIsDrawnWhole()
        {
            using (new CameraProcess())
            using (Ui ui = Open())
            {
                GetChannelList(ui);
                // Streaming the 320 x 240 channel first, then the 800 x 600 one, checks that the
                // larger frame is not limited to the earlier size.
                StartStreaming(ui, 1, RtspTcp);
                ui.Click("button2");
                Bitmap large = StartStreaming(ui, 2, RtspTcp);
                Assert.Equal(new Size(800, 600), large.Size);
                // x 790 lies beyond the earlier width of 320. Near the bottom the gradient nears
                // dark green (0, 100, 0), which the bounds below test. The bar (rows 150 to 450)
                // and the text at the left edge stay clear of both sampled pixels.
                Assert.True(IsRed(large.GetPixel(790, 5)), "top of the picture missing");
                Color bottom = large.GetPixel(790, 595);
                Assert.True(bottom.G > 60 && bottom.R < 40, "bottom of the picture missing: " + bottom);
                Assert.Empty(ui.Messages);
            }
        }
    }
}
