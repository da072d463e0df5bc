/*
 * Declares the enumerations, the frame callback delegate and the fixed-layout structs that C# code
 * exchanges with a native library through platform invoke. Every struct uses sequential layout
 * with Pack = 1, so fields sit back to back with no alignment padding, and each offset is the sum
 * of the field sizes before it. Strings are embedded as fixed-width ByValTStr buffers and arrays
 * as fixed-count ByValArray blocks, so these declarations fix the exact native byte counts. Enum
 * members carry explicit numbers so their values stay stable when they travel in int or ushort
 * fields, as the trailing field comments show.
 */
using System;
using System.Runtime.InteropServices;

namespace Spider_Interface
{
    //-----------------------------------------------------------------------------
    #region Enumerations
    //-----------------------------------------------------------------------------
    public enum ENUM_POWER_MODE
    {
        E_POWER_MODE_50HZ = 0,
        E_POWER_MODE_60HZ = 1,
    };

    public enum ENUM_REGION_TYPE
    {
        E_REGION_TYPE_GRID = 0,
        E_REGION_TYPE_ROI = 1,
    };

    /// <summary>
    /// Zero reports received data and 1 a closed server, while 2 to 4 each name the step at which
    /// setting up the server failed.
    /// </summary>
    public enum ENUM_SERVER_STATUS
    {
        E_SERVER_RECVDATA = 0,
        E_SERVER_CLOSED = 1,
        E_SERVER_FAIL_CREATE_SOCKET = 2,
        E_SERVER_FAIL_OPEN_PORT = 3,
        E_SERVER_FAIL_START = 4,
    };

    public enum ENUM_SPIDER_CUSTOM_ASPECTRATIO
    {
        E_ASPECT_RAIO_CROPPING = 0,
        E_ASPECT_RAIO_SQUEEZING = 1,
    };

    public enum ENUM_SPIDER_CUSTOM_DENOISE_WINDOW
    {
        E_CUSTOM_DENOISE_WINDOW_3X3 = 0,
        E_CUSTOM_DENOISE_WINDOW_5X5 = 1,
        E_CUSTOM_DENOISE_WINDOW_7X7 = 2,
    };

    public enum ENUM_SPIDER_CUSTOM_ISP_TYPE
    {
        E_CUSTOM_ISP_TYPE_GENERAL = 0,
        E_CUSTOM_ISP_TYPE_INDOOR = 1,
        E_CUSTOM_ISP_TYPE_OUTDOOR = 2,
        E_CUSTOM_ISP_TYPE_INDOOR_LOW_LUX = 3,
    };

    public enum ENUM_SPIDER_CUSTOM_LINKSPEED
    {
        E_LINK_SPEED_AUTO = 0,
        E_LINK_SPEED_FULL100 = 1,
        E_LINK_SPEED_HALF100 = 2,
        E_LINK_SPEED_FULL10 = 3,
        E_LINK_SPEED_HALF10 = 4,
    };

    public enum ENUM_SPIDER_SERIAL_DIRECTION
    {
        E_SERIAL_DIRECTION_MONO = 0,
        E_SERIAL_DIRECTION_BDIRECT = 1,
    };

    public enum ENUM_SPIDER_SERIAL_DUPLEX_MODE
    {
        E_SERIAL_DUPLEX_MODE_HALF = 0,
        E_SERIAL_DUPLEX_MODE_FULL = 1,
    };

    public enum ENUM_SPIDER_SERIAL_PARITY
    {
        E_SERIAL_PARITY_NONE = 0,
        E_SERIAL_PARITY_EVEN = 1,
        E_SERIAL_PARITY_ODD = 2,
        E_SERIAL_PARITY_MARK = 3,
        E_SERIAL_PARITY_SPACE = 4,
    };

    public enum ENUM_SPIDER_SERIAL_PORT_TYPE
    {
        E_SERIAL_PORT_TYPE_RS485 = 0,
        E_SERIAL_PORT_TYPE_RS422 = 1,
        E_SERIAL_PORT_TYPE_RS232 = 2,
    };

