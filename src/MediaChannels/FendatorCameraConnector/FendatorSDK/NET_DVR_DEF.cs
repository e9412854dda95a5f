using System;
using System.Runtime.InteropServices;

namespace DevSdkByCS
{
    #region 回调函数定义
    /// <summary>
    /// 此函数为参数修改后的回调函数
    /// </summary>
    /// <param name="lCommand">指令类型</param>
    /// <param name="lUserID">登陆设备的用户ID</param>
    /// <param name="pBuf">对应指令的信息，详细参见NET_SDK_MSG_TYPE</param>
    /// <param name="dwBufLen">对应指令的信息的长度</param>
    /// <param name="pUser">用户数据</param>
    public delegate void NET_MESSAGE_CALLBACK_EX(int lCommand, int lUserID, IntPtr pBuf, uint dwBufLen, IntPtr pUser);

    /// <summary>
    /// 此函数为参数修改后的回调函数。
    /// </summary>
    /// <param name="lCommand">指令类型</param>
    /// <param name="lUserID">登陆设备的用户ID</param>
    /// <param name="pBuf">对应指令的信息，详细参见NET_SDK_MSG_TYPE</param>
    /// <param name="dwBufLen">对应指令的信息的长度</param>
    /// <param name="pUser">用户数据</param>
    public delegate void NET_MESSAGE_CALLBACK(int lCommand, int lUserID, IntPtr pBuf, uint dwBufLen, IntPtr pUser);
    #endregion

    #region 实处视频回放类型
    /// <summary>
    /// 视频回放备份录像类型。
    /// </summary>
    public enum NET_DVR_BACKUP_DATA_TYPE
    {
        NET_DVR_BACKUP_DATA_TYPE_DVR  = 0,   /*< 原始录像.dvr */
        NET_DVR_BACKUP_DATA_TYPE_AVI  = 1,   /*< AVI录像 */
        NET_DVR_BACKUP_DATA_TYPE_NULL = 2,  /*< 无录像 */
    };
    #endregion

    #region 实时流帧数据类型
    /// <summary>
    /// 实时流帧数据，扩展NET_DVR_FRAME_INFO。
    /// </summary>
    /// 
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_DVR_DOWNlOAD_FRAME_INFO
    {
        /// <summary>
        /// The layout must match the native struct byte for byte under Pack = 4: nLength at 0, the
        /// four ushorts at 4..11, and the 8-byte long nStamp at 12, giving 20 bytes.
        /// </summary>
        public uint nLength;
        public ushort frameType;//0-audio 1-I 2-B 3-P 4-SEI 子码流也包括 
        public ushort keyFrame;//是否是关键帧 1:是 0:不是 
        public ushort nWidth;
        public ushort nHeight;
        public long nStamp;//时间戳
    }

    public enum NET_DVR_BACKUP_STATUS
    {
        NET_DVR_BACKUP_STOP = 0,  /*< 备份中止 */
        NET_DVR_BACKUP_END = 1,        /*< 备份正常结束 */
    };
    /// <summary>
    /// 消息订阅应答消息
    /// </summary>
    /// 
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_DVR_SUBSCRIBE_REPLY
    {
        /// <summary>
        /// The array must hold exactly 256 bytes when marshaled. Under Pack = 4, currentTime sits
        /// at 256, terminationTime at 264 and resv at 272, for 336 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] serverAddress;   /* 服务器地址 */
        public long currentTime;    /* 服务器端当前设备时间 */
        public long terminationTime;   /* 订阅消息结束时间，设备端主动续订 或 客户端再次订阅，都能延长時间。（从开始订阅计时的时间长度）*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] resv;     /*预留字节*/
    }
    #endregion

    #region 获取日志类型相关定义
    /// <summary>
    /// SDK_LOG_MAJOR_TYPE 日志主类型。
    /// </summary>
    public enum N9000_LOG_MAJOR_TYPE
    {
        /// <summary>
        /// Values start at 1. LOG_MAJOR_TYPE_END only marks the end of the range and is not a log
        /// type.
        /// </summary>
        LOG_ALL             = 1,   /*< 所有日志 */
        LOG_ALARM_ALL       = 2,   /*< 所有报警 */
        LOG_OPERATE_ALL     = 3,   /*< 所有操作 */
        LOG_CONFIG_ALL      = 4,   /*< 所有描述 */
        LOG_EXCEPTION_ALL   = 5,   /*< 所有异常 */
        LOG_INFOR_ALL       = 6,   /*< 所有信息 */
        LOG_MAJOR_TYPE_END  = 7,
    };

