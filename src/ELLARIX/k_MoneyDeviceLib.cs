// The money device library that K_Settings.cs names as MoneyDevice; nothing of it is used.
namespace k_MoneyDeviceLib { }