    public enum ENUM_SPIDER_SERIAL_STOPBITS
    {
        /// <summary>
        /// Member values are positions, not stop-bit counts: 1.5 stop bits is 1 and 2 stop bits is
        /// 2, so a bit count cannot be cast in directly.
        /// </summary>
        E_SERIAL_STOPBITS_1 = 0,
        E_SERIAL_STOPBITS_1_5 = 1,
        E_SERIAL_STOPBITS_2 = 2,
    };

    public enum ENUM_SPIDER_TALK_FORMAT
    {
        E_TALK_FORMAT_G711U = 0,
        E_TALK_FORMAT_PCM_UNCOMP = 1,
    };

    public enum ENUM_SPIDER_TALK_METHOD
    {
        E_TALK_METHOD_SIPRTP = 0,
        E_TALK_METHOD_TCPDIRECT = 1,
    };

    public enum ENUM_STORAGE_VOLUME_STATUS
    {
        E_STORAGE_STATUS_OK = 0,
        E_STORAGE_STATUS_DETACH = 1,
        E_STORAGE_STATUS_FULL = 2,
        E_STORAGE_STATUS_PROTECT = 3,
        E_STORAGE_STATUS_UNMOUNT = 4,
    };

    public enum ENUM_STREAM_QC_TYPE
    {
        E_STREAM_QC_TYPE_CBR = 0,
        E_STREAM_QC_TYPE_VBR = 1,
    };

    public enum ENUM_STREAM_SCAN_TYPE
    {
        E_STREAM_SCAN_TYPE_PROG = 0,
        E_STREAM_SCAN_TYPE_INTER = 1,
    };

    public enum ENUM_STREAM_SNAP_TYPE
    {
        E_STREAM_SNAP_TYPE_JPEG = 0,
        E_STREAM_SNAP_TYPE_GIF = 1,
        E_STREAM_SNAP_TYPE_PNG = 2,
    };

    public enum ENUM_STROBE_MODE
    {
        E_STROBE_MODE_TRIGGER = 0,
        E_STROBE_MODE_TRIGGER_LIVE = 1,
    };

    /// <summary>
    /// Members run contiguously from 0 to 23. The two security entries (4 and 10) and the two clock
    /// entries (9 and 15) carry suffixes 1 and 2 because enum member names must be unique while
    /// their values differ.
    /// </summary>
    public enum ENUM_SYSLOG_FACILITY
    {
        esyslog_fac_kernel_messages = 0,
        esyslog_fac_user_level_messages = 1,
        esyslog_fac_mail_system = 2,
        esyslog_fac_system_daemons = 3,
        esyslog_fac_security_authorization_messages1 = 4,
        esyslog_fac_messages_generated_internally_by_syslogd = 5,
        esyslog_fac_line_printer_subsystem = 6,
        esyslog_fac_network_news_subsystem = 7,
        esyslog_fac_UUCP_subsystem = 8,
        esyslog_fac_clock_daemon1 = 9,
        esyslog_fac_security_authorization_messages2 = 10,
        esyslog_fac_FTP_daemon = 11,
        esyslog_fac_NTP_subsystem = 12,
        esyslog_fac_log_audit = 13,
        esyslog_fac_log_alert = 14,
        esyslog_fac_clock_daemon2 = 15,
        esyslog_fac_local_use_0 = 16,
        esyslog_fac_local_use_1 = 17,
        esyslog_fac_local_use_2 = 18,
        esyslog_fac_local_use_3 = 19,
        esyslog_fac_local_use_4 = 20,
        esyslog_fac_local_use_5 = 21,
        esyslog_fac_local_use_6 = 22,
        esyslog_fac_local_use_7 = 23,
    };

    /// <summary>
    /// Severities run 0 to 7, with the most urgent level first: Emergency is 0 and Debug is 7, so a
    /// lower number means a more severe message.
    /// </summary>
    public enum ENUM_SYSLOG_SEVERITY
    {
        esyslog_severity_Emergency = 0,
        esyslog_severity_Alert = 1,
        esyslog_severity_Critical = 2,
        esyslog_severity_Error = 3,
        esyslog_severity_Warning = 4,
        esyslog_severity_Notice = 5,
        esyslog_severity_Informational = 6,
        esyslog_severity_Debug = 7,
    };

