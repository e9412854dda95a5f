/*
 * Declares managed mirrors of a native device SDK's enums, structs and callback delegates so that
 * P/Invoke code can pass them to and from unmanaged memory. Every struct with a StructLayout
 * attribute uses sequential layout with Pack=4, so field order, sizes and padding must stay
 * exactly as written for offsets to match the native side. Fields marked ByValArray are embedded
 * fixed-size buffers, and the managed array put in them should have exactly SizeConst elements
 * before marshalling. Several structs nest others by value (serial settings inside PTZ config,
 * times inside record logs), so changing one type shifts the size of every struct that contains
 * it. Many config structs start with an iSize byte count, and Marshal.SizeOf of the type gives the
 * marshalled size such a field is meant to carry.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DevSdkByCS
{
    /// <summary>
    /// The high byte groups the mounting (0x00 plain, 0x01 roof, 0x02 wall, 0x03 desktop) and the
    /// low byte picks the layout within it, so (mode &gt;&gt; 8) &amp; 0xFF recovers the group; the
    /// low bytes are not contiguous, so don't step through modes arithmetically.
    /// </summary>
    public enum FISHEYE_MODE
    {
        FISHEYE_ORIGNAL = 0x0000,
        FISHEYE_ROOF = 0x0100,
        FISHEYE_ROOF_2x180 = 0x0102,
        FISHEYE_ROOF_FISH_3PTZ = 0x0103,
        FISHEYE_ROOF_FISH_4PTZ = 0x0104,
        FISHEYE_ROOF_FISH_8PTZ = 0x0106,
        FISHEYE_WALL = 0x0200,
        FISHEYE_WALL_180 = 0x0201,
        FISHEYE_WALL_180_3PTZ = 0x0202,
        FISHEYE_WALL_180_4PTZ = 0x0203,
        FISHEYE_WALL_180_8PTZ = 0x0204,
        FISHEYE_DESKTOP = 0x0300,
        FISHEYE_DESKTOP_2x180 = 0x0302,
        FISHEYE_DESKTOP_FISH_3PTZ = 0x0303,
        FISHEYE_DESKTOP_FISH_4PTZ = 0x0304,
        FISHEYE_DESKTOP_FISH_8PTZ = 0x0306,
    };

    /*****************************设备类型-END*****************************/

    /*****************************收录配置-START*****************************/
    #region 收录配置
    public enum DD_RECORD_STATUS
    {
        /// <summary>
        /// Plain ordinal status values rather than bit flags, so compare them with == and not with
        /// a mask.
        /// </summary>
        DD_RECORD_STATUS_OFF = 0,    // 无录像
        DD_RECORD_STATUS_ON = 1,    // 正在录像
        DD_RECORD_STATUS_ABNORMAL = 2,    // 录像异常
    };
    #endregion
    /*****************************收录配置-END*****************************/

    [StructLayout(LayoutKind.Sequential,Pack=4)]
    public struct DD_NETWORK_ADVANCE_CONFIG
    {
        /// <summary>
        /// Layout with Pack=4: iSize at offset 0, the four selector bytes at 4-7, the six UInt16
        /// ports and counts at 8-19, multiCastIP at 20 and mtuByteNum at 24, giving 28 bytes in
        /// total.
        /// </summary>
        public UInt32 iSize;                       //结构体字节数
        public byte bMessagePort;                 //消息端口类型  0 / 1(默认)
        public byte bAlarmPort;                   //报警端口类型  0 / 1(默认)
        public byte bMultiCastIP;                 //组播IP类型 0 / 1(224.0.0.88)
        public byte bMTUByteNum;                  //MTU字节数 0 / 1(1350) / 2(1500)
        public UInt16 httpPort;                    //Http端口号
        public UInt16 datePort;                    //Data端口号
        public UInt16 messagePort;                 //消息端口号
        public UInt16 alarmPort;                   //报警端口号
        public UInt16 maxOnlineUserNum;            //最大在线用户数
        public UInt16 OnlineUserNum;               //已用在线用户数
        public UInt32 multiCastIP;                 //组播IP地址
        public UInt32 mtuByteNum;                  //MTU字节数
    }
    [StructLayout(LayoutKind.Sequential,Pack=4)]
    public struct DD_NETWORK_IP_CONFIG
    {
        public UInt32 iSize;                        //结构体字节数
        /// <summary>
        /// A 32-bit flag rather than a byte, so it and every field after it up to usePPPoE take
        /// four bytes each, 32 bytes before the first buffer.
        /// </summary>
        public UInt32 useDHCP;                      //是否使用DHCP
        public UInt32 IP;                           //IP地址
        public UInt32 subnetMask;                   //子网掩码
        public UInt32 gateway;                      //子网网关地址
        public UInt32 preferredDNS;                 //首选域名服务器地址
        public UInt32 alternateDNS;                 //备用域名服务器地址
        public UInt32 usePPPoE;                     //是否使用PPPoE

        /// <summary>
        /// 32 * 4 + 4 = 132 bytes stored inline, so the struct totals 32 + 132 + 132 = 296 bytes;
        /// allocate the managed array with 132 elements, and note that no text encoding is fixed by
        /// this declaration.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 4 + 4, ArraySubType = UnmanagedType.U1)]
        public byte[] account;                       //帐号名

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 4 + 4, ArraySubType = UnmanagedType.U1)]
        public byte[] password;                      //密码
    }

    #region 设备操作类型
    /// <summary>
    /// Values start at 1, so a zero-initialized field of this type holds no named operation.
    /// </summary>
    public enum DD_OPERATE_TYPE
    {
        //! 增加
        DD_OPERATE_ADD = 1,
        //! 编辑
        DD_OPERATE_EDIT = 2,
        //! 删除
        DD_OPERATE_DELETE = 3,
    };
    #endregion
    #region ptz配置
    /// <summary>
    /// Marshalled size is 4 (iSize) + 4 (four bytes) + 4 (protocol) + 20 (the nested serial config)
    /// = 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_PTZ_CONFIG
    {
        public UInt32 iSize;                        //结构体字节数

        public byte enable;                       //使能
        public byte address;                      //地址
        /// <summary>
        /// The two reserved bytes fill out the four-byte group so protocol starts on a 4-byte
        /// boundary at offset 8.
        /// </summary>
        public byte recv1;                        //保留
        public byte recv2;                        //保留

        public UInt32 protocol;                     //协议类型
        /// <summary>
        /// Embedded by value: DD_SERIAL_CONFIG is five UInt32 fields, 20 bytes, and adding a field
        /// there grows this struct and the byte count its iSize must hold.
        /// </summary>
        public DD_SERIAL_CONFIG serial;              //串口参数
    };
    #endregion
    /// <summary>
    /// An ordinal selector starting at 1, not a set of flags; zero names no member.
    /// </summary>
    public enum DD_PTZ_CONFIG_E
    {
        DD_PTZ_CONFIG_PRESET = 1,
        DD_PTZ_CONFIG_CRUISE = 2,
        DD_PTZ_CONFIG_CRUISE_POINT = 3,

    };
    #region 结构体
    /// <summary>
    /// 16 bytes in total: iSize, four flag bytes, then two pairs of UInt16 values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_RECORD_CONFIG
    {
        public UInt32 iSize;                        //结构体字节数

        public byte bOnlyVideo;                   //收录仅有视频
        public byte bWithAudio;                   // 视频绑定音频收录
        public byte bindAudioChannel;             //音频绑定通道
        public byte bRedundancy;                  //是否开启冗余录像

        /// <summary>
        /// UInt16 limits each of these times to 0-65535; no unit is given by this declaration.
        /// </summary>
        public UInt16 preAlarmTime;                //报警前录时间 （对报警录像有效）
        public UInt16 postAlarmTime;               //报警后录时间 （对报警录像有效）

        /// <summary>
        /// Being UInt16, the longest retention that can be expressed is 65535 days.
        /// </summary>
        public UInt16 expired;                     //录像过期时间 0:为不过期 （单位：天）
        public UInt16 recv;                        //保留
    };

    /// <summary>
    /// Pairs each adjustable DD_RECORD_CONFIG value with a minimum and maximum, so for example a
    /// preAlarmTime can be checked to lie between minPreAlarmTime and maxPreAlarmTime before it is
    /// written back; size is 4 + 4 + 12 = 20 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_RECORD_CONFIG_MASK
    {
        public UInt32 iSize;                        //结构体字节数

        public byte bindAudioChannel;             //音频绑定通道
        public byte bRedundancy;                  //是否开启冗余录像
        public byte recv1;                        //保留
        public byte recv2;                        //保留

        public UInt16 minPreAlarmTime;             //最小报警前录时间
        public UInt16 maxPreAlarmTime;             //最大报警前录时间
        public UInt16 minPostAlarmTime;            //最小报警后录时间
        public UInt16 maxPostAlarmTime;            //最大报警后录时间

        public UInt16 minExpired;                  //最小录像过期时间
        public UInt16 maxExpired;                  //最大录像过期时间
    };

    #endregion
    /// <summary>
    /// Unlike most config structs this one has no iSize field; offsets are 0-3 flag bytes, 4-15 the
    /// six UInt16 fields, 16-27 channel, type and size, 28-43 startTime, 44-59 endTime, 60-91
    /// cardNo, 92 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_RECORD_LOG
    {
        public byte bLocked;                    //是否锁定
        public byte bUnofficial;                //是否非正式录像(暂无)
        public byte enableCard;                    //卡录像
        public byte recv1;

        public UInt16 diskIndex;                 //磁盘编号 
        public UInt16 fileIndex;                //文件编号
        public UInt16 logIndex;                 //日志编号    

        /// <summary>
        /// Reserved UInt16 that keeps deviceID at offset 12 and channel at the 4-byte boundary of
        /// offset 16.
        /// </summary>
        public UInt16 recv2;

        public UInt16 deviceID;
        public UInt16 cameraID;

        public uint channel;
        /// <summary>
        /// Stored as 32 bits while DD_RECORD_TYPE is ulong-based; every DD_RECORD_TYPE member,
        /// including the 0xFFFFFFFF all-value, fits in 32 bits, so casting between the two keeps
        /// the value.
        /// </summary>
        public uint type;                       //录像类型 
        public UInt32 size;                     //录像文件大小 

        public DD_TIME startTime;                //录像开始时间
        public DD_TIME endTime;                  //录像结束时间

        /// <summary>
        /// Read as UTF-16, as the note on this field says, 32 bytes hold at most 16 code units, and
        /// unused trailing zero bytes have to be trimmed from the decoded text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        public byte[] cardNo;                      //卡号Unicode
    };
    #region 时间
    /// <summary>
    /// Eight bytes of calendar fields (year aligned at offset 6) plus two Int32 values give 16
    /// bytes; to build a System.DateTime add 1900 to year and 1 to month, so a stored month of 0
    /// becomes DateTime month 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_TIME
    {
        public byte second;                     //秒
        public byte minute;                     //分
        public byte hour;                       //时
        public byte wday;                       //星期 0-6, 星期日为0
        public byte mday;                       //日 1-31
        public byte month;                      //月 0-11
        public UInt16 year;                     //年, 自1900年起
        public int nTotalseconds;
        public int nMicrosecond;
    };

    /// <summary>
    /// Same 16-byte layout as DD_TIME, but month runs 1-12 and year is not offset from 1900, so
    /// copying field by field between the two types shifts the month by one and the year by 1900.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_TIME_EX
    {
        public byte second;                     //秒
        public byte minute;                     //分
        public byte hour;                       //时
        public byte wday;                       //星期 0-6, 星期日为0
        public byte mday;                       //日 1-31
        public byte month;                      //月 1-12
        public UInt16 year;                     //年
        public int nTotalseconds;
        public int nMicrosecond;
    };

    /// <summary>
    /// Ordinal indexes sorted by UTC offset, with index 14 meaning GMT; the offsets are not evenly
    /// spaced (index 8 is -04:30, index 9 is -04:00), so an offset cannot be computed from the
    /// index and needs a lookup table.
    /// </summary>
    public enum DD_TIME_ZOME_NAME
    {
        //! GMT-12:00
        DD_TIME_ZONE_GMT_D12 = 0,
        //! GMT-11:00
        DD_TIME_ZONE_GMT_D11 = 1,
        //! GMT-10:00
        DD_TIME_ZONE_GMT_D10 = 2,
        //! GMT-09:00
        DD_TIME_ZONE_GMT_D9 = 3,
        //! GMT-08:00
        DD_TIME_ZONE_GMT_D8 = 4,
        //! GMT-07:00
        DD_TIME_ZONE_GMT_D7 = 5,
        //! GMT-06:00
        DD_TIME_ZONE_GMT_D6 = 6,
        //! GMT-05:00
        DD_TIME_ZONE_GMT_D5 = 7,
        //! GMT-04:30
        DD_TIME_ZONE_GMT_D4_30 = 8,
        //! GMT-04:00
        DD_TIME_ZONE_GMT_D4 = 9,
        //! GMT-03:30
        DD_TIME_ZONE_GMT_D3_30 = 10,
        //! GMT-03:00
        DD_TIME_ZONE_GMT_D3 = 11,
        //! GMT-02:00
        DD_TIME_ZONE_GMT_D2 = 12,
        //! GMT-01:00
        DD_TIME_ZONE_GMT_D1 = 13,
        //! GMT =00:00
        DD_TIME_ZONE_GMT = 14,
        //! GMT+01:00
        DD_TIME_ZONE_GMT_A1 = 15,
        //! GMT+02:00
        DD_TIME_ZONE_GMT_A2 = 16,
        //! GMT+03:00
        DD_TIME_ZONE_GMT_A3 = 17,
        //! GMT+03:30
        DD_TIME_ZONE_GMT_A3_30 = 18,
        //! GMT+04:00
        DD_TIME_ZONE_GMT_A4 = 19,
        //! GMT+04:30
        DD_TIME_ZONE_GMT_A4_30 = 20,
        //! GMT+05:00
        DD_TIME_ZONE_GMT_A5 = 21,
        //! GMT+05:30
        DD_TIME_ZONE_GMT_A5_30 = 22,
        //! GMT+05:45
        DD_TIME_ZONE_GMT_A5_45 = 23,
        //! GMT+06:00
        DD_TIME_ZONE_GMT_A6 = 24,
        //! GMT+06:30
        DD_TIME_ZONE_GMT_A6_30 = 25,
        //! GMT+07:00
        DD_TIME_ZONE_GMT_A7 = 26,
        //! GMT+08:00
        DD_TIME_ZONE_GMT_A8 = 27,
        //! GMT+09:00
        DD_TIME_ZONE_GMT_A9 = 28,
        //! GMT+09:30
        DD_TIME_ZONE_GMT_A9_30 = 29,
        //! GMT+10:00
        DD_TIME_ZONE_GMT_A10 = 30,
        //! GMT+11:00
        DD_TIME_ZONE_GMT_A11 = 31,
        //! GMT+12:00
        DD_TIME_ZONE_GMT_A12 = 32,
        //! GMT+13:00
        DD_TIME_ZONE_GMT_A13 = 33,
        //! 时区数量
        DD_TIME_ZONE_NUM = 34,

    };

    #endregion

    #region 报警触发联动
    /// <summary>
    /// Four one-byte switches followed by a 32-bit alarm output field, 8 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_TRIGGER_ALARM_OUT
    {
        public byte toBuzzer;                     //触发蜂鸣器输出 1 / 0
        public byte ShowFullScreen;               //报警弹出全屏显示 1 / 0
        public byte sendEmail;                    //是否发送邮件 1 / 0
        public byte toUploadToAlarmCentre;        //上传报警中心 1 / 0

        public UInt32 toAlarmOut;                   //触发报警输出
    };

    #endregion


    /// <summary>
    /// Exactly four bytes; as a byte, toIndex can address only indexes 0-255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_TRIGGER_PTZ
    {
        public byte toPTZType;                    //触发PTZ类型  1：推色(单向调用 to) 2：来源(双向调用 from) 3： 状态调用
        public byte toIndex;                      //PTZ所对应的索引            
        public byte backIndex;                    //状态调用完后 返回的之前索引 来源为PTZ预置点且无巡航时有效
        public byte recv;                         //保留
    };

    /// <summary>
    /// Seven schedule structs embedded inline; the managed array must contain seven elements, one
    /// per day.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_WEEK_SCHEDULE
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.Struct)]
        public DD_DATE_SCHEDULE[] week;             //一周七天的日程
    };
    /*****************************普通日程-END*****************************/

    /*****************************视频色彩-START*****************************/
    #region 用户权限
    public enum DD_USER_GROUP
    {
        //! 无权限
        DD_USER_GROUP_NONE = 0x00000000,
        //! 管理员
        DD_USER_GROUP_ADMIN = 0x00000001,
        //! 操作员
        DD_USER_GROUP_ADVANCE = 0x00000002,
        //! 一般用户
        DD_USER_GROUP_NORMAL = 0x00000004
    };
    #endregion

    #region 分辨率
    /// <summary>
    /// Every member is a distinct single bit, bits 0 to 24, so a mask of supported resolutions is
    /// tested with (mask &amp; (uint)DD_VGA_RESOLUTION.DD_VGA_640X480) != 0.
    /// </summary>
    public enum DD_VGA_RESOLUTION
    {
        //! VGA标清
        DD_VGA_640X480 = 0x00000001,
        DD_VGA_720X480 = 0x00000002,
        DD_VGA_720X576 = 0x00000004,
        DD_VGA_800X600 = 0x00000008,
        DD_VGA_1024X768 = 0x00000010,
        DD_VGA_1280X960 = 0x00000020,
        DD_VGA_1280X1024 = 0x00000040,
        //! HD高清
        DD_VGA_1920X1080 = 0x00000080,
        //! 辅助类
        DD_VGA_320X240 = 0x00000100,
        DD_VGA_352X240 = 0x00000200,
        DD_VGA_480X240 = 0x00000400,
        DD_VGA_704X480 = 0x00000800,
        DD_VGA_704X576 = 0x00001000,
        DD_VGA_960X480 = 0x00002000,
        DD_VGA_960X576 = 0x00004000,
        DD_VGA_960X1080 = 0x00008000,
        DD_VGA_1280X720 = 0x00010000,

        /// <summary>
        /// Bits 17-24 hold the higher resolutions; bits 0-24 name the same sizes as the same bits
        /// of DD_VIDEO_SIZE_N9000, so a value of this enum reads the same under that one.
        /// </summary>
        DD_VGA_1600X1200 = 0x00020000,
        DD_VGA_1920X1536 = 0x00040000,
        DD_VGA_2048X1536 = 0x00080000,
        DD_VGA_2304X1296 = 0x00100000,
        DD_VGA_2560X1440 = 0x00200000,
        DD_VGA_2592X1520 = 0x00400000,
        DD_VGA_2592X1944 = 0x00800000,
        DD_VGA_3840X2160 = 0x01000000
    };
    #endregion

    #region 视频属性
    /// <summary>
    /// Two separate bits, so a mask of 3 means both NTSC and PAL are accepted.
    /// </summary>
    public enum DD_VIDEO_FORMAT
    {
        //! NTSC制式
        DD_VIDEO_FORMAT_NTSC = 0x00000001,
        //! PAL制式
        DD_VIDEO_FORMAT_PAL = 0x00000002,
    };

    #endregion
    #region 色彩配置
    /// <summary>
    /// Eight bytes: a 32-bit start time followed by four one-byte color levels, each 0-255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_VIDEO_COLOR
    {
        public UInt32 startTime;
        public byte brightness;                   //亮度
        public byte hue;                          //色度
        public byte saturation;                   //饱和度
        public byte contrast;                     //对比度
    };
    /// <summary>
    /// Three color entries are always embedded (24 bytes, 32 bytes in total), and going by
    /// usedNum's note only the first usedNum of them are in effect; the managed array needs three
    /// elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_VIDEO_COLOR_CONFIG
    {
        public UInt32 iSize;                        //结构体字节数
        public UInt32 usedNum;                      //使用的配置个数

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.Struct)]
        public DD_VIDEO_COLOR[] videoColor;
    };

    #endregion
    /*****************************视频色彩-END*****************************/
    /*****************************码流配置-START*****************************/
    #region 视频分辨率

    // 视频分辨率掩码
    public enum DD_VIDEO_SIZE
    {
        /// <summary>
        /// Single-bit mask values, bits 0-14 and 16-18, with no member using 0x8000; the same bit
        /// means a different size in DD_VIDEO_SIZE_N9000 (0x1 is QCIF here but 640X480 there), so
        /// masks from the two enums must not be mixed.
        /// </summary>
        DD_VIDEO_SIZE_QCIF       = 0x00000001,
        DD_VIDEO_SIZE_CIF        = 0x00000002,
        DD_VIDEO_SIZE_HD1        = 0x00000004,
        DD_VIDEO_SIZE_D1         = 0x00000008,
        DD_VIDEO_SIZE_QVGA       = 0x00000010,
        DD_VIDEO_SIZE_VGA        = 0x00000020,
        DD_VIDEO_SIZE_XVGA       = 0x00000040,
        DD_VIDEO_SIZE_QQVGA      = 0x00000080,
        DD_VIDEO_SIZE_480P       = 0x00000100,
        DD_VIDEO_SIZE_720P       = 0x00000200,
        DD_VIDEO_SIZE_1080P      = 0x00000400,
        DD_VIDEO_SIZE_960H       = 0x00000800,
        DD_VIDEO_SIZE_960P       = 0x00001000,
        DD_VIDEO_SIZE_SXGA       = 0x00002000,
        DD_VIDEO_SIZE_3M         = 0x00004000,
        DD_VIDEO_SIZE_16_9_3M    = 0x00010000,
        DD_VIDEO_SIZE_2K         = 0x00020000,
        DD_VIDEO_SIZE_HDLITE     = 0x00040000,
        

       
    };
    /// <summary>
    /// Based on ulong because 0x80000000 (bit 31) is above the range of the default int base type;
    /// every member still fits in 32 bits.
    /// </summary>
    public enum DD_VIDEO_SIZE_N9000 : ulong
    {
        DD_VIDEO_SIZE_640X480   = 0x00000001,
	    DD_VIDEO_SIZE_720X480   = 0x00000002,
	    DD_VIDEO_SIZE_720X576   = 0x00000004,
	    DD_VIDEO_SIZE_800X600   = 0x00000008,
	    DD_VIDEO_SIZE_1024X768  = 0x00000010,
	    DD_VIDEO_SIZE_1280X960  = 0x00000020,
	    DD_VIDEO_SIZE_1280X1024 = 0x00000040,
	    DD_VIDEO_SIZE_1920X1080 = 0x00000080,
	    DD_VIDEO_SIZE_320X240   = 0x00000100,
	    DD_VIDEO_SIZE_352X240   = 0x00000200,
	    DD_VIDEO_SIZE_480X240   = 0x00000400,
	    DD_VIDEO_SIZE_704X480   = 0x00000800,
	    DD_VIDEO_SIZE_704X576   = 0x00001000,
	    DD_VIDEO_SIZE_960X480   = 0x00002000,
	    DD_VIDEO_SIZE_960X576   = 0x00004000,
	    DD_VIDEO_SIZE_960X1080  = 0x00008000,
	    DD_VIDEO_SIZE_1280X720  = 0x00010000,

	    DD_VIDEO_SIZE_1600X1200 = 0x00020000,
	    DD_VIDEO_SIZE_1920X1536 = 0x00040000,
	    DD_VIDEO_SIZE_2048X1536 = 0x00080000,
	    DD_VIDEO_SIZE_2304X1296 = 0x00100000,
	    DD_VIDEO_SIZE_2560X1440 = 0x00200000,
	    DD_VIDEO_SIZE_2592X1520 = 0x00400000,
	    DD_VIDEO_SIZE_2592X1944 = 0x00800000,
	    DD_VIDEO_SIZE_3840X2160 = 0x01000000,
	    DD_VIDEO_SIZE_352X288 = 0x02000000,
	    DD_VIDEO_SIZE_480X480 = 0x04000000,
	    DD_VIDEO_SIZE_960X540 = 0x08000000,
	    DD_VIDEO_SIZE_960X960 = 0x10000000,
	    DD_VIDEO_SIZE_1920X1920 = 0x20000000,
	    DD_VIDEO_SIZE_2160X2160 = 0x40000000,
	    DD_VIDEO_SIZE_4096X2160 = 0x80000000,
    }
    #endregion

    #region 视频编码格式
    /// <summary>
    /// Ordinal codec codes, not flags; because H.264 is 0, a zero-initialized field reads as H.264.
    /// </summary>
    public enum DD_VIDEO_ENCODE_FORMAT
    {
        // H.264 码流
        DD_VIDEO_ENCODE_FORMAT_H264 = 0,
        // H.265 码流
        DD_VIDEO_ENCODE_FORMAT_H265 = 1,
        // MJPEG 码流
        DD_VIDEO_ENCODE_FORMAT_MJPEG = 2,	
        //H.264+码流
        DD_VIDEO_ENCODE_FORMAT_H264PLUS = 3,	
        //H.265+码流
        DD_VIDEO_ENCODE_FORMAT_H265PLUS = 4,
    };
    #endregion
    #region 视频编码模式
    /// <summary>
    /// Ordinal values in which 0 means no encoding, which is also what a zero-initialized field
    /// holds.
    /// </summary>
    public enum DD_VIDEO_ENCODE_MODE
    {
        // 无视频编码
        DD_VIDEO_ENCODE_MODE_NONE = 0,
        // 比特率可变
        DD_VIDEO_ENCODE_MODE_VBR = 1,
        // 比特率固定
        DD_VIDEO_ENCODE_MODE_CBR = 2,
    };

    #endregion
    #region 视频OSD
    /// <summary>
    /// Offsets: iSize 0, four flag bytes 4-7, three 4-byte positions 8-19, cameraNameText 20-83,
    /// text 84-147, timeFormat 148, recv 149-151, then the three cover entries, whose size depends
    /// on DD_AREA.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_VIDEO_OSD_CONFIG
    {
        public UInt32 iSize;                        //结构体字节数

        public byte enableCameraName;             //叠加通道名字
        public byte enableTimeStamp;              //叠加时间戳
        public byte enableTimeStampWithWeek;      //叠加时间星期
        public byte enableDefineText;             //叠加自定义文字

        public DD_POSITION cameraName;               //通道名字位置
        public DD_POSITION timeStamp;                 //时间位置
        public DD_POSITION defineText;               //自定义文字位置

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] cameraNameText;           //通道名字

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] text;

        /// <summary>
        /// timeFormat and the three reserved bytes together fill four bytes, keeping the cover
        /// array on a 4-byte boundary.
        /// </summary>
        public byte timeFormat;                   //日期格式 一般为月日年 ，也有是年月日
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] recv;                         //保留

        //! 覆盖位置

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.Struct)]
        public DD_VIDEO_OSD_CONFIG_cover[] cover;


        /// <summary>
        /// Nested type, named DD_VIDEO_OSD_CONFIG.DD_VIDEO_OSD_CONFIG_cover from outside; it has no
        /// StructLayout attribute, so it uses the default sequential layout for C# structs, and the
        /// cover array must hold exactly three entries.
        /// </summary>
        public struct DD_VIDEO_OSD_CONFIG_cover
        {
            public UInt32 enable;
            public DD_AREA area;
        }
    };
    #endregion

    /*
    *   画面分割
    */
    #region 画面分割

    public enum DD_VIEW_SPLIT_MODE
    {
        //! 1x1分割模式
        DD_VIEW_SPLIT_1X1 = 0x00010000,                    
        //! 2x2分割模式
        DD_VIEW_SPLIT_2X2 = 0x00020000,                    
        //! 1a2分割模式
        DD_VIEW_SPLIT_1A2 = 0x00040000,                    
        //! 2x3分割模式
        DD_VIEW_SPLIT_2X3 = 0x00040001,                    
        //! 1a5分割模式
        DD_VIEW_SPLIT_1A5 = 0x00080000,                    
        //! 3x3分割模式
        DD_VIEW_SPLIT_3X3 = 0x00080001,                    
        //! 1a7分割模式
        DD_VIEW_SPLIT_1A7 = 0x00100000,                    
        //! 1a12分割模式
        DD_VIEW_SPLIT_1A12 = 0x00100001,                    
        //! 4x4分割模式
        DD_VIEW_SPLIT_4X4 = 0x00100002,                     
        //! 2a6分割模式
        DD_VIEW_SPLIT_2A6 = 0x00200000,                    
        //! 4x6分割模式
        DD_VIEW_SPLIT_4X6 = 0x00200001,                    
        //! 1a9分割模式
        DD_VIEW_SPLIT_1A9 = 0x00400000,                    
        //! 4a9分割模式
        DD_VIEW_SPLIT_4A9 = 0x00400001,                    
        //! 1a16分割模式
        DD_VIEW_SPLIT_1A16 = 0x00400002,                    
        //! 4a16分割模式
        DD_VIEW_SPLIT_4A16 = 0x00400003,                    
        //! 5x5分割模式
        DD_VIEW_SPLIT_5X5 = 0x00400004,                    
        //! 1a11分割模式
        DD_VIEW_SPLIT_1A11 = 0x00800000,                   
        //! 1a20分割模式
        DD_VIEW_SPLIT_1A20 = 0x00800001,                    
        //! 4a20分割模式
        DD_VIEW_SPLIT_4A20 = 0x00800002,                    
        //! 6x6分割模式
        DD_VIEW_SPLIT_6X6 = 0x00800003,                    
    };

    #endregion

    /*****************************实时画面-START*****************************/
    #region 编码帧信息
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack = 4)]
    public struct ENCODE_FRAME_INFO
    {
        /// <summary>
        /// Six 4-byte fields put pData at offset 24, so the struct is 28 bytes in a 32-bit process
        /// and 32 bytes in a 64-bit one.
        /// </summary>
        public UInt32 keyFrame;      // 关键帧:1
        public Int32 nWidth;        //图像宽度
        public Int32 nHeight;       //图像高度
        public UInt32 time;          //时间
        public Int32 frameIndex;    //帧号
        public UInt32 dwLen;         //码流长度
        /// <summary>
        /// A bare pointer that does not own or manage its memory; copy the stream with
        /// Marshal.Copy(pData, buffer, 0, (int)dwLen) into a managed byte[dwLen] to keep it.
        /// </summary>
        public IntPtr pData;		//码流数据
    };

    #endregion
    #region 解码帧信息

    /// <summary>
    /// Four 4-byte fields then the pointer: 20 bytes in a 32-bit process, 24 in a 64-bit one; dwLen
    /// gives the byte count to copy from pData, and no pixel format is fixed here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DECODE_FRAME_INFO
    {
        public Int32 nWidth;        //图像宽度  
        public Int32 nHeight;       //图像高度
        public UInt32 time;          //时间
        public UInt32 dwLen;         //解码帧大小
        public IntPtr pData;				//画面数据
    };

    #endregion
    #region 异常回调
    /// <summary>
    /// A delegate handed to native code has to stay referenced from managed code (for example in a
    /// field) for as long as native code may call it, because the garbage collector does not track
    /// the unmanaged function pointer.
    /// </summary>
    public delegate void DRAW_FUN_CALLBACK(long lLiveHandle, IntPtr hDC, IntPtr pUser);
    /// <summary>
    /// The same keep-alive rule applies; the meaning of dwType is not defined in these
    /// declarations.
    /// </summary>
    public delegate void EXCEPTION_CALLBACK(UInt32 dwType, int lUserID, int lHandle, IntPtr pUser);

    /// <summary>
    /// Eight ushort fields (16 bytes) and two UInt32 handles (8 bytes) come before the callback
    /// pointer and its parameter.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DISPLAY_PORT
    {
        public ushort index;                          //索引
        public ushort zOrder;                         //层级

        public ushort xPos;                            //X偏移
        public ushort yPos;                            //Y偏移
        public ushort cx;                              //像素
        public ushort cy;                              //像素

        public ushort channel;                         //通道
        public ushort streamType;                      //码流类型 1;主码流 2:子码流 3:三码流

        public UInt32 deviceID;                          //设备ID
        public UInt32 liveHandle;                        //播放句柄

        /// <summary>
        /// Marshalled as a native function pointer; the delegate instance must outlive every use by
        /// native code, in the same way as callbacks passed directly.
        /// </summary>
        public DRAW_FUN_CALLBACK drawCallBackFunc;      //画面回调
        public IntPtr cbParam;                        //回调参数
    };
    #endregion
    /*****************************实时画面-END*****************************/

    /*****************************多画面预览-START*****************************/
    #region 布局

    public enum LAYOUT_LAYER
    {
        /// <summary>
        /// Two layer indexes, 0 and 1.
        /// </summary>
        LAYOUT_LAYER_0 = 0,
        LAYOUT_LAYER_1 = 1
	};

    /// <summary>
    /// Members take implicit values 0-3 for the four corners.
    /// </summary>
    public enum LAYOUT_PIP_POSITION
    {
        LAYOUT_PIP_LEFT_TOP,
        LAYOUT_PIP_RIGHT_TOP,
        LAYOUT_PIP_LEFT_BOTTOM,
        LAYOUT_PIP_RIGHT_BOTTOM,
        /// <summary>
        /// Equals 4, the number of corner positions; it serves as a count or array length, not as a
        /// position.
        /// </summary>
        LAYOUT_PIP_NUM
	};
    #endregion
    /*****************************多画面预览-END*****************************/

    /*****************************录像管理-START*****************************/
    #region 录像管理
    public enum DD_RECORD_TYPE : ulong
    {
        /// <summary>
        /// Bit flags that can be combined with |; since NONE is 0,
        /// Enum.HasFlag(DD_RECORD_TYPE_NONE) is true for any value, so test with (mask &amp; flag)
        /// != 0 instead.
        /// </summary>
        DD_RECORD_TYPE_NONE     =   0x000000000,     //无录像
        DD_RECORD_TYPE_MANUAL   =   0x000000001,     //手动录像
        DD_RECORD_TYPE_SCHEDULE =   0x000000002,     //定时录像
        DD_RECORD_TYPE_MOTION   =   0x000000004,    //移动侦测
        DD_RECORD_TYPE_SENSOR   =   0x000000008,    //传感报警
        DD_RECORD_TYPE_BEHAVIOR =   0x000000010,     //行为分析
        DD_RECORD_TYPE_SHELTER  =   0x000000020,     //遮挡报警
        DD_RECORD_TYPE_OVERSPEED = 0x000000040,    //超速报警
        DD_RECORD_TYPE_OVERBOUND = 0x000000080,    //越界报警

        DD_RECORD_TYPE_OSC      =   0x000000100,      //无人值守
        DD_RECORD_TYPE_AVD      =   0x000000200,       //异常报警
        DD_RECORD_TYPE_TRIPWIRE =   0x000000400,     //绊线报警
        DD_RECORD_TYPE_PERIMETER =  0x000000800,     //周界报警
        DD_RECORD_TYPE_VFD      =   0x000001000,        //人脸检测
        DD_RECORD_TYPE_POS      =   0x000002000,        //POS数据
        DD_RECORD_TYPE_PIR      =   0x000004000,        //PIR报警
        /// <summary>
        /// Combines the five intelligent-analysis bits: 0x100 | 0x200 | 0x400 | 0x800 | 0x1000 =
        /// 0x1F00; the POS (0x2000) and PIR (0x4000) bits are not part of it.
        /// </summary>
        DD_RECORD_TYPE_INTELLIGENT = (DD_RECORD_TYPE_OSC|DD_RECORD_TYPE_AVD|
			DD_RECORD_TYPE_TRIPWIRE|DD_RECORD_TYPE_PERIMETER|DD_RECORD_TYPE_VFD),

        /// <summary>
        /// Sets the low 32 bits, which covers every flag defined here; it is not the full 64-bit
        /// value of the ulong base type.
        /// </summary>
        DD_RECORD_TYPE_ALL =        0xFFFFFFFF
    };


    #endregion
    /*****************************录像管理-END*****************************/

    /*****************************报警管理-START*****************************/
    #region 报警日志
    public enum IMAGE_EVENT_TYPE
    {
        /// <summary>
        /// Ordinal values rather than flags.
        /// </summary>
        IMAGE_TYPE_ALARM = 0,         // 报警图片
        IMAGE_TYPE_MANUAL = 1,        // 手动抓图
    };

    /// <summary>
    /// Implicit values 0, 1 and 2.
    /// </summary>
    public enum IMAGE_MODE
    {
        // 图片有损压缩
        IMAGE_MODE_JPG = 0,
        // 图片无损压缩
        IMAGE_MODE_PNG,
        // 位图
        IMAGE_MODE_BMP,
    };

    /// <summary>
    /// 0 is ascending and 1 descending.
    /// </summary>
    public enum IMAGE_SORT_TYPE
    {
        // 升序查询
        IMAGE_SORT_ASC = 0,
        // 降序序查询
        IMAGE_SORT_DESC,
    };
   
    /// <summary>
    /// dwTargetID and ucStatus plus three padding bytes take 8 bytes, then the RECT_16 rectangle,
    /// then 128 reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIREPOINT_EVNET_INFO_T
    {
        public UInt32	dwTargetID;						     //目标ID
        public byte	ucStatus;						     //状态值   0：无目标；1：进入； 2：运动（帧更新）；3：退出
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] ucReverse;						     //四字节对齐预留	
        public RECT_16 Rect16;						         //左上角和右下角坐标
        /// <summary>
        /// Thirty-two UInt32 values, 128 bytes inline; the managed array must be allocated with 32
        /// elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U4)]
        public UInt32[] dwReverse;						     //其他保留字节
    };

    #endregion
    #region 搜索IP设备
    /// <summary>
    /// Seven text buffers take 64 + 64 + 16 + 16 + 32 + 16 + 16 = 224 bytes; decode each with an
    /// Encoding and cut it at the first zero byte, because shorter text leaves the rest of the
    /// buffer filled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SEARCHED_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] series;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] devName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] deviceType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] szproductModel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        public byte[] szVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] szFactoryName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] szEthName;
        /// <summary>
        /// Offsets continue as netport 224, nHttpPort 226, ipaddr 228, gateway 232, netmask 236,
        /// dns1 240 and dns2 244.
        /// </summary>
        public UInt16 netport;
        public UInt16 nHttpPort;
        public UInt32 ipaddr;
        public UInt32 gateway;
        public UInt32 netmask;
        public UInt32 dns1;
        public UInt32 dns2;
        /// <summary>
        /// Two padding bytes follow this UInt16, so dwSecondIP lands at offset 252 and dwSecondMask
        /// at 256, making 260 bytes in total.
        /// </summary>
        public UInt16 nChannelCount;
        public UInt32 dwSecondIP;
        public UInt32 dwSecondMask;
    };

    /// <summary>
    /// Search results arrive through this callback while it is registered with native code, so the
    /// delegate must be kept referenced; hwaddr and szDevIP are raw pointers, not managed copies.
    /// </summary>
    public delegate void IPTool_SearchDataCallBack(IntPtr hwaddr,IntPtr szDevIP,int opt,string szXmlData,IntPtr pParam , string szRecvFromNIC);
    /// <summary>
    /// Variant that delivers the device's fields already parsed into SEARCHED_DEVICE_INFO, passed
    /// by reference, in place of the XML text.
    /// </summary>
    public delegate void IPTool_SearchDataCallBackEx(IntPtr hwaddr, IntPtr szDevIP, int opt, ref SEARCHED_DEVICE_INFO pData, IntPtr pParam, string szRecvFromNIC);
    #endregion

    /*****************************视频侦测-START*****************************/

    #region 智能规则配置枚举

    public enum IVM_RULE_CONFIG_TYPE
    {
        /// <summary>
        /// Ordinal selectors 0-3 naming which rule configuration a call addresses.
        /// </summary>
        IVM_RULE_VFD_CONFIG			= 0,		//人脸检测配置
        IVM_RULE_VFD_TRIGGER_CONFIG	= 1,		//人脸检测联动
        IVM_RULE_VFD_SCHEDULE_CONFIG= 2,		//人脸检测日程

        IVM_RULE_AVD_CONFIG			= 3,		//画面异常配置
    };
    #endregion

    /// <summary>
    /// 4 + 1 + 1 + 2 + 132 = 140 bytes; the name buffer is 32 * 4 + 4 = 132 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,Pack=4)]
    public struct DD_SENSOR_CONFIG
    {
        public UInt32 iSize;                        //结构体字节数

        public byte enable;                       //使能
        public byte bNO;                          //常开
        public UInt16 holdTime;                    //保持时间

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 4+4, ArraySubType = UnmanagedType.U1)]
        public byte[] name;                          //名称
    };

    /// <summary>
    /// No leading iSize here; four bytes of settings plus the 132-byte name give 136 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_RELAY_CONFIG
    {
        public byte enable;                       //使能
        public byte recv;                         //保留
        public UInt16 holdTime;                    //保持时间

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 4+4, ArraySubType = UnmanagedType.U1)]
        public byte[] name;                         //名称
    };

    #region 人脸检测
    /// <summary>
    /// 28 bytes: iSize, two flag bytes, a UInt16 flag, holdTime, two 4-byte positions and the two
    /// push fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_SMART_VFD_CONFIG
    {
        public UInt32 iSize;                        //结构体字节数

        public byte enableFaceDetect;             //人脸检测使能
        public byte enableSaveFacePicture;        //人脸抓图使能
        /// <summary>
        /// Declared as UInt16 unlike the two byte flags before it, which also keeps holdTime at the
        /// 4-byte offset 8.
        /// </summary>
        public UInt16 enableSaveSourcePicture;          //单个DSP监视源图片抓拍 使能
        public UInt32 holdTime;                     //报警保持时间

        /// <summary>
        /// The region's width is endPoint.x - startPoint.x; compute it in int so an end left of the
        /// start gives a negative number rather than a wrapped UInt16 (start x 100, end x 400 gives
        /// 300).
        /// </summary>
        public DD_POSITION startPoint;                //人脸检测区域起点坐标（左上点）
        public DD_POSITION endPoint;                  //人脸检测区域终点坐标（右下点）
        public UInt32 pushModeType;                 //推送方式，0：设备推送；1：平台获取
        public UInt32 intervalTime;                 //自动推送间隔时间
    };
    #endregion

    /// <summary>
    /// Size is 4 + 2 + 2 + 260 + 260 + 132 + 4 + 780 = 1444 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_SMTP_CONFIG
    {
        public UInt32 iSize;                            //结构体字节数

        public UInt16 port;                             //发件箱服务器端口号
        /// <summary>
        /// Two UInt16 fields fill one 4-byte slot, so server starts at offset 8.
        /// </summary>
        public UInt16 enableSSL;                        //安全连接开关     0：关闭      1：开启

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260, ArraySubType = UnmanagedType.U1)]
        public byte[] server;
        //! 发件箱用户名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260, ArraySubType = UnmanagedType.U1)]
        public byte[] sendAddress;
        //! 发件箱密码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 4 + 4, ArraySubType = UnmanagedType.U1)]
        public byte[] password;
        //! 有效收件箱数量
        public UInt32 enableRecvAddrNum;
        //! 收件箱列表
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3 * 260, ArraySubType = UnmanagedType.U1)]
        public byte[] receiveAddress;
    };

    /*****************************视频侦测-END*****************************/

    #region 串口配置
    [StructLayout(LayoutKind.Sequential,Pack=4)]
    public struct DD_SERIAL_CONFIG
    {
        // 波特率
        public UInt32 baudRate;
        // 数据位
        public UInt32 dataBit;
        // 停止位
        public UInt32 stopBit;
        // 校验位
        public UInt32 parity;
        // 流量控制
        public UInt32 dataFlowControl;
    };
    #endregion

    #region 位置
    /// <summary>
    /// Four bytes; as UInt16 each coordinate can range over 0-65535.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DD_POSITION
    {
        //编码图像的 X 坐标
        public UInt16 x;
        //编码图像的 Y 坐标
        public UInt16 y;
    };
    #endregion
}
