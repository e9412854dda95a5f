/*
 * Declares the managed side of a native device SDK: command and option enums, structs laid out to
 * match native memory, and delegate types for callbacks. The structs use sequential layout with
 * 4-byte packing, and strings and arrays use fixed-size inline buffers, so a native block can be
 * copied field by field into them. The enums supply the integer codes passed across the boundary,
 * and the delegates fix the shapes of functions handed to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace DevSdkByCS
{
    /// <summary>
    /// Command codes run contiguously from 0x00 to 0x1E, with reset set apart at 0xF0; because stop
    /// is 0, default(PTZ_CMD_TYPE) is the stop command.
    /// </summary>
    public enum PTZ_CMD_TYPE
    {
        PTZ_CMD_STOP = 0x00,
        PTZ_CMD_LEFT = 0x01,
        PTZ_CMD_RIGHT = 0x02,
        PTZ_CMD_UP = 0x03,
        PTZ_CMD_DOWN = 0x04,
        PTZ_CMD_LEFT_UP = 0x05,
        PTZ_CMD_LEFT_DOWN = 0x06,
        PTZ_CMD_RIGHT_UP = 0x07,
        PTZ_CMD_RIGHT_DOWN = 0x08,
        PTZ_CMD_NEAR = 0x09,
        PTZ_CMD_FAR = 0x0A,
        PTZ_CMD_ZOOM_OUT = 0x0B,
        PTZ_CMD_ZOOM_IN = 0x0C,
        PTZ_CMD_IRIS_OPEN = 0x0D,
        PTZ_CMD_IRIS_CLOSE = 0x0E,
        PTZ_CMD_PRESET_SET = 0x0F,
        PTZ_CMD_PRESET_GO = 0x10,
        PTZ_CMD_PRESET_DEL = 0x11,
        PTZ_CMD_CRUISE_CFG = 0x12,
        PTZ_CMD_ENTER_CURISE_MODE = 0x13,
        PTZ_CMD_CRUISE_SET = 0x14,
        PTZ_CMD_LEAVE_CURISE_MODE = 0x15,
        PTZ_CMD_CRUISE_RUN = 0x16,
        PTZ_CMD_CRUISE_STOP = 0x17,
        PTZ_CMD_CRUISE_DEL = 0x18,
        PTZ_CMD_TRACK_START = 0x19,
        PTZ_CMD_TRACK_STOP = 0x1A,
        PTZ_CMD_TRACK_START_RECORD = 0x1B,
        PTZ_CMD_TRACK_STOP_RECORD = 0x1C,
        PTZ_CMD_AUTO_SCAN_START = 0x1D,
        PTZ_CMD_AUTO_SCAN_STOP = 0x1E,
        PTZ_CMD_RESET = 0xF0,
    };

    /// <summary>
    /// There is no member for 0, so an uninitialised PTZ_SPEED field holds a value outside the
    /// named range 1 to 8.
    /// </summary>
    public enum PTZ_SPEED
    {
        PTZ_SPEED_1 = 1,
        PTZ_SPEED_2 = 2,
        PTZ_SPEED_3 = 3,
        PTZ_SPEED_4 = 4,
        PTZ_SPEED_5 = 5,
        PTZ_SPEED_6 = 6,
        PTZ_SPEED_7 = 7,
        PTZ_SPEED_8 = 8,
    }

    //启动视频显示分辨率枚举
    public enum STREAM_TYPE
    {
        STREAM_TYPE_NONE = 0,
        STREAM_TYPE_LIVE = 1,     //实时视频启动 
        STREAM_TYPE_PLAYBACK = 100,     //回放视频启动
    }

    public enum RENDER_TYPE
    {
        /// <summary>
        /// SDL2_SOFTWARE and SDL2_OCX share the value 5, so converting 5 to text may yield either
        /// name; compare by value, not by name.
        /// </summary>
        MP_RENDER_NOTSET = 0,
        MP_RENDER_DDRAW = 1,
        MP_RENDER_D3D = 2,
        MP_RENDER_OPENGL = 3,
        MP_RENDER_SDL2 = 4,//渲染方式为SDL
        MP_RENDER_SDL2_SOFTWARE = 5,
        MP_RENDER_SDL2_OCX = 5,	//软解方式
        MP_RENDER_SDL2_FORLIBVA = 6,//渲染方式为SDL，硬解的解码方式
        MP_RENDER_CALLER = 7,  //渲染方式用户充当渲染
    }

    /// <summary>
    /// Four Int16 fields take 8 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RECT_16
    {
        //矩形块
        public System.Int16 left;						//左上角的横坐标
        public System.Int16 top;						//左上角的纵坐标
        public System.Int16 right;						//右下角的横坐标
        public System.Int16 bottom;					//右下角的纵坐标
    };

    /// <summary>
    /// Data4 must hold 8 bytes to fill its inline slot, giving a 16-byte struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct GUID
    {
        public System.UInt32 Data1;
        public System.UInt16 Data2;
        public System.UInt16 Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
        public byte[] Data4;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct VEHICLE_PLATE_INFO
    {
        public System.UInt32 dwPlateID;                     //唯一ID标识 
        public UInt32 dwEncryptVer;						//加密版本号
        public UInt32 plateCharCount;					//RESLPR_MAX_PLATE_CHAR_COUNT 字符个数
        /// <summary>
        /// With no CharSet set, the struct marshals strings as ANSI, so this is a 64-byte inline
        /// buffer holding at most 63 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string plate;		    //字符数组
    
        public RECT_16 Rect16;							//车牌区域在全景图上的位置
        public UInt32 plateConfidence;						//RESLPR_MAX_PLATE_CHAR_COUNT 车牌可信度
        public UInt32 plateIntensity;						//车牌光照强度 
        /// <summary>
        /// The four single-byte fields fill exactly one 4-byte slot, so dwBrand stays 4-byte
        /// aligned.
        /// </summary>
        public System.Byte plateColor;                           //车牌颜色
        public System.Byte plateStyle;                       //车牌样式
        public System.Byte PlateColorRate;                     //车牌颜色识别的可信度
        public System.Byte vehicleColor;                  //车身颜色 
        public UInt32 dwBrand;							    //车辆品牌
        /// <summary>
        /// Same inline ANSI buffer rule as plate: 32 bytes, up to 31 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string owner;//车辆机主姓名
        public int listType;                //名单类型  0-白名单 2-红名单 3-未识别 5-信号灯状态
        public UInt32 dwStartTime;						 //车辆的出现时间，相对时间，绝对时间,信号灯状态通过状态特有标志表达
        public UInt32 dwEndTime;							//车辆的消失时间，相对时间
        public GUID chlId;							//车牌所在的通道,也可以用于绑定其他通道(如卡口信息绑定FTP图像时)	
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RECTANGLE
    {
        public System.UInt32 X1;//矩形左上角X
        public System.UInt32 Y1;//矩形左上角Y
        public System.UInt32 X2;//矩形右下角X
        public System.UInt32 Y2;//矩形右下角Y
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
 
    public struct TARGET_POINT
    {
        public System.Int32 m_RulePoint_x1;
        public System.Int32 m_RulePoint_y1;
        public System.Int32 m_RulePoint_x2;
        public System.Int32 m_RulePoint_y2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct RULE_POINT
    {
        public System.Int32 m_RulePoint_x1;
        public System.Int32 m_RulePoint_y1;
        public System.Int32 m_RulePoint_x2;
        public System.Int32 m_RulePoint_y2;
        public System.Int32 m_RulePoint_x3;
        public System.Int32 m_RulePoint_y3;
        public System.Int32 m_RulePoint_x4;
        public System.Int32 m_RulePoint_y4;
        public System.Int32 m_RulePoint_x5;
        public System.Int32 m_RulePoint_y5;
        public System.Int32 m_RulePoint_x6;
        public System.Int32 m_RulePoint_y6;
    }

    /// <summary>
    /// Carries no layout attribute or fixed-size buffers, so its strings are ordinary references
    /// rather than inline character arrays.
    /// </summary>
    public struct Searched_IPC_FACE_INFO
    {
        public string snapTime;			//抓拍时间
        public string faceID;				//UUID组成，唯一标识一张脸，可以对应多种不同质量的图像信息
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SDK_FRAME_INFO
    {
        public System.UInt32 nLength;						//帧数据的长度（字节数
        public UInt32 frameType;						//帧类型０　I帧　　１　Ｐ帧　２　Ｂ帧  10 PCM AUDIO FRAME  12  AULAW AUDIO FRAME  14  G722 AUDIO FRAME  20  MVDATA FRAME
        public UInt32 keyFrame;							//是否关键帧
        public UInt32 nWidth;							//视频宽度
        public UInt32 nHeight;                          //视频高度
        /// <summary>
        /// Pack = 4 places nStamp at offset 20 right after the five UInt32 fields (5 × 4 bytes),
        /// not at 24, so the struct is 28 bytes rather than 32.
        /// </summary>
        public System.Int64 nStamp;						//时间戳
    };


    // 搜索ONVIF设备列表
    public enum SEARCH_DEVICE_TYPE
    {
        _SEARCH_STANDARD = 1,	//电信对接设备
        _SEARCH_ONVIF = 2,		//ONVIF设备
        _SEARCH_UPNP = 4,		//UPNP设备
        _SEARCH_AIPSTAR = 8,	//凯嘉设备
        _SEARCH_DAHUA = 16,	//大华设备
        _SEARCH_HIK = 32,		//光电设备
        _SEARCH_UNIVIEW = 64,	//宇视设备
        _SEARCH_YCX = 128,		//昱诚信达设备
        _SEARCH_SPECO = 256,	//视达拓设备
        /// <summary>
        /// 0xFFFF sets bits 0 to 15, covering every listed bit (the highest is 256, bit 8).
        /// </summary>
        _SEARCH_ALL = 0xFFFF,//将所有厂家设备搜索出来
    }

    public enum USB_BACKUP_FORMAT
    {
        AVI = 0,
        PRIVATE = 1,
    }
    public enum USB_BACKUP_STATUS
    {
        ONGOING = 0,
        COMPLETE = 1,
    }

    /// <summary>
    /// When such a delegate is handed to native code, the managed instance must stay referenced for
    /// as long as native code may call it, or the collector can free it. With no
    /// UnmanagedFunctionPointer attribute it marshals with the platform default calling convention.
    /// </summary>
    public delegate void SUBSCRIBE_CALLBACK(int lUserID, int dwCommand, IntPtr pBuf, UInt32 dwBufLen, IntPtr pUser);
    public delegate void YUV_DATA_CALLBACK(Int64 lLiveHandle, DECODE_FRAME_INFO frameInfo, IntPtr pUser);
    /// <summary>
    /// pRecvDataBuffer points to unmanaged memory; copy at most dwBufSize bytes out of it, for
    /// example with Marshal.Copy, before relying on the data.
    /// </summary>
    public delegate void TALK_DATA_CALLBACK(Int64 lVoiceComHandle, IntPtr pRecvDataBuffer, Int32 dwBufSize, byte byAudioFlag, IntPtr pUser);

    public enum YLOG_LEVEL
    {
        /// <summary>
        /// Only FATAL is explicit; the rest count up implicitly, so ERROR = 1 through BUFF = 5.
        /// </summary>
        YLOG_FATAL = 0,
        YLOG_ERROR,
        YLOG_WARN,
        YLOG_INFO,
        YLOG_DEBUG,
        YLOG_BUFF
    };

    public enum UPGRADE_FILE_TYPE
    {
        /// <summary>
        /// Implicit numbering gives SOFTWARE = 0, KERNEL = 1, UBOOT = 2, AILIB = 3.
        /// </summary>
        SOFTWARE = 0,                                       //软件
        KERNEL,                                                   //内核
        UBOOT,                                                       //uboot
        AILIB,                                                            // 算法库
    };
}
