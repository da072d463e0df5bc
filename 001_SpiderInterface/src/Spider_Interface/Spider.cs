/*
 * Declares the managed side of a native camera-control library: struct mirrors of its data,
 * message and code constants, and Cdecl P/Invoke entry points. The library is loaded from the
 * relative path .\SpiderCtrl.dll on the first call to any of them. Create, Connect and server
 * Start calls return an IntPtr handle that the rest of their group takes as its first argument,
 * and a Destroy, Stop or Disconnect call releases it; discovery, trigger server, syslog and
 * streaming also have parameterless Init and Uninit calls. Get calls fill a struct passed by ref,
 * Set and Add calls pass their struct by value, and list-like settings pair a Count call with an
 * indexed Info call. Most calls return an int result that GetErrorString turns into a padded
 * label.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Spider_Interface
{
    /// <summary>
    /// Every member is static or a nested type except DEF_DEVICE_PORT, so only that field needs an
    /// instance. The class has no access modifier, which makes it internal: these declarations can
    /// be reached only from inside this assembly.
    /// </summary>
    class Spider
    {
        /// <summary>
        /// Filled by SPIDER_GetDiscoveryCameraInfo. Sequential layout keeps the declaration order
        /// for the native copy, so fields must keep this order and these types, or every later
        /// field is read from the wrong offset. The string fields have no MarshalAs, so each
        /// crosses as a pointer to a zero-terminated ANSI string, the default for struct string
        /// fields under CharSet.Ansi.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_DISCOVERY_CAMEAR_INFO
        {
            public string	szIP;				// camear IP address (text format)
            public string szNetmask;			// camear subnet mask (text format)
            public string szGateway;			// camear gateway (text format)
            public string szDNS;					// DNS IP address (text format)
            public string szMAC;					// camera MAC address (text format)
            public string szFirmwareVersion;		// firmware version (text format : MAJOR.minor)
            public string szModel;				// manufacture model infomation (text format)
            public string szBrand;				// manufacture brand name
            public string szDHCP;				// DHCP usage (DHCP or Static IP)
            public string szModelType;			// manufacture model name (in URL format)
            public string szDescription;			// description
            public string szModelDesc;			// Model Description
            /// <summary>
            /// The values listed here are the same as the DISCOVERY_UPNP, DISCOVERY_ZEROCONF and
            /// DISCOVERY_ONVIF constants declared further down, so compare this field against those
            /// constants rather than against bare numbers.
            /// </summary>
            public int nDiscoveryType;		// 1:UPNP, 2:ZeroConfig, 4:ONVIF
            public int nSensorType;			// 0:INDOOR, 1:OUTDOOR, 2:WDR-INDOOR, 3:WDR-OUTDOOR , ..., 97:SPEAKER-INDOOR, 98:SPEAKER-OUTDOOR
            public uint nHTTPPort;				// HTTP port number
            public uint nRTSPPort;				// RTSP port number
            /// <summary>
            /// These four port fields are uint, so the -1 in their notes arrives as 4294967295, the
            /// same bits as NOT_SUPPORT_THERMAL and uint.MaxValue. Comparing the field with -1
            /// directly is false for every value, because a uint holds no negative number.
            /// </summary>
            public uint nSenderPort;				// RTP video port number   -1:Not Supported 
            public uint nSenderPort2;			    // RTP audio data port number   -1:Not Supported 
            public uint nReceiverPort;			// receiver port number for backchannel(talking)   -1:Not Supported 
            public uint nReceiverPort2;		    // receiver port number for backchannel(talking)   -1:Not Supported 

        } ;

      

        /// <summary>
        /// Two 4-byte ints make 8 bytes with no reference fields, so the struct is blittable. A ref
        /// parameter of this type therefore passes the address of the caller's variable directly.
        /// The trigger-capture calls take three of these at once.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_POS
        {
            public int lx;
            public int ly;
        };
       
      
        /// <summary>
        /// Six 4-byte ints laid out back to back: 24 bytes with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SPIDER_TIME
        {
            public int year;
            public int month;
            public int day;
            public int hour;
            public int min;
            public int sec;
        };

       

        /// <summary>
        /// Read one entry at a time with SPIDER_GetUserAccountInfo and sent back whole by
        /// SPIDER_SetUserAccountInfo or SPIDER_AddUserAccountInfo. Nothing on the managed side
        /// enforces the 31-character limits, since these strings carry no length of their own.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_USER_ACCOUNT_INFO
        {
            public UInt32 uIndex;				// read only
            public string szID;				    // max 31 characters
            public string szPWD;				// max 31 characters
            /// <summary>
            /// The field is a mask, so values combine: 1 is read only, 3 is read and write (1 + 2),
            /// and 7 adds exec as well (1 + 2 + 4).
            /// </summary>
            public UInt32 uLogAuthority;		// log authority(r, w, x) // bit0 : read , bit1 : write, bit2 : exec
        } ;

      
       
        /// <summary>
        /// Filled by SPIDER_GetDeviceInfo through a ref parameter; no call declared here takes this
        /// struct for writing. On return each string pointer is converted into a new managed
        /// string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_DEVICE_INFO
        {
            public UInt32 nFWMajorVersion;
            public UInt32 nFWMinorVersion;
            public UInt32 nResetSource;
            public string szModelName;			// 31 characters
            /// <summary>
            /// Six two-digit hex groups joined by colons make 17 characters.
            /// </summary>
            public string szMACAddress;			// xx:xx:xx:xx:xx:xx
            public string szModelType;			// 31 characters
            public string szModelVendor;			// 31 characters
            public string szModelShortName;		// 31 characters
            public string szModelDesc;			// 31 characters
            public UInt32	uAudioInCount;
            public UInt32	uAudioOutCount;
            public UInt32	uUsbCount;
            public UInt32   uConsignerCode;      // Consigner Code
        } ;

        

        /// <summary>
        /// Read with SPIDER_GetFeatureInfo and written whole with SPIDER_SetFeatureInfo, so the
        /// fields marked read only still travel in the Set call. Fill the struct from a Get first
        /// so those fields carry current values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_FEATURE_INFO
        {
            /// <summary>
            /// The field is a set of bits, so test one source with a mask. For example,
            /// (uResetSource &amp; 0x4) != 0 checks for Power Reset.
            /// </summary>
            public UInt32 uResetSource;		                    // read only  (bit0 : Factory Default, bit1 : Reset Button, bit2: Power Reset, bit3 : System Reset)
            /// <summary>
            /// The bool fields here cross as 4-byte Win32 BOOLs, the default for bool in a
            /// marshaled struct. This field therefore takes 4 bytes of the native layout, not 1.
            /// </summary>
            public bool bPasswordUseCheck;                       // true/false
            public UInt32 uPasswordUseCheck;						// read only
            /// <summary>
            /// Three levels stored as 0, 1 and 2.
            /// </summary>
            public UInt32 uPasswordSecurityLevel;                // 0:weak, 1:medium, 2:strong
        } ;

        

      

        /// <summary>
        /// Read per index with SPIDER_GetAudioInfo, alongside SPIDER_GetAudioCount.
        /// SPIDER_SetAudioInfo takes no index argument, and this struct has no index field either.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_AUDIO
        {
            /// <summary>
            /// Two 4-byte BOOLs lead the struct, so uInputCodecType starts at offset 8. Five UInt32
            /// follow, for 28 bytes in all.
            /// </summary>
            public bool bUseAudio;								// true/false
            public bool bUseAEC;									// Audio Echo Canceller,  true/false
            public UInt32  uInputCodecType;					// SPIDER_AUDIO_CODEC_TYPE Defined in SPIDER_AUDIO_CODEC_TYPE
            public UInt32  uInputBitrate;						// range min / max
            public UInt32  uOutputCodecType;					// SPIDER_AUDIO_CODEC_TYPE Defined in SPIDER_AUDIO_CODEC_TYPE
            public UInt32  uOutputBitrate;						// range min / max
            public UInt32  uInputLevel;						// 0~16
        }

        

        /// <summary>
        /// A single UInt32, 4 bytes. It is sent by value to SPIDER_SetStreamInfo, which has no
        /// separate stream index, so uStreamId is the only stream selector that call receives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STREAM_INFO
        {
            public UInt32 uStreamId;							// stream ID : 0(video stream #1),1(video stream #2),..
        }

        /// <summary>
        /// Read and written per stream index by SPIDER_GetStreamTransportInfo and
        /// SPIDER_SetStreamTransportInfo. The whole struct is passed by value, so fields marked
        /// write:X still go out in the Set call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STREAM_TRANSPORT
        {
            /// <summary>
            /// Crosses as a string pointer; this declaration reserves no 127-character buffer and
            /// does not check the length.
            /// </summary>
            public string szStreamURL;						// max:127 chars, RTSP URL  (read:O, write:X)
            public UInt32 uStreamProtocol;					// ENUM_SPIDER_TRANSPORT_PROTOCOL (UDP / MULTICAST)  (read:O, write:O)
            public UInt32 uStreamTransportType;			// ENUM_SPIDER_STREAM_METHOD (STREAM / RECORD)  (read:O, write:O)
            public UInt32 uStreamPortNumber;				// RTSP URL Port Number  (read:O, write:X)
        }

        /// <summary>
        /// Read and written per stream index. SPIDER_SetStreamVideoInfo sends the whole struct, so
        /// fill it from SPIDER_GetStreamVideoInfo first and change only the fields marked write:O;
        /// otherwise the read-only fields go out as null or zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STREAM_VIDEO
        {
            public string szCodecType;						// max:15 chars, ENUM_SPIDER_CODEC_TYPE  (read:O, write:X)
            public string szVideoInputChID;				// max:15 chars  (read:O, write:X)
            /// <summary>
            /// Width and height are separate UInt32 values, each limited to 4096 by its note, so
            /// 4096 by 4096 is the largest frame described here.
            /// </summary>
            public UInt32 uImageWidth;						// max:4096 pixels   (read:O, write:O)
            public UInt32 uImageHeight;						// max:4096 pixels   (read:O, write:O)
            /// <summary>
            /// The listed numbers are plain codes, not bits: 3 selects CustomFactor, not
            /// MediumBitRate and HighBitRate combined (1 | 2).
            /// </summary>
            public UInt32 uQualityType;					// ENUM_SPIDER_QUALITY_TYPE 0-LowBitRate, 1-MediumBitRate, 2-HighBitRate, 3-CustomFactor, 4-EvenConst, 5-EvenVaried  (read:O, write:O)
            public UInt32 uVideoFactor;						// unsigned zero based ordering
            public UInt32 uFrameRate;						// unsigned zero based ordering (read:O, write:X)  reserved
            public UInt32 uIFrameInterval;				// unsigned  GOP interval (read:O, write:O)
            /// <summary>
            /// A 32-bit unsigned count, so the largest value it can hold is 4294967295.
            /// </summary>
            public UInt32 uBitRate;						// 32 bit unsigned (read:O, write:O)
            public UInt32 uEncodingInterface;				// reserved
            public UInt32 uprofileId;						// reserved
            /// <summary>
            /// Plain codes: 1 and 2 turn the image in opposite directions.
            /// </summary>
            public UInt32 uRotate;							// ENUM_SPIDER_VIDEO_ROTATE 0-NoRotate, 1-90DegreeCW, 2-90DegreeCCW, (read:O, write:O)
            public UInt32 uA1FW;							// reserved
            public UInt32 uMaglevMode;						// ENUM_SPIDER_MAGLEV_MODE 0-H264_AUTO, 1-H264_H264ONLY, 2-MJPEG_AUTO, 3-MJPEG_MJONLY  (read:O, write:O)
            public UInt32	uAniMode;						    // ENUM_SPIDER_ANI_MODE 0-Interlaced, 1-Progressivce  (read:O, write:X)
            public string szSnapShotImageType;			// max:15 chars, ENUM_SPIDER_SNAP_IMAGE_TYPE  (read:O, write:X)

        }

        

        /// <summary>
        /// Three UInt32 make 12 bytes, and the struct is blittable.
        /// SPIDER_GetStreamCapaResolutionInfo returns one per index, and
        /// SPIDER_GetStreamCapaMaxResolution returns a single maximum.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STREAM_RESOLUTION_INFO
        {
            public UInt32 uWidth;
            public UInt32 uHeight;
            public UInt32 uSensorMode;
        }

       

        /// <summary>
        /// Filled per stream by SPIDER_GetStreamCapabilityRangeInfo. Nine 4-byte fields make 36
        /// bytes. The two quant bounds are signed ints and the rest are UInt32, so only those two
        /// can come back negative.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STREAM_CAPABILITY
        {
            public UInt32 uMinIFrameInterval;
            public UInt32 uMaxIFrameInterval;
            public int nMinQuantValue;
            public int nMaxQuantValue;
            public UInt32 uMinBitRate;
            public UInt32 uMaxBitRate;
            public UInt32 uStartBitRate;
            public UInt32 uEndBitRate;
            public UInt32 uBitRateStep;
        }

        /// <summary>
        /// SPIDER_SetTextOverlayInfo takes this struct with no separate index, so uTextIndex and
        /// uStreamID are the only selectors that call receives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_TEXT_INFO
        {
            public UInt32 uTextIndex;
            public UInt32 uStreamID;              // 0(video stream 1),1(video stream 2),...
            /// <summary>
            /// Natively a 4-byte BOOL, which places uPosX at offset 12 and uPosY at 16. szText
            /// comes last as a string pointer.
            /// </summary>
            public bool bShow;
            public UInt32 uPosX;
            public UInt32 uPosY;
            public string szText;

        }

        /// <summary>
        /// Read and written whole by SPIDER_GetPrivacyMaskInfo and SPIDER_SetPrivacyMaskInfo. With
        /// the BOOL it is 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_PRIVACYMASK
        {
            public UInt32 uStreamID;   // 0(video stream 1),1(video stream 2),...
            public bool bUse;
        }

        /// <summary>
        /// Nine UInt32 make 36 bytes, and the struct is blittable. SPIDER_SetPrivacyMaskRegionInfo
        /// passes no index argument, so uIndex is the only index that call receives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_PRIVACYMASK_REGION
        {
            public UInt32 uIndex;
            public UInt32 uStreamID;	         // 0(video stream 1),1(video stream 2),...
            public UInt32 uLeft;
            public UInt32 uTop;
            public UInt32 uRight;
            public UInt32 uBottom;
            /// <summary>
            /// Colour is held as three separate UInt32 components, not as one packed value.
            /// </summary>
            public UInt32 uR;                // R component
            public UInt32 uG;                // G component
            public UInt32 uB;                // B component
        }

        /// <summary>
        /// Twelve bytes: two UInt32 followed by a 4-byte BOOL. It is read and written whole, with
        /// no index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_MOTION
        {
            public UInt32 uStreamID;   // 0(video stream 1),1(video stream 2),...
            public UInt32 nTotalArea;
            public bool bUse;
        }

        /// <summary>
        /// Twelve UInt32 make 48 bytes, and the struct is blittable. As with privacy-mask regions,
        /// SPIDER_SetMotionRegionInfo has no index argument, so uIndex is the only index it
        /// receives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_MOTION_REGION
        {
            public UInt32 uIndex;
            public UInt32 uStreamID;	// 0(video stream 1),1(video stream 2),...
            public UInt32 uLeft;
            public UInt32 uTop;
            public UInt32 uRight;
            public UInt32 uBottom;
            public UInt32 uCounter;
            public UInt32 uPercent;
            public UInt32 uSensitivity;  // 0:low <-> 4: high sensitivity
            public UInt32 uR;          // R component
            public UInt32 uG;          // G component
            public UInt32 uB;          // B component
        }

       
        /// <summary>
        /// Sent by value with SPIDER_SetEventTriggerInfo and SPIDER_AddEventTriggerInfo. Those
        /// calls also take a count and a pointer to ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO, so a
        /// trigger and its notify data go out in one call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_EVENT_TRIGGER_INFO
        {
            public UInt32 uIndex;
            public string szID;					// max:15 chars
            public UInt32 uEventSource;       // 0: digital input
            public UInt32 uSkipTriggerSec;	// trigger skip time after previous event
            public string szEventDesc;
            /// <summary>
            /// Both flags cross as 4-byte BOOLs, which places uTriggerChannel 8 bytes after
            /// bIsSchedule.
            /// </summary>
            public bool bIsSchedule;			// 0: false, 1: true
            public bool bUseOSD;		        // 0: false, 1: true
            public UInt32  uTriggerChannel;
            public UInt32  uNotifyCount;
        }

        /// <summary>
        /// Notify target of one trigger. The field mix of 4-byte BOOLs and 2-byte shorts means
        /// natural alignment inserts padding between them, and the native struct must pad the same
        /// way. The native struct also holds 4 bytes after usSequence, kept by uReserved, so it is
        /// 36 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO
        {
            public bool bEnable;
            public bool bSupportTrigger;
            /// <summary>
            /// The three codes are plain values: 0x3 means HTTP, not E-mail and FTP combined.
            /// </summary>
            public UInt16 usType;                       // 0x1:E-mail, 0x2:FTP, 0x3:HTTP
            public UInt16 usSequence;		            // start from zero
            /// <summary>
            /// This field must stay in place. Without it, bUseAttach would move from offset 16 to
            /// 12 and every later field would shift by 4 bytes.
            /// </summary>
            public UInt32 uReserved;                    // the 4-byte gap after usSequence
            public bool bUseAttach;	                    // false , true
            public UInt16 usAttachCount;                // bUseAttach is true, usAttachCount is 1 or another
            public UInt16 usAttachType;                 // bUseAttach is false, don't need set this parameter
            public UInt16 usAttachSource;               // bUseAttach is false, don't need set this parameter
            public UInt16 usAttachSequence;		        // start from zero
            public UInt16 usPreAlarmBufferCount;	    // Unit:Second
            public UInt16 usPostAlarmBufferCount;	    // Unit:Second
            /// <summary>
            /// Offsets run bEnable 0, bSupportTrigger 4, usType 8, usSequence 10, uReserved 12,
            /// bUseAttach 16, the six UInt16 fields 20 to 30, and this field 32. That gives 36
            /// bytes in all.
            /// </summary>
            public UInt32 uPostNotifyCGIURLIndex;       // Post notify cgi URL Index
        }

        /// <summary>
        /// One BOOL, 4 bytes. SPIDER_SetEventScheduleInfo sends it together with a count and the
        /// time entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_EVENT_SCHEDULE_INFO
        {
            public bool bIsSchedule;					// 0: false, 1: true
        }

       
        /// <summary>
        /// Only UInt32 fields, so the struct is blittable. An array of it is pinned for
        /// SPIDER_SetEventScheduleTimeInfo, and ref to an array's first element gives
        /// SPIDER_SetEventScheduleInfo the address of the contiguous array. A window from 09:00 to
        /// 17:30 is uStartHour 9, uStartMinute 0, uEndHour 17, uEndMinute 30.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_EVENT_SCHEDULE_TIME_INFO
        {
            public UInt32 uPeriodId;
            public UInt32 uDay;           // day index (0...6) 
            public UInt32 uStartHour;        // start hour  (0 - 23)
            public UInt32 uStartMinute;        // start minute (0 - 59)
            public UInt32 uEndHour;         // end hour (0 - 23)
            public UInt32 uEndMinute;         // end minute (0 - 59)
        }

        /// <summary>
        /// Read per network index. szName is a string pointer, so the 15-character note is not
        /// space this layout reserves.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_NETWORK_INFO
        {
            public UInt32 uIndex;
            public string szName;			// max 15 chars, for test if has null char, it will be terminated when it first meets
        }

      
        /// <summary>
        /// Two BOOLs make 8 bytes, read and written per network index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_NETWORK_DISCOVERY_INFO
        {
            public bool bUPnP;
            public bool bZeroConfig;
        }

      
        /// <summary>
        /// One UInt32 index followed by two string pointers. SPIDER_SetNetworkIPFilterAddressInfo
        /// takes a network index but no address index, so uAddressIndex is the address selector
        /// that call receives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_NETWORK_IPFILTER_ADDRESS
        {
            public UInt32 uAddressIndex;
            public string szIPv4Address;                        // xxx.xxx.xxx.xxx
            public string szIPv6Address;                        // xxx.xxx.xxx.xxx
        }

        /// <summary>
        /// A UInt32 index and a name pointer, read per storage index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STORAGE_VOLUME_INFO
        {
            public UInt32 uIndex;
            public string szName;
        }

        /// <summary>
        /// Six UInt32 make 24 bytes, filled by SPIDER_GetStorageVolumeStatus.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STORAGE_VOLUME_STATUS
        {
            public UInt32 uStatus;							//  (1, device ; 2, removed ; 4, eject ; 7, mounted)
            public UInt32 uIsAvailable;                        // true or false
            public UInt32 uTypeOfStorage;                    // SD(Meidia Storage), NAS(Network Storage)
            public UInt32 uVolumeType;                        // HDD(Hard Disk Storage), SSD(Solid State Drive)
            /// <summary>
            /// Both space and size are in megabytes. Converting them to bytes needs 64-bit
            /// arithmetic, because 8192 MB already exceeds a UInt32 once scaled to bytes.
            /// </summary>
            public UInt32 uSpaceOfVolume;                    // Space of Volume(MByte)
            public UInt32 uSizeOfVolume;                        // Size of Volume(MByte)
        }

     
        /// <summary>
        /// Three name strings followed by two UInt32, read per storage index and file index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STORAGE_VOLUME_FILE_INFO
        {
            public string szName;							// 64 max
            public string szLocalName;						// 64 max
            public string szMimeType;						// 64 max
            public UInt32 uDate;								// RFC3339 format (2016-03-21T10:26:33+09:00)
            public UInt32 uFileSize;							// File Size (Byte)
        }

        /// <summary>
        /// The units are mixed. Pulse width, pulse delay and uAdvance are in microseconds, while
        /// the three fields after them are in milliseconds, so 1500 in uPulseWidth is 1.5 ms but
        /// 1500 in uTriggerCatchGap is 1.5 s.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO
        {
            public UInt32 uIndex;
            public UInt32 uPulse;                        // number of pulse
            public UInt32 uPulseWidth;                   // microsecond
            public UInt32 uPulseDelay;                   // microsecond
            public UInt32 uAdvance;	                    // microsecond
            public UInt32 uStrobeChangeMaxTime;			// millisecond
            public UInt32 uTriggerChangeMaxTime;		    // millisecond
            public UInt32 uTriggerCatchGap;              // millisecond
        }

        /// <summary>
        /// Four UInt32 make 16 bytes. uDelay and uWidth are in microseconds, so 2000 is 2 ms.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_STROBE_INFO
        {
            public UInt32 uIndex;
            public UInt32 uColorMode;                    // index of ENUM_SPIDER_STROBE_COLOR_MODE
            public UInt32 uDelay;                        // microsecond
            public UInt32 uWidth;                        // microsecond
        }

        /// <summary>
        /// Read and written whole. The nine description slots are separate string fields rather
        /// than an array, each a pointer in declaration order after uDescItems. bFIPSCompliant is a
        /// 4-byte BOOL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_MISC
        {

            public string cszAudioInfoIO;	        // EACH AUDIO PORT & FUNCTION  (eg. "AO: INPUT", "NO: No AUDIO" etc...)
            public uint uCaptureSyncDelay;
            public bool bFIPSCompliant;
            public uint uDescItems;
            public string cszDescription1;
            public string cszDescription2;
            public string cszDescription3;
            public string cszDescription4;
            public string cszDescription5;
            public string cszDescription6;
            public string cszDescription7;
            public string cszDescription8;
            public string cszDescription9;
            public uint uLensDetectGpio;
            public uint uSensorDetectGpio;
        }

     
        /// <summary>
        /// Three strings followed by two ints, read through SPIDER_GetCustomStorageVolume; no call
        /// declared here writes it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_STORAGE_VOLUME
        {
            public string cszMountId;					// "/var/lib/spider/nas/", "mmcblk2p1", "mmcblk2p2"... "mmcblk2pN"
            public string cszNetworkURL;					//  "//IPADDR/PATH"
            public string cszAccount;					//  "USERID@DOMAIN:PASSWORD"
            public int	lRetainVolumePeriodMonth;	//  Retain Volume Period (unsigned, decimal, month),    0: no limit
            public int   lRetainFilePeriodDay;		    //  Retain File Period (unsigned, decimal, day),    0: no limit
        } ;

        /// <summary>
        /// A count followed by two fixed name slots, read and written whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_STORAGE_CTRL
        {
            public uint uStorageCtrlCount;
            public string szStorageCtrlName1;
            public string szStorageCtrlName2;
        }

        /// <summary>
        /// A codec type string followed by four uints, read and written whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_AUTOCLIP
        {
            public string szCodecType;					// max:15 chars, ENUM_SPIDER_CODEC_TYPE    (read:O, write:X)
            public uint uDimensionWidth;					// unsigned decimal
            public uint uDimensionHeight;				// unsigned decimal
            /// <summary>
            /// Must be a power of two: N = 4 gives 16. A value v passes that rule when v != 0 and
            /// (v &amp; (v - 1)) == 0, so 12 fails because 12 &amp; 11 is 8.
            /// </summary>
            public uint uMergedBlockSize;				// 2^N, N:0...N (ex: 1, 2, 4, 8, 16 .. 4096)
            /// <summary>
            /// Flags combine by OR: both WDR bits together are 0x4 | 0x8 = 0xC.
            /// </summary>
            public uint uIOCtrl;							// 0x1:Reserved, 0x2:Reserved, 0x4:WDR SMALL Input, 0x8: WDR SMALL Output
        }

    
        /// <summary>
        /// Two uints, 8 bytes, read and written whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_DENOISE
        {
            public uint index;                        // 0:Low <-> 5:High denoise filter strength
            public uint strength;
        }

      
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_JPG_QUALITY
        {
            /// <summary>
            /// The order is the reverse of ST_SPIDER_CUSTOM_DENOISE, where a larger index is
            /// stronger: here 0 is the best JPEG quality and 3 the lowest.
            /// </summary>
            public uint index;                        // 0: high <-> 3 : low jpg quality
            public uint quality;
        }

        /// <summary>
        /// Two 0/1 flags stored as uints, read through SPIDER_GetCustomProductType only.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_PRODUCT_TYPE
        {
            public uint uY420Mode;		        // 0~1: Y420OutputMode unused / used
            public uint uSupportBackfocus;       // 0~1: Back focus support unsupported / supported
        }

       
        /// <summary>
        /// The area is given as two corners, so its width is uBottomRightX - uTopLeftX; X corners
        /// of 100 and 400 give 300.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_AUTO_EXPOSURE_AREA
        {
            public uint uTopLeftX;
            public uint uTopLeftY;
            public uint uBottomRightX;
            public uint uBottomRightY;
        }

        /// <summary>
        /// Two uints, 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_ISP
        {
            public uint uColourbar_test_volt;
            public uint uColourbar_test_sec;
        }

     

        /// <summary>
        /// A 4-byte BOOL followed by two UInt32 make 12 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_TALK_INFO
        {
            public bool bUseTalk;
            public UInt32	uInputCodecType;		// ENUM_SPIDER_AUDIO_CODEC_TYPE
            public UInt32 uInputBitrate;
        }

        
        /// <summary>
        /// Five UInt32 make 20 bytes. Every field except uBaudRate is stored as an index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_SERIAL_PORT_INFO
        {
            public UInt32 uFlowControl;		// 0: no-control, 1 : rs-485, 2 : rs-232
            /// <summary>
            /// A literal rate, not an index: 9600 or 115200 are stored as those numbers.
            /// </summary>
            public UInt32 uBaudRate;		    // 9600...4M
            /// <summary>
            /// Add 5 to get the bit count: 3 gives 8 data bits and 0 gives 5.
            /// </summary>
            public UInt32 uDataFrame;		// 0 : 5bit, 1 : 6bit, 2 : 7bit, 3 : 8bit
            public UInt32 uPairty;			// 0 : none, 1 : odd, 2 : even
            public UInt32 uStopBit;			// 0 : 1bit, 1 : 1.5bit, 2 : 2bit
        }

        /// <summary>
        /// Layout is uID, 16 inline name bytes, uPolarity, then two BOOLs: 4 + 16 + 4 + 8 = 32
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_DIGITAL_INPUT_INFO
        {
            public UInt32 uID;
            /// <summary>
            /// An inline block of 16 chars: a 15-character name and its terminating zero.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] cszName;		// max:15 chars
            public UInt32 uPolarity;		// Index of SPIDER_POLARITY_NAME 0:ACTIVE_LOW, 1:ACTIVE_HIGH
            /// <summary>
            /// Both flags are 4-byte BOOLs natively.
            /// </summary>
            public bool bHandlingTamperingSupport;		// 0: disabled, 1: enabled
            public bool bHandlingTampering;             // 0: disabled, 1: enabled
        }

        /// <summary>
        /// Same lead-in as the input struct, then a BOOL, a UInt32 and two BOOLs: 4 + 16 + 4 + 4 +
        /// 4 + 8 = 40 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_DIGITAL_OUTPUT_INFO
        {
            public UInt32 uID;
            /// <summary>
            /// ByValArray with SizeConst 16 embeds the name as 16 one-byte ANSI chars inside the
            /// struct. Give the managed array 16 elements to match, and leave the unused tail as
            /// zeros.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] cszName;		// max:15 chars
            public UInt32 uPolarity;		// Index of SPIDER_POLARITY_NAME 0:ACTIVE_LOW, 1:ACTIVE_HIGH
            public bool bActivated;
            public UInt32 uIdleTimeMilliSec;      // work with true == bActivated
            public bool bHandlingTamperingSupport;        // 0: false, 1: true, notify read-only
            public bool bHandlingTampering;     // 0: false, 1: true
        }

        /// <summary>
        /// An index followed by two string pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_MULTI_CHANNEL_INFO
        {
            public UInt32 uIndex;
            public string szIPAddress;
            public string szID;
            
        }

        /// <summary>
        /// Four x/y corner pairs then ctrl: ten 4-byte fields, 40 bytes. SPIDER_SetStreamROI sends
        /// one region by value with uIndex as its only selector, while SPIDER_GetStreamROI returns
        /// only the stream ID and count held in ST_SPIDER_STREAM_ROI_INFO.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STREAM_ROI
        {
            public UInt32 uIndex;
            public int x1;
            public int y1;
            public int x2;
            public int y2;
            public int x3;
            public int y3;
            public int x4;
            public int y4;
            public int ctrl;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_STREAM_ROI_INFO
        {
            public UInt32 uStreamID;
            public UInt32 uCount;
        }

        /// <summary>
        /// Same fields in the same order as ST_SPIDER_THERMAL_SPOT, so the two have identical
        /// 20-byte layouts; this one is filled by SPIDER_GetThermalSpotInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_SPOT_INFO
        {
            public UInt32 uOpMode;
            public int max_x, max_y;
            public int min_x, min_y;

        }

        /// <summary>
        /// The struct taken by SPIDER_SetThermalSpot. Values read into the INFO struct can be
        /// copied across field by field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_SPOT
        {
            public UInt32 uOpMode;
            public int max_x, max_y;
            public int min_x, min_y;

        }

        /// <summary>
        /// A UInt32 state followed by three string pointers, read and written whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_DDNS
        {
            public UInt32 uState;
            public string szServiceName;
            public string szUserName;
            public string szPassword;

        }

        /// <summary>
        /// Two UInt32 make 8 bytes, filled by SPIDER_GetDigitalInput. Setting an input goes through
        /// ST_SPIDER_DIGITAL_INPUT_INFO instead.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_DIGITAL_INPUTS
        {
            public UInt32 uNumberOfInputs;
            public UInt32 uInputs;		// bit-w
        }

        /// <summary>
        /// Filled by SPIDER_GetDigitalOutput. The trailing bool is a 4-byte BOOL, for 12 bytes in
        /// all. Output changes go through ST_SPIDER_DIGITAL_OUTPUT_INFO.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_DIGITAL_OUTPUTS
        {
            public UInt32 uNumberOfOutputs;
            public UInt32 uOutputs;		// bit-w
            public bool bDisable;   // fixed
        }

        /// <summary>
        /// Four UInt32 make 16 bytes, read through SPIDER_GetThermalCtrlInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_COMPONENTS
        {
            public UInt32 uNumberOfupport;    // number of up port ( 1~ 3 )
            public UInt32 uGuardBandSupport;  // Guard Band Support ( 0~1 )
            public UInt32 uNumberOfrecetcrystal;    // number of recet Crystal HDD ( 0~1 )
            public UInt32 uReserved;    // reserved ( 0xffff fixed )
        }

        /// <summary>
        /// Ten ints make 40 bytes, read and written whole by SPIDER_GetThermalCtrlValue and
        /// SPIDER_SetThermalCtrlValue.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_CTRL_ADV
        {
            public int upplimitspot;	// ( 0~1000 )  
            public int uppgaugeup;	// rising gauge ( 0~1000 )  
            public int uppgaugedown;	// falling gauge ( 0~1000 )  
            public int upmaglimitspot;	// ( 0~1000 ) 
            public int guardband;   // guard band ( 0~100 )
            public int nethotspotlimit;	// ( 0~1000 ) 
            public int nethotspotcore;	// ( 0~1000 ) 
            public int nethotspotedge;	// ( 0~1000 ) 
            public int recetcrystal; // recet Crystal HDD ( 0~1 )
            public int reserved;    // reserved ( 0xffff fixed ) 
        } 
        
        /// <summary>
        /// Three ints make 12 bytes, read and written whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_ALARM
        {
            public int entireregionalarmmax;   // entire region alarm max (0~1000)
            public int entireregionalarmmin;   // entire region alarm min (0~1000)
            public int entireregionalarmavg;   // entire region alarm avg (0~1000)
        }

        /// <summary>
        /// Four ints make 16 bytes, filled by SPIDER_GetThermalRegionInfo. Setting a region goes
        /// through the ST_SPIDER_THERMAL_REGION parameter of SPIDER_SetThermalRegion instead.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_REGION_INFO
        {
            public int leftop_x;        //left-x ( 0~ max-width-1 )  
            public int leftop_y;        //left-y ( 0~ max-height-1 )  
            public int rightdown_x;      //right-x ( 0~ max-width-1 )  
            public int rightdown_y;      //right-x ( 0~ max-width-1 ) 
        }

        /// <summary>
        /// Four ints read through SPIDER_GetThermalRegionTemp; no setter takes this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_REGION_TEMP_INFO
        {
            public int topleft;			// top-left temperature
            public int topright;			// top-right temperature
            public int bottomleft;		// bottom-left temperature
            public int bottomright;		// bottom-right temperature
        }

        /// <summary>
        /// Three ints read and written whole.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_THERMAL_CORRECT_INFO
        {
            public int correctingemissivity;        // ( 0~250 )
            public int correctingtransmission;     // ( 0~250 )
            public int correctingreferencetemp;         // ( 50~50000 )
           
        }

        /// <summary>
        /// Three ints, 12 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct SPIDER_THERMAL_TEMP_INFO
        {
            public int cur_temp;                // ( 50~50000 )
            public int highlimit_temp;         // ( 50~50000 )
            public int lowlimit_temp;         // ( 50~50000 )

        }
        /// <summary>
        /// A single int, read and written through the custom trigger info calls.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_TRIGGER_INFO
        {
	        public int uTriggerEdge;
        }

        /// <summary>
        /// A single uint, 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ST_SPIDER_CUSTOM_BALANCE_INFO
        {
	        public uint uBalanceColourValue;
        }

      

        /// <summary>
        /// Equals the Windows WM_USER base, 0x400 or 1024, the first message number free for
        /// private use. The message constants below are offsets from it.
        /// </summary>
        public const int WM_USER = 0x400;
        /// <summary>
        /// The three discovery values are distinct single bits (1, 2 and 4), so one can be tested
        /// with (value &amp; DISCOVERY_ONVIF) != 0.
        /// </summary>
        public const int DISCOVERY_UPNP = 0x1;
        public const int DISCOVERY_ZEROCONF = 0x2;
        public const int DISCOVERY_ONVIF = 0x4;
        /// <summary>
        /// 0xFFFFFFFF is uint.MaxValue, 4294967295: the same bits an int holds for -1.
        /// </summary>
        public const uint NOT_SUPPORT_THERMAL = 0xFFFFFFFF;
        /// <summary>
        /// 1024 + 92 = 1116, or 0x45C.
        /// </summary>
        public const int WM_SEVENT = WM_USER + 92;
        /// <summary>
        /// 1024 + 737 = 1761, or 0x6E1.
        /// </summary>
        public const int WM_TRIGGER = WM_USER + 737;
        /// <summary>
        /// 1024 + 735 = 1759, or 0x6DF, two below WM_TRIGGER.
        /// </summary>
        public const int WM_STREAM = WM_USER + 735;

        /// <summary>
        /// An instance field, not a const, so reading it needs a Spider object. 80 is the standard
        /// HTTP port, the kind of value the nHTTPPort parameters take.
        /// </summary>
        public int DEF_DEVICE_PORT = 80;

        public enum ENUM_DATA_TYPE
        {
	        /// <summary>
	        /// Values fall into three bands: 0x00 to 0x07 for video frame types plus undefined
	        /// audio, 100 upward for audio, and 200 to 205 for status. A range check on the type
	        /// returned by SPIDER_GetFrameData tells them apart.
	        /// </summary>
	        E_DATA_AUDIO_UNDEFINED                        = 0x00,    // 0
	        E_DATA_JPEG		                              = 0x01,	  // 0x01
	        E_DATA_H264_SPS				                  = 0x02,    // 0x02
	        E_DATA_H264_PPS				                  = 0x03,    // 0x03
	        E_DATA_H264_I					              = 0x04,    // 0x04
	        E_DATA_H264_P					              = 0x05,	  // 0x05
	        E_DATA_MPEG4_I				                  = 0x06,	  // 0x06
	        E_DATA_MPEG4_P				                  = 0x07,	  // 0x07
	        /// <summary>
	        /// The audio band starts at 100 (0x64).
	        /// </summary>
	        E_DATA_AUDIO_ALAW	                          = 100,	  // 100 (0x64)
	        E_DATA_AUDIO_ULAW				              = 101,	  // 101
	        E_DATA_AUDIO_G726				              = 102,	  // 102
	        /// <summary>
	        /// The status band starts here; FRAME_INFO reuses 200 and 201.
	        /// </summary>
	        E_DATA_CHANGERESOLUTION		                  = 200,	  // 200
	        E_DATA_DISCONNECTED			                  = 201,	  // 201
	        E_DATA_BUFFERFULL				              = 202,	  // 202
	        E_DATA_CHANGECODEC				              = 203,	  // 203
	        E_DATA_ERR_MEM_ALLOC			              = 204,	  // 204
	        E_DATA_UNDEFINDED				              = 205,	  // 205
        }   ;

        /// <summary>
        /// Window messages posted by a streaming handle to the window it was created with.
        /// </summary>
        public enum STREAMING_WINDOWS_MESSAGE_CODE
        {
            /// <summary>
            /// Equal to WM_STREAM, 1759.
            /// </summary>
            WM_ADD_STREAM = WM_STREAM,
        };

        /// <summary>
        /// Stream status types from SPIDER_GetFrameData; any other type is a frame.
        /// </summary>
        public enum FRAME_INFO
        {
            /// <summary>
            /// Same value as E_DATA_CHANGERESOLUTION, 200, so a data type of 200 matches both
            /// names.
            /// </summary>
            FRAME_INFO_CODE_SIZECHANGED = (int)ENUM_DATA_TYPE.E_DATA_CHANGERESOLUTION,
            /// <summary>
            /// Same value as E_DATA_DISCONNECTED, 201.
            /// </summary>
            FRAME_INFO_CODE_CONNECT_FAILED = (int)ENUM_DATA_TYPE.E_DATA_DISCONNECTED,
            /// <summary>
            /// 210 to 213 lie above ENUM_DATA_TYPE's largest value, 205, so these four clash with
            /// none of its codes.
            /// </summary>
            FRAME_INFO_CODE_IR_INSERT = 210,
            FRAME_INFO_CODE_IR_REMOVE = 211,
            FRAME_INFO_CODE_INITDECODER = 212,
            FRAME_INFO_CODE_UNINITDECODER = 213,
        };

       
        
        /* Discovery */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_InitDiscovery(IntPtr phDiscoveryEvent, int nWaitTime);

        /// <summary>
        /// Takes no arguments and returns its count as the int result, unlike the event and trigger
        /// calls that return counts through ref parameters.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetDiscoveryCameraCount();

        /// <summary>
        /// ref passes a pointer to a marshaled copy of the struct. Because the struct holds strings
        /// it is not blittable, so after the call the fields are copied back and each returned char
        /// pointer becomes a new managed string.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetDiscoveryCameraInfo(int nCameraIndex, ref ST_SPIDER_DISCOVERY_CAMEAR_INFO pstInfo);

        /// <summary>
        /// Parameterless, like the other discovery calls, so the discovery state is kept by the
        /// library itself rather than behind a handle.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_UninitDiscovery();


        /* ETC */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SPIDER_ConnectSerialPort(string ipaddress, int nPort, int nTimeOutSec);
        /// <summary>
        /// Takes the IntPtr returned by SPIDER_ConnectSerialPort.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DisconnectSerialPort(IntPtr hSerial);

        /// <summary>
        /// The StringBuilder crosses as a writable ANSI buffer sized by its Capacity, so Capacity
        /// must be at least nBufferSize. pnRead comes back by ref.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_ReadSerialData(IntPtr hSerial, int nBufferSize, StringBuilder pstrBuffer, ref int pnRead);

        /// <summary>
        /// The string is copied to a zero-terminated ANSI buffer, and nLength is passed separately,
        /// so it counts bytes of that copy. "AB\r" is 3, which matches string.Length only when
        /// every character maps to one byte.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_WriteSerialData(IntPtr hSerial, string pstrData, int nLength, ref int pnWritten);


        /* Event */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SPIDER_Event_CreateHandle(string camera_ipaddress, int nHTTPPort, string userid, string password);

        /// <summary>
        /// Releases a handle from SPIDER_Event_CreateHandle.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_DestroyHandle(IntPtr hSEvent);

        /// <summary>
        /// Each StringBuilder is a writable ANSI buffer sized by its Capacity, and no lengths go
        /// with them, so each Capacity must cover the longest text the library writes back.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetParameter(IntPtr hSEvent, StringBuilder camera_ipaddress, ref int pnHTTPPort, StringBuilder userid, StringBuilder password);

        /// <summary>
        /// Applies the same four values that SPIDER_Event_CreateHandle takes, but to an existing
        /// handle.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_SetParameter(IntPtr hSEvent, string camera_ipaddress, int nHTTPPort, string userid, string password);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetEventPortNumber(IntPtr hSEvent, ref int pnPort);  // Deprecated. use, SPIDER_GetTriggerPortNumber

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_SetEventPortNumber(IntPtr hSEvent, int nPort);  // Deprecated. use, SPIDER_StartTriggerServer

        /// <summary>
        /// Returns the count through pnCount, which leaves the int result free for a status code
        /// that GetErrorString can label.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetSetupCount(IntPtr hSEvent, ref int pnCount);

        /// <summary>
        /// Reads one setup entry by position (nIndex), while the delete and notify calls below take
        /// eId.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetSetupInfo(IntPtr hSEvent, int nIndex, ref ST_CTRL_SEVENT_SETUP_INFO pstInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_SetSetupInfo(IntPtr hSEvent, ST_CTRL_SEVENT_SETUP_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_AddSetupInfo(IntPtr hSEvent, ST_CTRL_SEVENT_SETUP_INFO stInfo);

        /// <summary>
        /// Deletes by eId, not by the nIndex that SPIDER_Event_GetSetupInfo takes.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_DeleteSetupInfo(IntPtr hSEvent, int eId);

        /// <summary>
        /// eId picks the setup entry, and stInfo is copied by value.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_SetSetupNotify(IntPtr hSEvent, int eId, ST_CTRL_SEVENT_SETUP_NOTIFY stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_AddSetupNotify(IntPtr hSEvent, int eId, ST_CTRL_SEVENT_SETUP_NOTIFY stInfo);

        /// <summary>
        /// Takes two ids: eId for the setup entry and nId for the notify entry.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_DeleteSetupNotify(IntPtr hSEvent, int eId, int nId);

        /// <summary>
        /// The window and event handles are passed as raw IntPtr numbers, so whatever they refer to
        /// has to stay valid until SPIDER_Event_Stop.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_Start(IntPtr hSEvent, IntPtr hNotifyWnd, IntPtr hNotifyEvent);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_Stop(IntPtr hSEvent);

        /// <summary>
        /// Both GetEventStatus overloads bind to the same native export name. C# picks one by the
        /// ref struct type, and only the marshaled layout of pInfo differs between them.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetEventStatus(IntPtr hSEvent, ref int pnStatus, ref ST_CTRL_SEVENT_STATUS pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetEventStatus(IntPtr hSEvent, ref int pnStatus, ref ST_CTRL_SEVENT_STATUS_EX pInfo);

        /// <summary>
        /// No length goes with the buffer, so it must already be large enough for the whole
        /// attachment. A byte[] is blittable, so it is pinned and native writes land in it
        /// directly.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetAttachFileData(IntPtr hSEvent, byte [] pFileData);

        /// <summary>
        /// The count comes back as a 4-byte uint by ref.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetQueueCount(IntPtr hSEvent, ref uint pnCount);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_FlushQueue(IntPtr hSEvent);

        /// <summary>
        /// ST_POS is blittable, so each ref passes the address of the caller's variable, and
        /// results appear there without a separate copy-back.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetTriggerCaptureInfo(IntPtr hSEvent, ref ST_POS pstOffset0, ref ST_POS pstOffset1, ref ST_POS pstOffset2);   // Deprecated. use , SPIDER_StartTriggerServer

        /// <summary>
        /// The three offsets go by value, 8 bytes each.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_SetTriggerCaptureInfo(IntPtr hSEvent, ST_POS stOffset0, ST_POS stOffset1, ST_POS stOffset2);  // Deprecated. use , SPIDER_StartTriggerServer

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_SetTriggerCaptureEvent(IntPtr hSEvent, int nChannel); // Deprecated. use , SPIDER_StartTriggerServer

        /// <summary>
        /// The polling info struct is passed by ref.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetEventPolling(IntPtr hsEvent, ref ST_CTRL_EVENT_POLLING_INFO pInfo);

        /// <summary>
        /// [In, Out] makes the copy-in and copy-out explicit. nLength tells the library the buffer
        /// size, so it should not exceed pBuffer.Length.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Event_GetPollingData(IntPtr hsEvent, [In, Out] byte[] pBuffer, int nLength);  // Deprecated. use , SPIDER_StartTriggerServer


        /* Restful Trigger Server */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SPIDER_InitTriggerServer();


        /// <summary>
        /// Parameterless counterpart of SPIDER_InitTriggerServer.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SPIDER_UninitTriggerServer();


        /// <summary>
        /// Returns the IntPtr that SPIDER_StopTriggerServer, SPIDER_GetTriggerPortNumber and
        /// SPIDER_GetTriggerImage take.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SPIDER_StartTriggerServer(IntPtr hNotifyWnd, int nPort);


        /// <summary>
        /// Ends a server started by SPIDER_StartTriggerServer.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StopTriggerServer(IntPtr hTrigger);


        /// <summary>
        /// The port comes back through a ref int.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTriggerPortNumber(IntPtr hTrigger, ref int pnPort);

        /// <summary>
        /// cam_ip and file_name are writable ANSI buffers sized by their Capacity. file_size
        /// travels by ref, and file_data is pinned with [In, Out].
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTriggerImage(IntPtr hTrigger, StringBuilder cam_ip, StringBuilder file_name, ref uint file_size, [In, Out] byte[] file_data);


        /* etc..trigger*/
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_ConvertYUV420ToRGB24(byte[] pYUV, uint nLen, uint nWidth, uint nHeight, byte[] pRGB);



        /* SYSLOG */
        public enum ENUM_SYSLOG_FACILITY : int
        {
            /// <summary>
            /// Only the first member is numbered; each later member counts up by one, so
            /// E_FAC_CLOCK is 15, E_FAC_LOCALUSE0 is 16 and E_FAC_LOCALUSE7 is 23.
            /// </summary>
            E_FAC_KERNEL = 0,        // kernel message
            E_FAC_USER,              // user-level message
            E_FAC_MAIL,              //   mail system
            E_FAC_SYSTEMDAEMON,      //   system daemons
            E_FAC_AUTH,              //   secirity/authori message  (DO NOT USE!)
            E_FAC_SYSLOG,            //   messages generated internally by syslog daemon
            E_FAC_LPDAEMON,          //   line printer subsystem
            E_FAC_NEWSUBSYS,         //   network news subsystem
            E_FAC_UUCPSUBSYS,        //   UUCP system
            E_FAC_CROND,             //   clock daemon
            E_FAC_SECURITY,          //  security/authori messages (DO NOTUSE)
            E_FAC_FTPD,              //  FTP daemon
            E_FAC_NTPD,              //  NTP subsystem
            E_FAC_LOGAUDIT,          //  log audit (DO NOTUSE)
            E_FAC_LOGALERT,          //  log alert (DO NOTUSE)
            E_FAC_CLOCK,             //  clock daemon
            E_FAC_LOCALUSE0,         // reserved for local use
            E_FAC_LOCALUSE1,         // reserved for local use
            E_FAC_LOCALUSE2,         // reserved for local use
            E_FAC_LOCALUSE3,         // reserved for local use
            E_FAC_LOCALUSE4,         // reserved for local use
            E_FAC_LOCALUSE5,         // reserved for local use
            E_FAC_LOCALUSE6,         // reserved for local use
            E_FAC_LOCALUSE7          // reserved for local use

        } 

        /// <summary>
        /// An explicit 0 then implicit steps of one, so E_SEV_DEBUG is 7. Smaller values mark more
        /// severe messages, so the test severity &lt;= E_SEV_WARNING keeps codes 0 to 4.
        /// </summary>
        public enum ENUM_SYSLOG_SEVERITY : int
        {
	        E_SEV_EMERGENCY = 0,    // system is unusable
	        E_SEV_ALERT,			// action must be taken immediately
	        E_SEV_CRITICAL,			// critical conditions
	        E_SEV_ERROR,			// error conditions
	        E_SEV_WARNING,			// warning conditions
	        E_SEV_NOTICE,			// normal but signicicant condition
	        E_SEV_INFORMATIONAL,     // informational messages
	        E_SEV_DEBUG				// debug-level messages 
        } ;

        /// <summary>
        /// Parameterless start-up for the syslog group; SPIDER_UninitSyslogServer is its
        /// counterpart.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SPIDER_InitSyslogServer();

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SPIDER_UninitSyslogServer();

        /// <summary>
        /// Returns the IntPtr that the syslog stop, port and data calls take.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SPIDER_StartSyslogServer(IntPtr hNotifyWnd, int nPort);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StopSyslogServer(IntPtr hSyslog);


        /// <summary>
        /// The port comes back through a ref int.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetSyslogPortNumber(IntPtr hSyslog, ref int pnPort);

        /// <summary>
        /// Both enums have an int base, so their refs cross as 4-byte ints. cam_ip and pszMessage
        /// are ANSI buffers sized by their Capacity, and msg_len travels by ref.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetSyslogData(IntPtr hSyslog,
                                                      StringBuilder cam_ip, ref ENUM_SYSLOG_FACILITY pFacility, ref ENUM_SYSLOG_SEVERITY pSeverity, ref uint msg_len, StringBuilder pszMessage);


        
        /* Streaming */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SPIDER_InitStreaming();


        /// <summary>
        /// Parameterless counterpart of SPIDER_InitStreaming.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SPIDER_UninitStreaming();
        
        /// <summary>
        /// One of two ways to open a stream. This form reports through a window handle and an event
        /// handle, while the Ex form takes a context pointer and a frame callback. Both return the
        /// IntPtr that the other stream calls take.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SPIDER_CreateStreamingHandle(IntPtr hNotifyWnd, IntPtr hNotifyEvent, string rtspAddress, string UserID, string Password, int nTransportType, int nDecompressType, int nChannelIndex, int nHTTPPort);


        /// <summary>
        /// The marshaler keeps fpFrameCallback alive only for the duration of this call. The caller
        /// must keep a reference to the delegate until the stream is destroyed, or native code may
        /// call into a collected delegate.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SPIDER_CreateStreamingHandleEx(IntPtr pContext, FRAMECALLBACK fpFrameCallback, string rtspAddress, string UserID, string Password, int nTransportType, int nDecompressType, int nChannelIndex, int nHTTPPort);


        /// <summary>
        /// Releases a handle from either create call.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DestroyStreamingHandle(IntPtr hStream);


        /// <summary>
        /// Writable ANSI buffers with no lengths, so each Capacity must cover the text written
        /// back.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamingParameter(IntPtr hStream, StringBuilder rtspAddress, StringBuilder UserID, StringBuilder Password, ref int pnTransportType);


        /// <summary>
        /// Changes the window and event handles an existing stream reports through;
        /// SPIDER_GetStreamingMethod reads them back through ref IntPtr.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStreamingMethod(IntPtr hStream, IntPtr hNotifyWnd, IntPtr hEvent);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamingMethod(IntPtr hStream, ref IntPtr phNotifyWnd, ref IntPtr phEvent);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StartStreaming(IntPtr hStream);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StopStreaming(IntPtr hStream);

        /// <summary>
        /// Takes milliseconds, unlike SPIDER_SetStreamingTimeout's seconds: a 5-second limit is
        /// 5000 here and 5 there.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StopStreamingEx(IntPtr hStream, uint nTimeOutMilliSec);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStreamingTimeout(IntPtr hStream, uint nTimeoutSec);

        /// <summary>
        /// pFrameData has no length argument, so it must already be large enough for the frame.
        /// pnDataType holds an ENUM_DATA_TYPE or FRAME_INFO value, and pbAudio crosses as a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetFrameData(IntPtr hStream, ref int pnDataType, ref uint pnFrameLength, byte[] pFrameData, ref bool pbAudio);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetResolution(IntPtr hStream, ref uint pWidth, ref uint pHeight);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetQueuedFrameCount(IntPtr hStream, ref uint pnCount);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_FlushQueuedFrames(IntPtr hStream);	// call after creation

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StartAVIWrite(IntPtr hStream, StringBuilder pstrFileName);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StopAVIWrite(IntPtr hStream);

        /// <summary>
        /// A bool return is read as a 4-byte Win32 BOOL by default, so any nonzero result becomes
        /// true.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SPIDER_IsAVIWriting(IntPtr hStream);
        /// <summary>
        /// Also returns a 4-byte BOOL. The type and length come back through the two ref
        /// parameters, which gives one way to size the buffer for SPIDER_GetFrameData.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SPIDER_GetFrameSize(IntPtr hStream, ref int pnDataType, ref uint pnFrameLength);	

        /// <summary>
        /// bMerge crosses as a 4-byte BOOL.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SPIDER_SetH264SPIFrameMerge(IntPtr hStream,bool bMerge);


        /* Camera Management */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SPIDER_CreateCameraHandle(string ipaddr, int nHTTPPort, string userid, string password);

        /// <summary>
        /// Same buffer rule as SPIDER_GetStreamingParameter: each StringBuilder's Capacity sets its
        /// buffer size.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCameraConnectParameter(IntPtr hCamera, StringBuilder ipaddr, ref int pnHTTPPort, StringBuilder userid, StringBuilder password);

        /// <summary>
        /// After this call the IntPtr no longer refers to a camera and must not be passed to any
        /// hCamera call.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DestroyCameraHandle(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_IsConnectable(IntPtr hCamera, int nTimeOut);

        /// <summary>
        /// URL has no length argument. The transport struct notes 127 characters for a stream URL,
        /// so a Capacity of 128 covers that limit plus its terminator.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamingURL(IntPtr hCamera, int nStreamIndex, StringBuilder URL);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetDeviceInfo(IntPtr hCamera, ref ST_SPIDER_DEVICE_INFO pstInfo);

        /// <summary>
        /// nNameLen travels separately from the ANSI copy of pszName, so a name such as "Front01"
        /// goes with 7.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetDeviceName(IntPtr hCamera, string pszName, int nNameLen);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetFeatureInfo(IntPtr hCamera, ref ST_SPIDER_FEATURE_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetFeatureInfo(IntPtr hCamera, ST_SPIDER_FEATURE_INFO stInfo);

        /// <summary>
        /// Returns the count as the int result, like the other parameterless Count calls on a
        /// camera handle; the matching Info call takes an index.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTextOverlayCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTextOverlayInfo(IntPtr hCamera, int nInfoIndex, ref ST_SPIDER_TEXT_INFO pInfo);

        /// <summary>
        /// The overlay to change is chosen only by fields inside the struct.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetTextOverlayInfo(IntPtr hCamera, ST_SPIDER_TEXT_INFO stInfo);
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetPrivacyMaskInfo(IntPtr hCamera, ref ST_SPIDER_PRIVACYMASK pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetPrivacyMaskInfo(IntPtr hCamera, ST_SPIDER_PRIVACYMASK stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetPrivacyMaskRegionCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetPrivacyMaskRegionInfo(IntPtr hCamera, int nInfoIndex, ref ST_SPIDER_PRIVACYMASK_REGION pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetPrivacyMaskRegionInfo(IntPtr hCamera, ST_SPIDER_PRIVACYMASK_REGION stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddPrivacyMaskRegionInfo(IntPtr hCamera, ST_SPIDER_PRIVACYMASK_REGION stInfo);

        /// <summary>
        /// Deletes by position (nInfoIndex), the same kind of index the Info call takes.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeletePrivacyMaskRegionInfo(IntPtr hCamera, int nInfoIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetMotionInfo(IntPtr hCamera, ref ST_SPIDER_MOTION pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetMotionInfo(IntPtr hCamera, ST_SPIDER_MOTION stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetMotionRegionCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetMotionRegionInfo(IntPtr hCamera, int nInfoIndex, ref ST_SPIDER_MOTION_REGION pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetMotionRegionInfo(IntPtr hCamera, ST_SPIDER_MOTION_REGION stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddMotionRegionInfo(IntPtr hCamera, ST_SPIDER_MOTION_REGION stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteMotionRegionInfo(IntPtr hCamera, int nInfoIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetAudioCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetAudioInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_AUDIO pInfo);

        /// <summary>
        /// No index is passed, and ST_SPIDER_AUDIO has no index field.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetAudioInfo(IntPtr hCamera, ST_SPIDER_AUDIO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamInfo(IntPtr hCamera, int nStreamIndex, ref Spider_Interface.ST_SPIDER_STREAM_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStreamInfo(IntPtr hCamera, ST_SPIDER_STREAM_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamTransportInfo(IntPtr hCamera, int nStreamIndex, ref ST_SPIDER_STREAM_TRANSPORT pInfo);

        /// <summary>
        /// Unlike SPIDER_SetStreamInfo, the stream is chosen here by nStreamIndex, not by a field
        /// inside the struct.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStreamTransportInfo(IntPtr hCamera, int nStreamIndex, ST_SPIDER_STREAM_TRANSPORT stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamVideoInfo(IntPtr hCamera, int nStreamIndex, ref Spider_Interface.ST_SPIDER_STREAM_VIDEO pInfo);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStreamVideoInfo(IntPtr hCamera, int nStreamIndex, ST_SPIDER_STREAM_VIDEO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamAudioInfo(IntPtr hCamera, int nStreamIndex, ref ST_SPIDER_STREAM_AUDIO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStreamAudioInfo(IntPtr hCamera, int nStreamIndex, ST_SPIDER_STREAM_AUDIO stInfo);

        /// <summary>
        /// Takes no stream index, unlike the Capa counts after it.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaResolutionCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaResolutionInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_STREAM_RESOLUTION_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaMaxResolution(IntPtr hCamera, ref ST_SPIDER_STREAM_RESOLUTION_INFO pstMaxResolution);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapabilityRangeInfo(IntPtr hCamera, int nStreamIndex, ref ST_SPIDER_STREAM_CAPABILITY pInfo);

        /// <summary>
        /// From here, each Capa count takes a stream index, and its matching Info call adds an
        /// option index and writes one int through pnOption.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaProtocolCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaProtocolInfo(IntPtr hCamera, int nStreamIndex, int nProtocolIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaRTPTransportTypeCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaRTPTransportTypeInfo(IntPtr hCamera, int nStreamIndex, int nTypeIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoInputChIDCount(IntPtr hCamera, int nStreamIndex);

        /// <summary>
        /// pszOption carries no length. ST_SPIDER_STREAM_VIDEO notes 15 characters for the input
        /// channel ID, so a Capacity of 16 covers that plus its terminator.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoInputChIDInfo(IntPtr hCamera, int nStreamIndex, int nIDIndex, StringBuilder pszOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoCodecTypeCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoCodecTypeInfo(IntPtr hCamera, int nStreamIndex, int nTypeIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoScanTypeCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoScanTypeInfo(IntPtr hCamera, int nStreamIndex, int nTypeIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoQualityTypeCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaVideoQualityTypeInfo(IntPtr hCamera, int nStreamIndex, int nTypeIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaMaxFrameRateCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaMaxFrameRateInfo(IntPtr hCamera, int nStreamIndex, int nRateIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaRotationCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaRotationInfo(IntPtr hCamera, int nStreamIndex, int nRotateIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaSnapImageTypeCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaSnapImageTypeInfo(IntPtr hCamera, int nStreamIndex, int nTypeIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioInputChIDCount(IntPtr hCamera, int nStreamIndex);

        /// <summary>
        /// Same StringBuilder rule as for the video input channel IDs.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioInputChIDInfo(IntPtr hCamera, int nStreamIndex, int nIDIndex, StringBuilder pszOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioCompressTypeCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioCompressTypeInfo(IntPtr hCamera, int nStreamIndex, int nTypeIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioBitRateCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioBitRateInfo(IntPtr hCamera, int nStreamIndex, int nRateIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioSampleRateCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioSampleRateInfo(IntPtr hCamera, int nStreamIndex, int nRateIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioResolutionCount(IntPtr hCamera, int nStreamIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamCapaAudioResolutionInfo(IntPtr hCamera, int nStreamIndex, int nResIndex, ref int pnOption);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetUserAccountCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetUserAccountInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_USER_ACCOUNT_INFO pInfo);

        /// <summary>
        /// uIndex is marked read only in the struct, yet it is the only account index this call
        /// receives.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetUserAccountInfo(IntPtr hCamera, ST_SPIDER_USER_ACCOUNT_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddUserAccountInfo(IntPtr hCamera, ST_SPIDER_USER_ACCOUNT_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteUserAccountInfo(IntPtr hCamera, int nInfoIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTimeInfo(IntPtr hCamera, ref ST_SPIDER_TIME_INFO pstInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetTimeInfo(IntPtr hCamera, ST_SPIDER_TIME_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTimeNTPServerCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTimeNTPServerInfo(IntPtr hCamera, int nNTPServerIndex, ref ST_SPIDER_TIME_NTPSERVER_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetTimeNTPServerInfo(IntPtr hCamera, ST_SPIDER_TIME_NTPSERVER_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddTimeNTPServerInfo(IntPtr hCamera, ST_SPIDER_TIME_NTPSERVER_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteTimeNTPServerInfo(IntPtr hCamera, int nInfoIndex);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetEventTriggerCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetEventTriggerInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_EVENT_TRIGGER_INFO pInfo);

        /// <summary>
        /// The trigger goes by value; the notify data goes by pointer with nCount alongside.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetEventTriggerInfo(IntPtr hCamera, ST_SPIDER_EVENT_TRIGGER_INFO stInfo, int nCount, ref ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddEventTriggerInfo(IntPtr hCamera, ST_SPIDER_EVENT_TRIGGER_INFO stInfo, int nCount, ref ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteEventTriggerInfo(IntPtr hCamera, int nInfoIndex);

        /// <summary>
        /// Takes a trigger index, so notify entries are counted per trigger.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetEventTriggerNotifyCount(IntPtr hCamera, int nTriggerIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetEventTriggerNotifyInfo(IntPtr hCamera, int nTriggerIndex, UInt32 nNotifyIndex, ref ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO pInfo);	// totla size is 36 byte, flush gap 4 byte is added after u16SequenceNum

        /// <summary>
        /// nTriggerIndex picks the trigger; the notify entry is passed by value with no notify
        /// index argument.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetEventTriggerNotifyInfo(IntPtr hCamera, int nTriggerIndex, ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddEventTriggerNotifyInfo(IntPtr hCamera, int nTriggerIndex, ST_SPIDER_EVENT_TRIGGER_NOTIFY_INFO stInfo);

        /// <summary>
        /// Two indexes: the trigger first, then the notify entry.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteEventTriggerNotifyInfo(IntPtr hCamera, int nTriggerIndex, int nNotifyIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetEventScheduleInfo(IntPtr hCamera, ref ST_SPIDER_EVENT_SCHEDULE_INFO pInfo);

        /// <summary>
        /// The schedule flag goes by value, and the times go by pointer with nCount. Since the time
        /// struct is blittable, passing ref to an array's first element hands over the array's
        /// address.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetEventScheduleInfo(IntPtr hCamera, ST_SPIDER_EVENT_SCHEDULE_INFO stInfo, int nCount, ref ST_SPIDER_EVENT_SCHEDULE_TIME_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetEventScheduleTimeCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetEventScheduleTimeInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_EVENT_SCHEDULE_TIME_INFO pInfo);

        /// <summary>
        /// The array is blittable, so it is pinned rather than copied. The native side gets only a
        /// pointer, so nCount must not exceed pInfo.Length.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetEventScheduleTimeInfo(IntPtr hCamera, int nCount, ST_SPIDER_EVENT_SCHEDULE_TIME_INFO[] pInfo);


        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNotificationInfo(IntPtr hCamera, ref ST_SPIDER_EVENT_NOTIFICATION pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNotificationInfo(IntPtr hCamera, ST_SPIDER_EVENT_NOTIFICATION stInfo);

        /// <summary>
        /// The mailing, FTP and HTTP lists follow the same count, info, set, add and delete
        /// pattern; set and add take no index argument.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNotificationMailingCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNotificationMailingInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_EVENT_NOTIFICATION_MAILING pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNotificationMailingInfo(IntPtr hCamera, ST_SPIDER_EVENT_NOTIFICATION_MAILING stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddNotificationMailingInfo(IntPtr hCamera, ST_SPIDER_EVENT_NOTIFICATION_MAILING stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteNotificationMailingInfo(IntPtr hCamera, int nInfoIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNotificationFTPCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNotificationFTPInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_EVENT_NOTIFICATION_FTP pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNotificationFTPInfo(IntPtr hCamera, ST_SPIDER_EVENT_NOTIFICATION_FTP stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddNotificationFTPInfo(IntPtr hCamera, ST_SPIDER_EVENT_NOTIFICATION_FTP stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteNotificationFTPInfo(IntPtr hCamera, int nInfoIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNotificationHTTPCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNotificationHTTPInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_EVENT_NOTIFICATION_HTTP pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNotificationHTTPInfo(IntPtr hCamera, ST_SPIDER_EVENT_NOTIFICATION_HTTP stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddNotificationHTTPInfo(IntPtr hCamera, ST_SPIDER_EVENT_NOTIFICATION_HTTP stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteNotificationHTTPInfo(IntPtr hCamera, int nInfoIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkCount(IntPtr hCamera);

        /// <summary>
        /// From here, the network calls take nNetworkIndex right after the handle;
        /// SPIDER_GetNetworkCount above takes none.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkInfo(IntPtr hCamera, int nNetworkIndex, ref ST_SPIDER_NETWORK_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkIPAddrInfo(IntPtr hCamera, int nNetworkIndex, ref ST_SPIDER_NETWORK_IPADDR_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNetworkIPAddrInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_IPADDR_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkDiscoveryInfo(IntPtr hCamera, int nNetworkIndex, ref ST_SPIDER_NETWORK_DISCOVERY_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNetworkDiscoveryInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_DISCOVERY_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkSyslogInfo(IntPtr hCamera, int nNetworkIndex, ref ST_SPIDER_NETWORK_SYSLOG_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNetworkSyslogInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_SYSLOG_INFO stInfo);

        /// <summary>
        /// The syslog server calls add a second index after nNetworkIndex.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkSyslogServerCount(IntPtr hCamera, int nNetworkIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkSyslogServerInfo(IntPtr hCamera, int nNetworkIndex, int nIndex, ref ST_SPIDER_NETWORK_SYSLOG_SERVER pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNetworkSyslogServerInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_SYSLOG_SERVER stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddNetworkSyslogServerInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_SYSLOG_SERVER stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteNetworkSyslogServerInfo(IntPtr hCamera, int nNetworkIndex, int nServerIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkIPFilterInfo(IntPtr hCamera, int nNetworkIndex, ref ST_SPIDER_NETWORK_IPFILTER pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNetworkIPFilterInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_IPFILTER stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkIPFilterAddressCount(IntPtr hCamera, int nNetworkIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetNetworkIPFilterAddressInfo(IntPtr hCamera, int nNetworkIndex, int nIndex, ref ST_SPIDER_NETWORK_IPFILTER_ADDRESS pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetNetworkIPFilterAddressInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_IPFILTER_ADDRESS stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddNetworkIPFilterAddressInfo(IntPtr hCamera, int nNetworkIndex, ST_SPIDER_NETWORK_IPFILTER_ADDRESS stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteNetworkIPFilterAddressInfo(IntPtr hCamera, int nNetworkIndex, int nAddressIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStorageVolumeCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStorageVolumeInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_STORAGE_VOLUME_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStorageVolumeStatus(IntPtr hCamera, int nIndex, ref ST_SPIDER_STORAGE_VOLUME_STATUS pInfo);

        /// <summary>
        /// Files are counted per storage index.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStorageVolumeFileCount(IntPtr hCamera, int nStorageIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStorageVolumeFileInfo(IntPtr hCamera, int nStorageIndex, int nIndex, ref ST_SPIDER_STORAGE_VOLUME_FILE_INFO pInfo);

        /// <summary>
        /// ref byte passes one address. Because byte is blittable, passing ref buffer[0] hands over
        /// the start of a byte array, and ullBufferLength gives its size. The result is Int64,
        /// wider than the int results elsewhere.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int64 SPIDER_GetStorageVolumeFileData(IntPtr hCamera, int nStorageIndex, int nIndex, ref byte pBuffer, Int64 ullBufferLength);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteStorageVolumeFile(IntPtr hCamera, int nStorageIndex, int nIndex);


        /* Custom Trigger Management */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomTriggerSoftwareEvent(IntPtr hCamera, int nTimeOut);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomTriggerInfo(IntPtr hCamera, ref Spider_Interface.ST_SPIDER_CUSTOM_TRIGGER_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomTriggerInfo(IntPtr hCamera, ST_SPIDER_CUSTOM_TRIGGER_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomTriggerParamCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomTriggerParamInfo(IntPtr hCamera, int nIndex, ref Spider_Interface.ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomTriggerParamInfo(IntPtr hCamera, Spider_Interface.ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_AddCustomTriggerParamInfo(IntPtr hCamera, ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_DeleteCustomTriggerParamInfo(IntPtr hCamera, int nInfoIndex);


        /* Custom Strobe Management */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomStrobeCount(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomStrobeInfo(IntPtr hCamera, int nIndex, ref ST_SPIDER_CUSTOM_STROBE_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomStrobeInfo(IntPtr hCamera, ST_SPIDER_CUSTOM_STROBE_INFO stInfo);


        /* Custom MISC Management */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomMisc(IntPtr hCamera, ref ST_SPIDER_CUSTOM_MISC pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomMisc(IntPtr hCamera, ST_SPIDER_CUSTOM_MISC stInfo);

        /// <summary>
        /// The region goes as x, y, w, h (origin plus size), not as two corners as in
        /// ST_SPIDER_CUSTOM_AUTO_EXPOSURE_AREA. The brightness comes back by ref.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomBright(IntPtr hCamera, int x, int y, int w, int h, ref int pnbrightness, int nTimeOut);
        
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomStorageVolume(IntPtr hCamera, ref ST_SPIDER_CUSTOM_STORAGE_VOLUME pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomStorageCtrl(IntPtr hCamera, ref ST_SPIDER_CUSTOM_STORAGE_CTRL pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomStorageCtrl(IntPtr hCamera, ST_SPIDER_CUSTOM_STORAGE_CTRL stInfo);

        /// <summary>
        /// Enum values passed by ref cross as their underlying integer.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomAspectRatio(IntPtr hCamera, ref ENUM_SPIDER_CUSTOM_ASPECTRATIO peIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomAspectRatio(IntPtr hCamera, ENUM_SPIDER_CUSTOM_ASPECTRATIO eIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomLinkSpeed(IntPtr hCamera, ref ENUM_SPIDER_CUSTOM_LINKSPEED peIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomLinkSpeed(IntPtr hCamera, ENUM_SPIDER_CUSTOM_LINKSPEED eIndex);

        /// <summary>
        /// A ref bool crosses as a 4-byte BOOL, as do the bool arguments.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomSuppressColorNightMode(IntPtr hCamera, ref bool pbEnable);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomSuppressColorNightMode(IntPtr hCamera, bool bEnable);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomAutoClip(IntPtr hCamera, ref ST_SPIDER_CUSTOM_AUTOCLIP pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomAutoClip(IntPtr hCamera, ST_SPIDER_CUSTOM_AUTOCLIP stInfo);


        /* Talk Back Management */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetTalkInfo(IntPtr hCamera, ref ST_SPIDER_TALK_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetTalkInfo(IntPtr hCamera, ST_SPIDER_TALK_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StartTalking(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StopTalking(IntPtr hCamera);

        /// <summary>
        /// The path crosses as ANSI, so characters outside the current code page cannot pass
        /// unchanged.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_StartFileTalking(IntPtr hCamera, string PCMRawPath);

        /// <summary>
        /// Same lifetime rule as the frame callback: keep fpTalkCallback referenced for as long as
        /// the library may call it.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetTalkNotify(IntPtr hCamera, IntPtr pContext, TALKCALLBACK fpTalkCallback);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomDeimpulse(IntPtr hCamera, ref bool pbEnable);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomDeimpulse(IntPtr hCamera, bool bEnable);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomDenoise(IntPtr hCamera, ref ST_SPIDER_CUSTOM_DENOISE pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomDenoise(IntPtr hCamera, ST_SPIDER_CUSTOM_DENOISE stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomJPGQuality(IntPtr hCamera, ref ST_SPIDER_CUSTOM_JPG_QUALITY pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomJPGQuality(IntPtr hCamera, ST_SPIDER_CUSTOM_JPG_QUALITY stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomProductType(IntPtr hCamera, ref ST_SPIDER_CUSTOM_PRODUCT_TYPE pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomAutoExposureArea(IntPtr hCamera, ref ST_SPIDER_CUSTOM_AUTO_EXPOSURE_AREA pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomAutoExposureArea(IntPtr hCamera, ST_SPIDER_CUSTOM_AUTO_EXPOSURE_AREA stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetCustomISP(IntPtr hCamera, ref ST_SPIDER_CUSTOM_ISP pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetCustomISP(IntPtr hCamera, ST_SPIDER_CUSTOM_ISP stInfo);

        /* Device Management */
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_Reboot(IntPtr hCamera);

        /// <summary>
        /// pnLength goes by ref and the array is pinned with [In, Out]. The array must be at least
        /// as long as the length passed in.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_ExportConfig(IntPtr hCamera, ref int pnLength, [In, Out] byte[] pFileData);
        
        /// <summary>
        /// nLength goes by value and should not exceed pFileData.Length.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_ImportConfig(IntPtr hCamera, int nLength, byte[] pFileData);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetSnapShotImage(IntPtr hCamera, ref int pnLength, [In, Out] byte[] pFileData);	// JPEG data copy use this function

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetChannelSnapShotImage(IntPtr hCamera, ref int pnLength, [In, Out] byte[] pFileData, int nChannel);	// JPEG data copy use this function
        
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetSerialPortInfo(IntPtr hCamera, ref ST_SPIDER_SERIAL_PORT_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetSerialPortInfo(IntPtr hCamera, ST_SPIDER_SERIAL_PORT_INFO stInfo);

        /// <summary>
        /// The command crosses as a zero-terminated ANSI string with no length argument.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetSerialPortCommand(IntPtr hCamera, string command);

        /// <summary>
        /// protocol is a writable ANSI buffer sized by its Capacity.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetRS485Info(IntPtr hCamera, ref int pnAddress, StringBuilder protocol);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetRS485Info(IntPtr hCamera, int nAddress, string protocol);

        /// <summary>
        /// int is blittable, so ref to the first element of an int array passes that array's
        /// address.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetSensorUpMaxList(IntPtr hCamera, ref int pnCount, ref int pnMaxValueList);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetSensorUpInfo(IntPtr hCamera, ref bool pbEnable, ref int pnMaxValue);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetSensorUpInfo(IntPtr hCamera, bool bEnable, int nMaxValue);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetMultiChannelCount(IntPtr hCamera, ref int pnCount);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetMultiChannelView(IntPtr hCamera, ENUM_MULTI_CHANNEL_INDEX eIndex);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetMultiChannelSync(IntPtr hCamera);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStreamROI(IntPtr hCamera, ref ST_SPIDER_STREAM_ROI_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStreamROI(IntPtr hCamera, ST_SPIDER_STREAM_ROI stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetThermalSpotInfo(IntPtr hCamera, ref ST_SPIDER_THERMAL_SPOT_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetThermalSpot(IntPtr hCamera, ST_SPIDER_THERMAL_SPOT stInfo);

        /// <summary>
        /// The enable flag is a ref int, not a bool, so it crosses as a plain 4-byte value; test it
        /// against 0 on return.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetVideoOutput(IntPtr hCamera, ref int pbEnabled, ref VIDEO_OUTPUT_FORMAT pVideoOutputFmt);

        /// <summary>
        /// bEnabled is an int here, so pass 0 or 1 rather than relying on a bool conversion.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetVideoOutput(IntPtr hCamera, int bEnabled, VIDEO_OUTPUT_FORMAT VideoOutputFmt);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetDDNS(IntPtr hCamera, ref ST_SPIDER_CUSTOM_DDNS pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetDDNS(IntPtr hCamera, ST_SPIDER_CUSTOM_DDNS stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetResolutionChange(IntPtr hCamera, ref RESOLUTION_SIZE pResolutionSize);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetResolutionChange(IntPtr hCamera, RESOLUTION_SIZE ResolutionSize);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetDefog(IntPtr hCamera, ref DEFOG_TYPE pDefogType);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetDefog(IntPtr hCamera, DEFOG_TYPE DefogType);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetDigitalInput(IntPtr hCamera, ref ST_SPIDER_DIGITAL_INPUTS pInfo);

        /// <summary>
        /// Reading uses ST_SPIDER_DIGITAL_INPUTS, but writing uses ST_SPIDER_DIGITAL_INPUT_INFO,
        /// whose 16-element name array must be filled before the call.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetDigitalInput(IntPtr hCamera, ST_SPIDER_DIGITAL_INPUT_INFO stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetDigitalOutput(IntPtr hCamera, ref ST_SPIDER_DIGITAL_OUTPUTS pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetDigitalOutput(IntPtr hCamera, ST_SPIDER_DIGITAL_OUTPUT_INFO stInfo);

        /// <summary>
        /// The interval is in milliseconds and the duration in seconds, so 500 and 10 mean half a
        /// second and ten seconds.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetDigitalOutputToggling(IntPtr hCamera, UInt32 nID, bool bEnable, int nlIntervalMilliSec, int nlMaxDurationSec);

        /// <summary>
        /// bActive is an int, not a bool, so pass 0 or 1.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_ExeDigitalOutput(IntPtr hCamera, UInt32 nID, int bActive);

        /// <summary>
        /// pszUserName is a writable ANSI buffer; no password parameter comes back.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetPPPoE(IntPtr hCamera, StringBuilder pszUserName);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetPPPoE(IntPtr hCamera, string pszUserName, string pszPwd);

        /// <summary>
        /// Four streams by fixed position, stream 0 to stream 3, each returned by ref.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetIFrameItv(IntPtr hCamera, ref int pnlStream0, ref int pnlStream1, ref int pnlStream2, ref int pnlStream3);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetIFrameItv(IntPtr hCamera, int nlStream0, int nlStream1, int nlStream2, int nlStream3);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetAutoGainCtrl(IntPtr hCamera, ref AUTO_GAIN_TYPE pAutoGainType);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetAutoGainCtrl(IntPtr hCamera, AUTO_GAIN_TYPE AutoGainType);

        /// <summary>
        /// pbEnable is a ref int, not a bool.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetPrePostRecord(IntPtr hCamera, ref int pbEnable, ref RECORD_TYPE pRecordType);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetPrePostRecord(IntPtr hCamera, int bEnable, RECORD_TYPE RecordType);

        /// <summary>
        /// Two ref int flags and one ANSI buffer sized by its Capacity.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetSNMP(IntPtr hCamera, ref int pbEnable, ref int pbCstEnable, StringBuilder pszCstIPAddr);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetSNMP(IntPtr hCamera, int bEnable, int bCstEnable,string  pszCstIPAddr);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStrobeNightOnly(IntPtr hCamera, ref int pbEnable);
        
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStrobeNightOnly(IntPtr hCamera, int  bEnable);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetStrobeStrength(IntPtr hCamera, ref int pnlValue);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetStrobeStrength(IntPtr hCamera, int nlValue);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetThermalCtrlInfo(IntPtr hCamera, ref ST_SPIDER_THERMAL_COMPONENTS pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetThermalCtrlValue(IntPtr hCamera, ref ST_SPIDER_THERMAL_CTRL_ADV pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetThermalCtrlValue(IntPtr hCamera, ST_SPIDER_THERMAL_CTRL_ADV stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetThermalEntireRegionAlarm(IntPtr hCamera, ref ST_SPIDER_THERMAL_ALARM pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetThermalEntireRegionAlarm(IntPtr hCamera, ST_SPIDER_THERMAL_ALARM stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetThermalRegionInfo(IntPtr hCamera, ref ST_SPIDER_THERMAL_REGION_INFO pInfo);

        /// <summary>
        /// Takes ST_SPIDER_THERMAL_REGION by value, while SPIDER_GetThermalRegionInfo fills
        /// ST_SPIDER_THERMAL_REGION_INFO.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetThermalRegion(IntPtr hCamera, ST_SPIDER_THERMAL_REGION stInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetThermalRegionTemp(IntPtr hCamera, ref ST_SPIDER_THERMAL_REGION_TEMP_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_GetThermalCorrectInfo(IntPtr hCamera, ref ST_SPIDER_THERMAL_CORRECT_INFO pInfo);

        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_SetThermalCorrectInfo(IntPtr hCamera, ST_SPIDER_THERMAL_CORRECT_INFO stInfo);

        /// <summary>
        /// Takes only the camera handle.
        /// </summary>
        [DllImport(".\\SpiderCtrl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SPIDER_ExeThermalNUC(IntPtr hCamera);



        /* local inner function */
        public static string GetErrorString(int lret)
        {
            // Starts empty, but every case and the default assign it, so the empty value is never
            // returned.
            string the_str = "";

            // Casting an int to the enum never throws, so any value reaches the switch, and a code
            // with no case falls to the default label.
            switch ((ENUM_CTRL_RESULT_CODE)lret)
            {
                case ENUM_CTRL_RESULT_CODE.E_CTRL_INVALID_CAMERA_HANDLE:
                    // Trailing tabs pad the labels so that text printed after them lines up; call
                    // TrimEnd() when only the bare name is needed.
                    the_str = "INVALID_CAMERA_HANDLE\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_NULL_ID:
                    the_str = "NULL_ID\t\t\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_NULL_ARGUMENT:
                    the_str = "NULL_ARGUMENT\t\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_FIND_ID:
                    the_str = "FAILED_FIND_ID\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_FIND_INDEX:
                    the_str = "FAILED_FIND_INDEX\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_SEND_PACKET:
                    the_str = "FAILED_SEND_PACKET\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_PARSING_RESPONSE:
                    the_str = "FAILED_PARSING_RESPONSE\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_AUTH_USER:
                    // This label carries a hint after its tab instead of padding.
                    the_str = "FAILED_AUTH_USER\t(not authorized user info. check user id & password)";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_NOT_SUPPORTED:
                    the_str = "NOT_SUPPORTED\t\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_BAD_REQUEST:
                    the_str = "BAD_REQUEST\t\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAIL:
                    the_str = "FAIL\t\t\t\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_INVALID_SERVER_HANDLE:
                    the_str = "INVALID_SERVER_HANDLE\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_CREATE_SOCK:
                    the_str = "Failed to Create Socket.\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_NODATA:
                    // Padded with spaces, not tabs; TrimEnd() removes these too.
                    the_str = "NO DATA or NO RESPONSE    ";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_CONNECT:
                    the_str = "Failed to connect\t\t\t";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_INVALID_EVENT_HANDLE:
                    // Neither this label nor the time-out label below has padding.
                    the_str = "Invalid Event Handle Value";
                    break;
                case ENUM_CTRL_RESULT_CODE.E_CTRL_FAILED_WAIT_RESPONSE:
                    the_str = "FAILED_WAIT_RESPONSE (time-out)";
                    break;
                default:
                    // Reached by any code that has no case above.
                    the_str = "FAIL (undefined)\t\t\t";
                    break;
            }

            return the_str;
        }

    } // Class Spider
}