    /// <summary>
    /// 日志次类型，根据不同的日志主类型有不同的次类型。
    /// </summary>
    public enum N9000_LOG_TYPE
    {
        //报警日志
        LOG_ALARM_MOTION = 0x0100,  /*< 移动侦测 */
        LOG_ALARM_SENSOR = 0x0101,  /*< 传感器*/
        LOG_ALARM_ALARMOUTPUT = 0x0102, /*< 报警输出*/
        LOG_ALARM_OCCLUSION = 0x0103, /*< 视频遮挡*/
        LOG_ALARM_VLOSS = 0x0104, /*< 视频丢失 */
        LOG_ALARM_VEHICLE_PLATE_MATCH = 0x0105, /*< 车牌比对 */
        LOG_ALARM_INTELLIGENT = 0x0106, /*< 智能规则报警。 */
        LOG_ALARM_FACE_MATCH  = 0x0107, /*< 人脸比对 */
        LOG_ALARM_COMBINED    = 0x0108, /*< 布控报警 */

        //操作日志
        LOG_OPERATE_RECORD_SPB = 0x0109, /*< 开启/关闭录像*/
        LOG_OPERATE_MANUAL_RECORD = 0x010A, /*< 手动录像*/
        LOG_OPERATE_MANUAL_ALARM = 0x010B, /*< 手动报警输入输出操作*/
        LOG_OPERATE_SYSTEM_MAINTENANCE = 0x010C, /*< 系统维护*/
        LOG_OPERATE_PTZ_CONTROL = 0x010D, /*< 手动云台控制操作*/
        LOG_OPERATE_AUDIO_TALK = 0x010E, /*< 语音对讲操作*/
        LOG_OPERATE_SYSTEM_SCR = 0x010F, /*< 开启关闭屏幕输出*/
        LOG_OPERATE_LOGIN_LOGOUT = 0x0110, /*< 登录用户*/
        LOG_OPERATE_SNAPSHOT_MSPB = 0x0111, /*< 开始/停止抓图操作*/
        LOG_OPERATE_FORMAT_HD = 0x0112, /*< 格式化硬盘*/
        LOG_OPERATE_HDD_INSERT = 0x0113, /*< 热插/添加硬盘操作*/
        LOG_OPERATE_FEATURELIBRARY  = 0x0114, /*< 人脸特征库操作日志 */

        //配置日志
        LOG_CONFIG_CHANNEL = 0x0115, /*< 通道配置操作*/
        LOG_CONFIG_RECORD = 0x0116, /*< 录像配置*/
        LOG_CONFIG_ALARM = 0x0117, /*< 报警配置*/
        LOG_CONFIG_DISK = 0x0118, /*< 磁盘设置*/
        LOG_CONFIG_NETWORK = 0x0119, /*< 网络配置*/
        LOG_CONFIG_SCHEDULE = 0x011A, /*< 设备计划计划*/
        LOG_CONFIG_USER = 0x011B, /*< 用户配置*/
        LOG_CONFIG_BASIC = 0x011C, /*< 基本配置*/

        //异常日志
        LOG_EXCEPTION_UNLAWFUL_ACCESS = 0x011D, /*< 非法访问*/
        LOG_EXCEPTION_DISK_FULL = 0x011E, /*< 硬盘容量满*/
        LOG_EXCEPTION_DISK_IO_ERROR = 0x011F, /*< 硬盘I/O操作出错错误*/
        LOG_EXCEPTION_IP_COLLISION = 0x0120, /*< IP地址冲突异常*/
        LOG_EXCEPTION_INTERNET_DISCONNECT = 0x0121, /*< 网线断开*/
        LOG_EXCEPTION_IPC_DISCONNECT = 0x0122, /*< IPC断开*/
        LOG_EXCEPTION_ABNORMAL_SHUTDOWN = 0x0123, /*< 异常关机*/
        LOG_EXCEPTION_NO_DISK = 0x0124, /* 无可用磁盘*/
        LOG_EXCEPTION_VIDEO_LOSS = 0x0125, /*视频通道丢失 */
    };
    #endregion

