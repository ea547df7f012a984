/*
 * Lets the user pick a road, then an object, and prepares a form that divides that object into two
 * parts at a kilometre point. Changing the road clears the object choice and hides both panels.
 * Choosing an object shows the panels, bounds the point to the object's BEGKM to ENDKM range and
 * pre-fills the names and codes of the two parts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.DataModels;
using ArmSADIS.Classes.Temporary;
using System.Data.SqlClient;
using ArmSADIS.Classes;

namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class SeparateObjects : Page
    {
        #region Методы: События страницы
        #region void Page_Load(object sender, EventArgs e)
        /// <summary>
        /// Загрузка страницы
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion

        #region Методы: События управляющих элементов
        #region void ComboBox_RoadsSelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при выборе объекта управления из выпадающего списка
        /// </summary>
        protected void ComboBox_RoadsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 clears the object selection, so the panels stay hidden until an object is
            // chosen again.
            ComboBox_Objects.SelectedIndex = -1;
            RoundPanelInfo.Visible = false;
            RoundPanelSeparate.Visible = false;
        }
        #endregion

        #region void ComboBox_ObjectsSelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при выборе объекта из выпадающего списка
        /// </summary>
        protected void ComboBox_ObjectsSelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selected item the GetValue calls below would have nothing to read, so the
            // panels are left as they are.
            if (ComboBox_Objects.SelectedIndex < 0) return;

            RoundPanelInfo.Visible = true;
            RoundPanelSeparate.Visible = true;

            SpinEdit_PointKm.MinValue = Convert.ToDecimal(ComboBox_Objects.SelectedItem.GetValue("BEGKM"));
            SpinEdit_PointKm.MaxValue = Convert.ToDecimal(ComboBox_Objects.SelectedItem.GetValue("ENDKM"));
            // The point starts at the middle of the range. For BEGKM 10 and ENDKM 30 this gives 10
            // + (30 - 10) / 2 = 20.
            SpinEdit_PointKm.Value = SpinEdit_PointKm.MinValue + (SpinEdit_PointKm.MaxValue - SpinEdit_PointKm.MinValue) / 2;

            // Names get a space before the suffix but codes do not. Name "X" becomes "X (1)" and
            // "X (2)", and code "K" becomes "K(1)" and "K(2)".
            TextBox_NameObject1.Text = String.Format("{0} (1)", ComboBox_Objects.SelectedItem.GetValue("N_OBJECT"));
            TextBox_NameObject2.Text = String.Format("{0} (2)", ComboBox_Objects.SelectedItem.GetValue("N_OBJECT"));

            TextBox_CodeObject1.Text = String.Format("{0}(1)", ComboBox_Objects.SelectedItem.GetValue("CODE"));
            TextBox_CodeObject2.Text = String.Format("{0}(2)", ComboBox_Objects.SelectedItem.GetValue("CODE"));
        }
        #endregion

        #region void Button_SeparateObject_Click(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при нажатии на кнопку выполнения разделения объекта
        /// </summary>
        protected void Button_SeparateObject_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion
    }
}
