/*
 * Shared base for device drivers: it stores the injected debugger and listener and the channel,
 * LED colour, button switch and EQ counts, then builds one state object per feature sized from
 * those counts. Subclasses implement the IDevice commands and polls and use these state objects
 * through the protected fields, while outside code reaches them through the Get methods. Every
 * state object is given this instance as its IDebugger, so their messages pass through Debug to
 * the injected debugger.
 */
using System;
using Crestron.SimplSharp;

namespace TaltaRio
{
  public abstract class DeviceBase : IDevice, IInitialized, IDebugger
  {
  #region Variables

    /// <summary>
    /// May be null; Debug then drops messages.
    /// </summary>
    protected IDebugger debugger;
    /// <summary>
    /// Outgoing messages go through this; the TIM1000 subclass skips sending when it is null.
    /// </summary>
    protected IDeviceListener listener;

    protected AddressState          addressState;
    protected ArmState              armState;
    protected ButtonsState          buttonsState;
    protected LedsState             ledsState;
    protected PhantomsState         phantomsState;
    protected TrackingState         trackingState;
    protected AptState              aptState;
    protected EQState               eqState;
    protected NoiseSupState         noiseSupState;

    /// <summary>
    /// Reset reads these counts to size the state objects, so they must be set before Reset runs.
    /// </summary>
    protected ushort channelCount;

    protected ushort ledColorCount;

    protected ushort buttonSwitchCount;
    
    protected ushort eqCount;

    /// <summary>
    /// Starts as UNKNOWN in both constructors; until SetBrightnessType changes it, the TIM1000
    /// subclass sends no brightness query or command.
    /// </summary>
    protected BrightnessMap brightnessType;

  #endregion
  #region IDevice

    public abstract void GetInitialized();

    public abstract bool IsInitialized();

    public abstract void PollButton();

    public abstract void PollLedState();

    public abstract void PollLedBright();

    public abstract void PollFull();

    public abstract void StartAsync(string localIP, int localPort);

    public abstract ushort MapButtonChannel(ushort button);

    public abstract ushort MapButtonSwitch(ushort button);

    public abstract void SetArmC(ushort state);

    public abstract void ToggleArmC();

    public abstract void SetPhantomAll(ushort state);

    public abstract void SetPhantom(ushort index, ushort state);

    public abstract void TogglePhantom(ushort index);

    public abstract void SetLedStateAll(ushort color, ushort state);

    public abstract void SetLedState(ushort index, ushort color, ushort state);

    public abstract void ToggleLedState(ushort index, ushort color);

    public abstract void SetLedBrightAll(ushort color, ushort value);

    public abstract void SetLedBright(ushort index, ushort color, ushort value);

    public abstract void SavePreset();

    public abstract void LoadPreset();

    public abstract void SetIdentify(ushort state);

    public abstract void SetFind();

    public abstract void SetDefaults();

    public abstract void SetTracking(ushort state);

    public abstract void ToggleTracking();

    public abstract void SetNoiseSup(ushort state);

    public abstract void ToggleNoiseSup();

    public abstract void SetApt(ushort state);

    public abstract void SetEQ(ushort index, ushort value);

  #endregion
  #region Construction

    /// <summary>
    /// Exceptions are printed to the console rather than the debugger, and the object keeps
    /// whatever fields were assigned before the failure.
    /// </summary>
    public DeviceBase(IDebugger debugger, IDeviceListener listener, UInt16 channelCount, UInt16 ledColorCount, UInt16 buttonSwitchCount, UInt16 eqCount)
    {
      try
      {
        this.debugger = debugger;
        this.listener = listener;

        this.channelCount = channelCount;
        this.ledColorCount = ledColorCount;
        this.buttonSwitchCount = buttonSwitchCount;
        this.eqCount = eqCount;

        this.brightnessType = BrightnessMap.UNKNOWN;

        Reset();
      }
      catch (Exception e)
      {
        CrestronConsole.PrintLine(
          String.Format("DeviceBase.Constructor.Exception.{0}",
            e.Message));
      }
    }

    /// <summary>
    /// Same as the six-count constructor with eqCount fixed at 0, so EQState is built for zero
    /// bands.
    /// </summary>
    public DeviceBase(IDebugger debugger, IDeviceListener listener, UInt16 channelCount, UInt16 ledColorCount, UInt16 buttonSwitchCount)
    {
      try
      {
        this.debugger = debugger;
        this.listener = listener;

        this.channelCount = channelCount;
        this.ledColorCount = ledColorCount;
        this.buttonSwitchCount = buttonSwitchCount;
        this.eqCount = 0;
        
        this.brightnessType = BrightnessMap.UNKNOWN;

        Reset();
      }
      catch (Exception e)
      {
        CrestronConsole.PrintLine(
          String.Format("DeviceBase.Constructor.Exception.{0}",
            e.Message));
      }
    }

    /// <summary>
    /// Replaces every state object with a new, unset one; references obtained earlier through the
    /// Get methods still point at the old objects.
    /// </summary>
    public void Reset()
    {
      try
      {
        this.addressState = new AddressState(this);
        this.armState = new ArmState(this);
        this.buttonsState = new ButtonsState(this, this.channelCount, this.buttonSwitchCount);
        this.ledsState = new LedsState(this, this.channelCount, this.ledColorCount);
        this.phantomsState = new PhantomsState(this, this.channelCount);
        this.trackingState = new TrackingState(this);
        this.aptState = new AptState(this);
        this.eqState = new EQState(this, this.eqCount);
        this.noiseSupState = new NoiseSupState(this);
      }
      catch (Exception e)
      {
        Debug(
          String.Format("DeviceBase.Reset.Exception.{0}",
            e.Message));
      }
    }

    /// <summary>
    /// Takes effect on the next poll or brightness command; it sends nothing and resets no state by
    /// itself.
    /// </summary>
    public void SetBrightnessType(BrightnessMap type)
    {
      this.brightnessType = type;
    }

  #endregion
  #region IDevice High Level Methods

    public AddressState GetAddressState()
    {
      return this.addressState;
    }

    public ArmState GetArmState()
    {
      return this.armState;
    }

    public ButtonsState GetButtonState()
    {
      return this.buttonsState;
    }

    public LedsState GetLedState()
    {
      return this.ledsState;
    }

    public PhantomsState GetPhantomState()
    {
      return this.phantomsState;
    }

    public TrackingState GetTrackingState()
    {
      return this.trackingState;
    }

    public AptState GetAptState()
    {
      return this.aptState;
    }

    public EQState GetEQState()
    {
      return this.eqState;
    }

    public NoiseSupState GetNoiseSupState()
    {
      return this.noiseSupState;
    }

  #endregion
  #region IDebugger

    public void Debug(String message)
    {
      if (debugger != null) debugger.Debug(message);
    }

  #endregion
  }
}
