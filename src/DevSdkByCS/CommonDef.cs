/*
 * Declares the enums, fixed-layout structs and callback delegates that managed code shares with a
 * native device library. The structs use sequential layout with Pack = 4, so the marshaller places
 * fields in declaration order and aligns none past 4 bytes; adding, removing, reordering or
 * resizing a field shifts every later offset and breaks the match with native memory. Text fields
 * and tables are inline byte arrays sized by SizeConst rather than strings. Enums are plain
 * integer codes, and some of them are bit flags that can be ORed together.
 */
using System;
using System.Runtime.InteropServices;

namespace DevSdkByCS
{
    /// <summary>
    /// Value 0 is E_NULL_CHL_TYPE, so a default or zeroed CHANNEL_TYPE reads as the null type
    /// rather than as a real channel kind.
    /// </summary>
    public enum CHANNEL_TYPE
    {
        E_NULL_CHL_TYPE = 0,
        E_DIGITAL_CHL_TYPE = 1,
        E_ANALOG_CHL_TYPE = 2,
        E_ALARMOUT_CHL_TYPE = 3,
        E_SENSOR_CHL_TYPE = 4
    }

    /// <summary>
    /// The values run 0 to 4 in sequence and are not powers of two, so a status holds one state at
    /// a time and cannot be ORed.
    /// </summary>
    public enum CH_STATUS
    {
        CH_STATUS_FREE = 0,
        CH_STATUS_VLOSS = 1,
        CH_STATUS_DISCONNECT = 2,
        CH_STATUS_NO_AUTH = 3,
        CH_STATUS_RECORD = 4
    }

    /// <summary>
    /// Three 4-byte fields give a 12-byte native block with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_ALARM_STATUS_INFO
    {
        public uint iSize;
        public int chanl;
        public uint alarmType;
    }

    /// <summary>
    /// Four ushorts give an 8-byte block; x and y sit at offsets 0 and 2, cx and cy at 4 and 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_AREA
    {
        public ushort x;
        public ushort y;
        public ushort cx;
        public ushort cy;
    }