    #region 参数结构体定义
    /// <summary>
    /// 报警信息结构体。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_SDK_ALARMINFO
    {
        public uint dwAlarmType;    /*< 报警类型，参见 NET_SDK_ALARM_TYPE*/
        /// <summary>
        /// These are bit masks, not indexes. A value of 0x5 sets two bits and so names two inputs
        /// at once.
        /// </summary>
        public uint dwSensorIn;     /*< 报警input，每位代表一个报警输入*/
        public uint dwChannel;      /*< 报警通道号，每位代表一个通道*/
        public uint dwDisk;         /*< 坏硬盘，每位代表一个硬盘*/
    }

    /// <summary>
    /// 视频异常诊断配置结构
    /// </summary>
    /// 
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_SDK_AVD_CONFIG
    {
        public uint alarmHoldTime;      //报警持续时间
        public uint sceneChangeSwitch;  //场景变更检测开关：0-关闭，1-打开
        public uint clarityAbnormalSwitch;  //画面模糊异常检测开关：0-关闭，1-打开
        public uint colorAbnormalSwitch;    //偏色检测开关：0-关闭，1-打开
        /// <summary>
        /// Only meaningful between minSensitivity and maxSensitivity, which are carried in the same
        /// struct. A larger value means more sensitive.
        /// </summary>
        public uint sensitivity;    //检测灵敏度[minSensitivity, maxSensitivity]取值越大，灵敏度越大
        public uint maxSensitivity; //灵敏度最大值
        public uint minSensitivity; //灵敏度最小值
        /// <summary>
        /// Seven uints plus 40 reserved bytes make 68 bytes. The array must be exactly 40 long when
        /// marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] resv;
    }

    /// <summary>
    /// 客户端预览通道协议结构体。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_SDK_CLIENTINFO
    {
        public int lChannel;//预览通道号
        public int streamType;//码流类型
        /// <summary>
        /// IntPtr follows process bitness, so under Pack = 4 the struct is 16 bytes in a 32-bit
        /// process and 20 bytes in a 64-bit one.
        /// </summary>
        public IntPtr hPlayWnd;//播放窗口句柄，需要SDK解码时有效值
        /// <summary>
        /// When this is 1 the library does not decode and hPlayWnd is ignored.
        /// </summary>
        public int bNoDecode;//是否解码 0：解码 1：不解码, 为1时hPlayWnd无效
    }

    /// <summary>
    /// 设备支持能力，扩展能力支持智能分析接收配置掩码
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_SDK_DEVICE_FUNC_IPC
    {
        /// <summary>
        /// There is one uint per rule, not a packed mask; the hex values in the comments are the
        /// rule bits each field stands for. 18 fields plus exactly 7 reserved uints make 100 bytes.
        /// </summary>
        public uint intelist_enable;//是否支持获取设备智能规则接收状态enable
        public uint intelist_Perimeter;//周界-1   
        public uint intelist_Tripwire;//越界-2   
        public uint intelist_Osc;// OSC-4   
        public uint intelist_Avd;// AVD -8   
        public uint intelist_Cpc;//CPC -0x10            
        public uint intelist_Cdd;//IVM_RULE_LEFT_TAKE -0x20     
        public uint intelist_Ipd;//入侵-0x40
        public uint intelist_Vfd;// 人脸-0x80   
        public uint intelist_Vfd_Match;// 人脸比对
        public uint intelist_Vehice;//IVM_RULE_PARKING_DETECTION -0x100      
        public uint intelist_AoiEntry;//IVM_RULE_ADVANCED_REACH_DETECTION -0x200     
        public uint intelist_AoiLeave;//IVM_RULE_PASS_LINE_COUNTING  -0x400      
        public uint intelist_PassLineCount;//PASS_LINE_COUNTING  -0x800
        public uint intelist_Vfd_Detect;//是否支持获取人脸检测状态 -0x1000
        public uint intelist_Traffic;//    IVM_RULE_TRAFFIC_DETECT  = (1u << 13)// 交通事件状态
        public uint intelist_Thermal;//是否支持获取定温报警状态 -0x4000
        public uint intelist_reserver;//    IVM_RULE_RESERVER        = (1u << 15)// RESERVER
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public uint[] resvFunction;
    }

    // [IE相关结构] 定义了人员进出指挥区域中心点
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_DVR_IVE_POINT_T
    {
        public int X;      /**< 人脸跟踪框中心点横轴坐标 */
        public int Y;
    };

