/*
 * Declares native interop types: a byte-packed account struct with fixed-size inline string
 * buffers, a video format enum, and a talk-notification callback delegate.
 */
using System;
using System.Runtime.InteropServices;
//=====================Spider_Interface=====================
namespace Spider_Interface
{
    //-----------------Struct-----------------
    // 서버 연결 정보 구조체 
    [StructLayout(LayoutKind.Sequential, Pack =1)]
    public struct ST_SPIDER_USER_ACCOUNT_INFO
    {
        /// <summary>
        /// SizeConst counts characters including the terminating null, so at most 9 characters
        /// survive marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string strID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string strUserName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string strUserPw;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string strProtocolID;
    };

    //-----------------Enum-----------------
    // NTSC/PAL
    public enum VIDEO_OUTPUT_FORMAT : int
    {
        /// <summary>
        /// Implicit values: NTSC is 0, PAL is 1.
        /// </summary>
        VIDEO_OUTPUT_FORMAT_NTSC,
        VIDEO_OUTPUT_FORMAT_PAL
    };

    //-----------------Delegate-----------------
    public delegate void TALKCALLBACK(IntPtr pContext, IntPtr hCamera, ENUM_TALK_NOTIFY_ID emTalkNotifyID);

}
