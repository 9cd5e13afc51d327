/*
 * Sends queued commands to one device over UDP and splits its replies into responses for an
 * ICommListener. Start calls Reset to build the queue, buffer and lock, enables the server and
 * arms an async receive that ReceiveData re-arms after every datagram. Commands go out one at a
 * time: SendMessage sets queueLocked and starts the response timer. A received frame cancels that
 * timer, and its expiry counts toward MAX_FAILED_RESPONSES. The heartbeat timer re-arms itself on
 * each firing to call the listener's SendHeartbeat.
 */
namespace TaltaRio
{
    using System;
    using System.Collections.Generic;
    using Crestron.SimplSharp;
    using Crestron.SimplSharp.CrestronSockets;
    using CCI_Library;
 
    public class UDPComm : IComm, IQueue
    {
        #region Fields

        /// <summary>
        /// Receives responses, heartbeat requests, failure notices and all debug output. When null,
        /// Start sends no heartbeat and Debug prints nothing.
        /// </summary>
        private ICommListener listener;
        private string remoteIP;
        private int remotePort;
        private int localPort;

        private UDPServer server;
        private ByteBuffer buffer;
        /// <summary>
        /// Guards the receive buffer, and Reset swaps in a fresh one on every Start and Stop.
        /// </summary>
        private CCriticalSection _lock;

        PriorityQueue<Command> queue;
        /// <summary>
        /// True from a send until a timeout or UnlockQueue, and while it is true Dequeue sends
        /// nothing.
        /// </summary>
        bool queueLocked;

        private CTimer heartbeatTimer;
        private CTimer responseTimer;
        /// <summary>
        /// Counts consecutive response timeouts, and any complete received frame sets it back to 0.
        /// </summary>
        private ushort failedCount;

        #endregion

        #region Constructors
        
        public UDPComm(ICommListener listener, string remoteIP, int remotePort, int localPort)
        {
            try
            {
                this.listener = listener;
                this.remoteIP = remoteIP;
                this.remotePort = remotePort;
                this.localPort = localPort;
                // If this throws, server stays null and Start does nothing.
                this.server = new UDPServer(this.remoteIP, this.localPort, Constants.MAX_BUFFER, this.remotePort);
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("UDPComm.Constructor.Exception.{0}", e.Message));
            }
        }
        
        #endregion

        #region Methods

