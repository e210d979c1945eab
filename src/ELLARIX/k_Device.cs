/*
 * Wraps a bill acceptor by extending the library's Acceptor class. It opens the COM port, chooses
 * which denominations are accepted, and turns device events into log messages and note callbacks
 * that carry a denomination index. A caller calls Open or Init, polls IsRetryTime, calls Init
 * again after failures, and calls Exit to unsubscribe and close. Init builds the value-to-index
 * map that the escrow, stacked and returned handlers use later, and mi_LastEscrowedBillIndex
 * carries an index from an escrow decision to the return notification. The connect, disconnect and
 * init paths share the retry counter and the next-init time, and several of them lock the instance
 * itself.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;

using MPOST;

namespace ELLARIX
{
	internal class k_Device :
			Acceptor
	{
		/// <summary>
		/// Subscribers for the public Notify events further down. Each stays null until something
		/// subscribes, and the Fire_ methods report that case by returning false.
		/// </summary>
		private NotifyNoteEscrowedDelegate CheckEscrowActionNotify;
		private NotifyNoteAcceptedDelegate AcceptedNoteNotify;
		private NotifyNoteRejectedDelegate RejectedNoteNotify;
		private NotifyMessageDelegate LogNotify;
		private NotifyRepeatCommandDelegate RepeatNotify;

		// Events handlers
		private CashBoxCleanlinessEventHandler CashBoxCleanlinessDelegate;
		private CashBoxRemovedEventHandler CashBoxRemovedDelegate;
		private CashBoxAttachedEventHandler CashBoxAttachedDelegate;
		private CheatedEventHandler CheatedDelegate;
		private ConnectedEventHandler ConnectedDelegate;
		private DisconnectedEventHandler DisconnectedDelegate;
		private ErrorOnSendMessageEventHandler ErrorOnSendMessageDelegate;
		private EscrowEventHandler EscrowedDelegate;
		private FailureDetectedEventHandler FailureDetectedDelegate;
		private InvalidCommandEventHandler InvalidCommandDelegate;
		private JamDetectedEventHandler JamDetectedDelegate;
		private PUPEscrowEventHandler PUPEscrowDelegate;
		private RejectedEventHandler RejectedDelegate;
		private ReturnedEventHandler ReturnedDelegate;
		private StackedEventHandler StackedDelegate;
		private StackerFullEventHandler StackerFullDelegate;
		private StallDetectedEventHandler StallDetectedDelegate;

		// private data fields
		private k_Settings				mk_DeviceConfig;
		/// <summary>
		/// Earliest time a new Init attempt is due. It starts at construction time, so the first
		/// check with ab_Init true passes once the clock moves on.
		/// </summary>
		private DateTime                mk_NextInitTime = DateTime.Now;
		/// <summary>
		/// Counts consecutive failed attempts. SetRetryTime multiplies the delay by it, and the
		/// count goes back to 0 on success or on connection.
		/// </summary>
		private int						mi_InitRetryCount = 0;
		private bool					mb_Opened = false;
		private bool					mb_Initialized = false;
		/// <summary>
		/// True when the device supports its own escrow timeout. In that case the handlers leave
		/// EnableAcceptance alone instead of switching it off during escrow and back on afterwards.
		/// </summary>
		private bool					mb_EscrowTimeoutEnabled;
		/// <summary>
		/// Index of the note waiting for the application's decision, or -1 when there is none.
		/// HandleReturnedEvent reports it.
		/// </summary>
		private int						mi_LastEscrowedBillIndex = -1;
		/// <summary>
		/// Maps a bill value to its position in the device's denomination list, holding only
		/// enabled denominations. Each pass through Init that reaches configuration rebuilds it.
		/// </summary>
		private Dictionary<double, int>	m_ValueIndexMapping;

		/// <summary>
		/// Keeps the settings and builds one delegate per device event in fields, so Open, Close,
		/// Init and Exit attach and detach these same instances.
		/// </summary>
		internal k_Device(k_Settings ak_DeviceConfig)
		{
			mk_DeviceConfig = ak_DeviceConfig;

			CashBoxCleanlinessDelegate = new CashBoxCleanlinessEventHandler(this.HandleCashBoxCleanlinessEvent);
			CashBoxRemovedDelegate = new CashBoxRemovedEventHandler(this.HandleCashBoxRemovedEvent);
			CashBoxAttachedDelegate = new CashBoxAttachedEventHandler(this.HandleCashBoxAttachedEvent);
			CheatedDelegate = new CheatedEventHandler(this.HandleCheatedEvent);
			ConnectedDelegate = new ConnectedEventHandler(this.HandleConnectedEvent);
			DisconnectedDelegate = new DisconnectedEventHandler(this.HandleDisconnectedEvent);
			ErrorOnSendMessageDelegate = new ErrorOnSendMessageEventHandler(this.HandleSendMessageErrorEvent);
			EscrowedDelegate = new EscrowEventHandler(this.HandleEscrowedEvent);
			FailureDetectedDelegate = new FailureDetectedEventHandler(this.HandleFailureDetectedEvent);
			InvalidCommandDelegate = new InvalidCommandEventHandler(this.HandleInvalidCommandEvent);
			JamDetectedDelegate = new JamDetectedEventHandler(this.HandleJamDetectedEvent);
			PUPEscrowDelegate = new PUPEscrowEventHandler(this.HandlePUPEscrowEvent);
			RejectedDelegate = new RejectedEventHandler(this.HandleRejectedEvent);
			ReturnedDelegate = new ReturnedEventHandler(this.HandleReturnedEvent);
			StackedDelegate = new StackedEventHandler(this.HandleStackedEvent);
			StackerFullDelegate = new StackerFullEventHandler(this.HandleStackerFullEvent);
			StallDetectedDelegate = new StallDetectedEventHandler(this.HandleStallDetectedEvent);
		}

		internal DateTime NextInitTime
		{
			get { return this.mk_NextInitTime; }
			set { this.mk_NextInitTime = value; }
		}

		internal int InitRetryCount
		{
			get { return this.mi_InitRetryCount; }
			set { this.mi_InitRetryCount = value; }
		}

		internal bool IsInitialized
		{
			get { return this.mb_Initialized; }
			set { this.mb_Initialized = value; }
		}

		internal bool IsOpen
		{
			get { return this.mb_Opened; }
		}

		/// <summary>
		/// Treats the device as alive only when it is connected and reports a nonzero DeviceCRC.
		/// Any exception while reading these values yields false instead of propagating.
		/// </summary>
		internal bool IsAlive
		{
			get
			{
				try
				{
					return this.Connected && (this.DeviceCRC != 0);
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// States in which Init returns any held bill before it configures the device.
		/// </summary>
		internal static bool IsDangerosState(State ae_State)
		{
			switch (ae_State)
			{
				case State.PupEscrow:
				case State.Rejected:
				case State.Stalled:
				case State.Failed:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// States in which the device is still busy with an operation, including waiting out power
		/// up. CheckPaused treats them as paused.
		/// </summary>
		internal static bool IsTransitionState(State ae_State)
		{
			switch (ae_State)
			{
				case State.Connecting:
				case State.Accepting:
				case State.Stacking:
				case State.Returning:
				case State.CalibrateStart:
				case State.Calibrating:
				case State.DownloadStart:
				case State.DownloadRestart:
				case State.Downloading:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Always closes first, so a repeated Open clears the open and initialized flags before it
		/// reattaches the connect and disconnect handlers.
		/// </summary>
		internal bool Open()
		{
			this.Close();

			try
			{
				lock (this)
				{
					this.OnDisconnected += this.DisconnectedDelegate;
					this.OnConnected += this.ConnectedDelegate;

					// Opens the port only when the device is disconnected or has no port name yet;
					// for example, mi_Port 3 gives "COM3". mb_Opened becomes true in both cases.
					if ((this.DeviceState == State.Disconnected) || (String.IsNullOrEmpty(this.DevicePortName)))
						this.Open("COM" + this.mk_DeviceConfig.mi_Port, PowerUp.A);

					this.mb_Opened = true;
				}
			}
			catch (Exception e)
			{
				// A failure is reported only through the log and the false result.
				LogError(k_SiteCashErrors.GetErrorString(k_SiteCashErrors.e_Error.CannotOpenCOMPort) + ": " + e.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Detaches the connect and disconnect handlers even when nothing is open, so a later Open
		/// does not attach duplicates.
		/// </summary>
		internal bool Close()
		{
			lock (this)
			{
				this.OnDisconnected -= this.DisconnectedDelegate;
				this.OnConnected -= this.ConnectedDelegate;

				if (this.IsOpen)
				{
					try
					{
						// The base Close runs on its own thread so a close that hangs can be cut
						// off after DisconnectTimeout milliseconds.
						ThreadStart lk_ThreadStart = delegate()
							{
								base.Close();
							};
						Thread     lk_Thread     = new Thread(lk_ThreadStart);
						lk_Thread.Start();

						// wait for the disconnect timeout
						if (lk_Thread.Join(this.DisconnectTimeout) == false)
						{
							// On timeout the thread is aborted and false is returned before the
							// flags are cleared, so IsOpen and IsInitialized keep their old
							// values.
							lk_Thread.Abort();
							return false;
						}
					}
					catch (Exception)
					{
						return false;
					}
				}

				// Reached when the close finished in time or nothing was open. Both flags drop, so
				// the next Init reopens the port and reconfigures the device.
				this.mb_Opened = false;
				this.mb_Initialized = false;
			}

			return true;
		}

		/// <summary>
		/// Releases the operating-system handle of a serial port that the library no longer holds
		/// open. If the transport still reports open, it does nothing and returns true. Any
		/// reflection failure, such as a private member being missing, makes it return false.
		/// </summary>
		internal bool DiscardSerialPort()
		{
			lock (this)
			{
				try
				{
					// use reflection to access private Acceptor method and get SerialPort instance
					var lk_MethodInfo = typeof(Acceptor).GetMethod("getTransport", BindingFlags.NonPublic | BindingFlags.Instance);
					var lk_Port       = (EBDS_SerialPort) lk_MethodInfo.Invoke(this, new object[] { });

					if (lk_Port.IsOpen)
						return true;

					var lk_FieldInfo     = lk_Port.GetType().GetField("_port", BindingFlags.NonPublic | BindingFlags.Instance);
					// A null underlying port means there is nothing to release, and the method
					// still returns true.
					var lk_UnderlyngPort = (SerialPort) lk_FieldInfo.GetValue(lk_Port);

					if (lk_UnderlyngPort != null)
					{
						// use reflection to access low-level stream to COM port
						var lk_StreamField = lk_UnderlyngPort.GetType().GetField("internalSerialStream", BindingFlags.NonPublic | BindingFlags.Instance);
						var lk_Stream      = (Stream) lk_StreamField.GetValue(lk_UnderlyngPort);

						// close the low-level stream, this will release the file handle
						// prevent the finalizer from calling Dispose twice
						GC.SuppressFinalize(lk_Stream);
						lk_Stream.Flush();
						lk_Stream.Close();
					}
				}
				catch (Exception)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Answers whether NextInitTime has passed. Outside initialization, with no failures
		/// counted yet, it first sets the count to 1, which moves NextInitTime one
		/// DisconnectTimeout ahead, so that first call returns false.
		/// </summary>
		internal bool IsRetryTime(bool ab_Init)
		{
			bool lb_Lock = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lb_Lock);

				if (!ab_Init && this.mi_InitRetryCount == 0)
					SetRetryTime(1);

				return (this.NextInitTime < DateTime.Now);
			}
			finally
			{
				if (lb_Lock)
					System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Sets a linear backoff: the delay is DisconnectTimeout times the count, in milliseconds.
		/// With a DisconnectTimeout of 2000, count 3 schedules the next attempt 6000 ms ahead, and
		/// count 0 makes it due at once.
		/// </summary>
		internal void SetRetryTime(int ai_Count)
		{
			this.mi_InitRetryCount = ai_Count;
			this.NextInitTime = DateTime.Now.Add(TimeSpan.FromMilliseconds(this.DisconnectTimeout * this.mi_InitRetryCount));
		}

		/// <summary>
		/// Returns true at once if already initialized. Otherwise it opens the port if needed and
		/// fails with a longer retry delay while the device is not connected.
		/// </summary>
		internal bool Init()
		{
			if (this.mb_Initialized)
				return true;

			if (!this.IsOpen)
				this.Open();
			
			if (!this.Connected)
			{
				this.SetRetryTime(this.mi_InitRetryCount + 1);
				return false;
			}

			// A bill held in one of the IsDangerosState states, or in escrow, is returned before
			// configuration begins.
			if (IsDangerosState(this.DeviceState))
				this.EscrowReturn();

			if (this.DeviceState == State.Escrow)
				this.EscrowReturn();

			try
			{
				// Acceptance stays off while features and denominations are set, and it is
				// switched on near the end only if every step before it succeeded.
				this.EnableAcceptance = false;

				// disable supported capabilities
				if (this.CapBarCodes)
					this.EnableBarCodes = false;

				if (this.CapBookmark)
					this.EnableBookmarks = false;

				if (this.CapCouponExt)
					this.EnableCouponExt = false;

				if (this.CapNoPush)
					this.EnableNoPush = false;

				// always enable cashbox cleanliness reporting
				this.EnableCashboxCleanlinessReporting();

				// Replaced before it is filled, so denominations disabled since an earlier Init no
				// longer resolve to an index.
				this.m_ValueIndexMapping = new Dictionary<double, int>();

				var lk_Enables = this.GetBillValueEnables();
				
				// Example: with three settings entries and seven device denominations, indices 3
				// to 6 are disabled. Enabled entries map value to index, and if two enabled
				// denominations share a value, the higher index wins.
				for (int i = 0; i < lk_Enables.Length; i++)
				{
					lk_Enables[i] = (i < this.mk_DeviceConfig.mk_CoinOrBillSettings.Length) ? this.mk_DeviceConfig.mk_CoinOrBillSettings[i].mb_Enabled : false;
					
					if (lk_Enables[i])
						this.m_ValueIndexMapping[this.BillValues[i].Value] = i;
				}

				this.SetBillValueEnables(ref lk_Enables);

				// remove what an earlier Init left subscribed when it failed or was closed without Exit
				this.OnCashBoxCleanlinessDetected	-= this.CashBoxCleanlinessDelegate;
				this.OnCashBoxRemoved				-= this.CashBoxRemovedDelegate;
				this.OnCashBoxAttached				-= this.CashBoxAttachedDelegate;
				this.OnCheated						-= this.CheatedDelegate;
				this.OnSendMessageFailure			-= this.ErrorOnSendMessageDelegate;
				this.OnEscrow						-= this.EscrowedDelegate;
				this.OnFailureDetected				-= this.FailureDetectedDelegate;
				this.OnInvalidCommand				-= this.InvalidCommandDelegate;
				this.OnJamDetected					-= this.JamDetectedDelegate;
				this.OnPUPEscrow					-= this.PUPEscrowDelegate;
				this.OnRejected						-= this.RejectedDelegate;
				this.OnReturned						-= this.ReturnedDelegate;
				this.OnStacked						-= this.StackedDelegate;
				this.OnStackerFull					-= this.StackerFullDelegate;
				this.OnStallDetected		       	-= this.StallDetectedDelegate;

				// subscribe to device events
				this.OnCashBoxCleanlinessDetected	+= this.CashBoxCleanlinessDelegate;
				this.OnCashBoxRemoved				+= this.CashBoxRemovedDelegate;
				this.OnCashBoxAttached				+= this.CashBoxAttachedDelegate;
				this.OnCheated						+= this.CheatedDelegate;
				this.OnSendMessageFailure			+= this.ErrorOnSendMessageDelegate;
				this.OnEscrow						+= this.EscrowedDelegate;
				this.OnFailureDetected				+= this.FailureDetectedDelegate;
				this.OnInvalidCommand				+= this.InvalidCommandDelegate;
				this.OnJamDetected					+= this.JamDetectedDelegate;
				this.OnPUPEscrow					+= this.PUPEscrowDelegate;
				this.OnRejected						+= this.RejectedDelegate;
				this.OnReturned						+= this.ReturnedDelegate;
				this.OnStacked						+= this.StackedDelegate;
				this.OnStackerFull					+= this.StackerFullDelegate;
				this.OnStallDetected		       	+= this.StallDetectedDelegate;

				this.mb_EscrowTimeoutEnabled = this.CapEscrowTimeout;

				if (this.mb_EscrowTimeoutEnabled)
					this.SpecifyEscrowTimeout(45, 0); // digital timeout parameters

				this.EnableAcceptance = true;

				this.mb_Initialized = true;

				// Success clears the retry count and makes the next attempt due at once.
				this.SetRetryTime(0);
			}
			catch (Exception ex)
			{
				// Any exception while configuring leaves mb_Initialized false, logs the reason and
				// lengthens the retry delay by one step.
				this.LogError(k_SiteCashErrors.GetErrorString(k_SiteCashErrors.e_Error.DeviceNotConnected) + ": " + ex.Message);
				this.SetRetryTime(this.mi_InitRetryCount + 1);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stops acceptance while the device is still connected, detaches the device event handlers
		/// only if Init had completed, then closes the port through Close.
		/// </summary>
		internal void Exit()
		{
			if (this.Connected)
				this.EnableAcceptance = false;

			this.mb_EscrowTimeoutEnabled = false;

			if (this.mb_Initialized)
			{
				this.mb_Initialized = false;

				// unsubscribe to device events
				this.OnCashBoxCleanlinessDetected	-= this.CashBoxCleanlinessDelegate;
				this.OnCashBoxRemoved				-= this.CashBoxRemovedDelegate;
				this.OnCashBoxAttached				-= this.CashBoxAttachedDelegate;
				this.OnCheated						-= this.CheatedDelegate;
				this.OnSendMessageFailure			-= this.ErrorOnSendMessageDelegate;
				this.OnEscrow						-= this.EscrowedDelegate;
				this.OnFailureDetected				-= this.FailureDetectedDelegate;
				this.OnInvalidCommand				-= this.InvalidCommandDelegate;
				this.OnJamDetected					-= this.JamDetectedDelegate;
				this.OnPUPEscrow					-= this.PUPEscrowDelegate;
				this.OnRejected						-= this.RejectedDelegate;
				this.OnReturned						-= this.ReturnedDelegate;
				this.OnStacked						-= this.StackedDelegate;
				this.OnStackerFull					-= this.StackerFullDelegate;
				this.OnStallDetected		       	-= this.StallDetectedDelegate;
			}

			this.Close();
		}

		/// <summary>
		/// True while the device is in a transition state, or when it is connected, supports
		/// pausing and reports being paused.
		/// </summary>
		internal bool CheckPaused()
		{
			// IsTransitionState includes wait of Power Up state
			return IsTransitionState(this.DeviceState) || (this.Connected && (this.CapDevicePaused) && (this.DevicePaused));
		}

		/// <summary>
		/// Applies the application's decision to a held bill: it stacks the bill when ab_Accept is
		/// true and returns it otherwise. It does nothing unless the device is connected and in
		/// Escrow or PupEscrow state.
		/// </summary>
		internal void Route(bool ab_Accept)
		{
			if (!this.Connected || ((this.DeviceState != State.Escrow) && (this.DeviceState != State.PupEscrow)))
				return;

			if (ab_Accept)
			{
				this.EscrowStack();
			}
			else 
			{
				this.EscrowReturn();
			}
		}

		private String DocInfoToString()
		{
			if ((this.DocType == DocumentType.Bill) && (this.Bill != null))
				return "Bill value= " + this.Bill.Value.ToString();
			else
				return "Unknown bill";
		}

		/// <summary>
		/// Returns the settings index of the current bill, or -1 when the document is not a bill,
		/// no bill is present, or its value is not an enabled denomination.
		/// </summary>
		private int DocInfoToIndex()
		{
			if ((this.DocType == DocumentType.Bill) && (this.Bill != null) && this.m_ValueIndexMapping.ContainsKey(this.Bill.Value))
				return this.m_ValueIndexMapping[this.Bill.Value];
			else
				return -1;
		}

		#region AcceptorMessageEvents
		private void HandleCashBoxCleanlinessEvent(object sender, CashBoxCleanlinessEventArgs e)
		{
			this.LogNotification(String.Format("Cashbox Cleanliness - {0}", e.Value.ToString()));
		}

		private void HandleCashBoxRemovedEvent(object sender, EventArgs e)
		{
			this.LogNotification("Stacker removed.");
		}
		private void HandleCashBoxAttachedEvent(object sender, EventArgs e)
		{
			this.LogNotification("Stacker inserted.");
		}
		private void HandleCheatedEvent(object sender, EventArgs e)
		{
			this.LogNotification("Cheat activity detected.");
		}
		/// <summary>
		/// Once connected, detaches both connection handlers that Open attached, so later
		/// disconnects do not reach HandleDisconnectedEvent, and resets the retry schedule.
		/// </summary>
		private void HandleConnectedEvent(object sender, EventArgs e)
		{
			bool lb_Lock = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lb_Lock);
				this.OnDisconnected -= this.DisconnectedDelegate;
				this.OnConnected -= this.ConnectedDelegate;
				this.SetRetryTime(0);
			}
			finally
			{
				if (lb_Lock)
					System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Runs only between Open and the first connection. It closes the port and logs the loss.
		/// </summary>
		private void HandleDisconnectedEvent(object sender, EventArgs e)
		{
			this.Close();
			this.LogError("Connection lost.");
		}
		/// <summary>
		/// Logs the failed message's description followed by its payload in hex; for example, bytes
		/// 2 and 255 become "02 FF ".
		/// </summary>
		private void HandleSendMessageErrorEvent(object sender, AcceptorMessageEventArgs e)
		{
			var lk_Builder = new System.Text.StringBuilder();
			lk_Builder.Append("Event: Error in send message. ");
			lk_Builder.Append(e.Msg.Description);
			lk_Builder.Append("  ");
			foreach (byte b in e.Msg.Payload)
				lk_Builder.Append(b.ToString("X2") + " ");

			this.LogNotification(lk_Builder.ToString());

			// request the command to be repeated if the message has a reply expected
			if (!e.Msg.IsNoReplyExpected)
			{
				k_ELLARIX.e_EscrowAction le_EscrowAction;

				// The action is inferred from the description prefix: EscrowStack means Accept,
				// EscrowReturn means Reject, and any other command means Escrow.
				if (e.Msg.Description.StartsWith("EscrowStack"))
					le_EscrowAction = k_ELLARIX.e_EscrowAction.Accept;
				else if (e.Msg.Description.StartsWith("EscrowReturn"))
					le_EscrowAction = k_ELLARIX.e_EscrowAction.Reject;
				else
					le_EscrowAction = k_ELLARIX.e_EscrowAction.Escrow;

				this.Fire_NotifyRepeatCommand(le_EscrowAction);
			}
		}
		/// <summary>
		/// Clears the held index first. If escrow is disabled in the settings or no one subscribes
		/// to NotifyNoteEscrowed, the bill is stacked at once. Otherwise the index, which may be
		/// -1, goes to the subscriber, and the application later decides through Route.
		/// </summary>
		private void HandleEscrowedEvent(object sender, EventArgs e)
		{
			this.mi_LastEscrowedBillIndex = -1;
			var li_Index = this.DocInfoToIndex();

			if (!this.mk_DeviceConfig.mb_EscrowEnabled || (!this.Fire_NotifyNoteEscrowed(li_Index)))
			{
				this.Route(true);
			}
			else
			{
				// if escrow timer feature is not supported - disable acceptor until app check the note(s)
				if (!this.mb_EscrowTimeoutEnabled)
					this.EnableAcceptance = false;

				mi_LastEscrowedBillIndex = li_Index;
			}
		}
		private void HandleFailureDetectedEvent(object sender, EventArgs e)
		{
			this.LogNotification("Device failure detected.");
		}
		private void HandleInvalidCommandEvent(object sender, EventArgs e)
		{
			this.LogNotification("Invalid command detected.");
		}
		private void HandleJamDetectedEvent(object sender, EventArgs e)
		{
			this.LogNotification("Bill jammed.");
		}
		/// <summary>
		/// A bill held at power up is always returned and acceptance switched back on, without
		/// asking the application.
		/// </summary>
		private void HandlePUPEscrowEvent(object sender, EventArgs e)
		{
			this.LogNotification("Power Up with bill in escrow: " + DocInfoToString());
			this.EscrowReturn();
			this.EnableAcceptance = true;
		}
		/// <summary>
		/// Without the device escrow timeout, acceptance is switched back on here, as in the
		/// returned and stacked handlers.
		/// </summary>
		private void HandleRejectedEvent(object sender, EventArgs e)
		{
			this.LogNotification("Bill rejected.");
			if (!this.mb_EscrowTimeoutEnabled)
				this.EnableAcceptance = true;
		}
		/// <summary>
		/// Reports the index kept by HandleEscrowedEvent, or -1 if no note was held for a decision.
		/// The index is not cleared here, only by the next escrow or stack.
		/// </summary>
		private void HandleReturnedEvent(object sender, EventArgs e)
		{
			this.Fire_NotifyNoteRejected(this.mi_LastEscrowedBillIndex);

			if (!this.mb_EscrowTimeoutEnabled)
				this.EnableAcceptance = true;
		}

		/// <summary>
		/// Reports only bills whose value maps to an enabled denomination. It then clears the held
		/// index and re-enables acceptance unless the device handles the escrow timeout.
		/// </summary>
		private void HandleStackedEvent(object sender, EventArgs e)
		{
			int li_Index = this.DocInfoToIndex();

			if (li_Index >= 0)
				this.Fire_NotifyNoteAccepted(li_Index);

			this.mi_LastEscrowedBillIndex = -1;

			if (!this.mb_EscrowTimeoutEnabled)
				this.EnableAcceptance = true;
		}
		private void HandleStackerFullEvent(object sender, EventArgs e)
		{
			this.LogNotification("Stacker full.");
		}
		private void HandleStallDetectedEvent(object sender, EventArgs e)
		{
			this.LogNotification("Stall detected.");
		}

		#endregion

		#region Notify Events

		/// <summary>
		/// Each Notify event keeps its subscribers in a private delegate field through explicit add
		/// and remove accessors.
		/// </summary>
		public event NotifyNoteEscrowedDelegate NotifyNoteEscrowed
		{
			add { this.CheckEscrowActionNotify = (NotifyNoteEscrowedDelegate)Delegate.Combine(this.CheckEscrowActionNotify, value); }
			remove { this.CheckEscrowActionNotify = (NotifyNoteEscrowedDelegate)Delegate.Remove(this.CheckEscrowActionNotify, value); }
		}

		public event NotifyNoteAcceptedDelegate NotifyNoteAccepted
		{
			add { this.AcceptedNoteNotify = (NotifyNoteAcceptedDelegate)Delegate.Combine(this.AcceptedNoteNotify, value); }
			remove { this.AcceptedNoteNotify = (NotifyNoteAcceptedDelegate)Delegate.Remove(this.AcceptedNoteNotify, value); }
		}

		public event NotifyNoteRejectedDelegate NotifyNoteRejected
		{
			add { this.RejectedNoteNotify = (NotifyNoteRejectedDelegate)Delegate.Combine(this.RejectedNoteNotify, value); }
			remove { this.RejectedNoteNotify = (NotifyNoteRejectedDelegate)Delegate.Remove(this.RejectedNoteNotify, value); }
		}

		public event NotifyMessageDelegate NotifyMessage
		{
			add { this.LogNotify = (NotifyMessageDelegate)Delegate.Combine(this.LogNotify, value); }
			remove { this.LogNotify = (NotifyMessageDelegate)Delegate.Remove(this.LogNotify, value); }
		}

		public event NotifyRepeatCommandDelegate NotifyRepeatCommand
		{
			add { this.RepeatNotify = (NotifyRepeatCommandDelegate)Delegate.Combine(this.RepeatNotify, value); }
			remove { this.RepeatNotify = (NotifyRepeatCommandDelegate)Delegate.Remove(this.RepeatNotify, value); }
		}

		/// <summary>
		/// Returns whether a subscriber existed. HandleEscrowedEvent relies on false to stack the
		/// bill itself.
		/// </summary>
		protected bool Fire_NotifyNoteEscrowed(int ai_NoteIndex)
		{
			if (this.CheckEscrowActionNotify == null)
				return false;

			this.CheckEscrowActionNotify(ai_NoteIndex);

			return true;
		}

		protected bool Fire_NotifyNoteAccepted(int ai_NoteIndex)
		{
			if (this.AcceptedNoteNotify == null)
				return false;

			this.AcceptedNoteNotify(ai_NoteIndex);

			return true;
		}

		protected bool Fire_NotifyNoteRejected(int ai_NoteIndex)
		{
			if (this.RejectedNoteNotify == null)
				return false;

			this.RejectedNoteNotify(ai_NoteIndex);

			return true;
		}

		/// <summary>
		/// Same as LogMessage, but reports whether anyone was listening.
		/// </summary>
		protected bool Fire_NotifyMessage(String as_Message, e_LogLevel ae_Level)
		{
			if (this.LogNotify == null)
				return false;

			this.LogNotify(as_Message, ae_Level);

			return true;
		}

		protected bool Fire_NotifyRepeatCommand(k_ELLARIX.e_EscrowAction ae_Action)
		{
			if (this.RepeatNotify == null)
				return false;

			this.RepeatNotify(ae_Action);

			return true;
		}

		/// <summary>
		/// Log output is dropped without notice when no NotifyMessage subscriber is attached.
		/// </summary>
		protected void LogMessage(String as_Message, e_LogLevel ae_LogLevel)
		{
			if (this.LogNotify != null)
				this.LogNotify(as_Message, ae_LogLevel);
		}

		protected void LogError(String as_Message)
		{
			this.LogMessage(as_Message, e_LogLevel.Error);
		}

		protected void LogNotification(String as_Message)
		{
			this.LogMessage(as_Message, e_LogLevel.Info);
		}
		#endregion
	}
}
