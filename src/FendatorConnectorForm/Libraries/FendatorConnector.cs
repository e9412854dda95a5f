/*
 * Connects one device to the DeviceConnection contract through the native SDK wrapped by
 * DevSdkHelper, whose init, cleanup and subscribe-callback calls take no login id and so act for
 * every instance in the process. ConnectEthernet initialises the SDK, logs in, registers the
 * instance in a static map keyed by the login id and then subscribes to passline count events;
 * Disconnect undoes these steps and cleans up the SDK only once the map is empty. The SDK reports
 * subscribed events to one static delegate, which finds the owning instance through that map and
 * raises CountPeople with the entry and exit counts. LiveFeedPlay starts or stops a live stream
 * and keeps its callback delegates rooted by GC handles until that stream stops. The other
 * overrides do no device work: they return fixed values, or throw and catch at once to raise
 * ErrorConnectingDevice with a stored error code.
 */
using System;
using System.Data;
using AccessUtils;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DeviceConnections;
using DevSdkByCS;

namespace FendatorConnector
{
    /// <summary>
    /// Each instance holds one device session, while the static members (instance map, its lock and
    /// the single subscribe delegate) are shared by all sessions. The instance fields keep the
    /// login id, the device info filled at login, the subscription reply needed to unsubscribe, and
    /// the GC handles of running live feeds.
    /// </summary>
    public class FendatorConnector : DeviceConnection
    {
        // Static map from SDK login id (lUserID) to FendatorConnector instance
        private static readonly Dictionary<int, FendatorConnector> _deviceInstances = new Dictionary<int, FendatorConnector>();
        /// <summary>
        /// Guards _deviceInstances and the creation and registration of the static subscribe
        /// delegate. StaticSubscribeCallback also holds it while forwarding an event, so code
        /// taking it in Disconnect or ConnectEthernet waits until the event handlers have returned.
        /// </summary>
        private static readonly object _deviceInstancesLock = new object();

        // Static callback delegate (must be GC-rooted)
        private static SUBSCRIBE_CALLBACK _staticSubscribeCallback = null;

        // SDK command id for the IVE passline count subscription
        private const int PasslineCountCommand = 23;

        // SDK State
        private int _sdkUserId = 0;
        /// <summary>
        /// Passed by ref to NET_SDK_Login, which receives the device details into it when logging
        /// in.
        /// </summary>
        private NET_SDK_DEVICEINFO _sdkDeviceInfo = new NET_SDK_DEVICEINFO();
        /// <summary>
        /// Set from the result of NET_SDK_SmartSubscrib; StopRealTimeReads sends an unsubscribe
        /// only while this is true, so a subscription that failed or never ran is not undone.
        /// </summary>
        private bool _passlineSubscribed = false;
        /// <summary>
        /// Reply from the subscribe call, kept because its serverAddress must be handed back to
        /// NET_SDK_UnSmartSubscrib when the subscription ends; it is reset to default before each
        /// new subscribe.
        /// </summary>
        private NET_DVR_SUBSCRIBE_REPLY _passlineReply;
        // GC handles of each live feed's callbacks, freed when the feed stops
        private readonly Dictionary<int, GCHandle[]> _liveCallbackHandles = new Dictionary<int, GCHandle[]>();

