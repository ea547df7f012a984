/*
 * Page helpers built from DevExpress controls. LoadDeleteHandler adds a modal confirmation popup
 * for a grid. It links the grid's custom button callback to the popup's OK and Cancel buttons
 * through a session entry keyed by the grid's ID. refreshNotification counts a user's unread
 * messages in the model database and writes the count into a hyperlink's text.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxPopupControl;
using Resources;

namespace ArmSADIS.Classes.Temporary
{
    /// <summary>
    /// Диалоги страниц: подтверждение удаления строки таблицы и счетчик новых сообщений.
    /// </summary>
    public static class DialogManager
    {
        /// <summary>
        /// Кнопка "del" таблицы открывает окно подтверждения; "ОК" удаляет строку через источник данных таблицы.
        /// Вызывается при каждой загрузке страницы, чтобы окно и его кнопки существовали к обработке событий.
        /// </summary>
        public static void LoadDeleteHandler(Page page, PlaceHolder placeHolder, ASPxGridView grid)
        {
            // One session key per grid: a grid with ID "gridUsers" keeps its pending row under
            // "gridUsers_DeleteRowIndex", so two grids on one page do not share a pending
            // deletion.
            string rowKey = grid.ID + "_DeleteRowIndex";
            var popup = new ASPxPopupControl
            {
                ID = grid.ID + "_DeleteDialog",
                HeaderText = ResourceDialogs.DialogManager_MakeNotificationDialog_Conformation,
                Modal = true
            };
            var content = new PopupControlContentControl();
            popup.ContentCollection.Add(content);
            content.Controls.Add(new LiteralControl("<p>Удалить выбранную запись?</p>"));
            var ok = new ASPxButton { ID = grid.ID + "_DeleteOk", Text = ResourceDialogs.DialogManager_MakeNotificationDialog_ОК };
            var cancel = new ASPxButton { ID = grid.ID + "_DeleteCancel", Text = ResourceDialogs.DialogManager_MakeConformationDialog_Cancel };
            content.Controls.Add(ok);
            content.Controls.Add(cancel);
            placeHolder.Controls.Add(popup);

            grid.CustomButtonCallback += (sender, e) =>
            {
                // Both the shared "del" button and one named after the grid (ID plus
                // "DeleteButton", with no underscore) open the dialog; any other custom button is
                // ignored here.
                if (e.ButtonID != "del" && e.ButtonID != grid.ID + "DeleteButton") return;
                // Keeps the row between the callback and the later OK postback. It is the row's
                // visible index in the grid at that moment, not a data key.
                page.Session[rowKey] = e.VisibleIndex;
                popup.ShowOnPageLoad = true;
            };
            ok.Click += (sender, e) =>
            {
                popup.ShowOnPageLoad = false;
                // With no stored index, for example after the session expired or after a second
                // OK, nothing is deleted.
                if (page.Session[rowKey] == null) return;
                grid.DeleteRow(Convert.ToInt32(page.Session[rowKey]));
                // Removed after the delete so that a repeated OK finds no index and does nothing.
                page.Session.Remove(rowKey);
            };
            cancel.Click += (sender, e) =>
            {
                popup.ShowOnPageLoad = false;
                page.Session.Remove(rowKey);
            };
        }

        /// <summary>
        /// Число непрочитанных сообщений пользователя в тексте ссылки на почту.
        /// </summary>
        public static void refreshNotification(int userIndex, ASPxHyperLink link)
        {
            using (var connection = GeneratorDbControls.GetConnectionSmetaDBModel())
            using (var command = new SqlCommand(ResourceQueryes.Messages_SelectNewMessage, connection))
            {
                command.Parameters.AddWithValue("@C_USER", userIndex);
                connection.Open();
                // Convert.ToInt32 turns a null scalar into 0, so an empty result shows the plain
                // "Сообщения" caption.
                int count = Convert.ToInt32(command.ExecuteScalar());
                link.Text = count > 0 ? string.Format("Новые сообщения ({0})", count) : "Сообщения";
            }
        }
    }
}
