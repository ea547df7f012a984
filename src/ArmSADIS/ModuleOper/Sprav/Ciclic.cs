/*
 * Holds one row of a cyclic task: a key, a category, a climate zone, a work coefficient and twelve
 * monthly pairs, each made of one coefficient and one id. Month numbers are mapped to properties
 * by reflection. Each property carries a MonthValue or MonthID attribute with its month number,
 * and the Get/Set methods scan GetProperties for a matching number. SetMonth writes both halves of
 * a pair, and MonthSum adds up the coefficients by calling GetMonthValue for each month. Because
 * MonthID derives from MonthValue, a lookup by MonthValue also matches the id properties.
 */
using System;
using System.Reflection;

namespace ArmSADIS.ModuleOper.Sprav
{
    /// <summary>
    /// Структура для хранения данных циклического задания
    /// </summary>
    public class Ciclic
    {
        /// <summary>
        /// Marks a property with the month number that serves as its lookup key; the attribute may
        /// be placed only on properties.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class MonthValue : System.Attribute
        {
            private int number;
            public MonthValue(int number)
            {
                this.number = number;
            }
            public int Number
            {
                get
                {
                    return number;
                }
            }
        }

        /// <summary>
        /// Derived only to tell id properties apart: a search for MonthID finds just these, while a
        /// search for MonthValue finds both kinds.
        /// </summary>
        public class MonthID : MonthValue
        {
            public MonthID(int number)
                :base(number)
            {
            }
        }

        /// <summary>
        /// Значения интерфейса заполняющиеся по умолчанию К/Ч = 0. (например 'недостача' = 0)
        /// </summary>
        public static double CoefMonthDefault = 0;

        /// <summary>
        /// Значения по умолчанию
        /// </summary>
        public static double CoefValueWorkDefault = 1;

        /// <summary>
        /// Код строки - первичный ключ
        /// </summary>
        private int _CiclicId;

        /// <summary>
        /// Категория 
        /// </summary>
        private string _Category;

        /// <summary>
        /// Климатическая зона
        /// </summary>
        private string _ClimatZone;

        /// <summary>
        /// Коэффициент к/ч
        /// </summary>
        private double _CoefValueWork;

        /// <summary>
        /// Редактируемый месяц циклического задания 
        /// </summary>
        private double _Month_1;

        /// <summary>
        /// _Month_2 to _Month_12 back the Month_N properties; the methods reach them by month
        /// number only through the attributes on those properties.
        /// </summary>
        private double _Month_2;

        private double _Month_3;

        private double _Month_4;

        private double _Month_5;

        private double _Month_6;

        private double _Month_7;

        private double _Month_8;

        private double _Month_9;

        private double _Month_10;

        private double _Month_11;

        private double _Month_12;

        //Колонки для плана ремонтных работ
        private double _Month_Id_1;

        /// <summary>
        /// The id fields are doubles like the coefficient fields; GetMonthId converts the stored
        /// value to int when reading it.
        /// </summary>
        private double _Month_Id_2;

        private double _Month_Id_3;

        private double _Month_Id_4;

        private double _Month_Id_5;

        private double _Month_Id_6;

        private double _Month_Id_7;

        private double _Month_Id_8;

        private double _Month_Id_9;

        private double _Month_Id_10;

        private double _Month_Id_11;

        private double _Month_Id_12;

        public Ciclic()
        {
            // A key of -1, an empty category and zone, and CoefValueWorkDefault as the work
            // coefficient are the starting values.
            CiclicId = -1;
            Category = "";
            ClimatZone = "";
            CoefValueWork = CoefValueWorkDefault;

            // Each month from 1 to Month.MonthCount is given CoefMonthDefault as its coefficient
            // and -1 as its id; a month number with no matching property would throw here.
            for (int i = 1; i <= Month.MonthCount; i++)
            {
                SetMonthValue(i, CoefMonthDefault);  
                SetMonthId(i, -1);
            }
        }

