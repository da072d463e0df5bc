/*
 * Drives the TestTriggerCS form against the camera program of Camera.cs. It covers creating a
 * camera handle, reading the trigger setup, starting and stopping the trigger server, firing
 * software triggers, reading and writing the camera's gain and shutter sets, and measuring
 * brightness. Each test runs with its own empty temporary folder as the current directory, set by
 * the constructor and restored and deleted by Dispose. Every camera gets trigger_port set to Port,
 * so the tests know which port the form's trigger server should take and can probe it with
 * Bindable.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class TriggerTests : IDisposable
    {
        /// <summary>
        /// Passed to each camera as trigger_port; the camera reports it in its TRIGGER answer and
        /// connects to it to send trigger pictures.
        /// </summary>
        const int Port = 8123;
        readonly string folder = Path.Combine(Path.GetTempPath(), "trigger-" + Guid.NewGuid().ToString("N"));
        readonly string previousFolder = Environment.CurrentDirectory;

        public TriggerTests()
        {
            // xUnit builds a new instance for each test, so every test gets a fresh folder. The
            // software-trigger test looks for the saved pictures here, so the current directory
            // must point at it before anything is saved.
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            // The current directory is restored before deleting, since Windows cannot remove a
            // folder that is still a process's current directory.
            Environment.CurrentDirectory = previousFolder;
            Directory.Delete(folder, true);
        }

        static CameraProcess Camera(params string[] settings)
        {
            // The camera reads its arguments after camera.conf and lets each overwrite the same
            // key. Any setting passed here therefore overrides the file.
            return new CameraProcess(new[] { "trigger_port=" + Port }.Concat(settings).ToArray());
        }

        /// <summary>
        /// The returned form is left either connected or showing the failure, for the caller to
        /// check and dispose.
        /// </summary>
        static Ui Connected(string address = "127.0.0.1")
        {
            var ui = new Ui(new TestTriggerCS.Form1());
            ui.Type("tbIPAddress", address);
            ui.Click("BtnCreateCameraHandle");
            return ui;
        }

        static string Log(Ui ui)
        {
            // The form's log box, where trigger-server events such as saved files and stops are
            // appended.
            return ui.Get<TextBox>("ListLog").Text;
        }

        [Fact]
        public void FormOpensAndClosesThroughTheLibrary()
        {
            using (var ui = new Ui(new TestTriggerCS.Form1()))
                Assert.True(ui.Form.Visible);
        }

        [Fact]
        public void CreateCameraHandleEnablesTheCameraButtons()
        {
            using (Camera())
            using (Ui ui = Connected())
            {
                Assert.Equal(new[] { "Success" }, ui.Messages);
                Assert.True(ui.Get<Button>("BtnGetTriggerInfo").Enabled);
                Assert.True(ui.Get<Button>("BtnStartTriggerServer").Enabled);
            }
        }

        [Fact]
        public void GetTriggerInfoShowsTheCameraSetup()
        {
            using (Camera())
            using (Ui ui = Connected())
            {
                ui.Click("BtnGetTriggerInfo");
                string info = ui.Messages.Last();
                // jpg matches a trigger_format other than 0 in the camera, which then also sends
                // jpg files on a software trigger.
                Assert.Contains("Source : software\r\nImage Format : jpg\r\nTrigger On/Off : On\r\n", info);
                Assert.Contains("Server Addr : 127.0.0.1\r\nServer Port : " + Port + "\r\nGainShutterTable : On\r\n", info);
            }
        }

        [Fact]
        public void TriggerServerStartsOnTheCameraPortAndStopFreesIt()
        {
            using (Camera())
            using (Ui ui = Connected())
            {
                ui.Click("BtnStartTriggerServer");
                Assert.Equal("Success to start trigger server!", ui.Messages.Last());
                Assert.Contains("Server Port : " + Port, Log(ui));
                // While the form's trigger server listens on Port, binding it here fails. After
                // Stop it binds again, showing the listener was closed.
                Assert.False(Bindable(Port));

                ui.Click("BtnStopTriggerServer");
                Assert.EndsWith("Stopped Trigger Server\r\n", Log(ui));
                Assert.True(Bindable(Port));
            }
        }

        /// <summary>
        /// A SocketException from bind or listen, as when another socket already holds the port,
        /// gives false. The probe socket is disposed either way, so it does not keep the port
        /// itself.
        /// </summary>
        static bool Bindable(int port)
        {
            using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                try
                {
                    s.Bind(new IPEndPoint(IPAddress.Any, port));
                    s.Listen(1);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        [Fact]
        public void SoftwareTriggersSaveTheCameraPictures()
        {
            using (Camera())
            using (Ui ui = Connected())
            {
                ui.Click("BtnStartTriggerServer");
                // On each SOFTTRIGGER the camera renders channel 0, encodes it as jpg and sends
                // "<name> <size>" and the bytes to the trigger server. Names come from the
                // camera's own counter, so a fresh camera gives trigger_0001 then trigger_0002.
                ui.Click("BtnSetSoftwareTrigger");
                ui.Click("BtnSetSoftwareTrigger");
                Assert.True(ui.Pump(5000, () => Regex.Matches(Log(ui), "Save Trigger File").Count == 2), Log(ui));
                Assert.Contains("Save Trigger File : 127.0.0.1 trigger_0001.jpg\r\n", Log(ui));
                // Saved names are the sender's address, an underscore and the camera's file name.
                // The 640 x 480 size and red top band mark channel 0's rendered picture.
                foreach (string name in new[] { "127.0.0.1_trigger_0001.jpg", "127.0.0.1_trigger_0002.jpg" })
                    using (var picture = new Bitmap(Path.Combine(folder, name)))
                    {
                        Assert.Equal(new Size(640, 480), picture.Size);
                        Color top = picture.GetPixel(320, 5);
                        Assert.True(top.R > 200 && top.G < 60, "not the camera's picture: " + top);
                    }
            }
        }

        [Fact]
        public void TriggerParamListShowsTheCameraSets()
        {
            using (Camera())
            using (Ui ui = Connected())
            {
                ui.Click("BtnGetTriggerInfo");
                ui.Click("BtnGetParamInfo");
                // The count 3 is the camera's param_sets setting. Set i+1 has gain 100 + 10i,
                // shutter 1000(i + 1) and increment 1, so index 2 gives set3, 120, 3000, 1.
                Assert.Equal("Param count is 3", ui.Messages.Last());
                Assert.Equal(new object[] { "0", "1", "2" }, ui.Get<ComboBox>("comboBoxParamList").Items.Cast<object>());
                Assert.Equal(new[] { "set1", "100", "1000", "1" }, Param(ui));
                ui.Choose("comboBoxParamList", 2);
                Assert.Equal(new[] { "set3", "120", "3000", "1" }, Param(ui));
            }
        }

        static string[] Param(Ui ui)
        {
            return new[] { "textBoxParamID", "textBoxParamGain", "textBoxParamShutter", "textBoxParamIncrement" }
                .Select(f => ui.Get<TextBox>(f).Text).ToArray();
        }

        [Fact]
        public void SetTriggerParamInfoWritesTheChosenSetToTheCamera()
        {
            using (Camera())
            using (Ui ui = Connected())
            {
                ui.Click("BtnGetTriggerInfo");
                ui.Click("BtnGetParamInfo");
                // Index 1 is set2. The camera's SETPARAM finds the set by id and replaces only its
                // gain, shutter and increment, so set1 must still read 100, 1000, 1.
                ui.Choose("comboBoxParamList", 1);
                ui.Type("textBoxParamGain", "555");
                ui.Type("textBoxParamShutter", "2222");
                ui.Type("textBoxParamIncrement", "7");
                ui.Click("BtnSetParamInfo");
                Assert.Equal("Success", ui.Messages.Last());
                ui.Choose("comboBoxParamList", 0);
                Assert.Equal(new[] { "set1", "100", "1000", "1" }, Param(ui));
                ui.Choose("comboBoxParamList", 1);
                Assert.Equal(new[] { "set2", "555", "2222", "7" }, Param(ui));

                // With the gain box empty, the form must show a Set Param Info message instead of
                // Success. Set2 must afterwards still show the values written before.
                ui.Type("textBoxParamGain", "");
                ui.Click("BtnSetParamInfo");
                Assert.StartsWith("Set Param Info", ui.Messages.Last());
                ui.Choose("comboBoxParamList", 0);
                ui.Choose("comboBoxParamList", 1);
                Assert.Equal(new[] { "set2", "555", "2222", "7" }, Param(ui));
            }
        }

        [Fact]
        public void GetCurrentBrightnessMeasuresChannelZero()
        {
            using (Camera())
            using (Ui ui = Connected())
            {
                // Covers all 640 x 480 of channel 0. The camera averages (299R + 587G + 114B) /
                // 1000 per pixel, so the red band alone scores 76. The range 1 to 254 rules out an
                // all-black or all-white result.
                ui.Click("BtnGetBright");
                Match m = Regex.Match(ui.Messages.Last(), @"^rect 0,0,640,480, Brightness is (\d+)$");
                Assert.True(m.Success, ui.Messages.Last());
                Assert.InRange(int.Parse(m.Groups[1].Value), 1, 254);
            }
        }

        [Theory]
        [InlineData("127.0.0.1")]
        [InlineData("")]
        public void NoCameraAtTheAddressFailsToCreateTheHandle(string address)
        {
            // An address with no camera, including an empty one, must give exactly one message and
            // keep the camera buttons disabled.
            using (Ui ui = Connected(address))
            {
                Assert.Equal(new[] { "Failed to create camera handle" }, ui.Messages);
                Assert.False(ui.Get<Button>("BtnGetTriggerInfo").Enabled);
            }
        }

        [Fact]
        public void CameraGoneAfterTheHandleWasMadeShowsTheError()
        {
            // Connected runs before the camera starts, so its handle attempt fails. The second
            // attempt inside the camera's block succeeds, and the camera is gone by the time
            // trigger info is asked for.
            using (Ui ui = Connected())
            {
                using (Camera())
                {
                    ui.Type("tbIPAddress", "127.0.0.1");
                    ui.Click("BtnCreateCameraHandle");
                }
                ui.Click("BtnGetTriggerInfo");
                Assert.Contains("Failed to connect", ui.Messages.Last());
            }
        }

        [Fact]
        public void TriggerServerAddressThatIsNotThisComputersIsShown()
        {
            using (Camera("trigger_server=127.0.0.2"))
            using (Ui ui = Connected())
            {
                ui.Click("BtnStartTriggerServer");
                string text = ui.Messages.Last();
                Assert.Contains("Trigger Server IP Address is different with my computer IP.", text);
                Assert.Contains("[0] 127.0.0.1", text);
                Assert.Equal(IntPtr.Zero, ui.Get<IntPtr>("m_hTrigger"));
                Assert.True(Bindable(Port));
            }
        }

        [Fact]
        public void PortAlreadyTakenClosesTheTriggerServer()
        {
            // taken is declared first, so it is disposed last and holds Port until the form and
            // camera are gone. Starting the trigger server on the held port must end with Closed
            // Trigger Server and the handle cleared.
            using (var taken = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            using (Camera())
            using (Ui ui = Connected())
            {
                taken.Bind(new IPEndPoint(IPAddress.Any, Port));
                taken.Listen(1);
                ui.Click("BtnStartTriggerServer");
                Assert.True(ui.Pump(3000, () => Log(ui).EndsWith("Closed Trigger Server\r\n")), Log(ui));
                Assert.Equal(IntPtr.Zero, ui.Get<IntPtr>("m_hTrigger"));
            }
        }

        [Fact]
        public void CameraWithoutParameterSetsSaysCountIsZero()
        {
            // param_sets=0 makes the camera build no sets, so PARAMCOUNT answers OK 0.
            using (Camera("param_sets=0"))
            using (Ui ui = Connected())
            {
                ui.Click("BtnGetTriggerInfo");
                ui.Click("BtnGetParamInfo");
                Assert.Equal("Param count is zero.", ui.Messages.Last());
            }
        }
    }
}
