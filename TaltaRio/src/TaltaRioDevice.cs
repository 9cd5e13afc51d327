using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using CCI_Library;

namespace TaltaRio {
  public class TaltaRioDevice : ICommListener, IDebugger, IDeviceListener {
    public event StringCallback OnDebugChange;       // Event to broadcast debug information.
    public event IntegerCallback OnCommunicatingChange;       // Event to broadcast communication state.
    public event IntegerCallback OnInitializedChange;       // Event to broadcast initialization state.
    public event IntegerCallback OnDebugEnableChange;       // Event to broadcast debugging state.
    public event IntegerCallback OnLatchingEnableChange;       // Event to broadcast latching state.
    public event IntegerCallback OnPassbackEnableChange;       // Event to broadcast passback state.
    public event AddressStateCallback OnAddressChange;       // Event to broadcast device address changes.
    public event ArmStateCallback OnArmCChange;       // Event to broadcast device arm-c states.
    public event PhantomStateCallback OnPhantomChange;       // Event to broadcast device phantom states.
    public event LedStateCallback OnLedChange;       // Event to broadcast device led states.
    public event ButtonStateCallback OnButtonChange;       // Event to broadcast device button states.
    public event IntegerCallback OnPresetChange;       // Event to broadcast when a preset is saved.
    public event StringCallback OnPassbackChange;       // Event to broadcast message passback.
    public event IntegerCallback OnTrackingChange;       // Event to broadcast tracking light state.
    public event AptStateCallback OnAptChange;       // Event to broadcast APT state.
    public event EQStateCallback OnEQChange;       // Event to broadcast EQ change.
    public event IntegerCallback OnNoiseSupChange;       // Event to broadcast noise suppression state.

    private IComm comm;                             // Communication protocol used by the device.
    private IDevice device;                         // Device being controlled.
    private DeviceMap deviceType;                   // Type of device being controlled.
    private List<IDevice> deviceList;               // List of devices that can be controlled.

    private string remoteIP;                        // Remote IP address of the device.
    private int remotePort;                         // Remote port of the device.
    private string localIP;                         // Local IP address of the control system.
    private int localPort;                          // Local port of the control system.

    private bool communicating;                     // Device is communicating.
    private bool initialized;                       // Device is initialized.
    private bool debug;                             // Module debugging enabled.
    private bool latching;                          // Latching buttons enabled.
    private bool passback;                          // Message Passback enabled.

    private Command lastOut;                        // Last message sent. Used to validate response prior to processing.