        /// <summary>
        /// Получение значения месяца
        /// </summary>
        /// <param name="monthNum"></param>
        /// <returns></returns>
        public double GetMonthValue(int monthNum)
        {
            // -1 doubles as "not found yet": the outer scan stops at the first match whose value
            // is not -1, and is_correctly, not result, decides whether to throw.
            double result = -1f;

            bool is_correctly = false;

            // Every public property is scanned on each call, so each lookup costs a full
            // reflection pass.
            foreach (PropertyInfo pi in GetType().GetProperties())
            {
                //Свойства для получения K/Ч месяца
                MonthValue[] attr_cicl =
                    (MonthValue[])Attribute.GetCustomAttributes(pi, typeof(MonthValue));

                //Перебираем все атрибуты

                foreach (MonthValue month in attr_cicl)
                {
                    // GetCustomAttributes with typeof(MonthValue) also returns MonthID attributes,
                    // so for month 3 both Month_3 and Month_Id_3 match, and the first one met
                    // supplies the value.
                    if (month.Number == monthNum)
                    {
                        object val = pi.GetValue(this, null);
                        result = Convert.ToDouble(val);
                        is_correctly = true;
                        break;
                    }
                }

                // If the matched value is itself -1, the scan goes on, and a later property with
                // the same number overwrites result.
                if (result != -1f)
                    break;
            }


            // A number with no attributed property, e.g. 0 or 13, leaves is_correctly false and
            // raises an Exception.
            if (!is_correctly)
            {
                throw new Exception("Неверный номер месяца");
            }

            return result;
        }

        /// <summary>
        /// Задание значения месяца
        /// </summary>
        /// <param name="MonthNum"></param>
        /// <param name="value"></param>
        public void SetMonthValue(int MonthNum, double value)
        {
            // Writes to the first property whose attribute number matches, then returns; as with
            // reading, an id property tagged MonthID counts as a match because it is a MonthValue.
            foreach (PropertyInfo pi in GetType().GetProperties())
            {
                //Свойства для задания K/Ч месяца
                MonthValue[] attr_cicl =
                    (MonthValue[])Attribute.GetCustomAttributes(pi, typeof(MonthValue));

                //Перебираем все атрибуты

                foreach (MonthValue month in attr_cicl)
                {
                    if (month.Number == MonthNum)
                    {
                        pi.SetValue(this, value, null);
                        return;
                    }
                }
            }

            // Reached only when no property matched, e.g. MonthNum 0.
            throw new Exception("Неверный номер месяца");
        }

        public void SetMonth(int monthNum, int monthId, double value)
        {
            // The coefficient is set first, then the id; if the month number is invalid, the first
            // call throws and nothing is written.
            SetMonthValue(monthNum, value);
            SetMonthId(monthNum, monthId);
        }

        public int GetMonthId(int monthNum)
        {
            // Same scan as GetMonthValue but restricted to MonthID attributes, so only the
            // Month_Id_N properties can match.
            int result = -1;

            bool is_correctly = false;

            foreach (PropertyInfo pi in GetType().GetProperties())
            {
                //Свойства для получения id месяца
                MonthID[] attr_cicl =
                    (MonthID[])Attribute.GetCustomAttributes(pi, typeof(MonthID));

                //Перебираем все атрибуты

                foreach (MonthID month in attr_cicl)
                {
                    if (month.Number == monthNum)
                    {
                        object val = pi.GetValue(this, null);
                        // The stored double is converted to int, rounding to the nearest value
                        // with ties to even, e.g. 2.5 gives 2 and 3.5 gives 4.
                        result = Convert.ToInt32(val);
                        is_correctly = true;
                        break;
                    }
                }

                // A stored -1 does not stop the outer scan, but since no other MonthID property
                // carries the same number, the result stays -1.
                if (result != -1)
                    break;
            }


            if (!is_correctly)
            {
                throw new Exception("Неверный номер месяца");
            }

            return result;
        }

        /// <summary>
        /// Задание id месяца
        /// </summary>
        /// <param name="monthNum"></param>
        /// <param name="value"></param>
        public void SetMonthId(int monthNum, int value)
        {
            foreach (PropertyInfo pi in GetType().GetProperties())
            {
                //Свойства для задания id месяца
                MonthID[] attr_cicl =
                    (MonthID[])Attribute.GetCustomAttributes(pi, typeof(MonthID));

                //Перебираем все атрибуты

                foreach (MonthID month in attr_cicl)
                {
                    if (month.Number == monthNum)
                    {
                        pi.SetValue(this, value, null);
                        return;
                    }
                }
            }

            // Thrown for a month number that no Month_Id property carries.
            throw new Exception("Неверный номер месяца");
        }

        /// <summary>
        /// Код строки - первичный ключ
        /// </summary>
        public int CiclicId
        {
            get { return _CiclicId; }
            set { _CiclicId = value; }
        }

        /// <summary>
        /// Категория 
        /// </summary>
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        /// <summary>
        /// Климатическая зона
        /// </summary>
        public string ClimatZone
        {
            get { return _ClimatZone; }
            set { _ClimatZone = value; }
        }