    public enum ENUM_TALK_NOTIFY_ID
    {
        /// <summary>
        /// Disconnect is 0, so a zero-initialised field or default(ENUM_TALK_NOTIFY_ID) reads as a
        /// disconnect notification.
        /// </summary>
        TALK_NOTIFY_ID_DISCONNECT = 0,
        TALK_NOTIFY_ID_CONNECT_NEW_TALK = 1,
        TALK_NOTIFY_ID_COMPLETE_SEND_FILE = 2,
    };

    public enum ENUM_TIME_MODE
    {
        E_TIME_MODE_NTP = 0,
        E_TIME_MODE_MANUAL = 1,
    };

    public enum ENUM_TRIGGER_POLARITY
    {
        E_TRIGGER_POLARITY_HIGH = 0,
        E_TRIGGER_POLARITY_LOW = 1,
    };

    public enum ENUM_TRIGGER_SOURCE
    {
        E_TRIGGER_SOURCE_SOFTWARE = 0,
        E_TRIGGER_SOURCE_HARDWARE = 1,
        E_TRIGGER_SOURCE_PERIODIC = 2,
        E_TRIGGER_SOURCE_FILTERCTRL = 3,
    };

    public enum ENUM_VIDEOCLIP_TYPE
    {
        E_VIDEOCLIP_TYPE_ASF = 0,
        E_VIDEOCLIP_TYPE_MP4 = 1,
        E_VIDEOCLIP_TYPE_3GP = 2,
        E_VIDEOCLIP_TYPE_264 = 3,
    };

    public enum ENUM_WB_MODE
    {
        E_WB_MODE_MANUAL = 0,
        E_WB_MODE_AUTO = 1,
        E_WB_MODE_INDOOR = 2,
        E_WB_MODE_OUTDOOR = 3,
        /// <summary>
        /// 65535 is ushort.MaxValue, so this marker still fits when a mode travels in a 16-bit
        /// field. It lies far outside the 0 to 3 range of the real modes, so a range check on 0..3
        /// rejects it.
        /// </summary>
        E_WB_MODE_INVALID = 65535,
    };

    public enum RECORD_TYPE
    {
        RECORD_TYPE_VIDEO = 0,
        RECORD_TYPE_IMAGE = 1,
    };

    public enum RESOLUTION_SIZE
    {
        /// <summary>
        /// Values are positions 0 to 2, not megapixel counts: the 5M size is 2, not 5.
        /// </summary>
        RESOLUTION_SIZE_2M = 0,
        RESOLUTION_SIZE_3M = 1,
        RESOLUTION_SIZE_5M = 2,
    };

    // Result codes of the native calls: 0 is success, every error its own code.
    public enum ENUM_CTRL_RESULT_CODE
    {
        /// <summary>
        /// Errors start at 1 because the success value 0 lives in RESULT_CODE. Casting a returned 0
        /// to this enum gives a value with no named member, whose ToString prints 0.
        /// </summary>
        E_CTRL_INVALID_CAMERA_HANDLE = 1,
        E_CTRL_NULL_ID = 2,
        E_CTRL_NULL_ARGUMENT = 3,
        E_CTRL_FAILED_FIND_ID = 4,
        E_CTRL_FAILED_FIND_INDEX = 5,
        E_CTRL_FAILED_SEND_PACKET = 6,
        E_CTRL_FAILED_PARSING_RESPONSE = 7,
        E_CTRL_FAILED_AUTH_USER = 8,
        E_CTRL_NOT_SUPPORTED = 9,
        E_CTRL_BAD_REQUEST = 10,
        E_CTRL_FAIL = 11,
        E_CTRL_INVALID_SERVER_HANDLE = 12,
        E_CTRL_FAILED_CREATE_SOCK = 13,
        E_CTRL_NODATA = 14,
        E_CTRL_FAILED_CONNECT = 15,
        E_CTRL_INVALID_EVENT_HANDLE = 16,
        E_CTRL_FAILED_WAIT_RESPONSE = 17,
    };

