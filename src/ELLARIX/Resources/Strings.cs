namespace ELLARIX.Resources
{
  /// <summary>
  /// The neutral strings in Strings.resx beside it, read by id through k_ResourceManager; the other
  /// languages come from the Strings_&lt;culture&gt; entries of Properties/Resources.resx.
  /// </summary>
  internal class Strings
  {
  }
}
