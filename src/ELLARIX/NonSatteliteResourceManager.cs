/*
 * Loads localized UI resources from entries embedded in the main assembly instead of from
 * satellite assemblies. InternalGetResourceSet builds and caches one NonSatteliteResourceSet per
 * culture name. ApplyResoursesRecursive pushes those resources onto a control tree, keyed by each
 * control's Name.
 */
namespace ELLARIX
{
  using System;
  using System.Globalization;
  using System.Resources;
  using System.Windows.Forms;


  internal class NonSatteliteResourceManager : System.ComponentModel.ComponentResourceManager
  {
    public NonSatteliteResourceManager(System.Type t) : base(t)
    {
    }

    /// <summary>
    /// Applies resources to the control itself, then descends only into the children of Form,
    /// GroupBox and Panel controls. Controls nested in other container types are not visited.
    /// ListView columns are handled separately because they are not controls; each is keyed by its
    /// own Name.
    /// </summary>
    public void ApplyResoursesRecursive(Control ak_Control)
    {
      ApplyResources(ak_Control, ak_Control.Name);
      if (ak_Control is Form)
      {
        Control lk_Control = ak_Control as Form;
        for (int i = 0; i < lk_Control.Controls.Count; i++)
        {
          ApplyResoursesRecursive(lk_Control.Controls[i]);
        }
      }
      if (ak_Control is GroupBox)
      {
        GroupBox lk_GroupBox = ak_Control as GroupBox;
        for (int i = 0; i < lk_GroupBox.Controls.Count; i++)
        {
          ApplyResoursesRecursive(lk_GroupBox.Controls[i]);
        }
      }
      if (ak_Control is Panel)
      {
        Panel lk_Panel = ak_Control as Panel;
        for (int i = 0; i < lk_Panel.Controls.Count; i++)
        {
          ApplyResoursesRecursive(lk_Panel.Controls[i]);
        }
      }
      if (ak_Control is ListView)
      {
        ListView lk_View = ak_Control as ListView;
        for (int i = 0; i < lk_View.Columns.Count; i++)
        {
          ApplyResources(lk_View.Columns[i], lk_View.Columns[i].Name);
        }
      }
    }

    /// <summary>
    /// Results are cached in ResourceSets under the culture name, so each culture is read at most
    /// once. If building the set throws, null is returned and nothing is cached, so the next
    /// request for that culture tries again. ab_CreateIfNotExists and ab_TryParents are not
    /// consulted.
    /// </summary>
    protected override ResourceSet InternalGetResourceSet(CultureInfo ak_Culture, bool ab_CreateIfNotExists, bool ab_TryParents)
    {
      ResourceSet lk_Resources = null;
      if (this.ResourceSets.Contains(ak_Culture.Name))
      {
        lk_Resources = this.ResourceSets[ak_Culture.Name] as NonSatteliteResourceSet;
      }
      else
      {
        try
        {
          lk_Resources = new NonSatteliteResourceSet(this.BaseName, ak_Culture);
          this.ResourceSets.Add(ak_Culture.Name, lk_Resources);
        }
        catch (Exception)
        {
        }
      }
      return lk_Resources;
    }

  }

}
