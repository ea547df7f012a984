/*
 * Holds one line of a resource group: resource id, quantity (Value), unit price (Cost), current
 * unit price (CostNow), code, name and unit. It also carries the isInserting and isUpdating flags.
 * CostFull and CostNowFull multiply the quantity by each price. WorkResourceCost.UpdateCosts sums
 * these two values into its group totals. Assign copies all ten stored values.
 */
using System.Web;

namespace ArmWeb.ModuleOper.Sprav
{
  /// <summary>
  /// Класс, хранящий данные элемента справочника
  /// </summary>
  public class WorkResourceDetail 
  {
    public WorkResourceDetail()
    {
      // The default instance uses -1 for both ids, zero for the quantity and prices, and empty
      // strings for the text.
      Id = -1;
      ResourceId = -1;
      Value = 0;
      Cost = 0;
      CostNow = 0;
      Code = "";
      Name = "";
      Unit = "";
      isInserting = false;
      isUpdating = false;
    }

    /// <summary>
    /// The flags are not set here and keep their default false, the same as in the parameterless
    /// constructor.
    /// </summary>
    public WorkResourceDetail(int id, int resourceId, double value, double cost, double costNow, string code, string name, string unit)
    {
      Id = id;
      ResourceId = resourceId;
      Value = value;
      Cost = cost;
      CostNow = costNow;
      Code = code;
      Name = name;
      Unit = unit;
    }

    private int id;
    private int resourceId;
    /// <summary>
    /// Backing field of the Value property, which holds the quantity.
    /// </summary>
    private double amount;
    private double cost;
    private double costNow;
    private string code;
    private string name;
    private string unit;
    private bool inserting;
    private bool updating;
    //************************************************************************
    public int Id
    {
      get { return id; }
      set { id = value; }
    }
    //************************************************************************
    public int ResourceId
    {
      get { return resourceId; }
      set { resourceId = value; }
    }
    //************************************************************************
    public double Value
    {
      get { return amount; }
      set { amount = value; }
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
    public double CostFull
    {
      get
      {
        // Quantity times base unit price: a Value of 2.5 at a Cost of 40 gives 100.
        return Value * Cost;
      }
    }
    //************************************************************************
    public double CostNowFull
    {
      get
      {
        // Quantity times current unit price: a Value of 2.5 at a CostNow of 60 gives 150.
        return Value * CostNow;
      }
    }
    //************************************************************************

    /// <summary>
    /// Новый элемент справочника (не внесен в БД)
    /// </summary>
    public bool isInserting
    {
      get { return inserting; }
      set { inserting = value; }
    }
    //************************************************************************
    public bool isUpdating
    {
      // Flag kept with the line and copied by Assign along with isInserting.
      get { return updating; }
      set { updating = value; }
    }
    //************************************************************************

    /// <summary>
    /// Копирует данные из заданного объекта
    /// </summary>
    /// <param name="source"></param>
    public void Assign(WorkResourceDetail source)
    {
      this.Id = source.Id;
      this.ResourceId = source.ResourceId;
      this.Value = source.Value;
      this.Cost = source.Cost;
      this.CostNow = source.CostNow;
      this.Code = source.Code;
      this.Name = source.Name;
      this.Unit = source.Unit;
      // The flags are copied as well, so a copy keeps the source's inserting and updating state.
      this.isInserting = source.isInserting;
      this.isUpdating = source.isUpdating;
    }
    //************************************************************************
  }
}