        /// <summary>
        /// Коэффициент к/ч
        /// </summary>
        public double CoefValueWork
        {
            get { return _CoefValueWork; }
            set { _CoefValueWork = value; }
        }

        //Редактируемый сумма по всем месяцам
        public double MonthSum
        {
            get 
            {
                double summa = 0;

                for (int i = 1; i <= Month.MonthCount; i++)
                {
                    // Each month's coefficient is read through GetMonthValue, e.g. Month_1 = 2,
                    // Month_2 = 3 and all others 0 give 5; an unmatched month number in the range
                    // would throw from the getter.
                    summa += GetMonthValue(i);
                }

                return summa;
            }
            // The setter discards the value, so assigning MonthSum leaves the months unchanged.
            set { }
        }
            
        //Сами поля-свойства
        /// <summary>
        /// Редактируемый месяц циклического задания 
        /// </summary>
        [MonthValue(1)]
        public double Month_1
        {
            get { return _Month_1; }
            set { _Month_1 = value; }
        }

        /// <summary>
        /// GetMonthValue and SetMonthValue match the number in each attribute, not the property
        /// name.
        /// </summary>
        [MonthValue(2)]
        public double Month_2
        {
            get { return _Month_2; }
            set { _Month_2 = value; }
        }

        [MonthValue(3)]
        public double Month_3
        {
            get { return _Month_3; }
            set { _Month_3 = value; }
        }

        [MonthValue(4)]
        public double Month_4
        {
            get { return _Month_4; }
            set { _Month_4 = value; }
        }

        [MonthValue(5)]
        public double Month_5
        {
            get { return _Month_5; }
            set { _Month_5 = value; }
        }

        [MonthValue(6)]
        public double Month_6
        {
            get { return _Month_6; }
            set { _Month_6 = value; }
        }

        [MonthValue(7)]
        public double Month_7
        {
            get { return _Month_7; }
            set { _Month_7 = value; }
        }

        [MonthValue(8)]
        public double Month_8
        {
            get { return _Month_8; }
            set { _Month_8 = value; }
        }

        [MonthValue(9)]
        public double Month_9
        {
            get { return _Month_9; }
            set { _Month_9 = value; }
        }

        [MonthValue(10)]
        public double Month_10
        {
            get { return _Month_10; }
            set { _Month_10 = value; }
        }

        [MonthValue(11)]
        public double Month_11
        {
            get { return _Month_11; }
            set { _Month_11 = value; }
        }

        [MonthValue(12)]
        public double Month_12
        {
            get { return _Month_12; }
            set { _Month_12 = value; }
        }

        //Колонки для плана ремонтных работ
        [MonthID(1)]
        public double Month_Id_1
        {
            get { return _Month_Id_1; }
            set { _Month_Id_1 = value; }
        }

        /// <summary>
        /// GetMonthId and SetMonthId match these numbers, and because MonthID is a MonthValue, so
        /// do GetMonthValue and SetMonthValue.
        /// </summary>
        [MonthID(2)]
        public double Month_Id_2
        {
            get { return _Month_Id_2; }
            set { _Month_Id_2 = value; }
        }

        [MonthID(3)]
        public double Month_Id_3
        {
            get { return _Month_Id_3; }
            set { _Month_Id_3 = value; }
        }

        [MonthID(4)]
        public double Month_Id_4
        {
            get { return _Month_Id_4; }
            set { _Month_Id_4 = value; }
        }

        [MonthID(5)]
        public double Month_Id_5
        {
            get { return _Month_Id_5; }
            set { _Month_Id_5 = value; }
        }

        [MonthID(6)]
        public double Month_Id_6
        {
            get { return _Month_Id_6; }
            set { _Month_Id_6 = value; }
        }

        [MonthID(7)]
        public double Month_Id_7
        {
            get { return _Month_Id_7; }
            set { _Month_Id_7 = value; }
        }

        [MonthID(8)]
        public double Month_Id_8
        {
            get { return _Month_Id_8; }
            set { _Month_Id_8 = value; }
        }

        [MonthID(9)]
        public double Month_Id_9
        {
            get { return _Month_Id_9; }
            set { _Month_Id_9 = value; }
        }

        [MonthID(10)]
        public double Month_Id_10
        {
            get { return _Month_Id_10; }
            set { _Month_Id_10 = value; }
        }

        [MonthID(11)]
        public double Month_Id_11
        {
            get { return _Month_Id_11; }
            set { _Month_Id_11 = value; }
        }

        [MonthID(12)]
        public double Month_Id_12
        {
            get { return _Month_Id_12; }
            set { _Month_Id_12 = value; }
        }
    }
}