    public enum RESULT_CODE
    {
        /// <summary>
        /// Its 0 complements ENUM_CTRL_RESULT_CODE, whose members start at 1, so the two enums
        /// together cover 0 through 17 without overlap.
        /// </summary>
        RES_SUCCESS = 0,
    };

    // Values of ST_SPIDER_STREAM_VIDEO.nsVideoCodecType
    public enum VIDEO_CODEC_TYPE
    {
        /// <summary>
        /// Codes start at 1, so a zeroed codec field matches no named codec.
        /// </summary>
        VIDEOCODEC_MP4V = 1,
        VIDEOCODEC_JPEG = 2,
        VIDEOCODEC_H264 = 3,
    };

    // Types named by the thermal structs and the externs; no file names a member.
    public enum EM_THERMAL_ALARM_MODE { };
    /// <summary>
    /// Like the one above, these enums declare no members. Their underlying type is int, any
    /// integer casts in, default is 0, and Enum.IsDefined returns false for every value.
    /// </summary>
    public enum EM_THERMAL_PALETTE { };
    public enum EM_THERMAL_AGC { };
    public enum EM_THERMAL_SENSITIVITY { };
    public enum EM_THERMAL_ONOFF { };
    public enum EM_THERMAL_SYSNUC { };
    public enum EM_THERMAL_TEMP_MODE { };
    public enum ENUM_MULTI_CHANNEL_INDEX { };
    public enum DEFOG_TYPE { };
    public enum AUTO_GAIN_TYPE { };

    // Frame callback
    public delegate void FRAMECALLBACK(IntPtr pContext, ref ST_SPIDER_STREAM_CALLBACK pCallbackFrameInfo);
    #endregion

    //-----------------------------------------------------------------------------
    #region Data Structures
    //-----------------------------------------------------------------------------
    // CTRL_EVENT_POLLING_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_CTRL_EVENT_POLLING_INFO
    {
        /// <summary>
        /// Four 4-byte ints give a 16-byte block. The enum types named in the trailing comments are
        /// carried as plain int, so whatever number the native side writes is accepted unchecked.
        /// </summary>
        public int eventState;      //ENUM_EVENT_STATE
        public int eventType;       //ENUM_EVENT_TYPE
        public int imgType;         //ENUM_CTRL_IMG_TYPE
        public int nLength;
    };

    // CTRL_SEVENT_SETUP_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_CTRL_SEVENT_SETUP_INFO
    {
        /// <summary>
        /// With the default Ansi character set each ByValTStr character is one byte. That puts eId
        /// at 0, eventType's 30 bytes at 4, inputIOPortID at 34, eventDescription's 256 bytes at 38
        /// and the 42-byte notify struct at 294, for 336 bytes in all.
        /// </summary>
        public int eId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string eventType;  //ENUM_EVENT_TPYE to string  
        public int inputIOPortID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string eventDescription;
        /// <summary>
        /// A value-type field, so its 42 bytes are laid inline right after eventDescription instead
        /// of being reached through a pointer.
        /// </summary>
        public ST_CTRL_SEVENT_SETUP_NOTIFY stNotify;
    };

    // CTRL_SEVENT_SETUP_NOTIFY
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_CTRL_SEVENT_SETUP_NOTIFY
    {
        /// <summary>
        /// Offsets are nId at 0, notificationMethod's 30 bytes at 4, outputIOPortID at 34 and
        /// notificationInterval at 38, for 42 bytes. Without Pack = 1 the two trailing ints would
        /// be padded out to 36 and 40.
        /// </summary>
        public int nId;
        /// <summary>
        /// The attribute still applies to notificationMethod despite the blank line. The buffer is
        /// 30 bytes wide, and longer strings are truncated to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]

        public string notificationMethod;  //ENUM_EVENT_TPYE to string  
        public int outputIOPortID;
        public int notificationInterval;
    };

