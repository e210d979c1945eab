/*
 * Defines HRESULT status codes used across the COM interop layer. Success codes are zero or
 * positive, and failure codes have the sign bit set.
 */
namespace ELLARIX.Interop
{
	internal static class k_Win32Api
	{
		public const int S_OK     = 0x00000000;
		public const int S_FALSE  = 0x00000001;
		public const int E_FAIL   = unchecked((int) 0x80004005);
		public const int E_POINTER= unchecked((int) 0x80004003);
		public const int E_UNEXPECTED = unchecked((int) 0x8000FFFF);
		public const int E_NOTIMPL    = unchecked((int) 0x80004001);
		public const int E_NOINTERFACE= unchecked((int) 0x80004002);
		public const int E_INVALIDARG = unchecked((int) 0x80070057);
		public const int E_ABORT      = unchecked((int) 0x80004004);
		public const int E_OUTOFMEMORY= unchecked((int) 0x8007000E);
		public const int DISP_E_EXCEPTION = unchecked((int) 0x80020009);

		/// <summary>
		/// Checks only the sign bit. Any negative HRESULT, such as E_FAIL, counts as a failure,
		/// while S_OK and S_FALSE do not.
		/// </summary>
		public static bool FAILED(int ai_Result)
		{
			return ai_Result < 0;
		}
	}
}
