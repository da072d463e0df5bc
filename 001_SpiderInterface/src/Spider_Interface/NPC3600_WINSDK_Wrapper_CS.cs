/*
 * Declares plain data structures that mirror native memory layouts, so stream, event, motion,
 * network, storage, text, thermal and time settings can be marshaled between managed code and
 * native code. No type here has methods; each is only a field layout. Nearly all of them use Pack
 * = 1 and fixed-size ByValTStr or ByValArray fields, so the marshaler copies strings and arrays
 * inline. Field order, field types and every SizeConst therefore set the native byte layout
 * exactly. Several structures embed others by value, such as stream info holding transport, video
 * and audio, so resizing an inner type shifts every field after it in the outer type.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Spider_Interface;

namespace Spider_Interface
{
    #region struct

    #region system struct
    /// <summary>
    /// Has no StructLayout attribute, so C# applies its default sequential layout with default
    /// packing, and fields sit on their natural alignment. pFrameData is pointer-sized, so the
    /// layout differs between 32-bit and 64-bit processes. Marshaled as a field, bool defaults to a
    /// 4-byte Win32 BOOL rather than one byte.
    /// </summary>
    public struct ST_SPIDER_STREAM_CALLBACK
    {
        uint dwFrameInfoSize;
        Int32 nDataType; //0=Video,1=Audio
        uint unFrameLength; //clear data size
        IntPtr pFrameData; //clear data pointer
        /// <summary>
        /// Any nonzero native value reads as true, and true is written back as 1.
        /// </summary>
        bool bAudio;
        uint unWidth;
        uint unHeight;
    }
    #endregion

    #region common struct
    /// <summary>
    /// With Pack = 1 this struct is exactly 8 bytes: width at offset 0 and height at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_RESOLUTION_INFO
    {
        public int width;
        public int height;
    }

    #endregion common struct

    #region event action control struct
    /// <summary>
    /// Uses the default CharSet, which is Ansi, so each ByValTStr holds SizeConst one-byte
    /// characters including the terminator. Here that gives 65 + 65 + 4 = 134 bytes, with
    /// nNumTimeBlock at offset 130.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_SCHEDULE_INFO
    {
        /// <summary>
        /// A longer managed string is cut so the 65-byte buffer still ends with a null. A null
        /// string marshals as an empty buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)] public String strBeginTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)] public String strEndTime;
        public uint nNumTimeBlock;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_SCHEDULE_TIME_INFO
    {
        public uint nDayOfWeek;
        /// <summary>
        /// The buffer is 35 bytes, and 35 minus the terminator leaves 34 usable characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 35)] public String strBitString;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)] public String strBeginTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)] public String strEndTime;
    }

    /// <summary>
    /// Packed size is 82 bytes: the three strings fill offsets 0 to 69, nsEventType sits at 70,
    /// nsReserved at 72, nIntervalOfEvent at 74 and nNotificationNum at 78.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_TRIGGER_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strEventDesc;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIoInputID;
        public ushort nsEventType;
        /// <summary>
        /// Keep this 2-byte field even if unused, since removing it would move both uint fields two
        /// bytes earlier and misread native data.
        /// </summary>
        public ushort nsReserved;
        public uint nIntervalOfEvent;
        public uint nNotificationNum;
    }

    /// <summary>
    /// Packed size is 20 + 20 + 2 + 2 + 4 = 48 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIoOutputID;
        public ushort nsNotyMethod;
        public ushort nsNotyRecurrence;
        public uint nNotyInterval;
    }
    #endregion event action control struct

    #region feature control struct
    /// <summary>
    /// The byte width of white_balance_mode comes from the underlying type of ENUM_WB_MODE. The
    /// offsets of all later fields depend on that width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_FEATURE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strPort;

        public int power_line_frequency_mode;
        public ENUM_WB_MODE white_balance_mode;
        public int nsWBLevel;

        public int nsExpMode;
        public int nExpTarget;
        public int nExpAutoMin;
        public int nExpAutoMax;
        public int nsGainLevel;

        public int nsGammaLevel;
        public int nsBrightLevel;
        public int nsContrastLevel;
        public int nsSharpLevel;
        public int nsSaturationLevel;
        public int nsHueLevel;

        public int nsDayNightMode;
        public int nsDayNightScheduleEnable;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strBeginTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strEndTime;
        /// <summary>
        /// This field is only 2 bytes wide, and Pack = 1 inserts no padding after it. nIris
        /// therefore starts on an odd-to-four boundary, right after nsIrisMode, and changing this
        /// to int would shift nIris, nFocus and nsGammaEnable by 2 bytes.
        /// </summary>
        public ushort nsIrisMode;
        public int nIris;
        public int nFocus;
        public int nsGammaEnable;
    }
    #endregion feature control struct

    #region motion detection struct
    /// <summary>
    /// Packed size is 10 + 2 + 2 + 3×4 + 2 + 2 + 6×4 = 54 bytes, with nSamplingIntv at offset 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_MOTION
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsEnable;
        public ushort nsNumRegionList;
        public uint nSamplingIntv;
        public uint nStartTriggerTime;
        public uint nEndTriggerTime;
        public ushort nsDirectionSensType;
        public ushort nsRegionType;
        public uint nMinObjectSize;
        public uint nMaxObjectSize;
        public uint nGridRowGran;
        public uint nGridColGran;
        public uint nMinRoiHResolution;
        public uint nMinRoiVResolution;
    }

    /// <summary>
    /// Ten bytes of ID plus five ushort fields come to 20 bytes, and the 16 ST_POS entries follow
    /// directly after.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_MOTION_REGION
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsEnable;
        public ushort nsMaskEnable;
        public ushort nsSensLevel;
        public ushort nsDetectThreshold;
        public ushort nsNumCoordinate;
        /// <summary>
        /// ByValArray embeds exactly 16 ST_POS values inline. When reading native data, the
        /// marshaler always creates a 16-element array, whatever nsNumCoordinate holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public ST_POS[] Coordinate;
    }
    #endregion motion detection struct

    #region network control struct
    /// <summary>
    /// The three flags are 4-byte integers rather than bool, so they travel as raw Int32 values.
    /// Packed size is 12 + 20 + 30 + 2 + 2 = 66 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_NETWORK_DISCOVERY_INFO
    {
        public Int32 bEnableUpnp;
        public Int32 bEnableZeroConf;
        public Int32 bMulticastEnble;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strMulticastIpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strMulticastIpAddrV6;
        public ushort nsMulticastPortNum;
        public ushort nsMulticastTTL;
    }

    /// <summary>
    /// Holds only a 10-byte inline ID string, so the struct is 10 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_NETWORK_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
    }

    /// <summary>
    /// Packed size is 228 bytes. The IPv4 string buffers are 20 bytes and the IPv6 string buffers
    /// are 30 bytes, alternating after the 4-byte nBitMask at offset 74.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_NETWORK_IPADDR_INFO
    {
        public ushort nsIpVers;
        public ushort nsType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIpMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strIpAddrV6;
        public uint nBitMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strGwIp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strGwIpV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strFirstDns;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strFirstDnsV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strSecDns;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strSecDnsV6;
    }

    /// <summary>
    /// Two ushort fields give exactly 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_NETWORK_IPFILTER
    {
        public ushort nsEnabled;
        public ushort nsPermissionType;
    }

    /// <summary>
    /// Packed size is 10 + 2 + 2 + 20 + 20 + 30 + 30 + 20 + 30 + 35 = 199 bytes. strBitMask is the
    /// last field, so it starts at offset 164.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_NETWORK_IPFILTER_ADDRESS
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsPermissionType;
        public ushort nsFilterType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strStartIpAddrV4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strEndIpAddrV4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strStartIpAddrV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strEndIpAddrV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIpMaskV4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strIpMaskV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 35)] public String strBitMask;
    }

    /// <summary>
    /// A single 2-byte field, so the struct is 2 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_NETWORK_SYSLOG_INFO
    {
        public ushort nsEnable;
    }

    /// <summary>
    /// Packed size is 214 bytes. nsPort is a ushort at offset 12, and the 50-byte strHostName
    /// starts at offset 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_NETWORK_SYSLOG_SERVER
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsAddressingType;
        public ushort nsPort;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)] public String strHostName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIpAddrV4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strIpAddrV6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)] public String strFacilityType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)] public String strSeverity;
    }
    #endregion network control struct

    #region privacy mask struct
    /// <summary>
    /// A single 2-byte field, so the struct is 2 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_PRIVACYMASK
    {
        public ushort nsEnabled;
    }

    /// <summary>
    /// Matches the motion region pattern: a 10-byte ID, two ushort fields, then 16 inline ST_POS
    /// values at offset 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_PRIVACYMASK_REGION
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsEnabled;
        public ushort nsNumCoordinate;
        /// <summary>
        /// Always marshaled as 16 entries inline, so the native side sees a fixed block whatever
        /// nsNumCoordinate holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public ST_POS[] Coordinate;
    }
    #endregion privacy mask struct

    #region serial port struct
    /// <summary>
    /// Packed size is 10 + 4×2 + 4 + 4 + 2 + 2 = 30 bytes, with nBaudRate at offset 18.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_SERIAL_PORT_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsEnable;
        public ushort nsPortType;
        public ushort nsDuplexMode;
        public ushort nsDirection;
        public uint nBaudRate;
        public uint nDataBits;
        public ushort nsParityType;
        public ushort nsStopBits;
    }
    #endregion serial port struct

    #region storage mgt struct
    /// <summary>
    /// Packed size is 30 + 7×80 + 4 = 594 bytes. fCapacity is a 4-byte float at offset 590.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STORAGE_VOLUME_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strVolumeName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strVolumePath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strVolumeDesc;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strVolumeType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strStorageDesc;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strStorageLocation;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strStorageType;
        public float fCapacity;
    }

    /// <summary>
    /// Packed size is 30 + 80 + 80 + 4 = 194 bytes. fFileSize is a 4-byte single-precision float,
    /// so very large values lose low-order precision.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STORAGE_VOLUME_FILE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)] public String strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public String strFileTime;
        public float fFileSize;
    }

    /// <summary>
    /// The struct is a single 4-byte float.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STORAGE_VOLUME_STATUS
    {
        public float freeSpace;
    }
    #endregion storage mgt struct

    #region stream control struct
    /// <summary>
    /// A 10-byte channel ID followed by six ushort fields gives 22 bytes. This exact block is
    /// embedded inside ST_SPIDER_STREAM_INFO.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_AUDIO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strAudioChannelID;
        public ushort nsAudioEnable;
        public ushort nsAudioCompressType;
        public ushort nsAudioInboundCompressType;
        public ushort nsAudioBitRate;
        public ushort nsAudioSampleRate;
        public ushort nsAudioResolution;
    }

    /// <summary>
    /// Almost every member is an ST_RANGE embedded by value, so the total size and every offset
    /// depend on ST_RANGE's layout. Marshal.SizeOf on this type gives the packed byte count if a
    /// value for nstructSize is needed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_CAPABILITY
    {
        public uint nstructSize;
        public uint nIDLength;
        public ST_RANGE ChannelName;
        public int bDefStreamEnable;
        public ST_RANGE RtspPortNo;
        public uint nDefRtspPortNo;
        public ST_RANGE MaxPacketSize;
        public ST_RANGE AudioPacketLength;
        public ST_RANGE AudioInPacketLength;
        public ST_RANGE AudioInPortNo;
        public ST_RANGE VideoSrcPortNo;
        public ST_RANGE AudioSrcPortNo;
        public int bDefUnicastEnable;
        public int bDefMulticastEnable;
        public ST_RANGE VideoDestPortNo;
        public ST_RANGE AudioDestPortNo;
        public ST_RANGE destIPAddress;
        public ST_RANGE destIPAddressV6;
        public ST_RANGE TTL;
        /// <summary>
        /// nsDefTTL and nsReserved together fill 4 bytes, so bDefSecurityEnable keeps the same
        /// spacing as the other int flags.
        /// </summary>
        public ushort nsDefTTL;
        public ushort nsReserved;
        public int bDefSecurityEnable;
        public int bDefVideoEnable;
        public uint nVideoInputChIDLength;
        public ST_RANGE Width;
        public ST_RANGE Height;
        public ST_RANGE OffsetX;
        public ST_RANGE OffsetY;
        public ST_RANGE ConstantBitRate;
        public ST_RANGE FixedQuality;
        public ST_RANGE keyFrameInterval;
        public int bDefMirrorEnable;
        public int bDefAudioEnable;
    }

    /// <summary>
    /// Embeds transport, video and audio by value in that order, right after 10 + 50 + 2 = 62 bytes
    /// of ID, name and enable flag. Any size change in those three structs moves the later fields
    /// here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)] public String strChannelName;
        public ushort nsEnable;
        public ST_SPIDER_STREAM_TRANSPORT stTransport;
        public ST_SPIDER_STREAM_VIDEO stVideo;
        public ST_SPIDER_STREAM_AUDIO stAudio;
    }

    /// <summary>
    /// Six 4-byte fields, so each entry is 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_ROI
    {
        public uint nID;
        public int bEnable;
        public uint nStartX;
        public uint nStartY;
        public uint nWidth;
        public uint nHeight;
    }

    /// <summary>
    /// One 4-byte count plus three inline 24-byte entries gives 4 + 3×24 = 76 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_ROI_INFO
    {
        public uint nStreamROICount;
        /// <summary>
        /// When reading, the marshaler always fills all 3 slots, whatever nStreamROICount says.
        /// When writing, the managed array must be supplied with this fixed length in mind.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ST_SPIDER_STREAM_ROI[] nSteamROI;
    }

    /// <summary>
    /// Packed size is 88 bytes. The first ten numeric fields take 26 bytes, strInterfaceID is at
    /// offset 26, strMultiDestIpAddr at 40, strMultiDestIpAddrV6 at 64, and nsTTL and nsSecuEnable
    /// close the struct at offsets 84 and 86.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_TRANSPORT
    {
        public ushort nsRtspPortNo;
        /// <summary>
        /// This uint follows a 2-byte ushort with no padding because of Pack = 1, so it starts at
        /// offset 2.
        /// </summary>
        public uint nMaxPacketSize;
        public uint nAudioPacketLength;
        public uint nAudioInboundPacketLength;
        public ushort nsAudioInboundPortNo;
        public ushort nsAudioSrcPortNo;
        public ushort nsVideoSrcPortNo;
        public ushort nsTransportProtocolMask;
        public ushort nsUniEnble;
        public ushort nsUniRtpType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strInterfaceID;
        public ushort nsMultiEnable;
        public ushort nsUserTriggerThreshold;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strMultiDestIpAddr;
        public ushort nsMultiVideoDestPortNo;
        public ushort nsMultiAudioDestPortNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strMultiDestIpAddrV6;
        public ushort nsTTL;
        public ushort nsSecuEnable;
    }

    /// <summary>
    /// Packed size is 10 + 4×2 + 4×4 + 9×2 = 52 bytes. The four uint geometry fields sit at offsets
    /// 18 through 30.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_STREAM_VIDEO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strVideoChannelID;
        public ushort nsVideoEnable;
        public ushort nsVideoCodecType;
        public ushort nsVideoScanType;
        public ushort nsVideoQCType;
        public uint nWidth;
        public uint nHeight;
        public uint nOffsetX;
        public uint nOffsetY;
        public ushort nsConstBitRate;
        public ushort nsFixedQuality;
        public ushort nsvbrUpCap;
        public ushort nsvbrLowCap;
        public ushort nsMaxFrameRate;
        public ushort nsKeyFrameItv;
        public ushort nsRotationDegree;
        public ushort nsMirrorEnable;
        public ushort nsSnapshotImageType;
    }
    #endregion stream control struct

    #region talk service struct
    /// <summary>
    /// Three ushort fields give exactly 6 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_TALK_INFO
    {
        public ushort nsMethod; //EN_SPIDER_TALK_METHOD
        public ushort nsPort;
        public ushort nsAudioFormat; //EN_SPIDER_TALK_AUDIO_FMT
    }
    #endregion talk service struct

    #region textimg control struct
    /// <summary>
    /// Packed size is 122 bytes. The two 8-byte color strings start at offsets 34 and 42, and the
    /// 64-byte strDisplayText starts at offset 54.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_TEXT_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsEnable;
        public ushort nsTimeStampEnable;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strDateTimeFormat;
        /// <summary>
        /// An 8-byte Ansi buffer allows at most 7 characters before the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public String strBackColor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public String strFontColor;
        public ushort nsFontSize;
        public ushort nsReserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public String strDisplayText;
        public ushort nsHoriAlignType;
        public ushort nsVertAlignType;
    }
    #endregion textimg control struct

    #region  thermalimg structure
    /// <summary>
    /// All fields are private, but the marshaler still copies them. Code outside the struct can
    /// only observe them through marshaling or reflection. The byte width of emAlarmMode comes from
    /// the underlying type of EM_THERMAL_ALARM_MODE.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_ALARM
    {
        private Int32 bAlarmEnable;
        private EM_THERMAL_ALARM_MODE emAlarmMode;
        private float fAlarmTemp;
        private Int32 nlAlarmStartDelay;
        private Int32 nlAlarmStopDelay;
        private Int32 nlAlarmCondition;
    }

    /// <summary>
    /// Packed size is 4 + 32 + 19 = 55 bytes. Nineteen one-byte flags follow the version string,
    /// and szThermalAPIVer is the only publicly settable field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_COMPONENTS
    {
        private uint ulStructSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public String szThermalAPIVer;
        /// <summary>
        /// Each flag is a single raw byte rather than a bool, so any byte value passes through
        /// unchanged.
        /// </summary>
        private byte bEnableDPC;    //Defect Pixel Correction
        private byte bEnableSRA;    //Smart Radiometric Autocorrection
        private byte bEnableSCB;    //Shutter Correction Bypass
        private byte bEnableSTP;    //Shift Transition Preservation
        private byte bEnableSID;    //Seamless Image Delivery
        private byte bEnableSCR;    //Shutter Closing Rate Control
        private byte bEnableSNC;    //Shifting Noise Compensate
        private byte bEnableNAT;    //Non_Uniformity Amplitude Tuning
        private byte bEnableNTE;    //Non_Uniformity Tail Elimination
        private byte bEnableTRM;    //Telemetric Function
        private byte bEnableDCE;    //Dynamic Contrast Enhance
        private byte bEnableNRF;    //Noise Reduction Filter    
        private byte bEnableEEH;    //Edge Enhancement
        private byte bEnableCIT;    //Color Indicator Temperature
        private byte bEnableCRT;    //Color Recognition of Temperature
        private byte bEnableBRT;    //Brightness Recognition of Temperature
        private byte bEnableAGC;    //Automatic Gain Control
        private byte bEnableCOL;    //Color Of Life
        private byte bEnableCOR;    //Color Of Recognition
    }

    /// <summary>
    /// Two Int32 fields and four floats give 24 bytes, all of them private.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_CORRECT_INFO
    {
        private Int32 bEnable;
        private float fEmissivity;
        private float fTransmission;
        private float fAtmosphere;
        private float fZeroOffset;
        private Int32 nlDistCorrection;
    }

    /// <summary>
    /// Every field after the four Int32 values is an enum, so the struct's size is the sum of each
    /// enum's underlying width plus 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_CTRL_ADV
    {
        private EM_THERMAL_PALETTE emPaletteClr;
        private EM_THERMAL_AGC emVidAgc;
        private Int32 nlManualGainMin;
        private Int32 nlManualGainMax;
        private Int32 nlBrightness;
        private Int32 nlContrast;
        private EM_THERMAL_SENSITIVITY emNRF;
        private EM_THERMAL_ONOFF emVidInvert;
        private EM_THERMAL_ONOFF emShowCenter;
        private EM_THERMAL_ONOFF emShowIndi;
        private EM_THERMAL_ONOFF emShowTemp;
        private EM_THERMAL_ONOFF emShowPalette;
        private EM_THERMAL_SYSNUC emVidSysNuc;
        private EM_THERMAL_SENSITIVITY emNUCAutoMode;
        private EM_THERMAL_TEMP_MODE emTempMode;
        private EM_THERMAL_SENSITIVITY emEdgeEnhance;
    }

    /// <summary>
    /// Embeds ST_POS, ST_SIZE and a full ST_SPIDER_THERMAL_ALARM inline, so its size grows with
    /// each of those types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_REGION
    {
        private uint nID;
        private Int32 bEnable;
        private ST_POS ptRegion;
        private ST_SIZE sizeRegion;
        private ST_SPIDER_THERMAL_ALARM RegionAlaramInfo;
    }

    /// <summary>
    /// A 4-byte count followed by 10 inline regions. On read, the marshaler always creates a
    /// 10-element array regardless of nMaxRegionCnt.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_REGION_INFO
    {
        private uint nMaxRegionCnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private ST_SPIDER_THERMAL_REGION[] ThermalRegion;
    }

    /// <summary>
    /// The four float temperatures come after two 4-byte flags and two ST_POS values, so their
    /// offsets depend on ST_POS's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_REGION_TEMP
    {
        private Int32 bValid;
        private Int32 bAlarmOn;
        private ST_POS ptMinTemp;
        private ST_POS ptMaxTemp;
        private float fCenterTempValue;
        private float fMinTempValue;
        private float fMaxTempValue;
        private float fAvgTempValue;
    }

    /// <summary>
    /// One whole-frame reading followed by 10 per-region readings, all embedded by value in that
    /// order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_REGION_TEMP_INFO
    {
        private ST_SPIDER_THERMAL_REGION_TEMP ThermalFullTemp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private ST_SPIDER_THERMAL_REGION_TEMP[] ThermalRegionTemp;
    }

    /// <summary>
    /// Public counterpart of the thermal entries. It holds an ID, an Int32 flag, an ST_POS and a
    /// 4-byte float.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_SPOT
    {
        public uint nID;
        public Int32 bEnable;
        public ST_POS posSpot;
        public float fTemperature;
    }

    /// <summary>
    /// Two positions and four floats precede 10 inline spot entries. Reading native data always
    /// yields a 10-element spotInfo array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_THERMAL_SPOT_INFO
    {
        public ST_POS posMinTemperature;
        public ST_POS posMaxTemperature;
        public float fCenterTemperature;
        public float fMinTemperature;
        public float fMaxTemperature;
        public float fAverageTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public ST_SPIDER_THERMAL_SPOT[] spotInfo;
    }
    #endregion

    #region NTP Server Struct
    /// <summary>
    /// Packed size is 2 + 100 + 100 = 202 bytes. Each string can carry up to 99 Ansi characters
    /// before the terminator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_TIME_INFO
    {
        public ushort nsTimeMode;  //EN_SPIDER_DATETIME_MODE
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)] public String strLocalTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)] public String strTimeZone;
    }

    /// <summary>
    /// Packed size is 10 + 2 + 2 + 50 + 20 + 20 = 104 bytes. strIpAddrV6 has the same 20-byte
    /// buffer as strIpAddrV4, so longer text is truncated to 19 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ST_SPIDER_TIME_NTPSERVER_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)] public String strID;
        public ushort nsFormatType;
        public ushort nsPort;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)] public String strHostName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIpAddrV4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public String strIpAddrV6;
    }
    #endregion
    #endregion struct
}
