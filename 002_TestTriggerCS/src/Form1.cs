/*
 * Drives a camera's custom trigger feature from a WinForms window through the Spider_Interface
 * library. A camera handle is created from the typed address; the camera's trigger settings and
 * its per-index gain, shutter and increment parameters are then read and written, and a local
 * trigger server can be started to receive captured images. Controls are enabled step by step, so
 * the user must create the handle before the trigger buttons work and must list the parameters
 * before editing them. Two native handles, m_hCamera and m_hTrigger, are shared by all handlers,
 * and each handler checks them against IntPtr.Zero before use. The trigger server is given this
 * form's window handle, so its events come back as WM_TRIGGER messages through WndProc into
 * TriggerData, which saves received images to disk and clears state when the server closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Spider_Interface;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace TestTriggerCS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handle of the running trigger server, or IntPtr.Zero when none is running. It is set by
        /// BtnStartTriggerServer_Click and cleared by the stop button or by TriggerData when the
        /// server reports that it closed.
        /// </summary>
        IntPtr m_hTrigger;
        /// <summary>
        /// Camera handle from SPIDER_CreateCameraHandle, or IntPtr.Zero. Every camera call in this
        /// form is guarded by a check against zero, and the handle is destroyed on re-creation and
        /// when the form closes.
        /// </summary>
        IntPtr m_hCamera;
        /// <summary>
        /// This PC's addresses, filled once from a DNS lookup of the host name and then compared
        /// with the camera's trigger server address.
        /// </summary>
        private System.Net.IPAddress[] m_vHostIP;
        /// <summary>
        /// Number of entries in m_vHostIP. It bounds the comparison loop and is counted only during
        /// the first lookup.
        /// </summary>
        private int nMyComIPCount = 0;
        /// <summary>
        /// Cached text listing this PC's addresses, shown when the addresses do not match. A
        /// non-empty value means the lookup has already run, and the lookup is not repeated after
        /// that.
        /// </summary>
        private string szMyComIPList = "";
        public Form1()
        {
            InitializeComponent();

            // Trigger server support is set up once per form, and Form1_FormClosed releases it
            // with SPIDER_UninitTriggerServer.
            Spider.SPIDER_InitTriggerServer();

            m_hCamera = IntPtr.Zero;
            m_hTrigger = IntPtr.Zero;
            tbIPAddress.Text = "192.168.0.124";
            // The form starts with every camera-dependent control disabled. Clicking Create Camera
            // Handle is the only way to enable the next step.
            BtnSetSoftwareTrigger.Enabled = false;
            BtnStartTriggerServer.Enabled = false;
            BtnStopTriggerServer.Enabled = false;
            BtnSetSoftwareTrigger.Enabled = false;
            BtnGetTriggerInfo.Enabled = false;
            BtnGetParamInfo.Enabled = false;
            BtnSetParamInfo.Enabled = false;
            comboBoxParamList.Enabled = false;
            textBoxParamGain.Enabled = false;
            textBoxParamShutter.Enabled = false;
            textBoxParamIncrement.Enabled = false;
        }

        private void BtnCreateCameraHandle_Click(object sender, EventArgs e)
        {
            // Any earlier handle is destroyed first, so the form owns at most one camera handle at
            // a time.
            if (m_hCamera != IntPtr.Zero)
            {
                Spider.SPIDER_DestroyCameraHandle(m_hCamera);
                m_hCamera = IntPtr.Zero;
            }

            string szCurIP = tbIPAddress.Text;
            // Port 80 and the fixed login are passed with the address typed by the user. A zero
            // result means the handle could not be created.
            IntPtr hNewHandle = Spider.SPIDER_CreateCameraHandle(szCurIP, 80, "root", "root");
            if (hNewHandle == IntPtr.Zero)
            {
                // On failure m_hCamera stays IntPtr.Zero, and every dependent control is disabled
                // again so that no later step runs without a camera.
                BtnStartTriggerServer.Enabled = false;
                BtnStopTriggerServer.Enabled = false;
                BtnSetSoftwareTrigger.Enabled = false;
                BtnGetTriggerInfo.Enabled = false;
                BtnGetParamInfo.Enabled = false;
                BtnSetParamInfo.Enabled = false;
                comboBoxParamList.Enabled = false;
                textBoxParamGain.Enabled = false;
                textBoxParamShutter.Enabled = false;
                textBoxParamIncrement.Enabled = false;
                MessageBox.Show("Failed to create camera handle");
                return;
            }
            m_hCamera = hNewHandle;
            // A valid handle enables starting the server, the software trigger and reading trigger
            // info. The parameter controls stay off until Get Trigger Info enables Get Trigger
            // Param List.
            BtnStartTriggerServer.Enabled = true;
            BtnStopTriggerServer.Enabled = false;
            BtnSetSoftwareTrigger.Enabled = true;
            BtnGetTriggerInfo.Enabled = true;
            BtnGetParamInfo.Enabled = false;
            BtnSetParamInfo.Enabled = false;
            comboBoxParamList.Enabled = false;
            textBoxParamGain.Enabled = false;
            textBoxParamShutter.Enabled = false;
            textBoxParamIncrement.Enabled = false;

            MessageBox.Show("Success");
        }

        private void BtnStartTriggerServer_Click(object sender, EventArgs e)
        {
            // A server that is already running is stopped first. Because of this, m_hTrigger is
            // always zero by the time the start path is reached below.
            if (m_hTrigger != IntPtr.Zero)
            {
                Spider.SPIDER_StopTriggerServer(m_hTrigger);
                m_hTrigger = IntPtr.Zero;
            }
            // The software trigger stays disabled until the camera reports a software trigger
            // source further down.
            BtnSetSoftwareTrigger.Enabled = false;

            if (m_hCamera == IntPtr.Zero)
            {
                BtnStopTriggerServer.Enabled = false;
                MessageBox.Show("Create Camera handle, First.");
                return;
            }
            BtnStopTriggerServer.Enabled = true;

            IntPtr hCurrent = m_hCamera;
            string szInfo = "";
            int nRetVal = 0; // Success
            szInfo += "+ Custom Trigger info ---------------\r\n";

            // Custom Trigger ---------------
            ST_SPIDER_CUSTOM_TRIGGER_INFO stCustomTriggerInfo = new ST_SPIDER_CUSTOM_TRIGGER_INFO();
            // Reads the camera's trigger setup into the struct. Any nonzero return is an error
            // code, which is turned into text for the message, and the server is not started.
            nRetVal = Spider.SPIDER_GetCustomTriggerInfo(hCurrent, ref stCustomTriggerInfo);
            if (nRetVal != 0)
            {
                szInfo += Spider.GetErrorString(nRetVal);
                szInfo += "\r\n";
                MessageBox.Show(szInfo);
                return;
            }

            szInfo += "Source : ";
            // Maps the source code to a label; values outside the four known sources show as NA.
            if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_SOFTWARE)
            {
                szInfo += "software";
            }
            else if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_HARDWARE)
            {
                szInfo += "hardware";
            }
            else if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_PERIODIC)
            {
                szInfo += "periodic";
            }
            else if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_FILTERCTRL)
            {
                szInfo += "filterCtrl";
            }
            else
            {
                szInfo += "NA";
            }
            szInfo += "\r\n";

            if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_SOFTWARE)
            {
                BtnSetSoftwareTrigger.Enabled = true;
            }

            if ((stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_SOFTWARE) ||
                (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_HARDWARE))
            {
                // The image format line is only added for software or hardware sources, with 0
                // shown as yuv and 1 as jpg. Any other value adds no line.
                if (stCustomTriggerInfo.nsCaptureImageFormat == 0)
                {
                    szInfo += "Image Foramt : yuv\r\n";
                }
                else if (stCustomTriggerInfo.nsCaptureImageFormat == 1)
                {
                    szInfo += "Image Format : jpg\r\n";
                }
            }

            szInfo += "Server On/Off : ";
            if (stCustomTriggerInfo.nsOnOff == 0)
            {
                szInfo += "Off";
            }
            else if (stCustomTriggerInfo.nsOnOff == 1)
            {
                szInfo += "On";
            }
            else
            {
                szInfo += "NA";
            }
            szInfo += "\r\n";
            szInfo += "Server Addr : ";
            szInfo += stCustomTriggerInfo.strIpAddr;
            szInfo += "\r\n";

            string szPort = stCustomTriggerInfo.nsPortNo.ToString();
            szInfo += "Server Port : ";
            szInfo += szPort;
            szInfo += "\r\n";

            if (stCustomTriggerInfo.nsGainShutterTableOnOff == 0)
            {
                szInfo += "GainShutterTable : Off\r\n";
            }
            else if (stCustomTriggerInfo.nsGainShutterTableOnOff == 1)
            {
                szInfo += "GainShutterTable : On\r\n";
            }

            // The address check runs only when the camera has a server address set. With an empty
            // address, the method just shows the info and starts nothing.
            if (stCustomTriggerInfo.strIpAddr != "")
            {
                // Compare Address
                // Get List of Host IP Addresses
                if (szMyComIPList.Length == 0)
                {
                    // The local address list is built only on the first click and then reused. For
                    // example, two host addresses give entries "[0] …" and "[1] …", and
                    // nMyComIPCount becomes 2.
                    string szIPList = "";
                    IPHostEntry host;
                    // Read List of My PC IP Address..
                    host = Dns.GetHostEntry(Dns.GetHostName());
                    m_vHostIP = host.AddressList;
                    for (int i = 0; i < m_vHostIP.Length; i++)
                    {
                        string szIP = "[";
                        szIP += i.ToString();
                        szIP += "] ";
                        szIP += m_vHostIP[i].ToString();
                        szIP += "\r\n";
                        szIPList += szIP;
                        nMyComIPCount++;
                    }
                    if (szIPList.Length > 0)
                    {
                        szMyComIPList = "My Computer IP Address is...\r\n\r\n";
                        szMyComIPList += szIPList;
                    }
                    else
                    {
                        // If the host has no addresses, the list holds this failure text instead.
                        // Since it is non-empty, the lookup is skipped on later clicks and
                        // nMyComIPCount stays 0.
                        szMyComIPList = "Failed to get IP Address on this system.\r\n\r\n";
                    }
                }

                int i2 = 0;
                // Compares the camera's address string with each local address in text form. The
                // loop leaves i2 at the matching index, or at nMyComIPCount when nothing matches.
                // With two local addresses and no match, i2 ends at 2, so the else branch runs.
                for (i2 = 0; i2 < nMyComIPCount; i2++)
                {
                    if (stCustomTriggerInfo.strIpAddr == m_vHostIP[i2].ToString())
                    {
                        break;
                    }
                }

                if (i2 < nMyComIPCount)
                {
                    if (m_hTrigger == IntPtr.Zero)
                    {
                        szInfo += "--------\r\n";
                        ListLog.Text = szInfo;
                        // Starts listening on the port the camera will send to. Passing
                        // this.Handle makes the library post WM_TRIGGER messages to this form,
                        // which WndProc routes to TriggerData.
                        m_hTrigger = Spider.SPIDER_StartTriggerServer(this.Handle, stCustomTriggerInfo.nsPortNo);
                        if (m_hTrigger == IntPtr.Zero)
                        {
                            MessageBox.Show("Failed to start trigger server.");
                            return;
                        }
                        MessageBox.Show("Success to start trigger server!");
                        return;
                    }
                }
                else
                {
                    // The server is not started when the camera would send to another machine. The
                    // message shows the local addresses so the camera's trigger settings can be
                    // changed to match one of them.
                    szInfo += "\r\n--> Trigger Server IP Address is different with my computer IP.\r\n\r\n";
                    szInfo += szMyComIPList;
                    szInfo += "\r\n\r\nSetup Trigger Info of Camera.";
                }
            }

            szInfo += "\r\n";
            ListLog.Text = szInfo;
            MessageBox.Show(szInfo);
        }

        private void BtnStopTriggerServer_Click(object sender, EventArgs e)
        {
            // Stops the server only if one is running, but always resets the handle and logs the
            // stop, so clicking twice does no harm.
            if (m_hTrigger != IntPtr.Zero)
            {
                Spider.SPIDER_StopTriggerServer(m_hTrigger);
            }
            m_hTrigger = IntPtr.Zero;

            ListLog.Text += "\r\nStopped Trigger Server\r\n";
        }

        private void BtnSetSoftwareTrigger_Click(object sender, EventArgs e)
        {
            if (m_hCamera != IntPtr.Zero)
            {
                // Sends a software trigger event to the camera, passing the fixed argument 3. The
                // call is skipped if no camera handle exists.
                Spider.SPIDER_SetCustomTriggerSoftwareEvent(m_hCamera, 3);
            }
        }

        /// <summary>
        /// Handles one trigger server notification. wParam is the server handle and lParam is an
        /// ENUM_SERVER_STATUS value. It always returns 0, and statuses not listed in the switch are
        /// ignored.
        /// </summary>
        public int TriggerData(IntPtr wParam, IntPtr lParam)
        {
            int nVal = 0;
            StringBuilder szPath = new StringBuilder(100);
            StringBuilder szFileName = new StringBuilder(100);
            UInt32 nsValidImageBytes = 0;
            byte[] byteOutVal = null;

            IntPtr pParam = wParam;
            // Client Number
            if (pParam != IntPtr.Zero)
            {
                // A zero wParam skips all handling, so no status is ever decoded without a server
                // handle.
                ENUM_SERVER_STATUS eVal = (ENUM_SERVER_STATUS)((int)lParam);

                switch (eVal)
                {
                    case ENUM_SERVER_STATUS.E_SERVER_RECVDATA:
                        {
                            // Trigger Data..

                            Spider.SPIDER_GetTriggerImage(pParam, szPath, szFileName, ref nsValidImageBytes, null);
                            // The first call above passes a null buffer and is used to fill
                            // nsValidImageBytes, the path and the file name. That byte count sizes
                            // this buffer, and the second call fills it.
                            byteOutVal = new byte[nsValidImageBytes];
                            Spider.SPIDER_GetTriggerImage(pParam, szPath, szFileName, ref nsValidImageBytes, byteOutVal);

                            string szNewInfo = ListLog.Text;
                            // The log is cleared once it grows past 10240 characters. For example,
                            // an 11000-character log is emptied and then receives only this new
                            // line, which keeps the text box from growing without limit.
                            if (szNewInfo.Length > 10240)
                            {
                                szNewInfo = "";
                            }
                            szNewInfo += "Save Trigger File : ";
                            szNewInfo += szPath.ToString();
                            szNewInfo += " ";
                            szNewInfo += szFileName.ToString();
                            szNewInfo += "\r\n";
                            ListLog.Text = szNewInfo;

                            if (byteOutVal != null)
                            {
                                // The image is written to the reported path and file name joined
                                // by an underscore. FileMode.Create overwrites a file that already
                                // has that name.
                                string szSavePath = szPath.ToString();
                                szSavePath += "_";
                                szSavePath += szFileName.ToString();

                                System.IO.FileStream writer;
                                writer = new System.IO.FileStream(szSavePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                                // Writes exactly nsValidImageBytes bytes, the count reported by
                                // the library, one byte at a time.
                                for (int i = 0; i < nsValidImageBytes; i++)
                                {
                                    writer.WriteByte(byteOutVal[i]);
                                }
                                writer.Close();
                                writer.Dispose();
                            }
                        }
                        break;
                    // The closed state and the three start failures are handled the same way: the
                    // server is logged as closed, stopped, and forgotten.
                    case ENUM_SERVER_STATUS.E_SERVER_CLOSED:
                    case ENUM_SERVER_STATUS.E_SERVER_FAIL_CREATE_SOCKET:
                    case ENUM_SERVER_STATUS.E_SERVER_FAIL_OPEN_PORT:
                    case ENUM_SERVER_STATUS.E_SERVER_FAIL_START:
                        {
                            int nTriggerPort = 0;
                            Spider.SPIDER_GetTriggerPortNumber(pParam, ref nTriggerPort);

                            string szNew = ListLog.Text;
                            szNew += "Closed Trigger Server";
                            szNew += "\r\n";
                            ListLog.Text = szNew;

                            // The server that sent the message is stopped even if it is not the
                            // current m_hTrigger. The field is cleared only when it matches, so a
                            // newer server's handle is kept.
                            Spider.SPIDER_StopTriggerServer(pParam);

                            if (pParam == m_hTrigger)
                            {
                                m_hTrigger = IntPtr.Zero;
                            }

                            // Without a running server, triggered images cannot be received, so
                            // the software trigger is disabled until the server is started again.
                            BtnSetSoftwareTrigger.Enabled = false;
                        }
                        break;
                }
            }
            return (nVal);
        }
        protected override void WndProc(ref Message m)
        {
            // Normal message handling runs first. Trigger messages are then passed on, and because
            // WndProc runs on the UI thread, TriggerData can update controls directly.
            base.WndProc(ref m);
            if (m.Msg == Spider.WM_TRIGGER)
            {
                TriggerData(m.WParam, m.LParam);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Trigger server support is released before the camera handle is destroyed, and the
            // handle is zeroed afterwards.
            Spider.SPIDER_UninitTriggerServer();

            if (m_hCamera != IntPtr.Zero)
            {
                Spider.SPIDER_DestroyCameraHandle(m_hCamera);
                m_hCamera = IntPtr.Zero;
            }
        }

        private void BtnGetTriggerInfo_Click(object sender, EventArgs e)
        {
            // Without a camera, the parameter controls are disabled again, so editing can never
            // start without a handle.
            if (m_hCamera == IntPtr.Zero)
            {
                BtnGetParamInfo.Enabled = false;
                BtnSetParamInfo.Enabled = false;
                comboBoxParamList.Enabled = false;
                textBoxParamGain.Enabled = false;
                textBoxParamShutter.Enabled = false;
                textBoxParamIncrement.Enabled = false;
                MessageBox.Show("Create Camera handle, First.");
                return;
            }
            // Reading trigger info unlocks only the parameter list button. The editing controls
            // wait until the parameter list has been loaded.
            BtnGetParamInfo.Enabled = true;
            BtnSetParamInfo.Enabled = false;
            comboBoxParamList.Enabled = false;
            textBoxParamGain.Enabled = false;
            textBoxParamShutter.Enabled = false;
            textBoxParamIncrement.Enabled = false;

            IntPtr hCurrent = m_hCamera;
            string szInfo = "Get Trigger Info------\r\n\r\n";

            int nRetVal = 0;

            // Custom Trigger ---------------
            ST_SPIDER_CUSTOM_TRIGGER_INFO stCustomTriggerInfo = new ST_SPIDER_CUSTOM_TRIGGER_INFO();
            // Same read and decoding as in BtnStartTriggerServer_Click, but the result is only
            // displayed: no server is started and no controls change depending on the values.
            nRetVal = Spider.SPIDER_GetCustomTriggerInfo(hCurrent, ref stCustomTriggerInfo);
            if (nRetVal != 0)
            {
                szInfo += Spider.GetErrorString(nRetVal);
                szInfo += "\r\n";
                MessageBox.Show(szInfo);
                return;
            }

            szInfo += "Source : ";
            if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_SOFTWARE)
            {
                szInfo += "software";
            }
            else if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_HARDWARE)
            {
                szInfo += "hardware";
            }
            else if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_PERIODIC)
            {
                szInfo += "periodic";
            }
            else if (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_FILTERCTRL)
            {
                szInfo += "filterCtrl";
            }
            else
            {
                szInfo += "NA";
            }
            szInfo += "\r\n";

            if ((stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_SOFTWARE) ||
                (stCustomTriggerInfo.nsSource == (int)ENUM_TRIGGER_SOURCE.E_TRIGGER_SOURCE_HARDWARE))
            {
                if (stCustomTriggerInfo.nsCaptureImageFormat == 0)
                {
                    szInfo += "Image Foramt : yuv\r\n";
                }
                else if (stCustomTriggerInfo.nsCaptureImageFormat == 1)
                {
                    szInfo += "Image Format : jpg\r\n";
                }
            }
            szInfo += "Trigger On/Off : ";
            if (stCustomTriggerInfo.nsOnOff == 0)
            {
                szInfo += "Off";
            }
            else if (stCustomTriggerInfo.nsOnOff == 1)
            {
                szInfo += "On";
            }
            else
            {
                szInfo += "NA";
            }
            szInfo += "\r\n";
            szInfo += "Server Addr : ";
            szInfo += stCustomTriggerInfo.strIpAddr;
            szInfo += "\r\n";
            string szPort = stCustomTriggerInfo.nsPortNo.ToString();
            szInfo += "Server Port : ";
            szInfo += szPort;
            szInfo += "\r\n";

            if (stCustomTriggerInfo.nsGainShutterTableOnOff == 0)
            {
                szInfo += "GainShutterTable : Off\r\n";
            }
            else if (stCustomTriggerInfo.nsGainShutterTableOnOff == 1)
            {
                szInfo += "GainShutterTable : On\r\n";
            }

            MessageBox.Show(szInfo);
        }

        private void BtnGetParamInfo_Click(object sender, EventArgs e)
        {
            if (m_hCamera == IntPtr.Zero)
            {
                BtnSetParamInfo.Enabled = false;
                comboBoxParamList.Enabled = false;
                textBoxParamGain.Enabled = false;
                textBoxParamShutter.Enabled = false;
                textBoxParamIncrement.Enabled = false;
                MessageBox.Show("Create Camera handle, First.");
                return;
            }
            // The editing controls are enabled before the count is read, so they stay enabled even
            // when the count turns out to be zero.
            BtnSetParamInfo.Enabled = true;
            comboBoxParamList.Enabled = true;
            textBoxParamGain.Enabled = true;
            textBoxParamShutter.Enabled = true;
            textBoxParamIncrement.Enabled = true;

            IntPtr hCurrent = m_hCamera;
            string szInfo = "";

            int nParamCount = 0;
            // A count of zero leaves the combo box as it was and shows a message instead.
            nParamCount = Spider.SPIDER_GetCustomTriggerParamCount(hCurrent);
            if (nParamCount == 0)
            {
                MessageBox.Show("Param count is zero.");
                return;
            }

            // DropDownList keeps the user from typing an index that was not listed. Each entry is
            // its own index as text, from 0 to nParamCount − 1.
            comboBoxParamList.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxParamList.Items.Clear();
            for (int i = 0; i < nParamCount; i++)
            {
                comboBoxParamList.Items.Add(i.ToString());
            }
            // Selecting entry 0 after clearing moves the selection from none to the first item.
            // This raises SelectedIndexChanged, which also calls DisplayParamInfo.
            comboBoxParamList.SelectedIndex = 0;

            szInfo = "Param count is ";
            szInfo += nParamCount.ToString();
            MessageBox.Show(szInfo);

            DisplayParamInfo();
        }

        private void comboBoxParamList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection can change while no handle exists, so the refresh is skipped in that
            // case.
            if (m_hCamera == IntPtr.Zero)
            {
                return;
            }
            DisplayParamInfo();
        }

        private void BtnSetParamInfo_Click(object sender, EventArgs e)
        {
            if (m_hCamera == IntPtr.Zero)
            {
                return;
            }
            IntPtr hCurrent = m_hCamera;
            int nRetVal = 0;
            string szInfo = "";
            // The combo index is used directly as the parameter index for the library calls.
            int nValIndex = comboBoxParamList.SelectedIndex;

            szInfo = "Get Param Info ------------\r\n\r\n";
            ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO stParamInfo = new ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO();
            // The current parameter is read first, so fields that are not edited here, such as
            // strID, keep the camera's values when the struct is written back.
            nRetVal = Spider.SPIDER_GetCustomTriggerParamInfo(hCurrent, nValIndex, ref stParamInfo);
            if (nRetVal != 0)
            {
                szInfo += Spider.GetErrorString(nRetVal);
                szInfo += "\r\n";
                MessageBox.Show(szInfo);
                return;
            }

            szInfo = "Set Param Info ------------\r\n\r\n";
            // Each text box is parsed straight into the struct. Because || short-circuits, parsing
            // stops at the first failure and nothing is sent. Negative numbers, decimals and
            // values above the type's maximum all fail.
            if (!UInt32.TryParse(textBoxParamGain.Text, out stParamInfo.nGain) ||
                !UInt32.TryParse(textBoxParamShutter.Text, out stParamInfo.nShutter) ||
                !UInt16.TryParse(textBoxParamIncrement.Text, out stParamInfo.nsIncrement))
            {
                szInfo += "Gain and Shutter take 0 to 4294967295, Increment 0 to 65535.\r\n";
                MessageBox.Show(szInfo);
                return;
            }
            // Writes the whole struct back for the selected index. A nonzero return is shown as an
            // error and the text boxes keep what the user typed.
            nRetVal = Spider.SPIDER_SetCustomTriggerParamInfo(hCurrent, stParamInfo);
            if (nRetVal != 0)
            {
                szInfo += Spider.GetErrorString(nRetVal);
                szInfo += "\r\n";
                MessageBox.Show(szInfo);
                return;
            }
            MessageBox.Show("Success");
            // On success the values are read back from the camera so the boxes show what it
            // actually stored.
            DisplayParamInfo();
        }

        public void DisplayParamInfo()
        {
            if (m_hCamera == IntPtr.Zero)
            {
                return;
            }
            // Reads the parameter at the combo box's current index and copies its ID, gain,
            // shutter and increment into the text boxes. On error the boxes keep their previous
            // text.
            int nVal = comboBoxParamList.SelectedIndex;
            IntPtr hCurrent = m_hCamera;
            int nRetVal = 0;
            string szInfo = "Get Param Info ------------\r\n\r\n";
            ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO stParamInfo = new ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO();
            nRetVal = Spider.SPIDER_GetCustomTriggerParamInfo(hCurrent, nVal, ref stParamInfo);
            if (nRetVal != 0)
            {
                szInfo += Spider.GetErrorString(nRetVal);
                szInfo += "\r\n";
                MessageBox.Show(szInfo);
                return;
            }

            textBoxParamID.Text = stParamInfo.strID;
            textBoxParamGain.Text = stParamInfo.nGain.ToString();
            textBoxParamShutter.Text = stParamInfo.nShutter.ToString();
            textBoxParamIncrement.Text = stParamInfo.nsIncrement.ToString();
        }

        private void BtnGetBright_Click(object sender, EventArgs e)
        {
            if (m_hCamera == IntPtr.Zero)
            {
                return;
            }

            // Brightness is only measured when the camera reports at least one stream.
            Int32 nStreamCount = Spider.SPIDER_GetStreamCount(m_hCamera);
            if (nStreamCount > 0)
            {
                ST_SPIDER_STREAM_VIDEO stStreamVideoInfo = new ST_SPIDER_STREAM_VIDEO();
                // The size of stream 0 gives the rectangle for the measurement.
                Spider.SPIDER_GetStreamVideoInfo(m_hCamera, 0, ref stStreamVideoInfo);

                Int32 nBright = 0;
                Int32 nErrorFlag = 0;
                // Measures over the full frame from 0,0, passing the fixed argument 3. A return of
                // 0 means success. For a 1920×1080 stream, the message reads "rect 0,0,1920,1080,
                // Brightness is " followed by the value.
                nErrorFlag = Spider.SPIDER_GetCustomBright(m_hCamera, 0, 0, (int)stStreamVideoInfo.nWidth, (int)stStreamVideoInfo.nHeight, ref nBright, 3);
                if (nErrorFlag == 0)
                {
                    string szText = "rect 0,0,";
                    szText += stStreamVideoInfo.nWidth.ToString();
                    szText += ",";
                    szText += stStreamVideoInfo.nHeight.ToString();
                    szText += ", Brightness is ";
                    szText += nBright.ToString();

                    MessageBox.Show(szText);
                    return;
                }
                else
                {
                    MessageBox.Show("Failed to get Brightness");
                }
            }
            else
            {
                MessageBox.Show("Failed to get stream count");
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }
    }
}
