/*
 * Declares managed entry points into the native DVR_NET_SDK library and the delegate types that
 * serve as its callbacks. It also holds one helper that copies an array of structures into
 * unmanaged memory. Callers pass structs by ref for the native code to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace DevSdkByCS
{
    public delegate void LIVE_DATA_CALLBACK_EX(long lLiveHandle, uint dataType, IntPtr pBuffer, uint dataLen, IntPtr pUser);

    public delegate void LIVE_DATA_CALLBACK(long lLiveHandle, NET_SDK_FRAME_INFO frameInfo, IntPtr pBuffer, IntPtr pUser);

    public static class DevSdkHelper
    {
        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_Init();

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_Cleanup();

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_SetConnectTime(uint dwWaitTime, uint dwTryTimes);

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_SetReconnect(uint dwInterval, bool bEnableRecon);

        /// <summary>
        /// With no CharSet set on DllImport, the string arguments are marshaled as null-terminated
        /// ANSI copies.
        /// </summary>
        [DllImport("DVR_NET_SDK")]
        public static extern int NET_SDK_Login(string sDVRIP, ushort wDVRPort, string sUserName, string sPassword, ref NET_SDK_DEVICEINFO lpDeviceInfo);

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_Logout(int lUserID);

        [DllImport("DVR_NET_SDK")]
        public static extern uint NET_SDK_GetLastError();

        /// <summary>
        /// The marshaled function pointer does not keep the delegate alive, so the caller must hold
        /// a reference to it for as long as native code may invoke it; the same applies to the
        /// live-data callback.
        /// </summary>
        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_SetSubscribCallBack(SUBSCRIBE_CALLBACK fSubscribCallBack, IntPtr pUser);

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_SmartSubscrib(int lUserID, int dwCommand, int lChannel, ref NET_DVR_SUBSCRIBE_REPLY pOutBuffer);

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_UnSmartSubscrib(int lUserID, int dwCommand, int lChannel, IntPtr pInServerAddress, ref int dwResult);

        [DllImport("DVR_NET_SDK")]
        public static extern long NET_SDK_LivePlay(int lUserID, ref NET_SDK_CLIENTINFO lpClientInfo, LIVE_DATA_CALLBACK fLiveDataCallBack, IntPtr pUser);

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_StopLivePlay(long lLiveHandle);

        [DllImport("DVR_NET_SDK")]
        public static extern bool NET_SDK_SetYUVCallBack(long lLiveHandle, YUV_DATA_CALLBACK fYuvCallBack, IntPtr pUser);

        // Copies the array into newly allocated unmanaged memory; the caller frees it with Marshal.FreeHGlobal.
        public static IntPtr PointArrayToIntPtr<T>(T[] array) where T : struct
        {
            int size = Marshal.SizeOf<T>();
            // Elements are packed back to back at their marshaled size: a T of two ints gives size
            // 8, so three elements need 24 bytes at offsets 0, 8 and 16. A null array throws on
            // Length before any memory is allocated.
            IntPtr buffer = Marshal.AllocHGlobal(size * array.Length);
            for (int i = 0; i < array.Length; i++)
            {
                // The last argument is false because the freshly allocated block holds no earlier
                // structure whose references would need releasing.
                Marshal.StructureToPtr(array[i], buffer + i * size, false);
            }
            return buffer;
        }
    }
}
