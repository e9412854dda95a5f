/*
 * Defines value types and enums that mirror native SDK structures, so interop calls can move them
 * between managed and unmanaged memory field by field. Every struct uses sequential layout with
 * 4-byte packing. Field order and the lengths of the fixed arrays therefore set each field's byte
 * offset, and they must match the native definition exactly. Fixed-length byte and struct arrays
 * are inlined through ByValArray. IntPtr fields carry only addresses of separate buffers, which
 * the marshaller never follows or frees. The enums name integer codes for results, connection
 * exceptions and face operation selectors, while DD_TIME, DD_TIME_EX and RECT_16 are embedded by
 * value, so their sizes feed into the offsets here.
 */
using System;
using System.Runtime.InteropServices;

namespace DevSdkByCS
{
    /// <summary>
    /// Pack = 4 caps alignment at 4 bytes, and with the fields as declared no internal padding
    /// arises, so the struct is 424 bytes. For example, videoFormat sits at offset 32, function at
    /// 36 to 67 and deviceProduct at 396 to 423. Inserting, removing or resizing any field shifts
    /// every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_DEVICEINFO
    {
        public byte localVideoInputNum;
        public byte audioInputNum;
        public byte sensorInputNum;
        public byte sensorOutputNum;
        /// <summary>
        /// Lands at offset 4 because the four preceding bytes fill exactly one 4-byte slot, so no
        /// padding is inserted before it.
        /// </summary>
        public uint displayResolutionMask;
        public byte videoOuputNum;
        public byte netVideoOutputNum;
        public byte netVideoInputNum;
        public byte IVSNum;
        public byte presetNumOneCH;
        public byte cruiseNumOneCH;
        public byte presetNumOneCruise;
        public byte trackNumOneCH;
        public byte userNum;
        public byte netClientNum;
        public byte netFirstStreamNum;
        public byte deviceType;
        public byte doblueStream;
        public byte audioStream;
        public byte talkAudio;
        public byte bPasswordCheck;
        public byte defBrightness;
        public byte defContrast;
        public byte defSaturation;
        public byte defHue;
        /// <summary>
        /// The twenty single-byte fields before it occupy offsets 8 to 27, so this ushort starts at
        /// 28 and deviceID at 30, keeping videoFormat aligned at 32.
        /// </summary>
        public ushort videoInputNum;
        public ushort deviceID;
        public uint videoFormat;
        /// <summary>
        /// Inlined as eight 32-bit words (32 bytes); Marshal.PtrToStructure always creates an
        /// eight-element array for this field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U4)]
        public uint[] function;
        public uint deviceIP;
        /// <summary>
        /// Six raw bytes at offsets 72 to 77; the following ushort then falls on the even offset
        /// 78, and buildDate on 80, without padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] deviceMAC;
        public ushort devicePort;
        public uint buildDate;
        public uint buildTime;
        /// <summary>
        /// Text-like fields are fixed byte buffers, not strings: the marshaller copies the bytes
        /// unchanged, so decoding them and trimming any terminator is left to the reader.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.U1)]
        public byte[] deviceName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.U1)]
        public byte[] firmwareVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] kernelVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.U1)]
        public byte[] hardwareVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.U1)]
        public byte[] MCUVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] firmwareVersionEx;
        public uint softwareVer;
        /// <summary>
        /// Follows the 4-byte softwareVer at offset 360, so the serial buffer spans 364 to 395.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        public byte[] szSN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28, ArraySubType = UnmanagedType.U1)]
        public byte[] deviceProduct;
    }

    /// <summary>
    /// Result codes as integers: values run from 0 to 104 and from 107 to 123. Casting 105 or 106
    /// to this type gives an unnamed value, for which Enum.IsDefined returns false and ToString
    /// prints the bare number.
    /// </summary>
    public enum NET_SDK_ERROR
    {
        NET_SDK_SUCCESS = 0,
        NET_SDK_PASSWORD_ERROR = 1,
        NET_SDK_NOENOUGH_AUTH = 2,
        NET_SDK_NOINIT = 3,
        NET_SDK_CHANNEL_ERROR = 4,
        NET_SDK_OVER_MAXLINK = 5,
        NET_SDK_LOGIN_REFUSED = 6,
        NET_SDK_VERSION_NOMATCH = 7,
        NET_SDK_NETWORK_FAIL_CONNECT = 8,
        NET_SDK_NETWORK_NOT_CONNECT = 9,
        NET_SDK_NETWORK_SEND_ERROR = 10,
        NET_SDK_NETWORK_RECV_ERROR = 11,
        NET_SDK_NETWORK_RECV_TIMEOUT = 12,
        NET_SDK_NETWORK_ERRORDATA = 13,
        NET_SDK_ORDER_ERROR = 14,
        NET_SDK_OPER_BY_OTHER = 15,
        NET_SDK_OPER_NOPERMIT = 16,
        NET_SDK_COMMAND_TIMEOUT = 17,
        NET_SDK_ERROR_SERIALPORT = 18,
        NET_SDK_ERROR_ALARMPORT = 19,
        NET_SDK_PARAMETER_ERROR = 20,
        NET_SDK_CHAN_EXCEPTION = 21,
        NET_SDK_NODISK = 22,
        NET_SDK_ERROR_DISKNUM = 23,
        NET_SDK_DISK_FULL = 24,
        NET_SDK_DISK_ERROR = 25,
        NET_SDK_NOSUPPORT = 26,
        NET_SDK_BUSY = 27,
        NET_SDK_MODIFY_FAIL = 28,
        NET_SDK_PASSWORD_FORMAT_ERROR = 29,
        NET_SDK_DISK_FORMATING = 30,
        NET_SDK_DVR_NORESOURCE = 31,
        NET_SDK_DVR_OPRATE_FAILED = 32,
        NET_SDK_OPEN_HOSTSOUND_FAIL = 33,
        NET_SDK_DVR_VOICEOPENED = 34,
        NET_SDK_TIME_INPUTERROR = 35,
        NET_SDK_NOSPECFILE = 36,
        NET_SDK_CREATEFILE_ERROR = 37,
        NET_SDK_FILEOPENFAIL = 38,
        NET_SDK_OPERNOTFINISH = 39,
        NET_SDK_GETPLAYTIMEFAIL = 40,
        NET_SDK_PLAYFAIL = 41,
        NET_SDK_FILEFORMAT_ERROR = 42,
        NET_SDK_DIR_ERROR = 43,
        NET_SDK_ALLOC_RESOURCE_ERROR = 44,
        NET_SDK_AUDIO_MODE_ERROR = 45,
        NET_SDK_NOENOUGH_BUF = 46,
        NET_SDK_CREATESOCKET_ERROR = 47,
        NET_SDK_SETSOCKET_ERROR = 48,
        NET_SDK_MAX_NUM = 49,
        NET_SDK_USERNOTEXIST = 50,
        NET_SDK_WRITEFLASHERROR = 51,
        NET_SDK_UPGRADEFAIL = 52,
        NET_SDK_CARDHAVEINIT = 53,
        NET_SDK_PLAYERFAILED = 54,
        NET_SDK_MAX_USERNUM = 55,
        NET_SDK_GETLOCALIPANDMACFAIL = 56,
        NET_SDK_NOENCODEING = 57,
        NET_SDK_IPMISMATCH = 58,
        NET_SDK_MACMISMATCH = 59,
        NET_SDK_UPGRADELANGMISMATCH = 60,
        NET_SDK_MAX_PLAYERPORT = 61,
        NET_SDK_NOSPACEBACKUP = 62,
        NET_SDK_NODEVICEBACKUP = 63,
        NET_SDK_PICTURE_BITS_ERROR = 64,
        NET_SDK_PICTURE_DIMENSION_ERROR = 65,
        NET_SDK_PICTURE_SIZ_ERROR = 66,
        NET_SDK_LOADPLAYERSDKFAILED = 67,
        NET_SDK_LOADPLAYERSDKPROC_ERROR = 68,
        NET_SDK_LOADDSSDKFAILED = 69,
        NET_SDK_LOADDSSDKPROC_ERROR = 70,
        NET_SDK_DSSDK_ERROR = 71,
        NET_SDK_VOICEMONOPOLIZE = 72,
        NET_SDK_JOINMULTICASTFAILED = 73,
        NET_SDK_CREATEDIR_ERROR = 74,
        NET_SDK_BINDSOCKET_ERROR = 75,
        NET_SDK_SOCKETCLOSE_ERROR = 76,
        NET_SDK_USERID_ISUSING = 77,
        NET_SDK_PROGRAM_EXCEPTION = 78,
        NET_SDK_WRITEFILE_FAILED = 79,
        NET_SDK_FORMAT_READONLY = 80,
        NET_SDK_WITHSAMEUSERNAME = 81,
        NET_SDK_DEVICETYPE_ERROR = 82,
        NET_SDK_LANGUAGE_ERROR = 83,
        NET_SDK_PARAVERSION_ERROR = 84,
        NET_SDK_FILE_SUCCESS = 85,
        NET_SDK_FILE_NOFIND = 86,
        NET_SDK_NOMOREFILE = 87,
        NET_SDK_FILE_EXCEPTION = 88,
        NET_SDK_TRY_LATER = 89,
        NET_SDK_DEVICE_OFFLINE = 90,
        NET_SDK_CREATEJPEGSTREAM_FAIL = 91,
        NET_SDK_USER_ERROR_NO_USER = 92,
        NET_SDK_USER_ERROR_USER_OR_PASSWORD_IS_NULL = 93,
        NET_SDK_USER_ERROR_ALREDAY_LOGIN = 94,
        NET_SDK_USER_ERROR_SYSTEM_BUSY = 95,
        NET_SDK_DEVICE_NOT_SUPPROT = 96,
        NET_SDK_USER_ERROR_SYSTEM_NO_READY = 97,
        NET_SDK_CHANNEL_OFFLINE = 98,
        NET_SDK_GETREADYINFO_FAIL = 99,
        NET_SDK_NORESOURCE = 100,
        NET_SDK_DEVICE_QUERYSYSTEMCAPS_FAIL = 101,
        NET_SDK_INBUFFER_TOSMALL = 102,
        NET_SDK_NO_PASSWORD_STRENGTH = 103,
        NET_SDK_FILE_NOT_MATCH_PRODUCT = 104,
        NET_SDK_FACE_PICTURE_INCONFORMITY = 107,
        NET_SDK_FACE_ITEM_OVER_LIMIT = 108,
        NET_SDK_FACE_PICTURE_FORMAT_UNSUPPORTED = 109,
        NET_SDK_FACE_PICTURE_DATA_INCORRECT = 110,
        NET_SDK_FACE_EXPORT_FAIL = 111,
        NET_SDK_FACE_IMPORT_FAIL = 112,
        NET_SDK_FACE_VERIFY_FAIL = 113,
        NET_SDK_FACE_PICTURE_TOO_LARGE = 114,
        NET_SDK_FACE_UPDATE_FEATURE_FAIL = 115,
        NET_SDK_FACE_ADD_FEATURE_FAIL = 116,
        NET_SDK_FACE_SEND_PICTURE_FAIL = 117,
        NET_SDK_FACE_SAVE_PICTURE_FAIL = 118,
        NET_SDK_FACE_SAVE_INFO_FAIL = 119,
        NET_SDK_FACE_SAVE_FEATURE_FAIL = 120,
        NET_SDK_FACE_EXIST = 121,
        NET_SDK_FACE_UNKNOWN_OPERATE_ERROR = 122,
        NET_SDK_FACE_NOT_UPLOAD = 123,
    }

    /// <summary>
    /// Channel and type take the first four bytes together, so the embedded startTime begins at
    /// offset 4 and endTime directly after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_EVENT
    {
        public ushort chnn;
        public ushort type;
        public DD_TIME startTime;
        public DD_TIME endTime;
    }

    /// <summary>
    /// Codes run 0 to 3; an uninitialised field or default value of this type reads as
    /// NETWORK_DISCONNECT because that member is 0.
    /// </summary>
    public enum NET_SDK_EXCEPTION_TYPE
    {
        NETWORK_DISCONNECT = 0,
        NETWORK_RECONNECT = 1,
        NETWORK_CH_DISCONNECT = 2,
        NETWORK_CH_RECONNECT = 3,
    }

    /// <summary>
    /// The trailing flag byte plus seven reserved bytes add up to eight, keeping the size a
    /// multiple of 4. NET_SDK_FACE_INFO_ADD inlines five copies of this layout, so any size change
    /// here is multiplied by five there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_IMG_INFO_CH
    {
        /// <summary>
        /// Embedded by value at offset 0, so snapImgId starts at an offset equal to the size of
        /// DD_TIME_EX.
        /// </summary>
        public DD_TIME_EX frameTime;  
        public uint snapImgId;      
        public uint targetImgId;     
        public uint chl;
        public byte isPanorama;      
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] resv;        
        
    }

    /// <summary>
    /// pItem is only an address: the marshaller neither reads nor frees what it points to. Because
    /// IntPtr is 4 or 8 bytes, the struct is 12 bytes in a 32-bit process and 16 in a 64-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_IMG_STATISTIC_RESULT
    {
        public uint imageTotalNum;     
        public uint chlNum;              
        public IntPtr pItem;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_IMG_STATISTIC_RESULT_CHL
    {
        public uint chlId;         
        public uint imageNum;       
    }

    /// <summary>
    /// With Pack = 4 the pointer follows resNum directly at offset 4, even in a 64-bit process,
    /// giving 8 or 12 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_IMG_STATISTIC_RESULT_LIST
    {
        public uint resNum;    
        public IntPtr pItem;
    }

    /// <summary>
    /// The twelve one-byte flags plus 22 reserved bytes total 34. Since the struct's alignment is
    /// 4, two bytes of trailing padding bring its size to a multiple of 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_IMG_STATISTIC_V2
    {
        public uint limitNum;                      
        public DD_TIME_EX startTime;               
        public DD_TIME_EX endTime;                 
        public uint timeQuantum;                   
        public byte faceDetection;           
        public byte faceMatchWhiteList;      
        public byte faceMatchBlackList;      
        public byte faceMatchStranger;      
        public byte intrusion;               
        public byte tripwire;                 
        public byte passLine;                 
        public byte deduplicate;             
        public byte car;                     
        public byte motor;                    
        public byte male;                     
        public byte female;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22, ArraySubType = UnmanagedType.U1)]
        public byte[] resv;      
    }

    /// <summary>
    /// Combines a full face record, up to five embedded image descriptors and an optional raw image
    /// buffer described by width, height and length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_INFO_ADD
    {
        /// <summary>
        /// Embedded by value at offset 0, so every later field's offset depends on the full size of
        /// NET_SDK_FACE_INFO_LIST_ITEM, including its sixteen inline groups.
        /// </summary>
        public NET_SDK_FACE_INFO_LIST_ITEM sFaceInfoItem;
        public uint imgNum;                                 
        /// <summary>
        /// All five entries are written inline whatever imgNum holds, so the native side always
        /// sees five slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.Struct)]
        public NET_SDK_FACE_IMG_INFO_CH[] sFaceImgInfo;    
        public uint haveImgData;                           
        public uint imgWidth;                              
        public uint imgHeight;                              
        public uint imgLen;                                
        /// <summary>
        /// Address of a separately held image buffer whose byte count is given in imgLen. That
        /// buffer must stay valid while native code reads it, and freeing it falls to whichever
        /// code allocated it.
        /// </summary>
        public IntPtr imgData;                             
    }

    /// <summary>
    /// Its first nine fields match NET_SDK_FACE_INFO_LIST_ITEM byte for byte, from itemId at 0
    /// through number at 184 to 203. It then ends with a 48-byte guid, for 252 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_INFO_COPY
    {
        public uint itemId;                        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] name;   
        public uint sex;   
        public uint birthday;             
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] nativePlace;
        public uint certificateType;                 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public byte[] certificateNum;    
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public byte[] mobile;      
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public byte[] number;   
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48, ArraySubType = UnmanagedType.U1)]
        public byte[] guid;                         
    }

    /// <summary>
    /// Codes 0 to 2; 0 is also what an uninitialised field of this type holds.
    /// </summary>
    public enum NET_SDK_FACE_INFO_GROUP_PROPERTY_TYPE
    {
        NET_SDK_FACE_INFO_GROUP_PROPERTY_ALLOW = 0,     
        NET_SDK_FACE_INFO_GROUP_PROPERTY_REJECT = 1,   
        NET_SDK_FACE_INFO_GROUP_PROPERTY_LIMITED = 2,    
    }

    /// <summary>
    /// imgLen and grade fill the first 8 bytes, so imgData starts at offset 8 and the struct is 12
    /// or 16 bytes depending on pointer size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_INFO_IMG_DATA
    {
        public uint imgLen;         
        public uint grade;               
        public IntPtr imgData;       
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_INFO_IMG_GET
    {
        public uint itemId;              
        public uint index;              
    }

    /// <summary>
    /// Holds two counts and a raw pointer. Any data behind pFaceInfoListItem must be read by hand,
    /// for example with Marshal.PtrToStructure, since the marshaller does not follow it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_INFO_LIST
    {
        public uint totalNum;                   
        public uint listNum;                   
        public IntPtr pFaceInfoListItem;    
    }

    /// <summary>
    /// Offsets under this layout: name 4 to 67, sex 68, birthday 72, nativePlace 76 to 139,
    /// certificateType 140, certificateNum 144 to 163, mobile 164 to 183, number 184 to 203,
    /// faceImgCount 204, and the group array from 208.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_INFO_LIST_ITEM
    {
        public uint itemId;                             
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] name;  
        public uint sex;  
        public uint birthday;               
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] nativePlace;
        public uint certificateType;                
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public byte[] certificateNum;    
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public byte[] mobile;      
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public byte[] number;      
        public uint faceImgCount;                       
        /// <summary>
        /// Sixteen group entries are always inlined, regardless of how many are in use. Each entry
        /// holds 52 bytes of id and guid plus two DD_TIME_EX values, so the item grows by sixteen
        /// times any change in DD_TIME_EX.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.Struct)]
        public NET_SDK_FACE_INFO_LIST_ITEM_GROUPS[] groups;             
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FACE_INFO_LIST_ITEM_GROUPS
    {
        public uint groupId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48, ArraySubType = UnmanagedType.U1)]
        public byte[] guid;
        /// <summary>
        /// Starts at offset 52, right after the 4-byte groupId and the 48-byte guid, which is
        /// already a 4-byte boundary.
        /// </summary>
        public DD_TIME_EX validStartTime;
        public DD_TIME_EX validEndTime;
    }

    /// <summary>
    /// Selectors start at 1, so default(NET_SDK_FACE_MATCH_OPERATE_TYPE), which is 0, names no
    /// operation.
    /// </summary>
    public enum NET_SDK_FACE_MATCH_OPERATE_TYPE
    {
        NET_SDK_GET_FACE_MATCH_SUPPORT = 1,					     
        NET_SDK_GET_FACE_INFO_GROUP_LIST = 2,				     
        NET_SDK_ADD_FACE_INFO_GROUP = 3,						     
        NET_SDK_SET_FACE_INFO_GROUP = 4,						     
        NET_SDK_DEL_FACE_INFO_GROUP = 5,					     
        NET_SDK_GET_FACE_INFO_LIST = 6,						     
        NET_SDK_ADD_FACE_INFO = 7,							     
        NET_SDK_SET_FACE_INFO = 8,							     
        NET_SDK_DEL_FACE_INFO = 9,							     
        NET_SDK_GET_FACE_MATCH_ALARM = 10,			     
        NET_SDK_SET_FACE_MATCH_ALARM = 11,			     
        NET_SDK_GET_FACE_INFO_IMG = 12,						      
        NET_SDK_SEARCH_IMAGE_BY_IMG = 13,
        NET_SDK_SEARCH_CH_SNAP_FACE_IMG_LIST = 14,			        
        NET_SDK_SEARCH_CH_SNAP_FACE_IMG = 15,					    
        NET_SDK_ADD_FACE_IPC = 16,							     
        NET_SDK_DEL_FACE_IPC = 17,							     
        NET_SDK_EDIT_FACE_IPC = 18,							     
        NET_SDK_GET_FACE_IPC_LIST = 19,						     
        NET_SDK_COPY_FACE_INFO = 20,						        
        NET_SDK_SEARCH_IMAGE_BY_IMG_V2 = 21,				     
        NET_SDK_SEARCH_SMART_TARGET_LIST = 22,				 
        NET_SDK_SEARCH_SMART_TARGET_IMG = 23,					
        NET_SDK_GET_FACE_IMG_STATISTIC_V2 = 24,				     
        NET_SDK_GET_FACE_INFO = 25,							     
    }

    /// <summary>
    /// A ushort followed by six bytes fills exactly 8 bytes with alignment 2, so it needs no
    /// padding on its own or when embedded.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FEATURE_DATA_HEADER
    {
        public ushort usPureFeatureSize;                         
        public byte byAlgVersion1;                                
        public byte byFeatureType;                                
        public byte byManufactory;
        public byte byHeaderSize;                                 
        public byte byAlgVersion2;                                
        public byte byReserved;                                 
    }

    /// <summary>
    /// Ten 32-bit fields fill offsets 0 to 39, placing time at 40 and relativeTime at 48 for 56
    /// bytes in total. Because Pack = 4 limits alignment, adding one more uint before them would
    /// put both 64-bit fields on 4-byte rather than 8-byte boundaries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_FRAME_INFO
    {
        public uint deviceID;        // 设备号
        public uint channel;         // 通道号
        public uint frameType;       // 帧类型
        public uint length;          // 帧数据长度
        public uint keyFrame;        // 是否关键帧
        public uint width;           // 视频width，音频无效
        public uint height;          // 视频height，音频无效
        public uint frameIndex;
        public uint frameAttrib;     // 帧属性
        public uint streamID;        // 码流ID
        public long time;            // 时间戳
        public long relativeTime;    // 相对时间
    };

    /// <summary>
    /// Four 32-bit values, 16 bytes with no padding, holding a minimum, maximum, current and
    /// default value side by side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_IMAGE_EFFECT_T
    {
        public uint minValue;
        public uint maxValue;
        public uint curValue;
        public uint defaultValue;
    }

    /// <summary>
    /// Three 32-bit values, 12 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_IVE_AVD_INFO_T
    {
	    public uint eventId;   
	    public uint status;   
	    public uint type;   
    };  


    /// <summary>
    /// The four one-byte fields share one 4-byte slot at offsets 4 to 7, so targetId sits at 8 and
    /// the RECT_16 starts at 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_IVE_BINOCULARCOUNT_INFO_T
    {
	    public uint eventId;      
	    public byte status;      
	    public byte eventDirection;      
	    public byte type;      
	    public byte targetType;      
	    public uint targetId;      
	    public RECT_16 rect;          
	    public uint ruleId;             
    }

    /// <summary>
    /// Five 32-bit values, 20 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_IVE_BINOCULARCOUNT_RULE_T
    {
	    public uint ruleId;        
	    public uint ruleType;   
	    public uint direction;   
	    public uint rulePointNumA;   
	    public uint rulePointNumB;   
    }

    /// <summary>
    /// Ten 32-bit counters take offsets 0 to 39 and the 64-bit releativePts sits at 40, making 48
    /// bytes. Under Pack = 4 that field needs only 4-byte alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_IVE_BINOCULARCOUNT_T
    {
	    public uint enterPersonCount;   
	    public uint enterChildCount;   
	    public uint leavePersonCount;   
	    public uint leaveChildCount;   
	    public uint existPersonCount;   
	    public uint existChildCount;   
	    public uint globalEnterChildCounter;   
	    public uint globalEnterPersonCounter;   
	    public uint globalLeaveChildCounter;   
	    public uint globalLeavePersonCounter;   
	    public ulong releativePts;   
    }

    /// <summary>
    /// Ten 4-byte fields in sequence, 40 bytes with no padding, so count sits at offset 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NET_SDK_IVE_PASSLINECOUNT_T
    {
        public uint enterCarCount;
        public uint enterPersonCount;
        public uint enterBikeCount;
        public uint leaveCarCount;
        public uint leavePersonCount;
        public uint leaveBikeCount;
        public uint existCarCount;
        public uint existPersonCount;
        public int existBikeCount;
        public uint count;
    }
}
