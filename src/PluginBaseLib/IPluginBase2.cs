/*
 * Declares a COM interface, matched to the native type by its GUID, for initializing a plugin with
 * a string, an IDispatch object and an integer language code, passing it a license key, running
 * and stopping it, and reading its name, tab title, data and wizard page. Early-bound calls use
 * the order the members are declared in and late-bound calls use the DispIds, so neither may
 * change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PluginBaseLib
{
    [TypeIdentifier]
    [Guid("1A90485E-0164-40C3-913D-981B6A9C3191")]
    [TypeLibType(4160)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IPluginBase2 : IPluginBase
    {
        [DispId(1)]
        void Initialize([In][MarshalAs(UnmanagedType.BStr)] string abs_Val, [In][MarshalAs(UnmanagedType.IDispatch)] object ak_SiteKiosk, [In] int ai_LangCode);

        [DispId(2)]
        void Uninitialize();

        [DispId(3)]
        void VerifyLicense([In] int ai_LicKey);

        [DispId(4)]
        void Run();

        [DispId(5)]
        void Stop();

        [DispId(50)]
        int Type { get; }

        [DispId(51)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(52)]
        bool Enabled { get; [param: In] set; }

        [DispId(53)]
        string TabTitle { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(54)]
        object PluginData { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The wizard page comes back as a bare IUnknown, so callers must cast it to the interface
        /// they need.
        /// </summary>
        [DispId(55)]
        object WizardPage { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [DispId(56)]
        void RegisterUIResource([In][MarshalAs(UnmanagedType.BStr)] string abs_Name, [In][MarshalAs(UnmanagedType.BStr)] string abs_PathTemplate);

        /// <summary>
        /// Callers that leave out the fallback language pass 0.
        /// </summary>
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUIResource([In][MarshalAs(UnmanagedType.BStr)] string abs_Name, [In] int al_FallbackLanguage = 0);
    }
}
