/*
 * Reads the resources for one type and culture from a ResX string stored in the assembly's
 * Properties.Resources. NonSatteliteResourceSet wraps this reader, and NonSatteliteResourceManager
 * creates those sets per culture.
 */
namespace ELLARIX
{
    using System;
    using System.IO;
  using System.Resources;
    using System.Collections;
    using System.Globalization;

    public class NonSatteliteResourceReader : IResourceReader
  {

    private ResXResourceReader mk_ResReader;

    /// <summary>
    /// The key is the type name, an underscore and the culture name, for example
    /// "ELLARIX.Resources.Strings_de-DE". If no such entry exists, GetString yields null and the
    /// StringReader constructor throws. NonSatteliteResourceManager catches that and returns no
    /// set.
    /// </summary>
    public NonSatteliteResourceReader(string ak_Type, CultureInfo ak_Culture)
    {
      string ls_Resources = ELLARIX.Properties.Resources.ResourceManager.GetString(ak_Type + "_" + ak_Culture.Name);
      System.IO.StringReader lk_StrReader = new System.IO.StringReader(ls_Resources);
      mk_ResReader = new ResXResourceReader(lk_StrReader);
    }

    public IDictionaryEnumerator GetEnumerator()
    {
      return mk_ResReader.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mk_ResReader.GetEnumerator();
    }

    public void Close()
    {
      mk_ResReader.Close();
    }

    void System.IDisposable.Dispose()
    {
      this.Close();
    }

  }

  public class NonSatteliteResourceSet : ResourceSet
  {

    public NonSatteliteResourceSet(string ak_Type, CultureInfo culture) : base(new NonSatteliteResourceReader(ak_Type, culture))
    {
    }

    /// <summary>
    /// Names this reader type as the default reader for the set.
    /// </summary>
    public override System.Type GetDefaultReader()
    {
      return typeof(NonSatteliteResourceReader);
    }
  }
}
