/*
 * Driver built on DeviceBase for a device with 15 channels, 3 LED colours, no button switches and
 * 3 EQ bands. Polls and commands are only queued on the listener, queries at PRIORITY_QUERY and
 * commands at PRIORITY_COMMAND, and this class never changes the state objects it reads. The
 * brightnessType field decides which brightness query or command is used. Setting an LED state
 * restarts the brightness refresh timer, and setting brightness restarts the state refresh timer,
 * so the other property is polled again after Constants.REFRESH_TIME.
 */
using System;
using Crestron.SimplSharp;
using CCI_Library;

namespace TaltaRio
{
  public class TIM1000 : DeviceBase
  {
  #region Variables
    
    /// <summary>
    /// Null when not running; the Start method creates each timer, and this field is the only
    /// handle used to stop and dispose it.
    /// </summary>
    CTimer refreshLedStateTimer;
    CTimer refreshLedBrightTimer;

  #endregion
  #region Construction

    public TIM1000(IDebugger debugger, IDeviceListener listener)
      : base(debugger, listener, 15, 3, 0, 3)
    {
      this.refreshLedStateTimer = null;
      this.refreshLedBrightTimer = null;
    }

  #endregion
  #region IDevice

    /// <summary>
    /// Initialization is just a full poll; IsInitialized turns true only after something sets each
    /// checked state.
    /// </summary>
    public override void GetInitialized()
    {
      try
      {
        Debug("GetInitialized");

        PollFull();
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.GetInitialized.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Address, arm, button and phantom states are not checked, and PollFull polls none of them.
    /// </summary>
    public override bool IsInitialized()
    {
      return ledsState.IsInitialized() &&
        trackingState.IsInitialized() &&
        aptState.IsInitialized() &&
        eqState.IsInitialized() &&
        noiseSupState.IsInitialized();
    }

    /// <summary>
    /// No separate button query exists here, so a button poll sends the full set.
    /// </summary>
    public override void PollButton()
    {
      PollFull();
    }

    public override void PollLedState()
    {
      try
      {
        Debug("PollLedState");

        // Index 0 is used here as in SetLedStateAll, meaning all channels.
        if (listener != null)
          listener.ForwardMessage(CommandBuilder.GetLedTSState(0), Constants.PRIORITY_QUERY);
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.PollLedState.Exception.{0}", e.Message));
      }
    }

    public override void PollLedBright()
    {
      try
      {
        Debug("PollLedBright");

        // With brightnessType UNKNOWN neither branch matches and no query is sent.
        if (listener != null)
          if (this.brightnessType.Equals(BrightnessMap.STANDARD)) listener.ForwardMessage(CommandBuilder.GetLedRGBBrightness(0), Constants.PRIORITY_QUERY);
          else if (this.brightnessType.Equals(BrightnessMap.DUTY_CYCLE)) listener.ForwardMessage(CommandBuilder.GetLedTSBrightness(0), Constants.PRIORITY_QUERY);
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.PollLedBright.Exception.{0}", e.Message));
      }
    }

    public override void PollFull()
    {
      try
      {
        Debug("PollFull");

        // Queries are queued in this order, ending with LED state and then brightness; with
        // brightnessType UNKNOWN the brightness query is left out.
        if (listener != null)
        {
          listener.ForwardMessage(CommandBuilder.GetApt(), Constants.PRIORITY_QUERY);
          listener.ForwardMessage(CommandBuilder.GetTracking(), Constants.PRIORITY_QUERY);
          listener.ForwardMessage(CommandBuilder.GetEQ(EQMap.LOW), Constants.PRIORITY_QUERY);
          listener.ForwardMessage(CommandBuilder.GetEQ(EQMap.MEDIUM), Constants.PRIORITY_QUERY);
          listener.ForwardMessage(CommandBuilder.GetEQ(EQMap.HIGH), Constants.PRIORITY_QUERY);
          listener.ForwardMessage(CommandBuilder.GetNoiseSup(), Constants.PRIORITY_QUERY);
          listener.ForwardMessage(CommandBuilder.GetLedTSState(0), Constants.PRIORITY_QUERY);
          if (this.brightnessType.Equals(BrightnessMap.STANDARD)) listener.ForwardMessage(CommandBuilder.GetLedRGBBrightness(0), Constants.PRIORITY_QUERY);
          else if (this.brightnessType.Equals(BrightnessMap.DUTY_CYCLE)) listener.ForwardMessage(CommandBuilder.GetLedTSBrightness(0), Constants.PRIORITY_QUERY);
        }
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.PollFull.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Index 0 addresses all channels; SetLedBrightAll uses the same convention.
    /// </summary>
    public override void SetLedStateAll(ushort color, ushort state)
    {
      SetLedState(0, color, state);
    }

    public override void SetLedState(ushort index, ushort color, ushort state)
    {
      if (listener != null)
      {
        listener.ForwardMessage(CommandBuilder.SetLedTSState(index, ColorMap.Find(color), StateMap.Find(state)), Constants.PRIORITY_COMMAND);
        // A state change is followed by a brightness poll once the brightness timer runs out, and
        // repeated calls keep pushing that poll back.
        RestartRefreshLedBrightTimer();
      }
    }

    /// <summary>
    /// Computes the target as the inverse of the cached state rather than asking the device.
    /// </summary>
    public override void ToggleLedState(ushort index, ushort color)
    {
      if (ledsState != null)
      {
        bool state = !CrestronSimplPlusHelper.FromCrestronBool(ledsState.GetState(index, color));
        SetLedState(index, color, CrestronSimplPlusHelper.ToCrestronBool(state));
      }
    }

    public override void SetLedBrightAll(ushort color, ushort value)
    {
      SetLedBright(0, color, value);
    }

    public override void SetLedBright(ushort index, ushort color, ushort value)
    {
      if (listener != null)
      {
        // STANDARD sends one command carrying all three RGB levels, so the other two colours are
        // taken from the cache and only the requested one is replaced.
        if (this.brightnessType.Equals(BrightnessMap.STANDARD))
        {
          if (ledsState != null)
          {
            ushort localIndex = index;
            // Index 0 sets every channel, but the base levels are read from channel 1's cache, so
            // setting green on all channels, for example, gives every channel channel 1's red and
            // blue.
            if (index == 0) localIndex = 1;

            ColorMap localColor = ColorMap.Find(color);
            ushort redLevel = LevelConverter.ScaleFromCrestronRGB(ledsState.GetBrightness(localIndex, (ushort)ColorMap.RED.index));
            ushort greenLevel = LevelConverter.ScaleFromCrestronRGB(ledsState.GetBrightness(localIndex, (ushort)ColorMap.GREEN.index));
            ushort blueLevel = LevelConverter.ScaleFromCrestronRGB(ledsState.GetBrightness(localIndex, (ushort)ColorMap.BLUE.index));
            // A colour that is none of the three leaves all levels at their cached values, and the
            // command sends them again unchanged.
            if (localColor.Equals(ColorMap.RED)) redLevel = LevelConverter.ScaleFromCrestronRGB(value);
            else if (localColor.Equals(ColorMap.GREEN)) greenLevel = LevelConverter.ScaleFromCrestronRGB(value);
            else if (localColor.Equals(ColorMap.BLUE)) blueLevel = LevelConverter.ScaleFromCrestronRGB(value);

            if (listener != null)
            {
              listener.ForwardMessage(CommandBuilder.SetLedRGBBright(index, redLevel, greenLevel, blueLevel), Constants.PRIORITY_COMMAND);
              // Brightness changes schedule an LED state poll through the state timer.
              RestartRefreshLedStateTimer();
            }
          }
        }
        else if (this.brightnessType.Equals(BrightnessMap.DUTY_CYCLE))
        {
          // Duty-cycle mode sets one colour directly with a CH32-scaled level, so no cached levels
          // are needed.
          listener.ForwardMessage(CommandBuilder.SetLedTSBright(index, ColorMap.Find(color), LevelConverter.ScaleFromCrestronCH32(value)), Constants.PRIORITY_COMMAND);
          RestartRefreshLedStateTimer();
        }
      }
    }

    public override void SetIdentify(ushort state)
    {
      if (listener != null)
        listener.ForwardMessage(CommandBuilder.SetIdentify(StateMap.Find(state)), Constants.PRIORITY_COMMAND);
    }

    public override void SetFind()
    {
      if (listener != null)
        listener.ForwardMessage(CommandBuilder.SetFind(), Constants.PRIORITY_COMMAND);
    }

    public override void SetDefaults()
    {
      if (listener != null)
        listener.ForwardMessage(CommandBuilder.SetDefaults(), Constants.PRIORITY_COMMAND);
    }

    public override void SetTracking(ushort state)
    {
      if (listener != null)
        listener.ForwardMessage(CommandBuilder.SetTracking(StateMap.Find(state)), Constants.PRIORITY_COMMAND);
    }

    /// <summary>
    /// TrackingState.GetState reads an unknown state as 0, so a toggle before the first reply is
    /// computed from 0.
    /// </summary>
    public override void ToggleTracking()
    {
      if (trackingState != null)
      {
        bool state = !CrestronSimplPlusHelper.FromCrestronBool(trackingState.GetState());
        SetTracking(CrestronSimplPlusHelper.ToCrestronBool(state));
      }
    }

    public override void SetNoiseSup(ushort state)
    {
      if (listener != null)
        listener.ForwardMessage(CommandBuilder.SetNoiseSup(StateMap.Find(state)), Constants.PRIORITY_COMMAND);
    }

    public override void ToggleNoiseSup()
    {
      if (noiseSupState != null)
      {
        bool state = !CrestronSimplPlusHelper.FromCrestronBool(noiseSupState.GetState());
        SetNoiseSup(CrestronSimplPlusHelper.ToCrestronBool(state));
      }
    }

    public override void SetApt(ushort state)
    {
      if (listener != null)
        listener.ForwardMessage(CommandBuilder.SetApt(AptMap.FindByValue(state)), Constants.PRIORITY_COMMAND);
    }

    /// <summary>
    /// The index picks the band through EQMap.FindByValue, and ScaleFromCrestronEQ rescales the
    /// value.
    /// </summary>
    public override void SetEQ(ushort index, ushort value)
    {
      if (listener != null)
        listener.ForwardMessage(CommandBuilder.SetEQ(EQMap.FindByValue(index), LevelConverter.ScaleFromCrestronEQ(value)), Constants.PRIORITY_COMMAND);
    }

    public override void StartAsync(string localIP, int localPort)
    {
      // Not Supported
    }

    public override ushort MapButtonChannel(ushort button)
    {
      return button; // Channel 1:1 with button
    }

    public override ushort MapButtonSwitch(ushort button)
    {
      return button; // Switch 1:1 with button
    }

    public override void SetArmC(ushort state)
    {
      // Not Supported
    }

    public override void ToggleArmC()
    {
      // Not Supported
    }

    public override void SetPhantomAll(ushort state)
    {
      // Not Supported
    }

    public override void SetPhantom(ushort index, ushort state)
    {
      // Not Supported
    }

    public override void TogglePhantom(ushort index)
    {
      // Not Supported
    }

    public override void SavePreset()
    {
      // Not Supported
    }

    public override void LoadPreset()
    {
      // Not Supported
    }

  #endregion
  #region Timer Methods

    /// <summary>
    /// Does nothing while a timer exists, including one that has already fired, so a second poll
    /// needs a Stop or Restart first.
    /// </summary>
    public void StartRefreshLedStateTimer()
    {
      try
      {
        if (this.refreshLedStateTimer == null)
        {
          this.refreshLedStateTimer = new CTimer(RefreshLedStateTimerEvent, Constants.REFRESH_TIME);
        }
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.StartRefreshLedStateTimer.Exception.{0}", e.Message));
      }
    }

    public void StopRefreshLedStateTimer()
    {
      try
      {
        if (this.refreshLedStateTimer != null)
        {
          // Stops before disposing, then clears the field so the next Start creates a fresh timer.
          this.refreshLedStateTimer.Stop();
          this.refreshLedStateTimer.Dispose();
          this.refreshLedStateTimer = null;
        }
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.StopRefreshLedStateTimer.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Stop then Start discards any pending timer, so a burst of commands moves the poll to
    /// REFRESH_TIME after the last one.
    /// </summary>
    public void RestartRefreshLedStateTimer()
    {
      try
      {
        StopRefreshLedStateTimer();
        StartRefreshLedStateTimer();
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.RestartRefreshLedStateTimer.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Runs as the timer's callback and only queues a state query; exceptions are logged rather
    /// than thrown into the timer.
    /// </summary>
    private void RefreshLedStateTimerEvent(object Timer)
    {
      try
      {
        PollLedState();
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.RefreshLedStateTimerEvent.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Mirrors the state timer: a timer is created only when the field is null.
    /// </summary>
    public void StartRefreshLedBrightTimer()
    {
      try
      {
        if (this.refreshLedBrightTimer == null)
        {
          this.refreshLedBrightTimer = new CTimer(RefreshLedBrightTimerEvent, Constants.REFRESH_TIME);
        }
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.StartRefreshLedBrightTimer.Exception.{0}", e.Message));
      }
    }

    public void StopRefreshLedBrightTimer()
    {
      try
      {
        if (this.refreshLedBrightTimer != null)
        {
          this.refreshLedBrightTimer.Stop();
          this.refreshLedBrightTimer.Dispose();
          this.refreshLedBrightTimer = null;
        }
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.StopRefreshLedBrightTimer.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Same debounce as RestartRefreshLedStateTimer, used after LED state commands.
    /// </summary>
    public void RestartRefreshLedBrightTimer()
    {
      try
      {
        StopRefreshLedBrightTimer();
        StartRefreshLedBrightTimer();
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.RestartRefreshLedBrightTimer.Exception.{0}", e.Message));
      }
    }

    /// <summary>
    /// Queues a brightness query, which is skipped when brightnessType is UNKNOWN.
    /// </summary>
    private void RefreshLedBrightTimerEvent(object Timer)
    {
      try
      {
        PollLedBright();
      }
      catch (Exception e)
      {
        Debug(String.Format("TIM1000.RefreshLedBrightTimerEvent.Exception.{0}", e.Message));
      }
    }

  #endregion
  }
}
