using System;

namespace DevSdkByCS
{
    public delegate void LIVE_DATA_CALLBACK_EX(long lLiveHandle, uint dataType, IntPtr pBuffer, uint dataLen, IntPtr pUser);

    public delegate void LIVE_DATA_CALLBACK(long lLiveHandle, NET_SDK_FRAME_INFO frameInfo, IntPtr pBuffer, IntPtr pUser);
}