    // VFD人脸检测和结构化数据
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_DVR_IVE_VFD_RESULT_DATA_INFO_T
    {
      public uint type;           /**< 具体类型 NET_DVR_IVE_DATA_TYPE_VFD_DETECT 或者 NET_DVR_IVE_DATA_TYPE_VFD_ARTIFACT */
      public uint status;         /**< 摄像机状态机 输出NET_DVR_IVE_STATUS_RUNNING  保留 */
      public uint width;          /**< 如果type为NET_DVR_IVE_DATA_TYPE_VFD_DETECT时，此参数表示图片宽 */
      public uint height;         /**< 如果type为NET_DVR_IVE_DATA_TYPE_VFD_DETECT时，此参数表示图片高 */
      public uint dataLen;        /**<  数据长度 */
    };


    // 人脸检测帧结构化数据 的头部定义
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_DVR_IVE_VFD_RESULT_HEAD_T
    {
        /// <summary>
        /// Two 8-byte times, four uints and 40 uints make 192 bytes. faceDataLen is fixed at 40
        /// entries whatever faceCnt holds.
        /// </summary>
        public long   time;             /**< 系统时间，参考time函数 */
        public long   relativeTime;     /**< 相对时间 相对: 时间基于系统启动后的时间*/
        public uint   detectDataLen;        /**< NET_DVR_IVE_VFD_RESULT_DATA_INFO_T的长度，包含图片数据长度+人脸检测结果数据长度*/
        public uint   softwareVersion;      /**< VIID算法软件版本 */
        public uint   softwareBuildDate;    /**< VIID算法软件编译时间 */
        public uint   faceCnt;              /**< 此图片上检测到人脸数目 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40, ArraySubType = UnmanagedType.U4)]
        public uint[] faceDataLen;           /**<每个faceData信息的长度 */
    }

    /// <summary>
    /// 表示每周天的时间段
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_DVR_SCHEDTIME
    {
        public byte byStartHour;//开始时间
        public byte byStartMin;
        public byte byStopHour;//结束时间
        public byte byStopMin;
    };

    /// <summary>
    /// 设备一周制定计划
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_DVR_SCHEDWEEK
    {
        /// <summary>
        /// Declared uint, so the day takes 4 bytes. The struct is 8 bytes: 4 for wDay plus the
        /// 4-byte NET_DVR_SCHEDTIME.
        /// </summary>
        public uint wDay;//星期几 0-7
        public NET_DVR_SCHEDTIME sScheduleTime;
    }

    /// <summary>
    /// 通道当前抓拍人脸图片列表
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_SDK_CH_SNAP_FACE_IMG_LIST
    {
        public uint bEnd;
        public uint listNum;
        /// <summary>
        /// This points into unmanaged memory, so its items must be read through Marshal rather than
        /// as managed objects.
        /// </summary>
        public IntPtr pCHFaceImgItem;
    }

    /// <summary>
    /// 设备支持能力
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_SDK_DEV_SUPPORT
    {
        /// <summary>
        /// 6 uints plus 15 reserved make 84 bytes. resv must have exactly 15 entries when
        /// marshaled.
        /// </summary>
        public uint supportThermometry;//是否支持定温等新能力,支持之后将会定制5.7.3T之后的软件版本 (使用SupportFunction软设置接口获取)
        public uint supportVfd;//是否支持新人脸 不区分PC和IPC (使用SupportFunction软设置接口获取)
        public uint supportVfdMatch;//是否支持新人脸比对 不区分PC和IPC (使用SupportFunction软设置接口获取)
        public uint supportThermal;//是否支持热成像IPC (使用SupportFunction软设置接口获取)
        public uint supportPassLine;//是否支持过线人数IPC (使用SupportFunction软设置接口获取)
        public uint supportresv;//预留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public uint[] resv;//预留
    }
    /// <summary>
    /// 设备硬盘信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct NET_SDK_DISK_INFO
    {
        /// <summary>
        /// 4 + 2 + 2 + 4 + 4 = 16 bytes. The two shorts are 16-bit while the disk enums are
        /// int-based, so comparing them needs a cast.
        /// </summary>
        public int diskIndex;
        public short diskStatus;
        public short diskProperty;
        public uint diskTotalSpace;
        public uint diskFreeSpace;
    }
    #endregion

