/*
 * Provides static lookups for localized strings, icons and bitmaps. Strings come first from a
 * NonSatteliteResourceManager built once at type initialization, and then from an ordinary
 * ComponentResourceManager. Icons and bitmaps come directly from Properties.Resources.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace ELLARIX
{
  internal class k_ResourceManager
  {
    static NonSatteliteResourceManager mk_Resources = InitNonSatteliteResourceManager();

    private static NonSatteliteResourceManager InitNonSatteliteResourceManager()
    {
      NonSatteliteResourceManager nsrm = new NonSatteliteResourceManager(typeof(ELLARIX.Resources.Strings));
      // Applying resources to a throwaway Strings instance makes one lookup through the new
      // manager at type initialization, before any RetriveString call.
      nsrm.ApplyResources(new ELLARIX.Resources.Strings(), "$this");
      return nsrm;
    }

    public static System.Drawing.Bitmap RetriveBitmap(string as_Id)
    {
      return (ELLARIX.Properties.Resources.ResourceManager.GetObject(as_Id) as System.Drawing.Bitmap);
    }

    public static System.Drawing.Icon RetriveIcon(string as_Id)
    {
      // Returns null when the entry is missing or is not an Icon.
      return (ELLARIX.Properties.Resources.ResourceManager.GetObject(as_Id) as System.Drawing.Icon);
    }

    public static String RetriveString(String as_Id)
    {
      String ls_Result;

      // Exceptions and null results from the first lookup fall through to the second.
      try
      {
        ls_Result = mk_Resources.GetString(as_Id);
        if (ls_Result != null) return ls_Result;
      }
      catch {};

      try
      {
        ComponentResourceManager lk_Resources = new ComponentResourceManager(typeof(ELLARIX.Resources.Strings));
        String ls_Result2 = lk_Resources.GetString(as_Id);
        if (ls_Result2 != null) return ls_Result2;
      }
      catch {};

      // When neither lookup finds the id, the placeholder text names it, for example "String Id
      // {IDS_DEVICENAME} missing.", instead of returning null.
      return "String Id {" + as_Id + "} missing.";
    }
  }
}
