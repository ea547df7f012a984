/*
 * Holds one resource group of a rate, identified by id, kind and name, with its WorkResourceDetail
 * lines and the group totals Cost and CostNow. UpdateCosts recomputes both totals from the lines,
 * so after the lines change it must run before Cost, CostNow or Coeff are read. Assign makes a
 * deep copy, creating a new WorkResourceDetail for each source line. WorkResourceCosts builds four
 * of these groups, one per kind.
 */
using System.Collections.Generic;
using System.Web;

namespace ArmWeb.ModuleOper.Sprav
{
  /// <summary>
  /// Класс, инкапсулирующий единицу элемента группы (резурса).
  /// </summary>
  public class WorkResourceCost
  {
    //************************************************************************

    public WorkResourceCost()
    {
      // The default instance uses -1 as its id, None as its kind, an empty name and zero totals.
      Id = -1;
      Kind = WorkResourceKind.None;
      Name = "";
      Clear();
    }

    /// <summary>
    /// Clear is not called here; the line list is still empty from its field initializer.
    /// </summary>
    public WorkResourceCost(int id, WorkResourceKind kind, string name)
    {
      Id = id;
      Kind = kind;
      Name = name;
    }

    private int id;
    private WorkResourceKind kind;
    private string name;
    private double cost;
    private double costNow;
    //************************************************************************
    public int Id
    {
      get { return id; }
      set { id = value; }
    }
    //************************************************************************
    public WorkResourceKind Kind
    {
      get { return kind; }
      set { kind = value; }
    }
    //************************************************************************
    public string Name
    {
      get { return name; }
      set { name = value; }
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
    public string Coeff
    {
      get
      {
        // Gives the ratio of current to base price with two decimals and a period separator. For
        // example, CostNow 150 and Cost 100 give "1.50". A CostNow of 0 yields the "not defined"
        // text instead.
        return CostNow == 0 ?
          "(Не определено)" :
          (CostNow / Cost).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
      }
    }
    //************************************************************************

    private List<WorkResourceDetail> items = new List<WorkResourceDetail>();

    /// <summary>
    /// Список элементов справочника
    /// </summary>
    public List<WorkResourceDetail> Items
    {
      get { return items; }
    }

    //************************************************************************
    /// <summary>
    /// Удаляет элемент по идентификатору
    /// </summary>
    /// <param name="id"></param>
    public void Delete(int id)
    {
      // Removes only the first line with a matching id. The break ends enumeration right after the
      // removal, before the changed list is iterated again.
      foreach (WorkResourceDetail item in items)
      {
        if (item.Id == id)
        {
          items.Remove(item);
          break;
        }
      }
    }

    /// <summary>
    /// Возвращает новый идентификатор для элемента (на 1 больше максимального)
    /// </summary>
    /// <returns></returns>
    public int GetNewId()
    {
      // Returns the largest line id plus one; lines with ids 3 and 7 give 8. With no lines the
      // result is int.MinValue + 1.
      int result = int.MinValue;
      foreach (WorkResourceDetail item in items)
      {
        if (item.Id > result) result = item.Id;
      }
      return result + 1;
    }

    /// <summary>
    /// Копирует данные из заданного объекта
    /// </summary>
    /// <param name="source"></param>
    public void Assign(WorkResourceCost source)
    {
      this.Id = source.Id;
      this.Kind = source.Kind;
      this.Name = source.Name;
      this.Cost = source.Cost;
      this.CostNow = source.CostNow;
      // The lines are cleared before copying, so none of this object's old lines survive Assign.
      this.items.Clear();
      foreach (WorkResourceDetail item in source.items)
      {
        WorkResourceDetail temp = new WorkResourceDetail();
        temp.Assign(item);
        this.items.Add(temp);
      }
    }

    /// <summary>
    /// Очищает все элементы и связанные с ними значения
    /// </summary>
    public void Clear()
    {
      Cost = 0;
      CostNow = 0;
      items.Clear();
    }

    //************************************************************************
    /// <summary>
    /// Обновляет стоимости
    /// </summary>
    public void UpdateCosts()
    {
      // Both totals are reset first, so repeated calls do not accumulate. For example, lines with
      // CostFull 100 and 50 give a Cost of 150.
      Cost = 0;
      CostNow = 0;
      foreach (WorkResourceDetail item in items)
      {
        Cost += item.CostFull;
        CostNow += item.CostNowFull;
      }
    }

  }

}