    /// <summary>
    /// Layout is bUse at 0, host at 4 to 259, dwPort at 260 and ID at 264, for 268 bytes in all.
    /// The host array must hold 256 bytes when this struct is marshaled, and a struct created with
    /// new leaves it null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_AUTO_REPORT
    {
        public uint bUse;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.U1)]
        public byte[] host;
        public uint dwPort;
        public uint ID;
    }

    /// <summary>
    /// Thirteen uints give 52 bytes. The four Mask fields follow the nine value fields, so new
    /// value fields cannot go at the end without moving the masks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_BASIC_CONFIG
    {
        public uint iSize;
        public uint videoFormat;
        public uint videoOut;
        public uint videoOutResolution;
        public uint VGARefresh;
        public uint screensaver;
        public uint deviceLanguage;
        public uint passwordCheck;
        public uint RecycleRecord;

        public uint videoFormatMask;
        public uint videoOutMask;
        public uint videoOutResolutionMask;
        public uint languageMask;
    }

    /// <summary>
    /// The two bytes and one ushort pack into exactly 4 bytes, with holdTime at offset 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_BUZZER_CONFIG
    {
        public byte enable;
        public byte recv;
        public ushort holdTime;
    }

    /// <summary>
    /// The name array is 132 bytes inline after two uints, giving 140 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_CHANNEL_CONFIG
    {
        public uint iSize;
        public uint hide;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 132, ArraySubType = UnmanagedType.U1)]
        public byte[] name;
    }

    /// <summary>
    /// Three uints give a 12-byte header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_CONFIG_BLOCK_HEAD
    {
        public uint biSize;
        public uint ItemNum;
        public uint netcfgver;
    }

    /// <summary>
    /// The four ushorts fill offsets 0 to 7, so len lands at offset 8 on its 4-byte boundary, for
    /// 12 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_CONFIG_ITEM_HEAD
    {
        public ushort itemID;
        public ushort num;
        public ushort subLen;
        public ushort recv;
        public uint len;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_CONFIG_ITEM_HEAD_EX
    {
        /// <summary>
        /// The inner header is embedded by value, not by reference, so start_pos sits at offset 12
        /// and the whole struct is 16 bytes.
        /// </summary>
        public DD_CONFIG_ITEM_HEAD item_head;
        public uint start_pos;
    }

    /// <summary>
    /// IDs come in groups that start at a multiple of 256 with a _BASE value, for example
    /// ENCODE_BASE = 1024 = 4 × 256. Items follow at base + 1, base + 2 and so on, and each group
    /// except the decoder group closes with an _END value one past its last item. An ID is an item
    /// of a group when BASE &lt; id &lt; END; for encode that is 1025 to 1031. DD_ITEM_ALARM_STATUS
    /// = 3840 = 15 × 256 stands alone. DD_CONFIG_ITEM_END = 4098 lies one past SMART_VFD.
    /// </summary>
    public enum DD_CONFIG_ITEM_ID
    {
        DD_CONFIG_ITEM_SYSTEM_BASE = 256,
        DD_CONFIG_ITEM_DEVICE_INFO = 257,
        DD_CONFIG_ITEM_SYSTEM_BASIC = 258,
        DD_CONFIG_ITEM_DATE_TIME = 259,
        DD_CONFIG_ITEM_DAYLIGHT_INFO = 260,
        DD_CONFIG_ITEM_SYSTEM_END = 261,
        DD_CONFIG_ITEM_LIVE_BASE = 512,
        DD_CONFIG_ITEM_LIVE_MAIN_CAMERA = 513,
        DD_CONFIG_ITEM_LIVE_SPOT_CAMERA = 514,
        DD_CONFIG_ITEM_LIVE_AUDIO = 515,
        DD_CONFIG_ITEM_LIVE_DISPLAY = 516,
        DD_CONFIG_ITEM_LIVE_END = 517,
        DD_CONFIG_ITEM_CHNN_BASE = 768,
        DD_CONFIG_ITEM_CHNN_CONFIG = 769,
        DD_CONFIG_ITEM_VIDEO_COLOR = 770,
        DD_CONFIG_ITEM_VIDEO_OSD = 771,
        DD_CONFIG_ITEM_CHNN_END = 772,
        DD_CONFIG_ITEM_ENCODE_BASE = 1024,
        DD_CONFIG_ITEM_ENCODE_MASK_MAJOR = 1025,
        DD_CONFIG_ITEM_ENCODE_MASK_MINOR = 1026,
        DD_CONFIG_ITEM_ENCODE_SCHEDULE = 1027,
        DD_CONFIG_ITEM_ENCODE_ALARM = 1028,
        DD_CONFIG_ITEM_ENCODE_NETWORK = 1029,
        DD_CONFIG_ITEM_ENCODE_SCHEDULE_EX = 1030,
        DD_CONFIG_ITEM_ENCODE_NETWORK_EX = 1031,
        DD_CONFIG_ITEM_ENCODE_END = 1032,
        DD_CONFIG_ITEM_RECORD_BASE = 1280,
        DD_CONFIG_ITEM_RECORD_MASK = 1281,
        DD_CONFIG_ITEM_RECORD_SETUP = 1282,
        DD_CONFIG_ITEM_RECORD_SCHEDULE_SCHEDULE = 1283,
        DD_CONFIG_ITEM_RECORD_SCHEDULE_MOTION = 1284,
        DD_CONFIG_ITEM_RECORD_SCHEDULE_SENSOR = 1285,
        DD_CONFIG_ITEM_RECORD_END = 1286,
        DD_CONFIG_ITEM_NETWORK_BASE = 1536,
        DD_CONFIG_ITEM_NETWORK_IP = 1537,
        DD_CONFIG_ITEM_NETWORK_ADVANCE = 1538,
        DD_CONFIG_ITEM_NETWORK_DDNS = 1539,
        DD_CONFIG_ITEM_DDNS_SERVER_INFO = 1540,
        DD_CONFIG_ITEM_NETWORK_SMTP = 1541,
        DD_CONFIG_ITEM_AUTO_REPORT = 1542,
        DD_CONFIG_ITEM_NETWORK_PLATFORM = 1543,
        DD_CONFIG_ITEM_NETWORK_END = 1544,
        DD_CONFIG_ITEM_ACCOUNT_BASE = 1792,
        DD_CONFIG_ITEM_ACCOUNT = 1793,
        DD_CONFIG_ITEM_ACCOUNT_END = 1794,
        DD_CONFIG_ITEM_SENSOR_BASE = 2048,
        DD_CONFIG_ITEM_SENSOR_SETUP = 2049,
        DD_CONFIG_ITEM_SENSOR_SCHEDULE = 2050,
        DD_CONFIG_ITEM_SENSOR_ALARM_OUT = 2051,
        DD_CONFIG_ITEM_SENSOR_TO_RECORD = 2052,
        DD_CONFIG_ITEM_SENSOR_TO_PTZ = 2053,
        DD_CONFIG_ITEM_SENSOR_END = 2054,
        DD_CONFIG_ITEM_MOTION_BASE = 2304,
        DD_CONFIG_ITEM_MOTION_SETUP = 2305,
        DD_CONFIG_ITEM_MOTION_SCHEDULE = 2306,
        DD_CONFIG_ITEM_MOTION_ALARM_OUT = 2307,
        DD_CONFIG_ITEM_MOTION_TO_RECORD = 2308,
        DD_CONFIG_ITEM_MOTION_TO_PTZ = 2309,
        DD_CONFIG_ITEM_MOTION_END = 2310,
        DD_CONFIG_ITEM_SHELTER_BASE = 2560,
        DD_CONFIG_ITEM_SHELTER_SETUP = 2561,
        DD_CONFIG_ITEM_SHELTER_SCHEDULE = 2562,
        DD_CONFIG_ITEM_SHELTER_ALARM_OUT = 2563,
        DD_CONFIG_ITEM_SHELTER_TO_RECORD = 2564,
        DD_CONFIG_ITEM_SHELTER_TO_PTZ = 2565,
        DD_CONFIG_ITEM_SHELTER_END = 2566,
        DD_CONFIG_ITEM_VLOSS_BASE = 2816,
        DD_CONFIG_ITEM_VLOSS_SCHEDULE = 2817,
        DD_CONFIG_ITEM_VLOSS_ALARM_OUT = 2818,
        DD_CONFIG_ITEM_VLOSS_TO_RECORD = 2819,
        DD_CONFIG_ITEM_VLOSS_TO_PTZ = 2820,
        DD_CONFIG_ITEM_VLOSS_END = 2821,
        DD_CONFIG_ITEM_ALARM_OUT_BASE = 3072,
        DD_CONFIG_ITEM_RELAY_SETUP = 3073,
        DD_CONFIG_ITEM_RELAY_SCHEDULE = 3074,
        DD_CONFIG_ITEM_BUZZER_SETUP = 3075,
        DD_CONFIG_ITEM_BUZZER_SCHEDULE = 3076,
        DD_CONFIG_ITEM_ALARM_OUT_END = 3077,
        DD_CONFIG_ITEM_PTZ_BASE = 3328,
        DD_CONFIG_ITEM_PTZ_SETUP = 3329,
        DD_CONFIG_ITEM_PTZ_PRESET = 3330,
        DD_CONFIG_ITEM_PTZ_PROTOCOL_INFO = 3331,
        DD_CONFIG_ITEM_PTZ_END = 3332,
        DD_DECODER_CONFIG_ITEM_BASE = 3584,
        DD_DECODER_CONFIG_DEVICE_INFO = 3585,
        DD_DECODER_CONFIG_NETWORK_INFO = 3586,
        DD_DECODER_CONFIG_NTP_INFO = 3587,
        DD_DECODER_CONFIG_DDNS_INFO = 3588,
        DD_DECODER_CONFIG_SENSOR_SETUP = 3589,
        DD_DECODER_CONFIG_SENSOR_SCHEDULE = 3590,
        DD_DECODER_CONFIG_OTHER_ALARMOUT = 3591,
        DD_ITEM_ALARM_STATUS = 3840,
        DD_CONFIG_ITEM_SMART_BASE = 4096,
        DD_CONFIG_ITEM_SMART_VFD = 4097,
        DD_CONFIG_ITEM_END = 4098
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_CRUISE_POINT_INFO
    {
        public uint presetIndex;
        public uint dwellSpeed;
        public uint dwellTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_DATE
    {
        public byte mday;
        public byte month;
        public ushort year;
    }

    public enum DD_DATE_MODE
    {
        DD_DATE_MODE_YMD = 1,
        DD_DATE_MODE_MDY = 2,
        DD_DATE_MODE_DMY = 3
    }

    /// <summary>
    /// Twenty-four ulongs give 192 bytes. Pack = 4 aligns each ulong on 4 bytes, not 8, which
    /// matters if this struct is ever embedded after an odd number of uints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_DATE_SCHEDULE
    {
        /// <summary>
        /// The array must hold 24 elements when marshaled; each element is a 64-bit value.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.U8)]
        public ulong[] hour;
    }

    /// <summary>
    /// The six single bytes and one ushort after iSize fill offsets 4 to 11, so ntpServerAddr
    /// starts at 12 and the struct is 272 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_DATE_TIME_CONFIG
    {
        public uint iSize;
        public byte dateFormat;
        public byte timeFormat;
        public byte timeZone;
        public byte enableNTP;
        public ushort ntpPort;
        public byte daylightSwitch;
        public byte recv;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260, ArraySubType = UnmanagedType.U1)]
        public byte[] ntpServerAddr;
    }

    /// <summary>
    /// The eight byte fields come first, then four ushorts and three uints, so no padding is needed
    /// and the size is 28 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_DAYLIGHT_INFO
    {
        public byte InMonth;
        public byte InMday;
        public byte OutMonth;
        public byte OutMday;
        public byte InWeekIndex;
        public byte InWday;
        public byte OutWeekIndex;
        public byte OutWday;
        public ushort InYear;
        public ushort OutYear;
        public ushort enable;
        public ushort type;
        public uint InSecond;
        public uint OutSecond;
        public uint offSet;
    }

    /// <summary>
    /// The fixed header takes 16 bytes (iSize, two ushorts, two uints). The three inline arrays
    /// follow at 16, 148 and 280, for 540 bytes total; each array must have its SizeConst length
    /// when marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_DDNS_CONFIG
    {
        public uint iSize;
        public ushort enable;
        public ushort interval;
        public uint useDDNSServer;
        public uint userHostDomain;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 132, ArraySubType = UnmanagedType.U1)]
        public byte[] userName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 132, ArraySubType = UnmanagedType.U1)]
        public byte[] password;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260, ArraySubType = UnmanagedType.U1)]
        public byte[] hostDomain;
    }

    /// <summary>
    /// A uint plus seven ushorts is 18 bytes, and with 4-byte alignment the struct is padded to 20.
    /// That 20-byte stride is what DD_ENCODE_CONFIG_SUPPORT repeats.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_ENCODE_CONFIG
    {
        public uint iSize;
        public ushort resolution;
        public ushort rate;
        public ushort encodeType;
        public ushort quality;
        public ushort minBitrate;
        public ushort maxBitrate;
        public ushort gop;
    }

    /// <summary>
    /// Unlike DD_ENCODE_CONFIG, resolution here is a uint, and bitrate, minGop and maxGop are
    /// added. The layout is 8 bytes of uints plus 10 ushorts (20 bytes) plus an 8-byte recv array,
    /// for 36 bytes, so the two structs cannot be swapped for one another.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_ENCODE_CONFIG_EX
    {
        public uint iSize;
        public uint resolution;
        public ushort rate;
        public ushort encodeType;
        public ushort quality;
        public ushort minBitrate;
        public ushort maxBitrate;
        public ushort bitrate;
        public ushort encodeFormat;
        public ushort gop;
        public ushort minGop;
        public ushort maxGop;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
        public byte[] recv;
    }

    /// <summary>
    /// Two uints plus seven ushorts come to 22 bytes, padded to 24. encodeFormat comes before gop
    /// here, so field order differs from DD_ENCODE_CONFIG even though the names overlap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_ENCODE_CONFIG_N9000
    {
        public uint iSize;
        public uint resolution;
        public ushort rate;
        public ushort encodeType;
        public ushort quality;
        public ushort minBitrate;
        public ushort maxBitrate;
        public ushort encodeFormat;
        public ushort gop;
    }

    /// <summary>
    /// Seven embedded 20-byte entries (140 bytes) are followed by num at offset 140, for 144 bytes.
    /// num is a separate count and the array length is fixed at 7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_ENCODE_CONFIG_SUPPORT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.Struct)]
        public DD_ENCODE_CONFIG[] encodeConfig;

        public uint num;
    }

    /// <summary>
    /// The values are powers of two, so events can be combined as bits even though the enum has no
    /// Flags attribute; for example, MOTION | V_LOSS = 1 | 4 = 5, and each type is tested with a
    /// bitwise AND.
    /// </summary>
    public enum DD_EVENT_TYPE
    {
        DD_EVENT_TYPE_MOTION = 1,
        DD_EVENT_TYPE_SENSOR = 2,
        DD_EVENT_TYPE_V_LOSS = 4,
        DD_EVENT_TYPE_V_COVER = 8
    }

    /// <summary>
    /// Every value is a distinct power of two from 1 to 2048, so attributes are ORed into one mask;
    /// for example, PLAY_FRAME_SHOW | LIVE_FRAME_FIRST_STREAM = 2 | 64 = 66.
    /// </summary>
    public enum DD_FRAME_ATTRIB
    {
        DD_PLAY_FRAME_NO_SHOW = 1,
        DD_PLAY_FRAME_SHOW = 2,
        DD_PLAY_FRAME_ALL_END = 4,
        DD_PLAY_FRAME_SEC_END = 8,
        DD_PLAY_FRAME_NO_TIME_STAMP = 16,
        DD_PLAY_FRAME_FF = 32,
        DD_LIVE_FRAME_FIRST_STREAM = 64,
        DD_LIVE_FRAME_SECOND_STREAM = 128,
        DD_LIVE_FRAME_JPEG = 256,
        DD_LIVE_FRAME_TALK = 512,
        DD_LIVE_FRAME_THIRD_STREAM = 1024,
        DD_LIVE_FRAME_FOURTH_STREAM = 2048
    }

    /// <summary>
    /// These are sequential codes, not flags. DD_FRAME_TYPE_END = 10 is one past the last type, so
    /// a valid type satisfies NONE &lt; type &lt; END.
    /// </summary>
    public enum DD_FRAME_TYPE
    {
        DD_FRAME_TYPE_NONE = 0,
        DD_FRAME_TYPE_VIDEO = 1,
        DD_FRAME_TYPE_AUDIO = 2,
        DD_FRAME_TYPE_TALK_AUDIO = 3,
        DD_FRAME_TYPE_JPEG = 4,
        DD_FRAME_TYPE_VIDEO_FORMAT = 5,
        DD_FRAME_TYPE_AUDIO_FORMAT = 6,
        DD_FRAME_TYPE_TALK_AUDIO_FORMAT = 7,
        DD_FRAME_TYPE_RESV1 = 8,
        DD_FRAME_TYPE_RESV2 = 9,
        DD_FRAME_TYPE_END = 10
    }

    /// <summary>
    /// The numbering starts at 1, so a zero or default value matches no named quality level.
    /// </summary>
    public enum DD_IMAGE_QUALITY
    {
        DD_IMAGE_QUALITY_LOWEST = 1,
        DD_IMAGE_QUALITY_LOWER = 2,
        DD_IMAGE_QUALITY_LOW = 3,
        DD_IMAGE_QUALITY_MEDIUM = 4,
        DD_IMAGE_QUALITY_HEIGHTER = 5,
        DD_IMAGE_QUALITY_HEIGHTEST = 6
    }

    /// <summary>
    /// holdTime at 0 and the two bytes at 2 and 3 give exactly 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_LIVE_AUDIO_GROUP
    {
        public ushort holdTime;
        public byte volume;
        public byte channel;
    }

    /// <summary>
    /// The name array starts at offset 16. The offsets of infoLen and info depend on the size of
    /// the embedded DD_TIME, which is declared elsewhere.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_LOG_INFO
    {
        public uint majorType;
        public uint minorType;
        public uint time;
        public uint IP;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.U1)]
        public byte[] name;
        public DD_TIME localTime;
        public uint infoLen;

        /// <summary>
        /// infoLen is a separate field from this fixed 1024-byte buffer, so only the first infoLen
        /// bytes are meant to be read, and a larger infoLen cannot be relied on to stay inside the
        /// buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024, ArraySubType = UnmanagedType.U1)]
        public byte[] info;
    }

    /// <summary>
    /// sensitivity, widthNum and heightNum fill 8 bytes, then the 68-byte area array follows, for
    /// 76 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_MOTION_AREA
    {
        public uint sensitivity;
        public ushort widthNum;
        public ushort heightNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68, ArraySubType = UnmanagedType.U1)]
        public byte[] area;
    }

    /// <summary>
    /// The enable, recv and holdTime fields fill offsets 4 to 7, and the embedded DD_MOTION_AREA
    /// starts at 8, for 84 bytes total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_MOTION_CONFIG
    {
        public uint iSize;
        public byte enable;
        public byte recv;
        public ushort holdTime;
        public DD_MOTION_AREA area;
    }

    /// <summary>
    /// Native code calls these delegates. A delegate instance handed to native code must stay
    /// referenced from managed code for as long as native code may call it, or the garbage
    /// collector can reclaim it. pDeviceInfo is a raw pointer here and needs Marshal.PtrToStructure
    /// to read.
    /// </summary>
    public delegate void ACCEPT_REGISTER_CALLBACK(int lUserID, int lRegisterID, IntPtr pDeviceInfo, IntPtr pUser);
    /// <summary>
    /// Unlike the register callback, the device info arrives already marshaled by ref as
    /// NET_SDK_DEVICEINFO, so that struct's layout must match the native one.
    /// </summary>
    public delegate void ACCEPT_UNREGISTER_CALLBACK(int lUserID, int lRegisterID, ref NET_SDK_DEVICEINFO pDeviceInfo, IntPtr pUser);
    /// <summary>
    /// lFileHandle is a C# long, which is 64 bits wide. pBuffer points to native memory holding
    /// dataLen bytes, and it must be copied, for example with Marshal.Copy, to get a managed byte
    /// array.
    /// </summary>
    public delegate void BACKUP_DATA_CALLBACK(long lFileHandle, uint dataType, IntPtr pBuffer, uint dataLen, IntPtr pUser);
}
