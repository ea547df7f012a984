using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Tallaza.ArmSADIS.Core.ModuleUser.Journal
{
    /// <summary>
    /// Проверка записей журнала работ по данным АИС ЦУП (сервис UAD_DATA_JOURNAL_WORK_GET):
    /// участвовали ли в работе подходящие ТС и какой объем работ зафиксирован на объекте за день.
    /// Работы АИС и их ТС берутся из справочника сопоставления работ (work: workName, aisWorkType, aisElementType, vehicleType, bit).
    /// </summary>
    public class AisManager
    {
        private readonly int aisId;
        private readonly List<XElement> works;

        private AisManager(int aisId, string workReferencesPath)
        {
            this.aisId = aisId;
            works = XDocument.Load(workReferencesPath).Descendants("work").ToList();
        }

        /// <summary>
        /// Менеджер подрядчика с кодом АИС aisId (-1: подрядчик в АИС не зарегистрирован, проверки не выполняются).
        /// </summary>
        public static AisManager GetInstance(int aisId, string workReferencesPath)
        {
            return new AisManager(aisId, workReferencesPath);
        }

        /// <summary>
        /// true, если работа не контролируется АИС или в АИС есть запись о ней с подходящим ТС; иначе false и текст причины.
        /// </summary>
        public bool Validate(string objectCode, string workName, DateTime date, out string message)
        {
            message = string.Empty;
            var refs = works.Where(w => (string)w.Attribute("workName") == workName).ToList();
            if (aisId < 0 || refs.Count == 0)
                return true;
            try
            {
                foreach (var type in refs.Select(w => (string)w.Attribute("aisWorkType")).Distinct())
                {
                    var records = Load(date, objectCode, (int)(AisWorkType)Enum.Parse(typeof(AisWorkType), type));
                    if (records.Any(r => refs.Any(w => Matches(w, type, r))))
                        return true;
                }
                message = "Подходящие ТС не участвовали в работах";
            }
            catch (Exception ex)
            {
                message = "Нет связи с АИС ЦУП: " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Объем работ группы АИС aisGroupId на объекте за день (в единицах работы); null, если проверка не выполняется или не удалась.
        /// </summary>
        public void ValidateWorkValue(DateTime date, string objectCode, int aisGroupId, out double? workValue, out string message)
        {
            workValue = null;
            message = string.Empty;
            if (aisId < 0)
                return;
            try
            {
                var records = Load(date, objectCode, aisGroupId);
                if (records.Length == 0)
                {
                    message = string.Format("В АИС ЦУП нет данных о работах на объекте {0} за {1:d}", objectCode, date);
                    return;
                }
                string type = ((AisWorkType)(byte)aisGroupId).ToString();
                workValue = records.Sum(r =>
                {
                    var w = works.FirstOrDefault(x => Matches(x, type, r));
                    return r.VALUE_OF_WORK / (w != null && w.Attribute("bit") != null ? Convert.ToDouble((string)w.Attribute("bit")) : 1);
                });
            }
            catch (Exception ex)
            {
                message = "Нет связи с АИС ЦУП: " + ex.Message;
            }
        }

        private static bool Matches(XElement work, string type, OBJ_JOURNAL_OF_WORK_IntType record)
        {
            string vehicle = (string)work.Attribute("vehicleType");
            return (string)work.Attribute("aisWorkType") == type
                   && (string)work.Attribute("aisElementType") == record.ELEMENT_AREAS
                   && (string.IsNullOrEmpty(vehicle) || vehicle == record.TYPE_OF_VEHICLE);
        }

        private static OBJ_JOURNAL_OF_WORK_IntType[] Load(DateTime date, string objectCode, int workType)
        {
            using (var svc = new UAD_DATA_JOURNAL_WORK_GETService { Url = ConfigurationManager.AppSettings["AisServiceUrl"] })
            {
                svc.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["AisUserName"], ConfigurationManager.AppSettings["AisUserPassword"]);
                var result = svc.UAD_DATA_JOURNAL_WORK_GET(new PARAM_JOURNAL_OF_WORKType
                {
                    PARAM_JOURNAL_OF_WORK = new PARAM_JOURNAL_OF_WORKTypePARAM_JOURNAL_OF_WORK
                    {
                        BEG_DT = date.Date.ToString("yyyy-MM-dd H:mm:ss"),
                        END_DT = date.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd H:mm:ss"),
                        AREA_CODES = new[] { new OBJ_AREA_CODE_IntType { AREA_CODE = objectCode } },
                        TYPE_OF_WORK = workType.ToString()
                    }
                });
                return result.DATA_JOURNAL_OF_WORK.TDATA ?? new OBJ_JOURNAL_OF_WORK_IntType[0];
            }
        }
    }
}
