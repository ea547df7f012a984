/*
 * Holds one directory entry for a resource: id, code, name, unit name and unit id, plus a base and
 * a current price. It has the same Code, Name, Unit, Cost and CostNow members as
 * WorkResourceDetail, and adds UnitId. Instances are kept in WorkResourceSprav.SpravValues.
 */
using System.Web;

namespace ArmWeb.ModuleOper.Sprav
{
  /// <summary>
  /// Класс, представляющий значение элемента справочника
  /// </summary>
  public class WorkResourceSpravValue
  {
    public WorkResourceSpravValue()
    {
      // Both ids default to -1, the text fields to empty strings, and the prices to zero, matching
      // the defaults of WorkResourceDetail.
      Id = -1;
      Code = "";
      Name = "";
      Unit = "";
      UnitId = -1;
      Cost = 0;
      CostNow = 0;
    }

    /// <summary>
    /// The parameter order is id, code, name, unit, unitId, cost, costNow; the unit name comes
    /// before the unit id.
    /// </summary>
    public WorkResourceSpravValue(int id, string code, string name, string unit, int unitId, double cost, double costNow)
    {
      Id = id;
      Code = code;
      Name = name;
      Unit = unit;
      UnitId = unitId;
      Cost = cost;
      CostNow = costNow;
    }

    private int id;
    private string code;
    private string name;
    private string unit;
    /// <summary>
    /// Numeric unit id, stored alongside the unit name held in unit.
    /// </summary>
    private int unitId;
    private double cost;
    private double costNow;
    //************************************************************************
    public int Id
    {
      get { return id; }
      set { id = value; }
    }
    //************************************************************************
    public string Code
    {
      get { return code; }
      set { code = value; }
    }
    //************************************************************************
    public string Name
    {
      get { return name; }
      set { name = value; }
    }
    //************************************************************************
    public string Unit
    {
      get { return unit; }
      set { unit = value; }
    }
    //************************************************************************
    public int UnitId
    {
      get { return unitId; }
      set { unitId = value; }
    }
    //************************************************************************
    public double Cost
    {
      get { return cost; }
      set { cost = value; }
    }
    //************************************************************************
    public double CostNow
    {
      get { return costNow; }
      set { costNow = value; }
    }
    //************************************************************************
  }
}