    // CTRL_SEVENT_STATUS
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_CTRL_SEVENT_STATUS
    {
        /// <summary>
        /// Offsets are struct_size at 0, then eight ushort code and date fields from 4 to 19, and
        /// the three attach bytes at 20 to 22. AttachFileSize sits at 23, off any 4-byte boundary,
        /// which Pack = 1 permits. AttachFileName's 500 bytes start at 27, giving 527 bytes in all.
        /// </summary>
        public int struct_size;
        public ushort nEventCode;
        public ushort nEventAttribute;
        public ushort nYear;
        public ushort nMonth;
        public ushort nDay;
        public ushort nHour;
        public ushort nMinute;
        public ushort nSecond;
        public byte AttachCount;
        public byte AttachIndex;
        public byte AttachType;
        public uint AttachFileSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 500)]
        public string AttachFileName;
    };

    // CTRL_SEVENT_STATUS_EX
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_CTRL_SEVENT_STATUS_EX
    {
        /// <summary>
        /// The same fields and offsets as ST_CTRL_SEVENT_STATUS fill the first 527 bytes, and
        /// nEventDetailInfo follows at 527 for 529 bytes. The first 527 bytes therefore read alike
        /// under either declaration.
        /// </summary>
        public int struct_size;
        public ushort nEventCode;
        public ushort nEventAttribute;
        public ushort nYear;
        public ushort nMonth;
        public ushort nDay;
        public ushort nHour;
        public ushort nMinute;
        public ushort nSecond;
        public byte AttachCount;
        public byte AttachIndex;
        public byte AttachType;
        public uint AttachFileSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 500)]
        public string AttachFileName;
        public ushort nEventDetailInfo;
    };

    //------------------------------------------------------------------------------
    // CUSTOM 
    //------------------------------------------------------------------------------
    // ST_CUSTOM_PRODUCT_TYPE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_PRODUCT_TYPE
    {
        /// <summary>
        /// A 64-byte name buffer is followed by two uints at 64 and 68, for 72 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strType;
        public uint nWidth;
        public uint nHeight;
    };

    // ST_CUSTOM_USER_SET   
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_USER_SET
    {
        /// <summary>
        /// Three 20-byte buffers are followed by two ushorts, for 64 bytes. nsReserved fills the
        /// last two bytes, and removing it would shrink the struct to 62.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strCurrentUsersetLoad;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strCurrentUsersetDefault;
        public ushort nsUsersetCmd;
        public ushort nsReserved;
    };

    // ST_CUSTOM_BRIGHT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_BRIGHT
    {
        /// <summary>
        /// Six ushorts make 12 bytes, each limited to 0 to 65535. The order of the fields is the
        /// order of the native offsets, so swapping two fields swaps the values the native side
        /// reads.
        /// </summary>
        public ushort nsHorizontalStart;
        public ushort nsHorizontalWidth;
        public ushort nsVerticalStart;
        public ushort nsVerticalWidth;
        public ushort nsValue;
        public ushort nsReserved;
    };

    // ST_AREA
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_AUTO_EXPOSURE_AREA
    {
        /// <summary>
        /// Four uints make 16 bytes, the same shape as an ST_POS followed by an ST_SIZE.
        /// </summary>
        public uint nStartX;
        public uint nStartY;
        public uint nWidth;
        public uint nHeight;
    };

    // ST_CUSTOM_MISC
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_MISC
    {
        /// <summary>
        /// Ten ushorts make 20 bytes, read by offset. Reordering the fields changes which value
        /// lands in which native slot, even though the C# code still compiles.
        /// </summary>
        public ushort nsAutoGainMin;
        public ushort nsAutoGainMax;
        public ushort nsAutoGainRef;
        public ushort nsRedGainValue;
        public ushort nsGreenGainValue;
        public ushort nsBlueGainValue;
        public ushort nsAutoIrisModeOnOff;
        public ushort nsAutoIrisModeSelector;
        public ushort nsAutoIrisTargetValue;
        public ushort nsAutoIrisSpeedCtrl;
    };

    //-------------------------------------------------------------------------------
    // ST_CUSTOM_JPG_QUALITY
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_JPG_QUALITY
    {
        /// <summary>
        /// A single uint, so the struct is 4 bytes and marshals exactly like a bare uint.
        /// </summary>
        public uint nQuality;
    };

    // ST_CUSTOM_STROBE_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_STROBE_INFO
    {
        /// <summary>
        /// strID takes 20 bytes and the three ushorts sit at 20 to 25. The four uints start at 26,
        /// so nMinDelay through nDuration fill 26 to 41, for a 42-byte struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strID;
        public ushort nsOnOff;
        public ushort nsPolarity;
        public ushort nsStrobeMode;
        public uint nMinDelay;
        public uint nMaxDelay;
        public uint nDelay;
        public uint nDuration;
    };

    // ST_CUSTOM_TRIGGER_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_TRIGGER_INFO
    {
        /// <summary>
        /// strIpAddr fills 20 bytes, nDelay sits at 20, and the eleven ushorts follow from 24,
        /// giving 46 bytes. The blank line before nsCaptureFileSaving has no effect on layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strIpAddr;
        public uint nDelay;
        public ushort nsOnOff;
        public ushort nsPortNo;
        public ushort nsPolarity;
        public ushort nsSource;
        public ushort nsMode;
        public ushort nsParameter;
        public ushort nsTriggerNoiseFilter;

        public ushort nsCaptureFileSaving;
        public ushort nsPeriodicIntv;
        public ushort nsCaptureImageFormat;
        public ushort nsGainShutterTableOnOff;
    };

    // ST_CUSTOM_TRIGGER_PARAM_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO
    {
        /// <summary>
        /// strID is only 10 bytes here, so nGain sits at 10, nShutter at 14 and nsIncrement at 18,
        /// for 20 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string strID;
        public uint nGain;
        public uint nShutter;
        public ushort nsIncrement;
    };

    // ST_CUSTOM_DDNS
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_DDNS
    {
        public int bEnabled;

        //DNSNAME_START
        private struct DNS_NAME
        {
            public ushort temp_nsAutoGainMin;
        };
        /// <summary>
        /// dnsName is private and has no accessor, so no code outside this struct can read or set
        /// it. Its two bytes still occupy offsets 4 and 5 and push strHostName to 6, and dropping
        /// the field would shift every later field by two bytes.
        /// </summary>
        DNS_NAME dnsName;
        //DNSNAME_END

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strHostName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string strUserName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string strUserPwd;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string strHashCode;

        /// <summary>
        /// nUpdatePeriod lands at offset 198: 4 bytes for bEnabled, 2 for dnsName, then 32, 16, 16
        /// and 128 string bytes. The struct totals 202 bytes.
        /// </summary>
        public int nUpdatePeriod;
    };

    // ST_POS
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_POS
    {
        /// <summary>
        /// Two uints make 8 bytes, and each coordinate is unsigned, so negative positions cannot be
        /// expressed.
        /// </summary>
        public uint nPositionX;
        public uint nPositionY;
    };

    // ST_SIZE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SIZE
    {
        public uint nWidth;
        public uint nHeight;
    };

    // ST_CUSTOM_AUTOCLIP
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_AUTOCLIP
    {
        /// <summary>
        /// An int flag and a uint value make an 8-byte struct.
        /// </summary>
        public int bEnabled;
        public uint nNightClipValue;
    };

    // ST_CUSTOM_DENOISE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_DENOISE
    {
        /// <summary>
        /// An int then two ushorts make 8 bytes, with nsWindowSize in the last two.
        /// </summary>
        public int bEnabled;
        public ushort nsStrength;
        public ushort nsWindowSize;
    };

    // ST_CUSTOM_ISP
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_ISP
    {
        /// <summary>
        /// An 8-byte struct: nsReserved takes the two bytes after nsType, and without it the struct
        /// would be 6 bytes.
        /// </summary>
        public int bEnabled;
        public ushort nsType;
        public ushort nsReserved;
    };

    // ST_CUSTOM_STORAGE_CTRL
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_STORAGE_CTRL
    {
        /// <summary>
        /// A 32-byte prefix buffer is followed by three ints at 32, 36 and 40 and nSaveTime at 44,
        /// for 48 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strPrefix;
        public int bCyclicEnabled;
        public int bRecord;
        public int bAudioEnabled;
        public uint nSaveTime;
    };

    // ST_CUSTOM_STORAGE_VOLUME
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_CUSTOM_STORAGE_VOLUME
    {
        /// <summary>
        /// nsStatus and nsReserved take 4 bytes, so the four floats start at 4 and the struct is 20
        /// bytes. The values are single-precision floats, which keep only about seven significant
        /// digits of a size.
        /// </summary>
        public ushort nsStatus;
        public ushort nsReserved;
        public float fCapacity;
        public float fFreeSize;
        public float fUsedSize;
        public float fUsedPercentage;
    };

    // ST_CUSTOM_AUDIO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_AUDIO
    {
        /// <summary>
        /// strID is 30 bytes and the seven ushorts after it start at 30, so the struct is 44 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strID;
        public ushort nsEnabled;        // ENUM_SPIDER_CUSTOM_AUDIO_ENABLED
        public ushort nsAudioMode;      // ENUM_SPIDER_CUSTOM_AUDIO_MODE

        //MIC_START
        public ushort nsMicEnabled;     // ENUM_SPIDER_CUSTOM_AUDIO_MIC_ENABLED
        public ushort nsMicSrc;         // ENUM_SPIDER_CUSTOM_AUDIO_MIC_SOURCE
        public ushort nsMicVolum;

        //SPEAK_START
        public ushort nsSpeakEnabled;   // ENUM_SPIDER_CUSTOM_AUDIO_SPEAKER_ENABLED
        public ushort nsSpeakVolum;
    };
    //-------------------------------------------------------------------------------
    // DEVICEMGR
    //-------------------------------------------------------------------------------

    // RANGE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_RANGE
    {
        /// <summary>
        /// Two ushorts make 4 bytes. Nothing here enforces min &lt;= max, so code testing a value
        /// against the range should not rely on that order.
        /// </summary>
        public ushort min;
        public ushort max;
    };

    // SPIDER_DEVICE_INFO
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_DEVICE_INFO
    {
        /// <summary>
        /// Six fixed buffers of 100, 100, 50, 50, 30 and 50 bytes start at offsets 0, 100, 200,
        /// 250, 300 and 330, for 380 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string device_name;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]	/* 카메라 장치로 부터 발생된 유니크 값 */
        public string device_id;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]	/* 모델명 값 */
        public string model_name;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]	/* 제품의 시리얼번호 */
        public string serial_number;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]	/* Mac Address */
        public string mac_address;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]	/* Firmware Version */
        public string firmware_version;
    };
    //--------------------------------------------------------------

    /*****************************************************************
	 *	SPIDER NETWORK
	 *****************************************************************/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_NOTIFICATION
    {
        /// <summary>
        /// Ten ushorts fill offsets 0 to 19 and the two uints 20 to 27. The three 70-byte text
        /// buffers start at 28, 98 and 168, for 238 bytes.
        /// </summary>
        public ushort nsNumMailing;
        public ushort nsNumFTP;
        public ushort nsNumHttpHost;
        public ushort nsUploadSnapshotEnabled;
        public ushort nsUploadVideoClipEnabled;
        public ushort nsAttachedVideoURLEnabled;
        public ushort nsAttchedSnapshotEnabled;
        public ushort nsAttchedVideoClipEnabled;
        public ushort nsSnapshotImageType;      //ENUM_SPIDER_EVENT_NOTIFICATION_SNAPSHOT_IMAGE_TYPE
        public ushort nsVideoClipFormatType;    //ENUM_SPIDER_EVENT_NOTIFICATION_VIDEOCLIP_FORMAT_TYPE
        public uint nPreCaptureLength;
        public uint nPostcaptureLength;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 70)]
        public string strSenderEmail;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 70)]
        public string strRecvEmail;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 70)]
        public string strSubject;
    };

    /// <summary>
    /// Eight text buffers totalling 288 bytes come before the four ushorts at 288, 290, 292 and
    /// 294, giving 296 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_NOTIFICATION_FTP
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strHostName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strIpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strIpAddrV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strUserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strUploadPath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strBaseFileName;
        public ushort nsAddrFormatType;
        public ushort nsPort;
        public ushort nsPassiveModeEnabled;
        public ushort nsReserved;
    };

    /// <summary>
    /// Seven buffers of 30, 64, 20, 20, 30, 30 and 30 bytes fill offsets 0 to 223, and six ushorts
    /// follow from 224, for 236 bytes. A URL longer than strUrl's 64-byte width is truncated.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_NOTIFICATION_HTTP
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strUrl;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strHostName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strIpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strIpAddrV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strUserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strPassword;

        public ushort nsProtocolType;
        public ushort nsParaFormatType;
        public ushort nsAddrFormatType;
        public ushort nsPort;
        public ushort nsHttpAuthMethod;
        public ushort nsReserved;
    };

    /// <summary>
    /// Nine buffers of 30, 20, 20, 30, 20, 20, 30, 30 and 30 bytes fill offsets 0 to 229, and the
    /// four ushorts sit at 230 to 237, for 238 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_NOTIFICATION_MAILING
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strHostName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strIpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strIpAddrV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strPopHostName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strPopIpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strPopIpAddrV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strAccountName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strPassword;
        public ushort nsAuthenticMode;
        public ushort nsAddrFormatType;
        public ushort nsPort;
        public ushort nsPopAddrFormatType;
    };

    /*****************************************************************
	 *	SPIDER CUSTOM STRUCTURE
	 *****************************************************************/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_DISCOVERY_CAMEAR_INFO
    {
        /* Managed_Attribute */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strDeviceName;
        /// <summary>
        /// Seven 64-byte buffers fill offsets 0 to 447, DeviceStartTime sits at 448, strDeviceDes
        /// at 452 and nsDiscoverySupport at 516. The three address buffers follow at 518, 582 and
        /// 646, for 710 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strModelName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strSerialNum;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strMacAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strVendorName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strFirmware;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strDeviceURL;
        public int DeviceStartTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strDeviceDes;
        public ushort nsDiscoverySupport;

        /* Unmanaged_Attribute */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strIpAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strSubnetMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strGateway;
    };

    //-------------------------------------------------------------------------------
    //SPIDER GENICAM
    //-------------------------------------------------------------------------------
    // SPIDER_DIGITALOUTPUT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_DIGITAL_OUTPUT_INFO
    {
        /// <summary>
        /// Four 4-byte fields make a 16-byte entry, the element size of the array in
        /// ST_SPIDER_DIGITAL_OUTPUTS.
        /// </summary>
        public uint nID;
        public int bEnabled;
        public int bActived;
        public int nlDuration;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_DIGITAL_OUTPUTS
    {
        /// <summary>
        /// nTotalCnt sits at 0 and five 16-byte entries follow inline from 4, for 84 bytes. Nothing
        /// here ties nTotalCnt to the fixed capacity of 5.
        /// </summary>
        public uint nTotalCnt;
        /// <summary>
        /// The marshaler copies exactly 5 elements inline, so the managed array must have length 5;
        /// an array of another length makes marshaling throw.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public ST_SPIDER_DIGITAL_OUTPUT_INFO[] stDigitalOutputInfo;
    };

    // SPIDER_DIGITALINPUT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_DIGITAL_INPUT_INFO
    {
        /// <summary>
        /// Three 4-byte fields make a 12-byte entry, the element size of the array in
        /// ST_SPIDER_DIGITAL_INPUTS.
        /// </summary>
        public uint nID;
        public int bEnabled;
        public int bActived;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_DIGITAL_INPUTS
    {
        /// <summary>
        /// nTotalCnt is followed by five 12-byte entries from offset 4, for 64 bytes. As with the
        /// outputs, the array must hold exactly 5 elements when marshaled.
        /// </summary>
        public uint nTotalCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public ST_SPIDER_DIGITAL_INPUT_INFO[] stDigitalInputInfo;
    };
    #endregion
}