        /// <summary>
        /// Constructor that initializes all device parameters and diagnostic settings
        /// </summary>
        /// <param name="idDevice">Unique device identifier</param>
        /// <param name="name">Device name</param>
        /// <param name="location">Physical location of the device</param>
        /// <param name="ip">Device IP address</param>
        /// <param name="port">Device port number</param>
        /// <param name="serverIp">Server IP address (if using client-server mode)</param>
        /// <param name="serverPort">Server port number (if using client-server mode)</param>
        /// <param name="clientId">Client identifier for network communication</param>
        /// <param name="database">Database connection string or path</param>
        /// <param name="enable">Device enable/disable flag</param>
        /// <param name="communicationLogin">Username for device communication</param>
        /// <param name="communicationPassword">Password for device communication</param>
        /// <param name="timeDevice">Enable time synchronization between device and server</param>
        /// <param name="accessDevice">Enable access control functionality</param>
        /// <param name="deleteMovimentsAfterImport">Delete transactions after successful import</param>
        /// <param name="isIntegrated">Device integration mode flag</param>
        /// <param name="needCardConversion">Enable card number format conversion</param>
        /// <param name="needSentTwoCards">Enable dual card format transmission</param>
        /// <param name="numberToAddTwoCards">Number to add when processing dual cards</param>
        /// <param name="useGroups">Enable group-based access control</param>
        /// <param name="addHoursInDaylightSavings">Hours to add during daylight saving time</param>
        /// <param name="deviceTimeZone">Device timezone setting (GMT offset)</param>
        /// <param name="valueAddInSummerTime">Value to add in summer time mode</param>
        /// <param name="timeAndAccessMovementDefinedInDevice">Time/access movements defined in device</param>
        /// <param name="exclusiveTaskDevice">Exclusive device task mode</param>
        /// <param name="secondsToIgnoreMovementsFromIntegrationDevice">Seconds to ignore movements from integration device</param>
        /// <param name="realTimeMovs">Enable real-time movements</param>
        public FendatorConnector(string idDevice, string name, string location, string ip, int port, string serverIp, int serverPort, string clientId, string database, bool enable, string communicationLogin, string communicationPassword, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
            : base(idDevice, name, location, ip, port, enable, communicationLogin, communicationPassword,
                   false, false, timeDevice, accessDevice, deleteMovimentsAfterImport, isIntegrated,
                   needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings,
                   deviceTimeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice,
                   secondsToIgnoreMovementsFromIntegrationDevice, realTimeMovs)
        {
        }

        /// <summary>
        /// Steps run in this order: close any existing session, init the SDK, set connection
        /// options, log in, register this instance under the returned id, mark it connected, then
        /// subscribe. It returns false on init failure, login failure or any exception; a failed
        /// subscription still returns true, with _passlineSubscribed left false.
        /// </summary>
        public override bool ConnectEthernet()
        {
            try
            {
                // Reconnecting first calls Disconnect, which removes the old login id from the map
                // and may clean up the SDK if no other device is registered; the 2000 ms wait then
                // runs before the SDK is initialised again.
                if (Connected)
                {
                    LogMessage("Already connected, disconnecting first...");
                    Disconnect();
                    Task.Delay(2000).Wait();
                }

                // Configure architecture path for SDK
                NativePath.AddX86();

                // Initialize Fendator SDK
                bool initResult = DevSdkHelper.NET_SDK_Init();
                // When init fails nothing has been registered and _sdkUserId is untouched, so the
                // method just reports the failure and leaves Connected false.
                if (!initResult)
                {
                    Connected = false;
                    LogMessage("SDK initialization failed.");
                    return false;
                }

                // Set connection options before login
                DevSdkHelper.NET_SDK_SetConnectTime(5000, 3);
                // These option calls take no login id, so they apply to the SDK as a whole; they
                // run before NET_SDK_Login so the login uses them.
                DevSdkHelper.NET_SDK_SetReconnect(5000, true);

                // Perform login
                _sdkUserId = DevSdkHelper.NET_SDK_Login(_ip, (ushort)_port, _communicationLogin, _communicationPassword, ref _sdkDeviceInfo);
                // A login id of zero or below counts as failure; zero is also the value that
                // Disconnect, StartRealTimeReads and LiveFeedPlay treat as no session. On failure
                // the SDK error code is logged and the SDK is cleaned up only if no other device
                // is still registered.
                if (_sdkUserId <= 0)
                {
                    uint err = DevSdkHelper.NET_SDK_GetLastError();
                    LogMessage($"Login failed. SDK error: {err}");
                    Connected = false;
                    CleanupSdkIfUnused();
                    return false;
                }

                // Register this instance for callback routing BEFORE subscribing
                lock (_deviceInstancesLock)
                {
                    // Registration has to come before the subscription, since
                    // StaticSubscribeCallback finds an instance only through this map and would
                    // drop events for an unregistered id. The indexer replaces any instance
                    // already stored under the same id.
                    _deviceInstances[_sdkUserId] = this;
                }

                // Set before StartRealTimeReads because that method returns false unless Connected
                // is true.
                Connected = true;

                // Start real-time reads
                StartRealTimeReads();

                // True here means the login worked; whether the passline subscription also worked
                // is only recorded in _passlineSubscribed.
                return true;
            }
            catch (Exception ex)
            {
                // Both the exception message and its stack trace are logged before reporting
                // failure.
                LogMessage("Erro ao conectar: " + ex.Message);
                LogMessage("StackTrace: " + ex.StackTrace);
                Connected = false;
                return false;
            }
        }

        /// <summary>
        /// Reverses ConnectEthernet: unregister first so events for this id stop being routed here,
        /// then unsubscribe, log out, reset the id and clean up the SDK if no device remains.
        /// Logout and cleanup failures are swallowed; false comes back only when an exception
        /// escapes the other steps. With no session (id 0) only the cleanup check runs before
        /// Connected is set false.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                // Removing under the lock means an event being forwarded by
                // StaticSubscribeCallback finishes first, and later events for this id find no
                // instance and are dropped.
                lock (_deviceInstancesLock)
                {
                    if (_sdkUserId > 0 && _deviceInstances.ContainsKey(_sdkUserId))
                    {
                        _deviceInstances.Remove(_sdkUserId);
                    }
                }

                if (_sdkUserId > 0)
                {
                    // Unsubscribing has to come before logout, as NET_SDK_UnSmartSubscrib takes
                    // the login id that logout ends.
                    StopRealTimeReads();
                    try
                    {
                        DevSdkHelper.NET_SDK_Logout(_sdkUserId);
                    }
                    catch
                    {
                    }
                    // Resetting the id to 0 makes a second Disconnect skip the unsubscribe and
                    // logout.
                    _sdkUserId = 0;
                }

                try
                {
                    // This instance is already out of the map here, so the SDK is cleaned up when
                    // it was the last registered device.
                    CleanupSdkIfUnused();
                }
                catch
                {
                }

                Connected = false;
                return true;
            }
            catch (Exception ex)
            {
                LogMessage("Erro ao desconectar: " + ex.Message);
                LogMessage("StackTrace: " + ex.StackTrace);
                return false;
            }
        }