    private CTimer pollTimer;                       // Timer to periodically monitor button state changes.

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TaltaRioDevice() {
      try {
        this.comm = null;
        this.device = null;
        this.deviceType = DeviceMap.UNKNOWN;
        this.remoteIP = String.Empty;
        this.remotePort = 0;
        this.localIP = String.Empty;                            // Values set during configuration from control system.
        // Each instance takes its own local port at construction, so several instances do not
        // share a listener port.
        this.localPort = PortUtil.GetNextLocalPort();
        this.communicating = false;
        this.initialized = false;
        this.debug = false;
        this.latching = false;
        this.passback = false;
        this.lastOut = null;
        this.pollTimer = null;
        // Create all new device types here.
        this.deviceList = new List<IDevice>();
        this.deviceList.Add(new CDT100MkI(this, this));
        this.deviceList.Add(new CDT100MkII(this, this));
        this.deviceList.Add(new C303D(this, this));
        this.deviceList.Add(new TIM1000(this, this));
      }
      catch (Exception e) {
        CrestronConsole.PrintLine(string.Format("TaltaRio.Constructor.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends debug message on.
    /// </summary>
    /// <param name="msg">Debug message to be sent.</param>
    private void UpdateDebug(String msg) {
      // Debug output is dropped entirely unless debugging is enabled, and the device IP is
      // prefixed to tell instances apart.
      if (this.debug && this.OnDebugChange != null)
        this.OnDebugChange(this, new StringEventArgs(String.Format("TaltaRio[{0}][{1}]", this.remoteIP, msg)));
    }

    /// <summary>
    /// Sends the communicating state.
    /// </summary>
    private void UpdateCommunicating() {
      try {
        if (this.OnCommunicatingChange != null)
          this.OnCommunicatingChange(this, new IntegerEventArgs(CrestronSimplPlusHelper.ToCrestronBool(this.communicating)));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateCommunicating.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the initialized state.
    /// </summary>
    private void UpdateInitialized() {
      try {
        if (this.OnInitializedChange != null)
          this.OnInitializedChange(this, new IntegerEventArgs(CrestronSimplPlusHelper.ToCrestronBool(this.initialized)));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateInitialized.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the debug enabled state.
    /// </summary>
    private void UpdateDebugEnabled() {
      try {
        if (this.OnDebugEnableChange != null)
          this.OnDebugEnableChange(this, new IntegerEventArgs(CrestronSimplPlusHelper.ToCrestronBool(this.debug)));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateDebugEnabled.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the latching enabled state.
    /// </summary>
    private void UpdateLatchingEnabled() {
      try {
        if (this.OnLatchingEnableChange != null)
          this.OnLatchingEnableChange(this, new IntegerEventArgs(CrestronSimplPlusHelper.ToCrestronBool(this.latching)));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateLatchingEnabled.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the passback enabled state.
    /// </summary>
    private void UpdatePassbackEnabled() {
      try {
        if (this.OnPassbackEnableChange != null)
          this.OnPassbackEnableChange(this, new IntegerEventArgs(CrestronSimplPlusHelper.ToCrestronBool(this.passback)));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdatePassbackEnabled.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the device address info.
    /// </summary>
    private void UpdateAddressInfo() {
      try {
        if (this.OnAddressChange != null && this.device != null)
          this.OnAddressChange(this, new AddressStateEventArgs(this.device.GetAddressState()));
      } catch (Exception e) {
        UpdateDebug(string.Format("UpdateAddressInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the device arm-c info.
    /// </summary>
    private void UpdateArmInfo() {
      try {
        if (this.OnArmCChange != null && this.device != null)
          this.OnArmCChange(this, new ArmStateEventArgs(this.device.GetArmState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateArmInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the device phantom info.
    /// </summary>
    private void UpdatePhantomInfo() {
      try {
        if (this.OnPhantomChange != null && this.device != null)
          this.OnPhantomChange(this, new PhantomStateEventArgs(this.device.GetPhantomState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdatePhantomInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the device led info.
    /// </summary>
    private void UpdateLedInfo() {
      try {
        if (this.OnLedChange != null && this.device != null)
          this.OnLedChange(this, new LedStateEventArgs(this.device.GetLedState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateLedInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the device button info.
    /// </summary>
    private void UpdateButtonInfo() {
      try {
        if (this.OnButtonChange != null && this.device != null)
          this.OnButtonChange(this, new ButtonStateEventArgs(this.device.GetButtonState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateButtonInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the preset saved message.
    /// </summary>
    private void UpdatePresetSaved(ushort preset) {
      try {
        if (this.OnPresetChange != null)
          this.OnPresetChange(this, new IntegerEventArgs(preset));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdatePresetSaved.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends a passback message.
    /// </summary>
    /// <param name="msg">Passback message.</param>
    private void UpdatePassback(String msg) {
      // Passback has no exception guard, so a subscriber fault propagates to the caller's handler.
      if (this.passback && this.OnPassbackChange != null)
        this.OnPassbackChange(this, new StringEventArgs(msg));
    }

    /// <summary>
    /// Sends the tracking light info.
    /// </summary>
    private void UpdateTrackingInfo() {
      try {
        if (this.OnTrackingChange != null && this.device != null)
          this.OnTrackingChange(this, new IntegerEventArgs(this.device.GetTrackingState().GetState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateTrackingInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the apt info.
    /// </summary>
    private void UpdateAptInfo() {
      try {
        if (this.OnAptChange != null && this.device != null)
          this.OnAptChange(this, new AptStateEventArgs(this.device.GetAptState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateAptInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the eq info.
    /// </summary>
    private void UpdateEQInfo() {
      try {
        if (this.OnEQChange != null && this.device != null)
          this.OnEQChange(this, new EQStateEventArgs(this.device.GetEQState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateEQInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends the noise suppression info.
    /// </summary>
    private void UpdateNoiseSupInfo() {
      try {
        if (this.OnNoiseSupChange != null && this.device != null)
          this.OnNoiseSupChange(this, new IntegerEventArgs(this.device.GetNoiseSupState().GetState()));
      }
      catch (Exception e) {
        UpdateDebug(string.Format("UpdateNoiseSupInfo.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends all updates.
    /// </summary>
    private void UpdateAll() {
      // States are sent connection first and device details after. The device-based updates are
      // skipped while no device is configured.
      try {
        this.UpdateDebug("UpdateAll");
        this.UpdateCommunicating();
        this.UpdateInitialized();
        this.UpdateDebugEnabled();
        this.UpdateLatchingEnabled();
        this.UpdatePassbackEnabled();
        this.UpdateAddressInfo();
        this.UpdateArmInfo();
        this.UpdateButtonInfo();
        this.UpdateLedInfo();
        this.UpdatePhantomInfo();
        this.UpdateTrackingInfo();
        this.UpdateAptInfo();
        this.UpdateEQInfo();
        this.UpdateNoiseSupInfo();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("UpdateAll.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Retrieves the current IP address of the device.
    /// </summary>
    /// <returns>IPv4 address of the device.</returns>
    public String GetIP() {
      return this.remoteIP;
    }

    /// <summary>
    /// Configures the device.
    /// </summary>
    /// <param name="deviceType">Device type.</param>
    /// <param name="remoteIP">Remote IP address of the device.</param>
    /// <param name="remotePort">Remote port of the device.</param>
    /// <param name="adapterType">Interface type to open local socket.</param>
    /// <param name="brightnessType">Brightness mapping used by the device.</param>
    public void Configure(ushort deviceType, String remoteIP, ushort remotePort, ushort adapterType, ushort brightnessType) {
      try {
        this.remoteIP = remoteIP;
        this.remotePort = remotePort;
        // The adapter type from the control program selects which interface's current IP is used
        // as the local address.
        short adapterIndex = CrestronEthernetHelper.GetAdapterdIdForSpecifiedAdapterType((EthernetAdapterType)adapterType);
        this.localIP = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_CURRENT_IP_ADDRESS, adapterIndex);
        // If the device type is valid configure it.
        if (deviceType < this.deviceList.Count) {
          this.device = this.deviceList[deviceType];
          this.deviceType = DeviceMap.Find(deviceType);
          // The brightness mapping is applied only to the TIM-1000, and any other type ignores
          // brightnessType.
          if (this.device != null && this.deviceType.Equals(DeviceMap.TIM_1000))
            this.device.SetBrightnessType(BrightnessMap.Find(brightnessType));
          this.UpdateDebug(string.Format("Configure[{0}|{1}|{2}|{3}|{4}]", this.deviceType.value, this.remoteIP, this.remotePort, this.localIP, this.localPort));
          this.Reinitialize();         // Perform initialization.
        }
        else {
          this.UpdateDebug("Configure.Error.Device Type Not Recognized");
        }
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("Configure.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Forces reinitialization of the device.
    /// </summary>
    public void Reinitialize() {
      // The order matters. Flags are cleared and the device state is reset first, then everything
      // is sent so the control program sees the cleared state. After that the timer is stopped and
      // the old socket is closed before a new UDP instance opens on the same local port.
      try {
        this.UpdateDebug("Reinitialize");
        this.communicating = false;
        this.initialized = false;
        // A null device, which is the case before a valid Configure, throws here and is logged, so
        // the socket is not opened.
        this.device.Reset();
        this.UpdateAll();
        AddressState state = this.device.GetAddressState();
        if (state != null)
          state.SetIpAddress(this.remoteIP);
        if (this.device != null && this.deviceType.Equals(DeviceMap.TIM_1000))
          this.UpdateAddressInfo();
        this.StopPollTimer();        // Stop timer prior to creating a new device instance.
        if (this.comm != null)
          this.comm.Stop();          // Close open UDP stream.
        // The local port was assigned once in the constructor and is reused on every reinitialize.
        this.comm = new UDPComm(this, this.remoteIP, this.remotePort, this.localPort);  // Create new communication instance.
        this.comm.Start();           // Open UDP stream.
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("Reinitialize.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Enables or Disables module debugging.
    /// </summary>
    /// <param name="state">Debugging state.</param>
    public void SetDebug(ushort state) {
      try {
        this.debug = CrestronSimplPlusHelper.FromCrestronBool(state);
        this.UpdateDebugEnabled();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetDebug.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Enables or Disables latching behavior of button leds.
    /// </summary>
    /// <param name="state">Button latching state.</param>
    public void SetLatching(ushort state) {
      try {
        // The value is converted before the device check, so the field and the event still update
        // when the device is null or not initialized. The exception then stops only the timer
        // logic.
        bool value = CrestronSimplPlusHelper.FromCrestronBool(state);  // Convert before setting field for preset support.
        this.latching = value;       // Set state.
        this.UpdateLatchingEnabled();// Send latching state.
        // Polling runs only while latching is on and the device is initialized. Any other case
        // stops the timer.
        if (value && this.device.IsInitialized())
          this.RestartPollTimer(); // Re-initialize the timer for new behavior.
        else
          this.StopPollTimer();    // Latching not enabled or the device is not initialized.
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetLatching.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Enables or Disables passback messaging.
    /// </summary>
    /// <param name="state">Passback state.</param>
    public void SetPassback(ushort state) {
      try {
        this.passback = CrestronSimplPlusHelper.FromCrestronBool(state);
        this.UpdatePassbackEnabled();
      } catch (Exception e) {
        this.UpdateDebug(string.Format("SetPassback.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the Arm-C state.
    /// </summary>
    /// <param name="state">Arm-C state.</param>
    public void SetArmC(ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetArmC(state);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetArmC.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Toggles the Arm-C state.
    /// </summary>
    public void ToggleArmC() {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.ToggleArmC();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("ToggleArmC.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets all phantom states to the specified state.
    /// </summary>
    /// <param name="state">Phantom state.</param>
    public void SetPhantomAll(ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetPhantomAll(state);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetPhantomAll.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the phantom state for a specific phantom channel.
    /// </summary>
    /// <param name="index">Phantom channel to adjust.</param>
    /// <param name="state">Phantom state.</param>
    public void SetPhantom(ushort index, ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetPhantom(index, state);
      } catch (Exception e) {
        this.UpdateDebug(string.Format("SetPhantom.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Toggles the phantom state.
    /// </summary>
    /// <param name="index">Phantom channel to toggle.</param>
    public void TogglePhantom(ushort index) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.TogglePhantom(index);
      } catch (Exception e) {
        this.UpdateDebug(string.Format("TogglePhantom.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets all led states to the specified state.
    /// </summary>
    /// <param name="color">Led color.</param>
    /// <param name="state">Led state.</param>
    public void SetLedStateAll(ushort color, ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetLedStateAll(color, state);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetLedStateAll.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the led state for a specific led color.
    /// </summary>
    /// <param name="index">Led channel.</param>
    /// <param name="color">Led color.</param>
    /// <param name="state">Led state.</param>
    public void SetLedState(ushort index, ushort color, ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetLedState(index, color, state);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetLedState.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Toggles the state of a specific led color.
    /// </summary>
    /// <param name="index">Led channel.</param>
    /// <param name="color">Led color.</param>
    public void ToggleLedState(ushort index, ushort color) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.ToggleLedState(index, color);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("ToggleLedState.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the brightness of all led colors.
    /// </summary>
    /// <param name="color">Led color.</param>
    /// <param name="value">Brightness value.</param>
    public void SetLedBrightAll(ushort color, ushort value) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetLedBrightAll(color, value);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetLedBrightAll.Exception.{0}", e.Message));
      }
    }
    /// <summary>
    /// Sets the brightness for a specific led color.
    /// </summary>
    /// <param name="index">Led channel to adjust.</param>
    /// <param name="color">Led color.</param>
    /// <param name="value">Brightness level.</param>
    public void SetLedBright(ushort index, ushort color, ushort value) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetLedBright(index, color, value);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetLedBright.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Saves the current state of the device.
    /// </summary>
    public void SavePreset() {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SavePreset();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SavePreset.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Loads the last saved state of the device.
    /// </summary>
    public void LoadPreset() {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.LoadPreset();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("LoadPreset.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends a pass-through message.
    /// </summary>
    /// <param name="text">Command to be sent.</param>
    public void Passthrough(String text) {
      try {
        // Passthrough text goes out at command priority without the initialized check used by the
        // other commands.
        this.SendMessage(new Command(text), Constants.PRIORITY_COMMAND);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("Passthrough.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the led identify behavior.
    /// </summary>
    /// <param name="state">Identify state.</param>
    public void SetIdentify(ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetIdentify(state);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetIdentify.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Resets the leds to find state.
    /// </summary>
    public void SetFind() {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetFind();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetFind.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Resets the device to default values.
    /// </summary>
    public void SetDefaults() {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetDefaults();
      } catch (Exception e) {
        this.UpdateDebug(string.Format("SetDefaults.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the state of the device tracking light.
    /// </summary>
    /// <param name="state">Tracking light state.</param>
    public void SetTracking(ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetTracking(state);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetTracking.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Toggles the state of the device tracking light.
    /// </summary>
    public void ToggleTracking() {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.ToggleTracking();
      } catch (Exception e) {
        this.UpdateDebug(string.Format("ToggleTracking.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the state of the device noise suppression.
    /// </summary>
    /// <param name="state">Noise suppression state.</param>
    public void SetNoiseSup(ushort state) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetNoiseSup(state);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetNoiseup.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Toggles the state of the device noise suppression.
    /// </summary>
    public void ToggleNoiseSup() {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.ToggleNoiseSup();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetNoiseup.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the state of the device APT.
    /// </summary>
    /// <param name="value">APT state.</param>
    public void SetApt(ushort value) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetApt(value);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetApt.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sets the state of the device EQ.
    /// </summary>
    /// <param name="index">EQ setting to adjust.</param>
    /// <param name="value">EQ level to apply.</param>
    public void SetEQ(ushort index, ushort value) {
      try {
        if (this.device != null && this.device.IsInitialized())
          this.device.SetEQ(index, value);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SetEQ.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends a message and adds the message to the queue.
    /// </summary>
    /// <param name="message">Message to be sent.</param>
    /// <param name="priority">Priority of the message.</param>
    private void SendMessage(Command message, ushort priority) {
      try {
        // lastOut is recorded only when the message was actually queued.
        if (message != null && this.comm != null) {
          this.comm.Enqueue(message, priority);
          this.lastOut = message;       // Store last command sent.
        }
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("SendMessage.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Starts the polling timer.
    /// </summary>
    private void StartPollTimer() {
      try {
        // The timer fires once after POLL_TIME. It is one-shot here and is rearmed by Poll through
        // RestartPollTimer.
        if (this.pollTimer == null)
          this.pollTimer = new CTimer(this.PollTimerEvent, Constants.POLL_TIME);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("StartPollTimer.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Stops the polling timer.
    /// </summary>
    private void StopPollTimer() {
      try {
        // The timer is disposed and nulled so StartPollTimer can create a fresh one.
        if (this.pollTimer != null) {
          this.pollTimer.Stop();
          this.pollTimer.Dispose();
          this.pollTimer = null;
        }
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("StopPollTimer.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Stops any active timer and starts a new one.
    /// </summary>
    private void RestartPollTimer() {
      try {
        this.StopPollTimer();
        this.StartPollTimer();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("RestartPollTimer.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Handler for the polling timer expiration.
    /// </summary>
    /// <param name="o">Required for CTimer optimization.</param>
    private void PollTimerEvent(Object o) {
      try {
        this.Poll();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("PollTimerEvent.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Monitors the device as a result of the timer tick event.
    /// </summary>
    private void Poll() {
      try {
        if (this.device != null) {
          device.PollButton();
          // The timer is rearmed only while a device exists and latching is on, so a null device
          // or latching switched off during a tick ends polling.
          if (this.latching)
            this.RestartPollTimer();
        }
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("Poll.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes a Heartbeat message.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessHeartbeatResponse(ResponseHeartbeat response) {
      try {
        UpdateDebug("ProcessHeartbeatResponse");                          // Update debug.
        // A heartbeat asks for initialization data only until this module has marked itself
        // initialized. After that, heartbeats only show that the link is alive.
        if (!this.initialized && this.device != null)
          this.device.GetInitialized();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessHeartbeatResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an Address message.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessAddressResponse(ResponseAddress response) {
      try {
        UpdateDebug("ProcessAddressResponse");                            // Update debug.
        AddressState state = this.device.GetAddressState();
        if (response != null)
          state.SetSwitchAddress(response.GetAddress());
        if (state.IsInitialized())
          this.UpdateAddressInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessAddressResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an Arm-C message.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessArmResponse(ResponseArm response) {
      try {
        UpdateDebug("ProcessArmResponse");                                // Update debug.
        ArmState state = this.device.GetArmState();
        if (response != null)
          state.SetState(response.GetState());
        // Each state object is only forwarded once it reports itself initialized, so partial
        // startup data is never sent to the control program.
        if (state.IsInitialized())
          this.UpdateArmInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessArmResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an Phantom response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessPhantomResponse(ResponsePhantom response) {
      try {
        UpdateDebug("ProcessPhantomResponse");                            // Update debug.
        PhantomsState state = this.device.GetPhantomState();
        if (response != null)
          state.SetState(response.GetChannel(), response.GetState());
        if (state.IsInitialized())
          this.UpdatePhantomInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessPhantomResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an Phantom list response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessPhantomListResponse(ResponsePhantomList response) {
      try {
        UpdateDebug("ProcessPhantomListResponse");                        // Update debug.
        PhantomsState state = this.device.GetPhantomState();
        if (response != null) {
          // Channels are 1-based. A list with zero entries changes nothing, but the current state
          // is still sent if it is already initialized.
          for (ushort i = 1; i <= response.GetCount(); i++) {
            state.SetState(i, response.GetState(i));
          }
        }
        if (state.IsInitialized())
          this.UpdatePhantomInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessPhantomListResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedState response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedStateResponse(ResponseLedState response) {
      try {
        UpdateDebug("ProcessLedStateResponse");                           // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null) {
          state.SetState(response.GetChannel(), ColorMap.RED, response.GetState(ColorMap.RED));
          state.SetState(response.GetChannel(), ColorMap.GREEN, response.GetState(ColorMap.GREEN));
          state.SetState(response.GetChannel(), ColorMap.BLUE, response.GetState(ColorMap.BLUE));
        }
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedStateResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedColorState response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedColorStateResponse(ResponseLedColorState response) {
      try {
        UpdateDebug("ProcessLedColorStateResponse");                      // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null)
          state.SetState(response.GetChannel(), response.GetColor(), response.GetState());
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedColorStateResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedColorState list response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedColorStateListResponse(ResponseLedColorStateList response) {
      try {
        UpdateDebug("ProcessLedColorStateListResponse");                  // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null) {
          // Entries whose colour does not map to a ColorMap are skipped, and the rest of the list
          // is still applied.
          for (ushort i = 1; i <= response.GetCount(); i++) {
            ColorMap color = response.GetColor(i);
            if (color != null)
              state.SetState(i, color, response.GetState(i));
          }
        }
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedColorStateListResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedColorBrightness response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedColorBrightnessResponse(ResponseLedColorBrightness response) {
      try {
        UpdateDebug("ProcessLedColorBrightnessResponse");                 // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null)
          state.SetBrightness(response.GetChannel(), response.GetColor(), response.GetValue());
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedColorBrightnessResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedColorBrightness list response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedColorBrightnessListResponse(ResponseLedColorBrightnessList response) {
      try {
        UpdateDebug("ProcessLedColorBrightnessListResponse");             // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null) {
          for (ushort i = 1; i <= response.GetCount(); i++) {
            ColorMap color = response.GetColor(i);
            if (color != null)
              state.SetBrightness(i, color, response.GetValue(i));
          }
        }
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedColorBrightnessListResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedColorBrightnessGroup response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedColorBrightnessGroupResponse(ResponseLedColorBrightnessGroup response) {
      try {
        UpdateDebug("ProcessLedColorBrightnessGroupResponse");            // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null) {
          state.SetBrightness(response.GetChannel(), ColorMap.RED, response.GetRed());
          state.SetBrightness(response.GetChannel(), ColorMap.GREEN, response.GetGreen());
          state.SetBrightness(response.GetChannel(), ColorMap.BLUE, response.GetBlue());
        }
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedColorBrightnessGroupResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedColorBrightnessGroup list response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedColorBrightnessGroupListResponse(ResponseLedColorBrightnessGroupList response) {
      try {
        UpdateDebug("ProcessLedColorBrightnessGroupListResponse");        // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null) {
          for (ushort i = 1; i <= response.GetCount(); i++) {
            state.SetBrightness(i, ColorMap.RED, response.GetRed(i));
            state.SetBrightness(i, ColorMap.GREEN, response.GetGreen(i));
            state.SetBrightness(i, ColorMap.BLUE, response.GetBlue(i));
          }
        }
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedColorBrightnessGroupListResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedBrightness response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedBrightnessResponse(ResponseLedBrightness response) {
      try {
        UpdateDebug("ProcessLedBrightnessResponse");                      // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null) {
          ushort index = response.GetChannel();
          state.SetBrightness(index, ColorMap.RED, response.GetBrightness(ColorMap.RED));
          state.SetBrightness(index, ColorMap.GREEN, response.GetBrightness(ColorMap.GREEN));
          state.SetBrightness(index, ColorMap.BLUE, response.GetBrightness(ColorMap.BLUE));
        }
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedBrightnessResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an LedBrightness list response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedBrightnessListResponse(ResponseLedBrightnessList response) {
      try {
        UpdateDebug("ProcessLedBrightnessListResponse");                  // Update debug.
        LedsState state = this.device.GetLedState();
        if (response != null) {
          for (ushort i = 1; i <= response.GetLedCount(); i++) {
            state.SetBrightness(i, ColorMap.RED, response.GetLedBrightness(i, ColorMap.RED));
            state.SetBrightness(i, ColorMap.GREEN, response.GetLedBrightness(i, ColorMap.GREEN));
            state.SetBrightness(i, ColorMap.BLUE, response.GetLedBrightness(i, ColorMap.BLUE));
          }
        }
        if (state.IsInitialized())
          this.UpdateLedInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedBrightnessListResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an ButtonSwitch response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessButtonSwitchResponse(ResponseButtonSwitchState response) {
      try {
        UpdateDebug("ProcessButtonSwitchResponse");                       // Update debug.
        ButtonsState state = this.device.GetButtonState();
        if (response != null) {
          // The device is dereferenced just above before this check, so a null device is caught by
          // the exception handler rather than by this test.
          if (this.device != null) {
            // The raw button number from the response is split into a channel and a switch index
            // by the device. For example, one raw value maps to one button with one of its
            // switches.
            ushort button = this.device.MapButtonChannel(response.GetButton());
            ushort index = this.device.MapButtonSwitch(response.GetButton());
            state.SetState(button, index, response.GetState());
          }
        }
        if (state.IsInitialized())
          this.UpdateButtonInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessButtonSwitchResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an Led and Button list response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessLedAndButtonStateListResponse(ResponseLedAndButtonStateList response) {
      try {
        UpdateDebug("ProcessLedAndButtonStateListResponse");              // Update debug.
        LedsState ledState = this.device.GetLedState();
        ButtonsState buttonState = this.device.GetButtonState();
        if (response != null) {
          // LED indices are 1-based and run up to and including GetLedCount. A count of zero
          // leaves the LED state untouched.
          for (ushort i = 1; i <= response.GetLedCount(); i++) {
            ledState.SetState(i, ColorMap.RED, response.GetLedState(i, ColorMap.RED));
            ledState.SetState(i, ColorMap.GREEN, response.GetLedState(i, ColorMap.GREEN));
            ledState.SetState(i, ColorMap.BLUE, response.GetLedState(i, ColorMap.BLUE));
          }
          // LEDs are pushed to the control program before buttons are processed, so an LED update
          // still goes out if button handling throws.
          if (ledState.IsInitialized())                                   // Update the display.
            this.UpdateLedInfo();
          for (ushort i = 1; i <= response.GetButtonCount(); i++) {
            // The switch count is read once per button into k and reused as the loop bound.
            // Channels and switches are 1-based.
            for (ushort j = 1, k = response.GetButtonSwitchCount(i); j <= k; j++) {
              // Latching copies the reported switch states. Non-latching forces every switch to
              // false, so only the per-press switch responses show a pressed state.
              if (this.latching)
                buttonState.SetState(i, j, response.GetButtonState(i, j)); // Toggling buttons.
              else {
                buttonState.SetState(i, j, false);                        // Non-latching buttons.
              }
            }
          }
          if (buttonState.IsInitialized())
            this.UpdateButtonInfo();
        }
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessLedAndButtonStateListResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes a PresetLoad response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessPresetLoadResponse(ResponsePresetLoad response) {
      try {
        UpdateDebug("ProcessPresetLoadResponse");                         // Update debug.
        if (response != null) {
          // After a preset load or a defaults reset, the whole device state is polled again,
          // because the response itself carries no state values.
          if (this.device != null && this.device.IsInitialized())
            this.device.PollFull();
        }
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessPresetLoadResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes a PresetSave response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessPresetSaveResponse(ResponsePresetSave response) {
      try {
        UpdateDebug("ProcessPresetSaveResponse");                         // Update debug.
        if (response != null)
          this.UpdatePresetSaved(response.GetPreset());
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessPresetSaveResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an Apt response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessAptResponse(ResponseApt response) {
      try {
        UpdateDebug("ProcessAptResponse");
        AptState state = this.device.GetAptState();
        if (response != null)
          state.SetState(response.GetState());
        if (state.IsInitialized())
          this.UpdateAptInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessAptResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes a Tracking response.
    /// </summary>
    /// <param name="response">Response to processed.</param>
    private void ProcessTrackingResponse(ResponseTracking response) {
      try {
        UpdateDebug("ProcessTrackingResponse");                           // Update debug.
        TrackingState state = this.device.GetTrackingState();
        if (response != null)
          state.SetState(response.GetState());
        if (state.IsInitialized())
          this.UpdateTrackingInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessTrackingResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes an EQ response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessEQResponse(ResponseEQ response) {
      try {
        UpdateDebug("ProcessEQResponse");
        EQState state = this.device.GetEQState();
        if (response != null) {
          EQMap map = response.GetKind();
          // The EQ kind's value is used directly as the level index in EQState.
          state.SetLevel((ushort)map.value, response.GetValue());
        }
        if (state.IsInitialized())
          this.UpdateEQInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessEQResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes a Defaults response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessDefaultsResponse(ResponseDefaults response) {
      try {
        UpdateDebug("ProcessDefaultsResponse");                           // Update debug.
        if (response != null) {
          if (this.device != null && this.device.IsInitialized())
            this.device.PollFull();
        }
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessDefaultsResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes a NoiseSup response.
    /// </summary>
    /// <param name="response">Response to be processed.</param>
    private void ProcessNoiseSupResponse(ResponseNoiseSup response) {
      try {
        UpdateDebug("ResponseNoiseSup");                                  // Update debug.
        NoiseSupState state = this.device.GetNoiseSupState();
        if (response != null)
          state.SetState(response.GetState());
        if (state.IsInitialized())
          this.UpdateNoiseSupInfo();
      }
      catch (Exception e) {
        UpdateDebug(string.Format("ProcessNoiseSupResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Processes the response message and sends out updates accordingly.
    /// </summary>
    /// <param name="response">UDP response to be processed.</param>
    public void ProcessResponse(Response response) {
      Response output;
      try {
        // The raw data goes to passback and debug before parsing, so unrecognised messages still
        // reach the control program.
        this.UpdatePassback(response.GetData().ToString());                                // Send message directly to the application.
        this.UpdateDebug(string.Format("ProcessResponse.{0}", response.GetData().ToString()));          // Send debug message.
        // Communicating is raised on the first response of any kind and is only cleared again by
        // Reinitialize.
        if (!this.communicating) {
          this.communicating = true;
          this.UpdateCommunicating();
        }
        // Parsing depends on deviceType, so responses received before Configure are parsed as
        // DeviceMap.UNKNOWN.
        output = ResponseParser.Parse(this.deviceType, response); // Translate UDP response to more specific response.
        if (output is ResponseHeartbeat)
          ProcessHeartbeatResponse((ResponseHeartbeat)output);
        else if (output is ResponseAddress)
          ProcessAddressResponse((ResponseAddress)output);
        else if (output is ResponseArm)
          ProcessArmResponse((ResponseArm)output);
        else if (output is ResponsePhantom)
          ProcessPhantomResponse((ResponsePhantom)output);
        else if (output is ResponsePhantomList)
          ProcessPhantomListResponse((ResponsePhantomList)output);
        else if (output is ResponseLedState)
          ProcessLedStateResponse((ResponseLedState)output);
        else if (output is ResponseLedColorState)
          ProcessLedColorStateResponse((ResponseLedColorState)output);
        else if (output is ResponseLedColorStateList)
          ProcessLedColorStateListResponse((ResponseLedColorStateList)output);
        else if (output is ResponseLedColorBrightness)
          ProcessLedColorBrightnessResponse((ResponseLedColorBrightness)output);
        else if (output is ResponseLedColorBrightnessList)
          ProcessLedColorBrightnessListResponse((ResponseLedColorBrightnessList)output);
        else if (output is ResponseLedColorBrightnessGroup)
          ProcessLedColorBrightnessGroupResponse((ResponseLedColorBrightnessGroup)output);
        else if (output is ResponseLedColorBrightnessGroupList)
          ProcessLedColorBrightnessGroupListResponse((ResponseLedColorBrightnessGroupList)output);
        else if (output is ResponseLedBrightness)
          ProcessLedBrightnessResponse((ResponseLedBrightness)output);
        else if (output is ResponseLedBrightnessList)
          ProcessLedBrightnessListResponse((ResponseLedBrightnessList)output);
        else if (output is ResponseButtonSwitchState)
          ProcessButtonSwitchResponse((ResponseButtonSwitchState)output);
        else if (output is ResponseLedAndButtonStateList)
          ProcessLedAndButtonStateListResponse((ResponseLedAndButtonStateList)output);
        else if (output is ResponsePresetLoad)
          ProcessPresetLoadResponse((ResponsePresetLoad)output);
        else if (output is ResponsePresetSave)
          ProcessPresetSaveResponse((ResponsePresetSave)output);
        else if (output is ResponseApt)
          ProcessAptResponse((ResponseApt)output);
        else if (output is ResponseTracking)
          ProcessTrackingResponse((ResponseTracking)output);
        else if (output is ResponseEQ)
          ProcessEQResponse((ResponseEQ)output);
        else if (output is ResponseDefaults)
          ProcessDefaultsResponse((ResponseDefaults)output);
        else if (output is ResponseNoiseSup)
          ProcessNoiseSupResponse((ResponseNoiseSup)output);
        // Any received response clears lastOut, whether or not it matched a known response type.
        this.lastOut = null;                                              // Reset last command sent.
        // Latches the initialized flag only once per connection. Reinitialize clears it, so
        // OnInitializedChange and the UDP listener start fire once on each reconnect rather than
        // on every response after the device reports ready.
        if (!this.initialized && this.device.IsInitialized()) {           // Device has completed initialization.
          this.initialized = true;
          this.UpdateInitialized();
          // The device is started with the local IP and port chosen at construction and
          // configuration, so this must follow Configure.
          if (this.device != null)
            this.device.StartAsync(this.localIP, this.localPort);         // Start UDP listener.
          // With latching on, one poll runs at once after initialization so a button held during a
          // restart is picked up. Poll then keeps rearming the 15 second timer itself.
          if (this.latching)
            this.Poll();                                                  // Perform single poll to pick up latched button press on a restart.
        }
        // The queue is unlocked before Dequeue so the next pending command can go out. Every
        // response, parsed or not, releases the queue here.
        this.comm.UnlockQueue();                                          // Release lock.
        this.comm.Dequeue();                                              // Remove any pending messages from the queue.
      }
      catch (Exception e) {
        // On any exception while handling a response, pending commands are dropped and the queue
        // is unlocked. Without this the queue would stay locked and no further commands would be
        // sent until the next reinitialize.
        this.comm.ClearQueue();                                           // Remove any pending messages from the queue.
        this.comm.UnlockQueue();                                          // Release lock.
        this.UpdateDebug(string.Format("ProcessResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends a Heartbeat message.
    /// </summary>
    public void SendHeartbeat() {
      try {
        if (this.comm != null) {
          this.UpdateDebug("SendHeartbeat");                              // Update debug.
          // Heartbeats go out at command priority and are skipped while no communication
          // instance exists.
          SendMessage(CommandBuilder.DoHeartbeat(), Constants.PRIORITY_COMMAND);                   // Send message.
        }
      }
      catch (Exception e) {
        UpdateDebug(string.Format("SendHeartbeat.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Notification of a failed response from a specified command.
    /// Used to unblock the queue.
    /// </summary>
    public void FailedResponse() {
      // Only lastOut is cleared here. Unlocking the queue is left to the comm layer.
      try {
        this.UpdateDebug("FailedResponse");                               // Update debug.
        this.lastOut = null;
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("FailedResponse.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Notification of a lost comm in the protocol.
    /// </summary>
    public void CommunicationLost() {
      try {
        this.UpdateDebug("CommunicationLost");
        // Losing communication runs a full reinitialize, which clears the flags and reopens the
        // UDP socket.
        this.Reinitialize();
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("CommunicationLost.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Sends a message.
    /// Event handler hook.
    /// </summary>
    /// <param name="message">Message to be sent.</param>
    /// <param name="priority">Priority of the message.</param>
    public void ForwardMessage(Command message, ushort priority) {
      try {
        this.SendMessage(message, priority);
      }
      catch (Exception e) {
        this.UpdateDebug(string.Format("ForwardMessage.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Passes module debugging information when enabled.
    /// </summary>
    /// <param name="message">Debugging message.</param>
    public void Debug(String message) {
      this.UpdateDebug(message);
    }
  }
}
