/* This is the section of the MDB manual containing class errors

 This section describes the various error conditions that a vending engine might expect 
 from a vending machine or its peripheral devices.  The standard allows for an extremely broad 
 range of possible errors.  Error codes listed below with corresponding conditions reflect 
 an embodiment of the information from the standard error codes that is a specific 
 implementation.

 Vending engines can request specific error indications by interrogating individual 
 peripheral devices.  There are three classifications of errors.  The first of these are 
 fatal errors.  "Fatal" errors are errors from which a vending engine can not recover.  
 There are other error states in which errors can be recovered.  They are grouped loosely
 into the "Normal Operating Conditions" section later in this document.  The last group
 of errors are not always error conditions necessarily, but occasions in which there are 
 specific notifications that a vending engine might need to be aware of.  These 
 "noteworthy condition" occurrences are described in the last section of the group of 
 tables below.

 The error code given when a device is in a normal, correct condition is found in the 
 value '0'.  Each error is preceded by 'Error Code', 'Device', and 'Indication'.
 The code tells the numeric identifier of the error condition.  The device indicates the 
 class of devices which can report this problem.  And the indication describes the direct 
 indication to an operator of this error state of the peripheral device.
*/


using System;
using System.IO.Ports;
using System.Timers;
using System.Threading;

namespace ELLARIX
{
	/// <summary>
	/// Error codes are grouped by numeric range: 0 means success, 1 to 7 are recoverable and 9 to
	/// 19 are fatal.
	/// </summary>
	public class k_SiteCashErrors
	{
		public enum e_Error
		{
			/// <summary>
			/// No Error, function was executed successfully.
			/// </summary>
			NoError					= 0,
			/// <summary>
			/// FirstError and UnknownError share the value 1, so a switch can name only one of
			/// them; GetErrorString uses UnknownError.
			/// </summary>
			FirstError				= 1,
			/// <summary>Unknown error.</summary>
			UnknownError			= 1,
			/// <summary>Timeout while waiting for answer. Device is possibly out of order.</summary>
			ReceiveTimeout			= 2,
			/// <summary>Timeout while sending data to device. Device is possibly out of order.</summary>
			SendTimeout				= 3,
			/// <summary>Data received could not be interpreted.</summary>
			ReceivedInvalidData		= 4,
			/// <summary>
			/// Function is not supported by the device.
			/// Either the device or the used protocol doesn't support this feature.
			/// </summary>
			NotSupported			= 5,
			/// <summary>Internally used error code. Will never be visible outside dll.</summary>
			InvalidArgument			= 6,
			/// <summary>
			/// A fraud attempt was detected.
			/// </summary>
			FraudDetected			= 7,
			/// <summary>
			/// LastError is 8, one past FraudDetected (7), so it is an exclusive bound: recoverable
			/// codes satisfy FirstError &lt;= code &lt; LastError.
			/// </summary>
			LastError				= 8,

			/// <summary>
			/// FirstFatalError and UnknownFatalError share the value 9, the same way FirstError and
			/// UnknownError share 1.
			/// </summary>
			FirstFatalError			= 9,
			/// <summary>Unknown fatal error.</summary>
			UnknownFatalError		= 9,
			CannotOpenCOMPort		= 10,
			CannotInitDevice		= 11,
			DeviceNotInitialized	= 12,
			DeviceNotConnected		= 13,
			HardwareFailure			= 14,
			COMPortNotOpen			= 15,
			/// <summary>
			/// Device is jammed.
			/// </summary>
			DeviceIsJammed			= 16,
			/// <summary>
			/// Stacker is closed or detached.
			/// </summary>
			StackerIsFull			= 17,
			/// <summary>
			/// Please check the setting of the device
			/// for example EscrowMode must be ON and UnloadByDeviceMode must be OFF
			/// </summary>
			ErrorInConfiguration	= 18,
			PowerLost				= 19,
			/// <summary>
			/// LastFatalError is 20, one past PowerLost (19), so fatal codes satisfy
			/// FirstFatalError &lt;= code &lt; LastFatalError.
			/// </summary>
			LastFatalError			= 20,
		};

		/// <summary>
		/// Turns a device error code into a short English message for display; it never returns
		/// null.
		/// </summary>
		public static string GetErrorString(e_Error ae_ErrorCode)
		{
			switch (ae_ErrorCode)
			{
				case e_Error.NoError: return "No Error";

				case e_Error.UnknownError:
					return "unknown error";

				case e_Error.UnknownFatalError:
					return "unknown fatal error";

				case e_Error.CannotOpenCOMPort:
					return "Cannot open COM-Port";

				case e_Error.CannotInitDevice:
					return "Cannot initialize Device";

				case e_Error.DeviceNotInitialized:
					return "Device is not initialized";

				case e_Error.DeviceNotConnected:
					return "Device is not connected";

				case e_Error.ReceiveTimeout:
					return "Timeout while waiting for data";

				case e_Error.SendTimeout:
					return "Timeout while sending data";

				case e_Error.ReceivedInvalidData:
					return "Received invalid data";

				case e_Error.NotSupported:
					return "Function is not supported by the device or protocol";

				case e_Error.HardwareFailure:
					return "Hardware failure";

				case e_Error.COMPortNotOpen:
					return "COM port is not open";

				case e_Error.InvalidArgument:
					return "Invalid argument";

				// The summary of StackerIsFull speaks of a closed or detached stacker, but the
				// text returned here says full.
				case e_Error.StackerIsFull:
					return "Stacker is full";

				case e_Error.DeviceIsJammed:
					return "Device is jammed";

				case e_Error.PowerLost:
					return "Power lost";

				// Codes with no case of their own fall through to here and come back as their
				// number, e.g. FraudDetected gives "Unknown Errorcode: 7", and LastError gives
				// "Unknown Errorcode: 8".
				default:
					return String.Format("Unknown Errorcode: {0}", ((int) ae_ErrorCode));
			}
		}
	}
}