    #region 参数常量定义
    /// <summary>
    /// 设备状态
    /// </summary>
    public enum NET_DEVICE_STATUS
    {
        NET_DEVICE_STATUS_CONNECTED = 0,
        NET_DEVICE_STATUS_DISCONNECT = 1,
    }

    /// <summary>
    /// 该类型用来区分软件的版本
    /// </summary>
    public enum NET_SDK_DEVICE_FIRMWARE_TYPE
    {
        NET_SDK_DEVICE_FIRMWARE_V3 = 0,     //PC的DVR/DVS/NVR机型统一为V3版本
        NET_SDK_DEVICE_FIRMWARE_IPC = 1,    //IPC系列，专指有独立WEB程序的IPCamera
        /// <summary>
        /// These are implicitly 2 and 3, following IPC = 1. Inserting a member above them would
        /// renumber them.
        /// </summary>
        NET_SDK_DEVICE_FIRMWARE_NVMS_V1,    //非封闭型的针对服务器管理的统一软件版本
        NET_SDK_DEVICE_FIRMWARE_OTHER,      //私有设备
    };

    /// <summary>
    /// 设备类型。
    /// </summary>
    public enum NET_SDK_DEVICE_TYPE
    {
        NET_SDK_DVR             = 0,  /*< DVR */
        NET_SDK_DVS             = 1,  /*< DVS */
        NET_SDK_IPCAMERA        = 2,  /*< IP摄像机 */
        NET_SDK_NVR             = 3,  /*< 协议NVR */
        NET_SDK_SUPERDVR        = 4,  /*< SuperDVR */
        NET_SDK_DECODER         = 5,  /*< 解码器 */
        NET_SDK_N_DVR           = 6,  /*< N_DVR*/
    };

    /// <summary>
    /// 摄像设备云台支持情况
    /// </summary>
    public enum NET_SDK_CAMERA_TYPE
    {
        NET_SDK_NOT_SUPPORT_PTZ = 0,     //不支持云台
        NET_SDK_DOME_SUPPORT_PTZ = 1,    //半球机为一个特定的预置点位置
        NET_SDK_SUPPORT_PTZ = 2,         //此类型是支持标准PTZ协议控制的球机
        /// <summary>
        /// End marker only, not a camera type; the same holds for NET_SDK_CONNECT_END.
        /// </summary>
        NET_SDK_PTZ_END = 3,             //结尾
    }

    /// <summary>
    /// 链接类型
    /// </summary>
    public enum NET_SDK_CONNECT_TYPE
    {
        NET_SDK_CONNECT_TCP = 0,
        NET_SDK_CONNECT_NAT = 1,        //nat快到期，将以NAT20进行连接
        NET_SDK_CONNECT_NAT20 = 2,      //只有NAT2.0链接才会设定当前值
        NET_SDK_CONNECT_END = 3,
    }

    /// <summary>
    /// 回传消息类型。
    /// </summary>
    public enum NET_SDK_DEVICE_MSG_TYPE
    {
        NET_SDK_ALARM   = 0,               /*< 报警 */
        NET_SDK_RECORD  = 1,               /*< 录像状态 */
        NET_SDK_IVM_RULE = 2,              /*< 智能分析规则 */
        NET_SDK_TRADEINFO = 3,             /*< 交易信息 */
        NET_SDK_IPCCFG  = 4,               /*< IPC配置信息 */
    };

    public enum NET_SDK_DISK_PROPERTY
    {
        NET_SDK_DISK_READ_WRITE = 0,       /*< 可读写的硬盘*/
        NET_SDK_DISK_ONLY_READ = 1,        /*< 只读*/
        NET_SDK_DISK_REDUNDANCY = 2,       /*< 冗余*/
    };

    /// <summary>
    /// 设备硬盘状态
    /// </summary>
    public enum NET_SDK_DISK_STATUS
    {
        NET_SDK_DISK_NORMAL      =  0,        /*< 硬盘正常*/
        NET_SDK_DISK_NO_FORMAT   =  1,        /*< 硬盘未格式化*/
        NET_SDK_DISK_FORMATTING  =  2,        /*< 硬盘正在格式化*/
        NET_SDK_DISK_EXCEPTION   =  3,        /*< 硬盘异常*/
    };
    #endregion
}