        // The SDK is shared: clean it up only when no other device is connected
        private static void CleanupSdkIfUnused()
        {
            lock (_deviceInstancesLock)
            {
                // An empty map means no instance holds a registered login. With two devices
                // connected, the first Disconnect leaves a count of 1 and skips cleanup; the
                // second leaves 0 and calls NET_SDK_Cleanup.
                if (_deviceInstances.Count == 0)
                    DevSdkHelper.NET_SDK_Cleanup();
            }
        }

        /// <summary>
        /// Reports success without any SDK call; the parameterless overload below forwards this
        /// device's own id here and so also returns true.
        /// </summary>
        public override bool Restart(string idDevices)
        {
            return true;
        }

        public override bool Restart()
        {
            return Restart(_idDevice);
        }

        /// <summary>
        /// Returns true without any SDK call and without using the delay, door or closing
        /// arguments.
        /// </summary>
        public override bool UnlockDoor(string idDevices, int delay, int doorNumber, bool manualClosing)
        {
            return true;
        }

        /// <summary>
        /// Throws and catches at once, so each call takes the error path: error code 0 is cast to
        /// LastError, its text comes from GetStringFromLastError, and ErrorConnectingDevice is
        /// raised with this device's id, name, address and the current time before an empty string
        /// is returned. Most methods below repeat this path with other codes and return values.
        /// </summary>
        public override string ReadFingerPrint()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (DeviceConnections.DeviceConnection.LastError)(0);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Same error path with code 0, but returns an empty DataTable instead of null, so callers
        /// can read the result without a null check.
        /// </summary>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (DeviceConnections.DeviceConnection.LastError)(0);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return new DataTable();
            }
        }

        /// <summary>
        /// Same error path with code 0; returns false.
        /// </summary>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (DeviceConnections.DeviceConnection.LastError)(0);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Error path with code 19, returning false; ConnectEthernet does not call this method and
        /// initialises the SDK with NET_SDK_Init directly.
        /// </summary>
        public override bool InitSDK()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (DeviceConnections.DeviceConnection.LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Error path with code 36, yet it returns true, so a caller that checks only the result
        /// sees success while the error event has already been raised.
        /// </summary>
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (DeviceConnections.DeviceConnection.LastError)(36);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Error path with code 19; returns false.
        /// </summary>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = (DeviceConnections.DeviceConnection.LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnections.DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Both identity queries return an empty string without asking the device.
        /// </summary>
        public override string FirmwareVersion()
        {
            return string.Empty;
        }

        public override string ProductCode()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns true without sending any time to the device.
        /// </summary>
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            return true;
        }

        // ========== BIOMETRICS ==========
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            // This seven-argument overload takes the error path with code 0 and returns false; the
            // shorter SetEnrollData overloads further down use code 19.
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (LastError)(0);
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }


        /// <summary>
        /// Needs a live session: it returns false when Connected is false or no login id is held.
        /// It registers the shared subscribe delegate, then subscribes to PasslineCountCommand on
        /// channel 0 and records the outcome; any exception also returns false.
        /// </summary>
        public override bool StartRealTimeReads()
        {
            try
            {
                if (!Connected || _sdkUserId <= 0)
                    return false;

                // Create the static callback once; register it each time, as SDK cleanup forgets it
                lock (_deviceInstancesLock)
                {
                    // Keeping the delegate in a static field keeps it reachable by the garbage
                    // collector while native code holds its pointer; one delegate serves every
                    // instance.
                    if (_staticSubscribeCallback == null)
                    {
                        _staticSubscribeCallback = StaticSubscribeCallback;
                    }
                    // IntPtr.Zero as user data means the callback gets no per-instance context,
                    // which is why StaticSubscribeCallback routes by the login id instead.
                    DevSdkHelper.NET_SDK_SetSubscribCallBack(_staticSubscribeCallback, IntPtr.Zero);
                }

                // Subscribe PASSLINE (IVE passline count: 23)
                _passlineReply = default(NET_DVR_SUBSCRIBE_REPLY);

                // The SDK fills _passlineReply through the ref argument; StopRealTimeReads reads
                // its serverAddress later to end this subscription.
                bool result = DevSdkHelper.NET_SDK_SmartSubscrib(
                    _sdkUserId,
                    PasslineCountCommand,
                    0,   // lChannel
                    ref _passlineReply);

                // The flag mirrors the subscribe result so that a later stop only unsubscribes
                // what was actually subscribed.
                _passlineSubscribed = result;
                return result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Ends the passline subscription when one is recorded and does nothing otherwise. It
        /// returns true in every case, including when the unsubscribe fails or throws.
        /// </summary>
        public override bool StopRealTimeReads()
        {
            try
            {
                if (_passlineSubscribed)
                {
                    int result = 0;
                    // The server address from the subscribe reply is turned into a native pointer
                    // for the unsubscribe call and released with Marshal.FreeHGlobal right after
                    // it.
                    IntPtr ipServer = DevSdkHelper.PointArrayToIntPtr(_passlineReply.serverAddress);

                    DevSdkHelper.NET_SDK_UnSmartSubscrib(
                        _sdkUserId,
                        PasslineCountCommand,
                        0,   // lChannel
                        ipServer,
                        ref result);

                    try { Marshal.FreeHGlobal(ipServer); } catch {}

                    // Cleared whatever value the SDK wrote to result, so a second stop call does
                    // nothing.
                    _passlineSubscribed = false;
                }
            }
            catch
            {
                // ignore
            }

            return true;
        }

        /// <summary>
        /// The SDK calls this for subscribed events from every logged-in device. The login id picks
        /// the instance from the map under the lock; ids not in the map, such as after Disconnect,
        /// are ignored. Exceptions are swallowed so none reach the native caller, and CountPeople
        /// handlers run while the lock is held.
        /// </summary>
        private static void StaticSubscribeCallback(int lUserID, int dwCommand, IntPtr pBuf, uint dwBufLen, IntPtr pUser)
        {
            try
            {
                FendatorConnector target = null;
                lock (_deviceInstancesLock)
                {
                    if (_deviceInstances.TryGetValue(lUserID, out target))
                        target.OnSubscribeCallback(dwCommand, pBuf, dwBufLen);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles only PasslineCountCommand; events with any other command id are ignored, and
        /// errors are logged rather than passed back to the SDK.
        /// </summary>
        private void OnSubscribeCallback(int dwCommand, IntPtr pBuf, uint dwBufLen)
        {
            try { 
                // PASSLINE
                if (dwCommand == PasslineCountCommand)
                {
                    // A buffer shorter than the structure is skipped so PtrToStructure never reads
                    // past what the SDK supplied; if the structure takes N bytes, an event with N
                    // - 1 bytes raises nothing.
                    if (dwBufLen < (uint)Marshal.SizeOf(typeof(NET_SDK_IVE_PASSLINECOUNT_T)))
                        return;

                    var passlineData = (NET_SDK_IVE_PASSLINECOUNT_T)Marshal.PtrToStructure(
                        pBuf, typeof(NET_SDK_IVE_PASSLINECOUNT_T));

                    // Entry and exit totals come straight from the structure fields and are cast
                    // to int for the event.
                    int peopleIn = (int)passlineData.enterPersonCount;
                    int peopleOut = (int)passlineData.leavePersonCount;

                    // Raised synchronously on the SDK's callback thread with the label "Fendator
                    // PASSLINE", this device's id, name and address, and 0 as the third count.
                    CountPeople(
                        this,
                        new CountPeopleReceived(_idDevice, "Fendator PASSLINE", _name, peopleIn, peopleOut, 0, _ip));
                }
            } catch (Exception ex) {
                LogMessage("OnSubscribeCallback error: " + ex.Message);
            }
        }

        // ========== CONNECTION METHODS (NOT SUPPORTED) ==========
        public override bool ConnectCOM() { try { throw new Exception(); } catch (Exception) { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }

        // ========== DEVICE OPERATIONS ==========
        public override bool CancelOperation() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }

        // ========== ENROLLMENT METHODS (NOT SUPPORTED) ==========
        public override bool StartIdentifyMode() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        /// <summary>
        /// StartEnroll and the SetEnrollData and SetFace overloads below all take the error path
        /// with code 19 and return false.
        /// </summary>
        public override bool StartEnroll(int userId, int fingerID) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }

        // ========== USER MANAGEMENT METHODS ==========
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        /// <summary>
        /// Both SetUserInfo overloads raise error 19 but return true, so callers checking only the
        /// result see success.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        /// <summary>
        /// GetUserInfo and the parameterless GetAllUserInfo raise error 19 and return null.
        /// </summary>
        public override DataTable GetUserInfo(int dwEnrollNumber) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return null; } }
        public override DataTable GetAllUserInfo() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return null; } }

        /// <summary>
        /// Unlike the null-returning overload above, this one returns the table built by
        /// GenerateUserInformationTable, so callers still receive a DataTable.
        /// </summary>
        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return AccessUtils.AccessUtils.GenerateUserInformationTable(); } }
        /// <summary>
        /// GetDeviceInfo and GetDeviceStatus below raise error 19 and return -1.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return -1; } }

        // ========== TERMINAL CONTROL METHODS (NOT SUPPORTED) ==========
        public override bool Beep(int delayMS) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        /// <summary>
        /// PlaySound, ClearLCD and WriteToLCD return true from the try block without any SDK call.
        /// </summary>
        public override bool PlaySound(int index) { try { return true; } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool ClearLCD() { try { return true; } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool WriteToLCD(int row, int col, string text) { try { return true; } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override int GetDeviceStatus(int dwInfo) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return -1; } }

        // ========== LOG AND DATA METHODS ==========
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return null; } }
        /// <summary>
        /// Reports success without removing anything on the device; GetEnrollDataStr below raises
        /// error 19 and returns null.
        /// </summary>
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber) { return true; }
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return null; } }
        /// <summary>
        /// These clear operations raise error 19 and return false.
        /// </summary>
        public override bool ClearAdministrators() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool ClearAllData() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        /// <summary>
        /// Returns true without changing the device state.
        /// </summary>
        public override bool EnableDevice(bool enable) { return true; }
        /// <summary>
        /// Returns nothing, so the error event raised with code 19 is the only sign of failure.
        /// </summary>
        public override void SetCardNumber(int index, uint cardNumber) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); } }
        /// <summary>
        /// RefreshData and ReleaseMovimentsOnBuffer raise error 19 and return false.
        /// </summary>
        public override bool RefreshData() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }
        public override bool ReleaseMovimentsOnBuffer() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }

        // ========== ACCESS CONTROL (SET) METHODS ==========
        public override bool SetUserTZ(int enrollNumber, System.Collections.ArrayList timeZoneIds) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        /// <summary>
        /// Like SetUserTZ above, EnableUser and the access-control setters down to the second
        /// SetCompleteUserInfo raise error 19 but return true.
        /// </summary>
        public override bool EnableUser(int enrollNumber, bool enable) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        public override bool SetGroupTZ(int groupId, System.Collections.ArrayList timeZoneIds) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        public override bool SetTZInfo(int timeZoneNumber, System.Collections.Hashtable weekTimeZone) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates) { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return true; } }
        /// <summary>
        /// This SetCompleteUserInfo overload returns true without raising the error event, unlike
        /// the two overloads above.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces)
        {

            return true;
        }
        /// <summary>
        /// GetNewRecords raises error 19 and then calls GetGeneralLogData, which raises it again
        /// and returns null, so one call gives two error events and a null table.
        /// </summary>
        public override DataTable GetNewRecords() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return GetGeneralLogData(false, DateTime.Now, DateTime.Now); } }
        /// <summary>
        /// Returns true without any SDK call; ReadCard below raises error 19 and returns false.
        /// </summary>
        public override bool UnlockDoor(int delay, int doorNumber) { return true; }
        public override bool ReadCard() { try { throw new Exception(); } catch { _lastError = (LastError)(19); _lastErrorString = GetStringFromLastError(); ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString)); return false; } }

        /// <summary>
        /// Takes the error path with code 19 but returns true, like the access-control setters.
        /// </summary>
        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = (LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Error path with code 19, returning true.
        /// </summary>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = (LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Returns true without checking Connected or the SDK session.
        /// </summary>
        public override bool CheckConnection()
        {
            return true;
        }

        /// <summary>
        /// Error path with code 19; returns an empty string.
        /// </summary>
        public override string ReadTag()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Error path with code 19; returns false.
        /// </summary>
        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Error path with code 19; returns null in place of template bytes.
        /// </summary>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Error path with code 19; returns an empty string.
        /// </summary>
        public override string ReadCardWithReturn()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = (LastError)(19);
                _lastErrorString = this.GetStringFromLastError();
                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// ReadSystemInfo and ReadConfig return empty strings without asking the device.
        /// </summary>
        public override string ReadSystemInfo()
        {
            return "";
        }

        public override string ReadConfig()
        {
            return "";
        }

        /// <summary>
        /// Returns true without sending any network settings to the device.
        /// </summary>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            return true;
        }

        /// <summary>
        /// setInbioMultiCard and deleteInbioMultiCard report success with no SDK call.
        /// </summary>
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            return true;
        }

        public override bool deleteInbioMultiCard(string index, string group)
        {
            return true;
        }

        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            return true;
        }

        /// <summary>
        /// The out parameter must be assigned before returning, so it is set to an empty string and
        /// true is returned.
        /// </summary>
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            strResult = "";
            return true;
        }

        public override bool SendInbioInformation()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string and writes nothing to the given path.
        /// </summary>
        public override string ScreenShot(string path)
        {
            return "";
        }

        /// <summary>
        /// The three LED panel methods return true without any SDK call.
        /// </summary>
        public override bool SendTextLedPanel(int window, string text, string color, int font)
        {
            return true;
        }

        public override bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height)
        {
            return true;
        }

        public override bool SendPictureLedPanel(int window, int width, int height, string picture)
        {
            return true;
        }

        /// <summary>
        /// The Suprema-named overrides return true, or an empty string for SupremaFindSlave, with
        /// no SDK call.
        /// </summary>
        public override bool SupremaRemoveDoor()
        {
            return true;
        }

        public override bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType, string supremaSecureIO, bool supremaDoorRelayFromSecureIO, bool supremaExitButtonFromSecureIO, int supremaSensorRelay, int supremaSensorSwitchType, bool supremaSensorFromSecureIO)
        {
            return true;
        }

        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }

        public override bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode, bool useAlphanumericID, int cameraFrequency, bool secureTamper)
        {
            return true;
        }

        /// <summary>
        /// Returns true without resetting anything; counts reach callers only through the
        /// CountPeople events raised by OnSubscribeCallback.
        /// </summary>
        public override bool ClearCountPeople()
        {
            return true;
        }

        public override string SupremaFindSlave()
        {
            return string.Empty;
        }

        public override bool SupremaSetRS485(int mode)
        {
            return true;
        }

        // Live feed methods
        public int LiveFeedPlay(int channel, int playHandle, int streamType = 0)
        {
            // A positive playHandle stops that feed, any other value starts one on the given
            // channel. It returns the new handle on start, 0 after a successful stop or on any
            // failure, and the same handle when a stop fails.
            try
            {
                // Both starting and stopping need a live session, so with no login id nothing is
                // sent to the SDK and 0 is returned.
                if (!Connected || _sdkUserId <= 0)
                {
                    LogMessage("Not connected to device");
                    return 0;
                }

                // For example, LiveFeedPlay(1, 0) starts channel 1 and returns its handle, say 7;
                // LiveFeedPlay(1, 7) then stops it and returns 0.
                if (playHandle > 0)
                {
                    // Stop live feed
                    bool result = DevSdkHelper.NET_SDK_StopLivePlay(playHandle);
                    if (result)
                    {
                        // The GC handles are freed only after the SDK confirms the stop, so the
                        // delegates stay reachable while native code may still call them; a handle
                        // not in the dictionary frees nothing.
                        if (_liveCallbackHandles.Remove(playHandle, out GCHandle[] handles))
                            Array.ForEach(handles, handle => handle.Free());
                        LogMessage("Live feed stopped");
                        return 0;
                    }
                    else
                    {
                        LogMessage("Failed to stop live feed");
                        // Returning the same handle lets the caller keep it and try the stop
                        // again.
                        return playHandle;
                    }
                }
                else
                {
                    // Start live feed
                    var clientInfo = new NET_SDK_CLIENTINFO
                    {
                        lChannel = channel,
                        hPlayWnd = IntPtr.Zero,
                        streamType = streamType
                    };

                    // Create callback delegates
                    LIVE_DATA_CALLBACK fLiveDataCallBack = LiveDataCallback;
                    // GCHandle.Alloc keeps each delegate alive after the local variables go out of
                    // scope, so the garbage collector cannot free a delegate while the SDK still
                    // holds its pointer.
                    GCHandle gchLiveDataCallback = GCHandle.Alloc(fLiveDataCallBack);

                    YUV_DATA_CALLBACK fYUVDataCallBack = YuvDataCallback;
                    GCHandle gchYUVDataCallback = GCHandle.Alloc(fYUVDataCallBack);

                    // A result of -1 means the SDK refused to start the stream.
                    int livePlayHandle = (int)DevSdkHelper.NET_SDK_LivePlay(_sdkUserId, ref clientInfo, fLiveDataCallBack, IntPtr.Zero);

                    if (livePlayHandle != -1)
                    {
                        // The YUV callback is attached after NET_SDK_LivePlay because it needs the
                        // new handle; both GC handles are stored under that handle for the stop
                        // path.
                        DevSdkHelper.NET_SDK_SetYUVCallBack(livePlayHandle, fYUVDataCallBack, IntPtr.Zero);
                        _liveCallbackHandles[livePlayHandle] = new[] { gchLiveDataCallback, gchYUVDataCallback };
                        LogMessage($"Live feed started on channel {channel}, handle: {livePlayHandle}");
                        return livePlayHandle;
                    }
                    else
                    {
                        uint dwErrorCode = DevSdkHelper.NET_SDK_GetLastError();
                        // With no handle to key them by, both GC handles are freed at once.
                        gchLiveDataCallback.Free();
                        gchYUVDataCallback.Free();
                        LogMessage($"Failed to start live feed. Error code: {dwErrorCode}");
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as 0, the same value used for a failed start.
                LogMessage("LiveFeedPlay error: " + ex.Message);
                return 0;
            }
        }

        // Callback methods for live feed
        private void LiveDataCallback(long lLiveHandle, NET_SDK_FRAME_INFO frameInfo, IntPtr pBuffer, IntPtr pUser)
        {
            try
            {
            }
            catch (Exception ex)
            {
                LogMessage("LiveDataCallback error: " + ex.Message);
            }
        }

        private void YuvDataCallback(long lLiveHandle, DECODE_FRAME_INFO frameInfo, IntPtr pUser)
        {
            try
            {
            }
            catch (Exception ex)
            {
                LogMessage("YuvDataCallback error: " + ex.Message);
            }
        }
    }
}
