/*
 * Holds the list of directory values available for one resource kind. WorkResourceCosts creates
 * one per kind and finds it by comparing Kind.
 */
using System.Collections.Generic;
using System.Web;

namespace ArmWeb.ModuleOper.Sprav
{
  /// <summary>
  /// Класс, представляющий справочник со всеми данными, необходимыми для его заполнения
  /// </summary>
  public class WorkResourceSprav
  {
    public WorkResourceSprav()
    {
      // The parameterless constructor leaves the kind as None.
      Kind = WorkResourceKind.None;
    }

    public WorkResourceSprav(WorkResourceKind kind)
    {
      Kind = kind;
    }
    
    private WorkResourceKind kind;
    /// <summary>
    /// Created with the object and exposed only through a getter, so callers fill this same list in
    /// place.
    /// </summary>
    private List<WorkResourceSpravValue> spravValues = new List<WorkResourceSpravValue>();
    //************************************************************************
    public WorkResourceKind Kind
    {
      get { return kind; }
      set { kind = value; }
    }
    //************************************************************************

    /// <summary>
    /// Значения справочника в системе
    /// </summary>
    public List<WorkResourceSpravValue> SpravValues
    {
      get { return spravValues; }
    }
    //************************************************************************
  }
}
