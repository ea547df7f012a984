using System.Collections.Generic;
using System.Web;

namespace ArmWeb.ModuleOper.Sprav
{
  /// <summary>
  /// Класс, представляющий расценку для расчета стоимостей
  /// </summary>
  public class WorkResourceCosts 
  {
    public WorkResourceCosts()
    {
      // Each instance has its own items list, which is cleared and filled with the four resources.
      // Other instances keep their own lists and values.
      items.Clear();
      items.Add(new WorkResourceCost(1, WorkResourceKind.Material, "Строительные материалы"));
      items.Add(new WorkResourceCost(2, WorkResourceKind.Mechanizm, "Эксплуатация машин"));
      items.Add(new WorkResourceCost(3, WorkResourceKind.Machinist, "Зарплата машинистов"));
      items.Add(new WorkResourceCost(4, WorkResourceKind.Worker, "Основная зарплата"));
      spravs.Clear();
      // There is one directory per resource kind, in the same order as the items, so Sprav can
      // find each kind.
      spravs.Add(new WorkResourceSprav(WorkResourceKind.Material));
      spravs.Add(new WorkResourceSprav(WorkResourceKind.Mechanizm));
      spravs.Add(new WorkResourceSprav(WorkResourceKind.Machinist));
      spravs.Add(new WorkResourceSprav(WorkResourceKind.Worker));
    }

    private List<WorkResourceCost> items = new List<WorkResourceCost>();

    /// <summary>
    /// Список ресурсов которые будет использоваться в расценке
    /// </summary>
    public List<WorkResourceCost> Items
    {
      get { return items; }
    }

    //************************************************************************
    /// <summary>
    /// Значения справочников для каждого ресурса
    /// </summary>
    private List<WorkResourceSprav> spravs = new List<WorkResourceSprav>();

    //************************************************************************
    /// <summary>
    /// Очищает все значения во всех ресурсах
    /// </summary>
    public void ClearValues()
    {
      // Only the values are cleared; the four resources and their ids stay in place.
      foreach (WorkResourceCost item in items) item.Clear();
    }

    //************************************************************************
    /// <summary>
    /// Совокупная стоимость по расценке
    /// </summary>
    public double TotalCost
    {
      get
      {
        double result = 0;
        // These totals add up each resource's stored Cost and CostNow, which are only correct
        // after UpdateCosts has run on each resource.
        foreach (WorkResourceCost item in Items)
          result += item.Cost;
        return result;
      }
    }

    /// <summary>
    /// Совокупная стоимость по нынешнем расценкам
    /// </summary>
    public double TotalCostNow
    {
      get
      {
        double result = 0;
        foreach (WorkResourceCost item in Items)
          result += item.CostNow;
        return result;
      }
    }

    /// <summary>
    /// Возвращает справочник по коду ресурса
    /// </summary>
    /// <param name="kind"></param>
    /// <returns></returns>
    public WorkResourceSprav Sprav(WorkResourceKind kind)
    {
      foreach (WorkResourceSprav item in spravs)
        if (item.Kind == kind) return item;
      // Returns null for a kind that has no directory, such as None.
      return null;
    }
  }
}