        public void Start()
        {
            try
            {
                Debug("Start");

                // Reset runs first so the queue and buffer exist before any data arrives or any
                // command is queued. Until Start, queue is null and Enqueue only logs an
                // exception.
                Reset();

                if (server != null)
                {
                    server.EnableUDPServer();
                    server.ReceiveDataAsync(ReceiveData);

                    if (listener != null)
                    {
                        // One heartbeat goes out at once, and then the timer repeats it.
                        listener.SendHeartbeat();
                        StartHeartbeatTimer();
                    }
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.Start.Exception.{0}", e.Message));
            }
        }

        public void Stop()
        {
            try
            {
                Debug("Stop");

                // Clears pending commands and stops both timers before the server is disabled.
                Reset();
                
                if (server != null)
                    server.DisableUDPServer();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.Stop.Exception.{0}", e.Message));
            }
        }

        public void Restart()
        {
            try
            {
                Stop();
                Start();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.Restart.Exception.{0}", e.Message));
            }
        }

        public void SendMessage(Command message)
        {
            try
            {
                if (message != null)
                {
                    // Set before sending so that no further Dequeue sends until this command is
                    // released by UnlockQueue or its response timer expires.
                    queueLocked = true;
                    RestartResponseTimer();
                    byte[] msg = StringUtil.toByteArray(message.GetData() + Constants.DEV_CMD_DELIM);

                    server.SendData(msg, msg.Length);

                    Debug("SendMessage." + message.GetData());
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.SendMessage.Exception.{0}", e.Message));
            }
        }

        public void Enqueue(Command command, ushort priority)
        {
            try
            {
                queue.Enqueue(command, priority);

                // A count of 1 right after adding means the queue was empty, so nothing else is
                // going to send it. With more queued, it waits for a later Dequeue.
                if (queue.Count == 1) Dequeue();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.Enqueue.Exception.{0}", e.Message));
            }
        }

        public void Enqueue(List<Command> commands, ushort priority)
        {
            try
            {
                // Counted before adding, so for an empty queue and three commands, one is sent now
                // and two wait.
                int i = queue.Count;
                foreach (Command command in commands)
                    queue.Enqueue(command, priority);

                if (i == 0) Dequeue();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.Enqueue.Exception.{0}", e.Message));
            }
        }

        public void Dequeue()
        {
            try
            {
                // Sends at most one command per call, and a locked or empty queue makes this a
                // no-op.
                if (queue.Count > 0 && !queueLocked)
                    SendMessage(queue.Dequeue());
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.Dequeue.Exception.{0}", e.Message));
            }
        }

        public void ClearQueue()
        {
            try
            {
                queue.Clear();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.ClearQueue.Exception.{0}", e.Message));
            }
        }

        public void UnlockQueue()
        {
            try
            {
                // Only clears the flag, so the next command goes out when Dequeue is called.
                queueLocked = false;
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.UnlockQueue.Exception.{0}", e.Message));
            }
        }

        private void Reset()
        {
            try
            {
                buffer = new ByteBuffer();
                _lock = new CCriticalSection();

                // A new queue, so commands queued before Stop or Start are dropped.
                queue = new PriorityQueue<Command>(Constants.PRIORITY_LEVELS);
                queueLocked = false;

                failedCount = 0;
                StopHeartbeatTimer();
                StopResponseTimer();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.Reset.Exception.{0}", e.Message));
            }
        }

        private void ReceiveData(UDPServer sender, int byteReceived)
        {
            // Reset may replace _lock meanwhile, so the lock entered is the one left.
            CCriticalSection entered = _lock;
            try 
            {
                entered.Enter();

                // An empty receive still reaches finally, which re-arms the receive.
                if (byteReceived == 0) return;
                if (buffer == null) buffer = new ByteBuffer();

                buffer.Append(sender.IncomingDataBuffer, byteReceived);
                while (true)
                {
                    // DEV_RSP_DELIM wins whenever it is present, even if a bare \r comes earlier,
                    // and only without it does \r end a frame.
                    int i = buffer.IndexOf(Constants.DEV_RSP_DELIM);
                    int j = buffer.IndexOf("\r");

                    if (i >= 0 || j >= 0)
                    {
                        // Example with no DEV_RSP_DELIM: buffer "OK\r" gives j = 2, frame "OK",
                        // and three bytes deleted.
                        int len = i >= 0 ? Constants.DEV_RSP_DELIM.Length : "\r".Length;
                        ByteBuffer data = buffer.SubByteBuffer(0, i >= 0 ? i : j);

                        Debug("ReceiveData." + data.ToString());

                        buffer.Delete(0, (i >= 0 ? i : j) + len);

                        // A complete frame counts as an answer, so failures reset and the pending
                        // response timeout is cancelled.
                        failedCount = 0;
                        StopResponseTimer();

                        if (listener != null)
                            listener.ProcessResponse(new Response(data));
                    }
                    else break;
                }
                
                // Bytes left without a delimiter are dropped here rather than kept for the next
                // datagram.
                buffer.Clear();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.ReceiveData.Exception.{0}", e.Message));
            }
            finally
            {
                entered.Leave();
                // Re-arming in finally keeps reception going after an exception or an empty read.
                server.ReceiveDataAsync(ReceiveData);
            }
        }

        public void StartHeartbeatTimer()
        {
            try
            {
                // Creates a timer only when none exists, so a second call leaves the running one
                // alone, and a restart is needed to change it.
                if (heartbeatTimer == null)
                    heartbeatTimer = new CTimer(HeartbeatTimerEvent, Constants.HEARTBEAT_TIME);
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.StartHeartbeatTimer.Exception.{0}", e.Message));
            }
        }

        public void StartHeartbeatTimer(long time)
        {
            try
            {
                if (heartbeatTimer == null)
                    heartbeatTimer = new CTimer(HeartbeatTimerEvent, time);
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.StartHeartbeatTimer.Exception.{0}", e.Message));
            }
        }

        public void StopHeartbeatTimer()
        {
            try
            {
                if (heartbeatTimer != null)
                {
                    // Stop, Dispose and null it so the next start call can create a fresh timer.
                    heartbeatTimer.Stop();
                    heartbeatTimer.Dispose();
                    heartbeatTimer = null;
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.StopHeartbeatTimer.Exception.{0}", e.Message));
            }
        }

        public void RestartHeartbeatTimer()
        {
            try
            {
                StopHeartbeatTimer();
                StartHeartbeatTimer();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.RestartHeartbeatTimer.Exception.{0}", e.Message));
            }
        }

        public void RestartHeartbeatTimer(long time)
        {
            try
            {
                StopHeartbeatTimer();
                StartHeartbeatTimer(time);
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.RestartHeartbeatTimer.Exception.{0}", e.Message));
            }
        }

        private void HeartbeatTimerEvent(object Timer)
        {
            try
            {
                if (listener != null)
                {
                    listener.SendHeartbeat();
                    // Each firing re-arms with HEARTBEAT_TIME, which turns the single due time
                    // into a repeating heartbeat, and without a listener it stops.
                    RestartHeartbeatTimer();
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.HeartbeatTimerEvent.Exception.{0}", e.Message));
            }
        }

        public void StartResponseTimer()
        {
            try
            {
                // As with the heartbeat, an already running response timer is left as is.
                // SendMessage restarts it so each send gets the full RESPONSE_TIME.
                if (responseTimer == null)
                    responseTimer = new CTimer(this.ResponseTimerEvent, Constants.RESPONSE_TIME);
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.StartResponseTimer.Exception.{0}", e.Message));
            }
        }
        
        public void StopResponseTimer()
        {
            try
            {
                if (responseTimer != null)
                {
                    responseTimer.Stop();
                    responseTimer.Dispose();
                    responseTimer = null;
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.StopResponseTimer.Exception.{0}", e.Message));
            }
        }

        public void RestartResponseTimer()
        {
            try
            {
                StopResponseTimer();
                StartResponseTimer();
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.RestartResponseTimer.Exception.{0}", e.Message));
            }
        }

        private void ResponseTimerEvent(object Timer)
        {
            try
            {
                failedCount++;

                if (listener != null)
                {
                    // Checked with ==, so communication is reported lost once, at exactly
                    // MAX_FAILED_RESPONSES timeouts in a row, and in that branch the queue stays
                    // locked.
                    if (failedCount == Constants.MAX_FAILED_RESPONSES)
                    {
                        listener.CommunicationLost();
                    }
                    else
                    {
                        listener.FailedResponse();

                        // Otherwise the unanswered command is given up on: the lock is released
                        // and the next queued command is sent.
                        queueLocked = false;
                        Dequeue();

                        // With nothing left to send, the heartbeat timer is restarted with a 2000
                        // ms delay in place of HEARTBEAT_TIME.
                        if (queue.Count == 0)
                            RestartHeartbeatTimer(2000);
                    }
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("UDPComm.ResponseTimerEvent.Exception.{0}", e.Message));
            }
        }
        private void Debug(string message)
        {
            if (this.listener != null)
                this.listener.Debug(message);
        }

        #endregion
    }
}
