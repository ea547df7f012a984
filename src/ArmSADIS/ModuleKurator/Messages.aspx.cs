/*
 * Runs a messaging page on which the logged-in user, identified by an integer id in session,
 * reads, writes, replies to, drafts, archives and marks messages as favorite. A menu switches a
 * multi-view between five grids (inbox, outbox, drafts, archive, favorites), and most handlers act
 * on the focused row of whichever grid is active, found through getActiveGrid and getValueEx.
 * Composing uses one popup whose behaviour depends on a mode code kept in session. The handler
 * that opens the popup stores the mode, and on a later postback the send and save handlers read it
 * back to pick the SQL text and its parameters. Reading uses a second popup that also stores a
 * mode, which the sender-info button reads later. Each database call opens its own connection from
 * the SmetaDBConnectionString setting and reports failure through a shared notification popup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Threading;
using DevExpress.Web.ASPxEditors;

namespace ArmSADIS.ModuleKurator
{
    public partial class Messages : System.Web.UI.Page
    {
        /// <summary>
        /// Session keys: the view index that was active before composing, the current user's
        /// integer id (missing or 0 means not logged in), and the compose mode code.
        /// </summary>
        const string LatestMenuItem = "LatestMenuItem";
        const string CurrentUserIndex = "CurrentUserIndex";
        const string MessageMode = "MessageMode";
        /// <summary>
        /// Captions for the favorite and archive toggle buttons in the read popup.
        /// showExpandedMessageWindow and the favorite toggle handler choose between each pair from
        /// the row's MARK_FAVORITE and MARK_ARCHIVE values.
        /// </summary>
        const string BtnTextMakeFavorite = "Отметить как Избранное";
        const string BtnTextPullOffFavorite = "Снять метку Избранное";
        const string BtnTextMakeArchive = "Переместить в Архив";
        const string BtnTextPullOffArchive = "Вернуть во Входящие";
        /// <summary>
        /// Column names of the message id and the sender's user id in the grids' data.
        /// SESSION_PARENT_INDEX is the session key holding the id of the message being replied to.
        /// </summary>
        const string MESSAGE_INDEX = "C_MESSAGE";
        const string SENDER_INDEX = "C_SENDER";
        const string SESSION_PARENT_INDEX = "SESSION_PARENT_INDEX";
        /// <summary>
        /// Mode codes stored in Session[MessageMode]. They are powers of two, but the code only
        /// compares them for equality, so one code is stored at a time. New, Edit and Reply belong
        /// to the compose popup, ReadOnly shows a sent message in that popup, and the three Open
        /// codes record which grid the read popup was opened from.
        /// </summary>
        const int MessageModeNew = 1;
        const int MessageModeEdit = 2;
        const int MessageModeReadOnly = 4;
        const int MessageModeOpen = 8;
        const int MessageModeOpenFavorite = 16;
        const int MessageModeOpenArchive = 32;
        const int MessageModeReply = 64;
        /// <summary>
        /// Header captions for the compose popup, chosen in showMessageWindow.
        /// </summary>
        const string MessageHeaderTextNew = "Новое письмо";
        const string MessageHeaderTextReply = "Ответ на письмо";
        const string MessageHeaderTextDraft = "Черновик";
        const string MessageHeaderTextReadOnly = "Письмо";
        /// <summary>
        /// Which grid the read popup is opened from. showExpandedMessageWindow maps each value to
        /// an Open mode code and to the state of the favorite button.
        /// </summary>
        private enum messageMode
        {
            MmInboxOpen,
            MmFavoriteOpen,
            MmArchiveOpen
        }
        /// <summary>
        /// Обработка загрузки компонентов
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The user id is checked only on the first request, not on postbacks. A missing or
            // zero id redirects to the forms login page, and the response is ended so that nothing
            // else is rendered.
            if (!IsPostBack)
            {
                int currentUser = Convert.ToInt32(Session[CurrentUserIndex]);
                if (currentUser == 0)
                {
                    FormsAuthentication.RedirectToLoginPage();
                    Response.End();
                }
            }
            // Callbacks raised by the user-info popup are held for one second before the page
            // continues.
            if (pcUserInfo.IsCallback)
            {
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Обработка выбора элемнта меню
        /// </summary>
        protected void asPxMenu2ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            //Выбор элмента "Написать письмо"
            int selMenuItem = ASPxMenu2.SelectedItem.VisibleIndex;
            // The last visible menu item is the compose command. Every other item's visible index
            // is used directly as the view index, so menu order must match the view order in
            // getActiveGrid (0 inbox through 4 favorites).
            if (selMenuItem == ASPxMenu2.Items.Count - 1)
            {
                showMessageWindow(MessageModeNew);
                clearMessageInput();
                // The view shown before composing is kept in session. The parent id is cleared so
                // that a new letter is not sent or saved with a stale reply link.
                Session[LatestMenuItem] = mvMain.ActiveViewIndex;
                Session[MessageMode] = MessageModeNew;
                Session[SESSION_PARENT_INDEX] = null;
            }
                //Выбор иного элмента меню
            else
            {
                lMainTitle.Text = "Обмен сообщениями (" + ASPxMenu2.SelectedItem.Text + ")";
                mvMain.ActiveViewIndex = selMenuItem;
                // The grid rebound here is the one getActiveGrid returns for the view index just
                // set, so the newly shown list loads its rows.
                getActiveGrid().DataBind();
            }
        }
        /// <summary>
        /// Обработка отправки сообщения
        /// </summary>
        protected void btnSendMessageOnClick(object sender, EventArgs e)
        {
            //Инициализация идентификатора адрессата
            int receiver = -1;
            // In the New, Reply and Edit modes the receiver comes from the combo box. In any other
            // mode it comes from the focused draft row, and a DBNull receiver leaves -1.
            if (getMessageMode() != MessageModeNew && getMessageMode() != MessageModeReply && getMessageMode() != MessageModeEdit)
            {
                if (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER") !=
                    System.DBNull.Value)
                {
                    receiver = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER"));
                }
            }
            else
            {
                // An unselected combo box gives -1, which stops the send below.
                receiver = cbReceiver.SelectedItem == null ? -1 : Convert.ToInt32(cbReceiver.SelectedItem.Value);
            }
            // Sending requires a receiver. With none, the confirmation popup is shown and nothing
            // is written.
            if (receiver == -1)
            {
                pcConformation.ShowOnPageLoad = true;
                return;
            }
            //Отправка письма
            using (SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    Connection.Open();
                    string commandText;
                    // New uses the send-mail query and Reply the send-reply query. Any other mode,
                    // Edit included, uses the send-draft query, which also receives @MESSAGE below
                    // to identify the existing draft row.
                    switch (getMessageMode())
                    {
                        case MessageModeNew :
                            commandText = Resources.ResourceQueryes.Messages_SendMail;
                            break;
                        case MessageModeReply :
                            commandText = Resources.ResourceQueryes.Messages_SendReply;
                            break;
                        default:
                            commandText = Resources.ResourceQueryes.Messages_SendDraft;
                            break;
                    }
                    using (SqlCommand Command = new SqlCommand(commandText, Connection))
                    {
                        // The draft id is read from the focused row of gvDraft, so that grid's
                        // focus must still be on the draft opened by btnEditDraftOnClick.
                        if (getMessageMode() != MessageModeNew && getMessageMode() != MessageModeReply)
                        {
                            Command.Parameters.Add(new SqlParameter("@MESSAGE", SqlDbType.Int));
                            Command.Parameters["@MESSAGE"].Value = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX));
                        }
                        Command.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        Command.Parameters["@C_SENDER"].Value = getSenderIndex();
                        Command.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        Command.Parameters["@C_RECEIVER"].Value = receiver;
                        Command.Parameters.Add(new SqlParameter("@N_SUBJECT", SqlDbType.NText));
                        // A null text value is sent as database NULL. An empty box sends an empty
                        // string, not NULL.
                        Command.Parameters["@N_SUBJECT"].Value = tbSubject.Text ?? (object)DBNull.Value;
                        Command.Parameters.Add(new SqlParameter("@N_MESSAGE", SqlDbType.NText));
                        Command.Parameters["@N_MESSAGE"].Value = tbMessage.Text ?? (object)DBNull.Value;
                        // One timestamp feeds every date parameter, so the creation, sent and
                        // last-edit times written by one send are identical.
                        DateTime dt = DateTime.Now;
                        // Only the New and Reply queries receive a creation date. The draft query
                        // gets the sent and last-edit dates only.
                        if (getMessageMode() == MessageModeNew || getMessageMode() == MessageModeReply)
                        {
                            Command.Parameters.Add(new SqlParameter("@DATE_CREATE", SqlDbType.DateTime));
                            Command.Parameters["@DATE_CREATE"].Value = dt;
                        }
                        if (getMessageMode() == MessageModeReply)
                        {
                            Command.Parameters.Add(new SqlParameter("@C_PARENT", SqlDbType.Int));
                            // The parent id stored by btnMessageReply_Click is read back here. A
                            // missing session value converts to 0.
                            Command.Parameters["@C_PARENT"].Value = Convert.ToInt32(Session[SESSION_PARENT_INDEX]);
                        }
                        // Sent and last-edit dates are passed in every mode.
                        Command.Parameters.Add(new SqlParameter("@DATE_SENT", SqlDbType.DateTime));
                        Command.Parameters["@DATE_SENT"].Value = dt;
                        Command.Parameters.Add(new SqlParameter("@DATE_LATEST_EDIT", SqlDbType.DateTime));
                        Command.Parameters["@DATE_LATEST_EDIT"].Value = dt;
                        Command.ExecuteNonQuery();
                    }
                    // On success both popups close, the form is cleared and the active grid is
                    // rebound so the change shows in the current list.
                    DialogText.Text = "Сообщение отправлено.";
                    pcNotification.ShowOnPageLoad = true;
                    pcNewMessage.ShowOnPageLoad = false;
                    pcConformation.ShowOnPageLoad = false;
                    clearMessageInput();
                    //Перезагружаем данные в таблице
                    getActiveGrid().DataBind();
                }
                catch (Exception)
                {
                    DialogText.Text = "Не удалось отправить сообщение.";
                    pcNotification.ShowOnPageLoad = true;
                    pcConformation.ShowOnPageLoad = false;
                    // On failure the stored parent id is cleared and the input fields are left as
                    // typed.
                    Session[SESSION_PARENT_INDEX] = null;
                }
            }
        }
        /// <summary>
        /// Возвращает индекс текущего пользователя (отправителя)
        /// </summary>
        private int getSenderIndex()
        {
            // Returns 0 when the session holds no user id, because Convert.ToInt32 maps null to 0.
            return Convert.ToInt32(Session[CurrentUserIndex]);
        }
        /// <summary>
        /// Возвращает текущий режим работы с письмом
        /// </summary>
        private int getMessageMode()
        {
            // Returns 0 when no mode is stored. 0 matches none of the mode constants, so the send
            // and save handlers take their default branches.
            return Convert.ToInt32(Session[MessageMode]);
        }
        /// <summary>
        /// Обработка закрытия popup окна подтверждения
        /// </summary>
        protected void btnConfirmCancelClick(object sender, EventArgs e)
        {
            pcConformation.ShowOnPageLoad = false;
        }
        /// <summary>
        /// Обработка кнопки "Сохранить в черновиках"
        /// </summary>
        protected void btnSaveMessageClick(object sender, EventArgs e)
        {
            using (SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    //Создаем подключение к БД
                    Connection.Open();
                    string commandText;
                    // New and Reply insert a new draft row, and Reply also records @C_PARENT. Any
                    // other mode runs the update-draft query.
                    switch (getMessageMode())
                    {
                        case MessageModeNew:
                            commandText = Resources.ResourceQueryes.Messages_InsertDraft;
                            break;
                        case MessageModeReply:
                            commandText = Resources.ResourceQueryes.Messages_InsertReplyDraft;
                            break;
                        default:
                            commandText = Resources.ResourceQueryes.Messages_UpdateDraft;
                            break;
                    }
                    using (SqlCommand Command = new SqlCommand(commandText, Connection))
                    {
                        // Only Edit mode passes @MESSAGE, taken from the focused row of gvDraft.
                        if (getMessageMode() == MessageModeEdit)
                        {
                            Command.Parameters.Add(new SqlParameter("@MESSAGE", SqlDbType.Int));
                            Command.Parameters["@MESSAGE"].Value = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX));
                        }
                        Command.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        Command.Parameters["@C_SENDER"].Value = getSenderIndex();
                        Command.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        // Unlike sending, saving allows no receiver: an empty combo box stores
                        // NULL.
                        Command.Parameters["@C_RECEIVER"].Value = cbReceiver.SelectedItem == null ? (object)DBNull.Value : Convert.ToInt32(cbReceiver.SelectedItem.Value);
                        Command.Parameters.Add(new SqlParameter("@N_SUBJECT", SqlDbType.NText));
                        Command.Parameters["@N_SUBJECT"].Value = tbSubject.Text ?? (object)DBNull.Value;
                        Command.Parameters.Add(new SqlParameter("@N_MESSAGE", SqlDbType.NText));
                        Command.Parameters["@N_MESSAGE"].Value = tbMessage.Text ?? (object)DBNull.Value;
                        if (getMessageMode() == MessageModeReply)
                        {
                            Command.Parameters.Add(new SqlParameter("@C_PARENT", SqlDbType.Int));
                            Command.Parameters["@C_PARENT"].Value = Convert.ToInt32(Session[SESSION_PARENT_INDEX]);
                        }
                        DateTime dt = DateTime.Now;
                        // A creation date is sent only when a row is inserted. Every save
                        // refreshes the last-edit date.
                        if (getMessageMode() == MessageModeNew || getMessageMode() == MessageModeReply)
                        {
                            Command.Parameters.Add(new SqlParameter("@DATE_CREATE", SqlDbType.DateTime));
                            Command.Parameters["@DATE_CREATE"].Value = dt;
                        }
                        Command.Parameters.Add(new SqlParameter("@DATE_LATEST_EDIT", SqlDbType.DateTime));
                        Command.Parameters["@DATE_LATEST_EDIT"].Value = dt;
                        Command.ExecuteNonQuery();
                    }
                    DialogText.Text = "Сообщение сохранено в черновиках.";
                    pcNotification.ShowOnPageLoad = true;
                    pcNewMessage.ShowOnPageLoad = false;
                    pcConformation.ShowOnPageLoad = false;
                    // Only the draft grid is rebound here, whichever view is active.
                    clearMessageInput();
                    //Перезагружаем данные в таблице
                    gvDraft.DataBind();
                }
                catch (Exception)
                {
                    DialogText.Text = "Не удалось сохранить сообщение.";
                    pcNotification.ShowOnPageLoad = true;
                    pcConformation.ShowOnPageLoad = false;
                }
            }
        }
        /// <summary>
        /// Очищает поля panel1 popup окна отправки пиьма
        /// </summary>
        private void clearMessageInput()
        {
            // Resets the combo selection and both text boxes. Callers that prefill the form call
            // this first, because calling it afterwards would erase their values.
            cbReceiver.SelectedItem = null;
            tbSubject.Text = string.Empty;
            tbMessage.Text = string.Empty;
        }
        /// <summary>
        /// Обработка кнопки "Ок" (Закрытие popup окна уведомления)
        /// </summary>
        protected void btnOkClick(object sender, EventArgs e)
        {
            // Closing the notification also clears the compose fields.
            pcNotification.ShowOnPageLoad = false;
            clearMessageInput();
        }
        /// <summary>
        /// Обработка кэлбэка
        /// </summary>
        protected void asPxCallback1Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
        }
        /// <summary>
        /// Обработка кнопки "Удалить черновик"
        /// </summary>
        protected void btnRemoveDraftOnClick(object sender, EventArgs e)
        {
            // A null id means no row is focused in gvDraft, so nothing is deleted.
            if (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX) == null) return;
            using (SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    Connection.Open();
                    // The delete is written inline instead of coming from the resource queries,
                    // and it removes the row by message id alone.
                    using (SqlCommand Command = new SqlCommand("DELETE FROM [D_MESSAGE] WHERE [C_MESSAGE] = @index", Connection))
                    {
                        Command.Parameters.Add(new SqlParameter("@index", SqlDbType.Int));
                        Command.Parameters["@index"].Value = gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX);
                        Command.ExecuteNonQuery();
                    }
                    DialogText.Text = "Черновик удален.";
                    pcNotification.ShowOnPageLoad = true;
                    pcNewMessage.ShowOnPageLoad = false;
                    clearMessageInput();
                    //Перезагружаем данные в таблице
                    gvDraft.DataBind();
                }
                catch (Exception)
                {
                    DialogText.Text = "Не удалось удалить черновик.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }
        /// <summary>
        /// Opens the focused draft in the compose popup in Edit mode and copies its receiver,
        /// subject and text into the form. The form is cleared before it is filled. A DBNull
        /// receiver leaves the combo unselected. Otherwise each item's value is compared as an
        /// integer, and the first match is selected; with no match nothing is selected.
        /// </summary>
        protected void btnEditDraftOnClick(object sender, EventArgs e)
        {
            if (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX) == null) return;
            showMessageWindow(MessageModeEdit);
            clearMessageInput();
            Session[MessageMode] = MessageModeEdit;
            int receiver = -1;
            if (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER") !=
                System.DBNull.Value)
            {
                receiver = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER"));
            }
            // Convert.ToString turns DBNull into an empty string, so an empty subject or text
            // loads as a blank box.
            string subject = Convert.ToString(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "N_SUBJECT"));
            string messsage = Convert.ToString(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "N_MESSAGE"));
            if (receiver != -1)
            {
                foreach (ListEditItem item in cbReceiver.Items)
                {
                    if (Convert.ToInt32(item.Value) == receiver)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
            tbSubject.Text = subject;
            tbMessage.Text = messsage;
        }
        /// <summary>
        /// Отображение окна нового письма
        /// </summary>
        /// <param name="mode">Режим (новое письмо/редактирование/открытие непосланного письма)</param>
        private void showMessageWindow(int mode)
        {
            // Reply differs from New only in locking the receiver combo, and ReadOnly locks every
            // field and both buttons. A mode not listed here leaves the controls in their current
            // state, but the popup is still shown.
            switch (mode)
            {
                case MessageModeNew :
                    pcNewMessage.HeaderText = MessageHeaderTextNew;
                    cbReceiver.Enabled = true;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                case MessageModeReply:
                    pcNewMessage.HeaderText = MessageHeaderTextReply;
                    cbReceiver.Enabled = false;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                case MessageModeEdit :
                    pcNewMessage.HeaderText = MessageHeaderTextDraft;
                    cbReceiver.Enabled = true;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                case MessageModeReadOnly:
                    pcNewMessage.HeaderText = MessageHeaderTextReadOnly;
                    cbReceiver.Enabled = false;
                    tbSubject.ReadOnly = true;
                    tbMessage.ReadOnly = true;
                    btnSaveMessage.Enabled = false;
                    btnSendMessage.Enabled = false;
                    break;
            }
            pcNewMessage.ShowOnPageLoad = true;
        }
        /// <summary>
        /// Отображение окна просмотра письма
        /// </summary>
        /// <param name="messageMode"></param>
        private void showExpandedMessageWindow(messageMode messageMode)
        {
            // The stored Open code is what btnSenderInfoClick later uses to pick the grid that
            // holds the sender id. The favorite button is disabled when the message is opened from
            // the favorites grid.
            switch (messageMode)
            {
                case messageMode.MmInboxOpen:
                    btnMoveToFavorite.Enabled = true;
                    btnMoveToFavorite.Cursor = "pointer";
                    Session[MessageMode] = MessageModeOpen;
                    break;
                case messageMode.MmFavoriteOpen:
                    btnMoveToFavorite.Enabled = false;
                    btnMoveToFavorite.Cursor = "default";
                    Session[MessageMode] = MessageModeOpenFavorite;
                    break;
                case messageMode.MmArchiveOpen:
                    btnMoveToFavorite.Enabled = true;
                    btnMoveToFavorite.Cursor = "pointer";
                    Session[MessageMode] = MessageModeOpenArchive;
                    break;
            }
            var activeGrid = getActiveGrid();
            // Captions come from the focused row of the active grid. A flag of 1 gives the
            // pull-off caption, and any other value, or a missing one, gives the make-favorite or
            // move-to-archive caption.
            if (activeGrid != null)
            {
                object markArchive = getValueEx("MARK_ARCHIVE");
                if (markArchive != null)
                {
                    btnMoveToArchive.Text = Convert.ToInt32(markArchive) == 1 ? BtnTextPullOffArchive : BtnTextMakeArchive;
                }
                else
                {
                    btnMoveToArchive.Text = BtnTextMakeArchive; 
                }
                object markFavorite = getValueEx("MARK_FAVORITE");
                if (markFavorite != null)
                {
                    btnMoveToFavorite.Text = Convert.ToInt32(markFavorite) == 1 ? BtnTextPullOffFavorite : BtnTextMakeFavorite;
                }
                else
                {
                    btnMoveToFavorite.Text = BtnTextMakeFavorite; 
                }
            }
            // The read fields are emptied here, and each caller fills them after this returns.
            tbSender.Text = string.Empty;
            tbSubject2.Text = string.Empty;
            tbMessage2.Text = string.Empty;
            pcReadMessage.HeaderText = MessageHeaderTextReadOnly;
            pcReadMessage.ShowOnPageLoad = true;
        }
        protected void gvDraftCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
        }
        #region gvOutbox Event Handlers
        /// <summary>
        /// Shows the focused outbox message in the compose popup with every field and button
        /// locked. Receiver, subject and text are loaded the same way as in btnEditDraftOnClick,
        /// but from gvOutbox.
        /// </summary>
        protected void btnReadOnlyMailOnClick(object sender, EventArgs e)
        {
            if (gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, MESSAGE_INDEX) == null) return;
            showMessageWindow(MessageModeReadOnly);
            clearMessageInput();
            Session[MessageMode] = MessageModeEdit;
            int receiver = -1;
            if (gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "C_RECEIVER") != System.DBNull.Value)
            {
                receiver = Convert.ToInt32(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "C_RECEIVER"));
            }
            string subject = Convert.ToString(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "N_SUBJECT"));
            string messsage = Convert.ToString(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "N_MESSAGE"));
            if (receiver != -1)
            {
                foreach (ListEditItem item in cbReceiver.Items)
                {
                    if (Convert.ToInt32(item.Value) == receiver)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
            tbSubject.Text = subject;
            tbMessage.Text = messsage;
        }
        /// <summary>
        /// Fills the TITLE column with the bold subject followed by the start of the text. Other
        /// columns keep their default text. The inbox, favorites and archive grids use identical
        /// handlers.
        /// </summary>
        protected void gvOutboxCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }
        /// <summary>
        /// Формирует краткий заголовок письма (тема жирным и начало текста)
        /// </summary>
        private static string formatTitle(string subject, string message)
        {
            // A null or empty subject is shown as a fixed placeholder.
            string title = string.IsNullOrEmpty(subject) ? "(без темы)" : subject;
            string body = message ?? string.Empty;
            // When subject and text together exceed 72 characters, the title is cut and an
            // ellipsis is added. For example, a 10-character subject with a 100-character text
            // keeps 60 text characters. A subject of 70 or more characters keeps its first 70 and
            // drops the text.
            if (title.Length + body.Length > 72)
            {
                if (title.Length >= 70)
                {
                    title = title.Substring(0, 70);
                    body = string.Empty;
                }
                else
                {
                    // The cut length never exceeds the text length. Reaching this line means
                    // body.Length is greater than 72 - title.Length, so it is at least 73 -
                    // title.Length.
                    body = body.Substring(0, 70 - title.Length);
                }
                // Subject and text are HTML-encoded, so the only markup in the result is the bold
                // wrapper added here.
                return "<b>" + HttpUtility.HtmlEncode(title) + "</b> " + HttpUtility.HtmlEncode(body) + "…";
            }
            return "<b>" + HttpUtility.HtmlEncode(title) + "</b> " + HttpUtility.HtmlEncode(body);
        }
        #endregion
        #region gvInbox Event Handlers
        protected void gvInboxCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }
        /// <summary>
        /// Rows whose UNREAD value is 1 are drawn black, and all other rows are drawn gray.
        /// </summary>
        protected void gvInboxHtmlRowPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableRowEventArgs e)
        {
            int state = Convert.ToInt32(e.GetValue("UNREAD"));
            e.Row.ForeColor = state == 1 ? System.Drawing.Color.Black : System.Drawing.Color.Gray;
        }
        #endregion
        protected void btnOpenMailOnClick(object sender, EventArgs e)
        {
            // Values come from the focused row of whichever grid is active.
            object messageIndex = getValueEx(MESSAGE_INDEX);
            if (messageIndex == null) return;
            // The message is marked read before the popup opens. That call rebinds gvInbox, so the
            // row's colour updates.
            makeMasseageRead(Convert.ToInt32(messageIndex));
            showExpandedMessageWindow(messageMode.MmInboxOpen);
            // SENDER is used here as display text. The sender's id column C_SENDER is what the
            // info and reply buttons use.
            string senderName = Convert.ToString(getValueEx("SENDER"));
            string subject = Convert.ToString(getValueEx("N_SUBJECT"));
            string message = Convert.ToString(getValueEx("N_MESSAGE"));
            tbSender.Text = senderName;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }

        /// <summary>
        /// Blanks the five labels of the user-info popup so that values from a previous lookup do
        /// not remain.
        /// </summary>
        private void clearUserInfo()
        {
            lUserInfoSecondName.Text = string.Empty;
            lUserInfoFirstName.Text = string.Empty;
            lUserInfoFatherName.Text = string.Empty;
            lUserInfoDepartmentName.Text = string.Empty;
            lUserInfoPostName.Text = string.Empty;
        }
        /// <summary>
        /// Отмечает письмом как прочитанное
        /// </summary>
        /// <param name="messageIndex">Индекс письма</param>
        private void makeMasseageRead(int messageIndex)
        {
            // Runs the set-read query for one message id and then rebinds the inbox grid. Errors
            // are shown in the notification popup and are not rethrown.
            using (SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    //Создаем подключение к БД
                    Connection.Open();
                    using (SqlCommand Command = new SqlCommand(Resources.ResourceQueryes.Messages_SetRead, Connection))
                    {
                        Command.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        Command.Parameters["@lParam"].Value = messageIndex;
                        Command.ExecuteNonQuery();
                        //Перезагружаем данные в таблице
                        gvInbox.DataBind();
                    }
                }
                catch (Exception)
                {
                    DialogText.Text = "Не удалось сообщить о прочтении письма.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }
        /// <summary>
        /// Помечает/изымает письмо как избранное
        /// </summary>
        /// <param name="messageIndex">Индекс письма</param>
        /// <param name="favoriteState">True - помечает как избранное; False - убирает пометку</param>
        private void makeMassageFavorite(int messageIndex, bool favoriteState)
        {
            using (SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    Connection.Open();
                    // The flag chooses between the mark and unmark queries, and both take the
                    // message id as @lParam. Only gvInbox is rebound afterwards.
                    string commandText = favoriteState
                        ? Resources.ResourceQueryes.Messages_MakeFavoriteMark
                        : Resources.ResourceQueryes.Messages_PullOffFavoriteMark;
                    using (SqlCommand Command = new SqlCommand(commandText, Connection))
                    {
                        Command.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        Command.Parameters["@lParam"].Value = messageIndex;
                        Command.ExecuteNonQuery();
                        //Перезагружаем данные в таблице
                        gvInbox.DataBind();
                    }
                }
                catch (Exception)
                {
                    DialogText.Text = "Не удалось изменить статус письма.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }
        /// <summary>
        /// Помечает/изымает письмо как сообщение Архива
        /// </summary>
        /// <param name="messageIndex">Индекс письма</param>
        /// <param name="archiveState">True - помечает как сообщение архива; False - убирает пометку</param>
        private void makeMassageArchive(int messageIndex, bool archiveState)
        {
            using (SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    Connection.Open();
                    // Follows the same pattern as makeMassageFavorite but rebinds no grid;
                    // btnMoveToArchiveOnClick rebinds the active grid itself.
                    string commandText = archiveState
                        ? Resources.ResourceQueryes.Messages_MakeArchiveMessage
                        : Resources.ResourceQueryes.Messages_PullOfArchiveMesaage;
                    using (SqlCommand Command = new SqlCommand(commandText, Connection))
                    {
                        Command.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        Command.Parameters["@lParam"].Value = messageIndex;
                        Command.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                    DialogText.Text = "Не удалось изменить статус письма.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }
        /// <summary>
        /// Loads the sender of the open message into the user-info popup. The session mode set by
        /// showExpandedMessageWindow picks the grid to read: inbox, favorites or archive. Any other
        /// mode leaves userIndex at -1, and that value is still passed to the query.
        /// </summary>
        protected void btnSenderInfoClick(object sender, EventArgs e)
        {
            int userIndex = -1;
            switch (getMessageMode())
            {
                case MessageModeOpen:
                    userIndex = Convert.ToInt32(gvInbox.GetRowValues(gvInbox.FocusedRowIndex, SENDER_INDEX));
                    break;
                case MessageModeOpenFavorite:
                    userIndex = Convert.ToInt32(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, SENDER_INDEX));
                    break;
                case MessageModeOpenArchive:
                    userIndex = Convert.ToInt32(gvArchive.GetRowValues(gvArchive.FocusedRowIndex, SENDER_INDEX));
                    break;
            }
            DataTable dataTable = new DataTable();
            using (SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                using (SqlDataAdapter userDataAdapter = new SqlDataAdapter(Resources.ResourceQueryes.SelectUserByIndex, Connection))
                {
                    userDataAdapter.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    userDataAdapter.SelectCommand.Parameters["@lParam"].Value = userIndex;
                    userDataAdapter.Fill(dataTable);
                }
            }
            // The labels are cleared before they are filled. With no matching row the method
            // returns without showing the popup.
            clearUserInfo();
            if (dataTable.Rows.Count == 0) return;
            lUserInfoSecondName.Text = Convert.ToString(dataTable.Rows[0]["NAME1"]);
            lUserInfoFirstName.Text = Convert.ToString(dataTable.Rows[0]["NAME2"]);
            lUserInfoFatherName.Text = Convert.ToString(dataTable.Rows[0]["NAME3"]);
            lUserInfoDepartmentName.Text = Convert.ToString(dataTable.Rows[0]["DEPARTMENT"]);
            lUserInfoPostName.Text = Convert.ToString(dataTable.Rows[0]["POST"]);
            pcUserInfo.ShowOnPageLoad = true;
        }
        protected void asPxButton2Click(object sender, EventArgs e)
        {
            pcReadMessage.ShowOnPageLoad = false;
        }
        /// <summary>
        /// Toggles the favorite flag of the focused message: a current MARK_FAVORITE of 1 is
        /// unmarked, and any other value is marked. The local markFavorite holds the message id,
        /// not the flag. The flag is read again after the update to set the caption.
        /// </summary>
        protected void btnMoveToFavoriteOnClick(object sender, EventArgs e)
        {
            object markFavorite = getValueEx(MESSAGE_INDEX);
            if (markFavorite == null) return;
            bool state = Convert.ToInt32(getValueEx("MARK_FAVORITE")) == 1;
            makeMassageFavorite(Convert.ToInt32(markFavorite), !state);
            state = Convert.ToInt32(getValueEx("MARK_FAVORITE")) == 1;
            btnMoveToFavorite.Text = state ? BtnTextPullOffFavorite : BtnTextMakeFavorite;
        }
        /// <summary>
        /// Toggles the archive flag of the focused message in the same way, then rebinds the active
        /// grid and closes the read popup.
        /// </summary>
        protected void btnMoveToArchiveOnClick(object sender, EventArgs e)
        {
            object markArchive = getValueEx(MESSAGE_INDEX);
            if (markArchive == null) return;
            bool state = Convert.ToInt32(getValueEx("MARK_ARCHIVE")) == 1;
            makeMassageArchive(Convert.ToInt32(markArchive), !state);
            var activeGrid = getActiveGrid();
            activeGrid.DataBind();
            pcReadMessage.ShowOnPageLoad = false;
        }
        /// <summary>
        /// Возвращает объкт активной в данный момент крдиной таблицы
        /// </summary>
        private DevExpress.Web.ASPxGridView.ASPxGridView getActiveGrid()
        {
            // View indices 0 to 4 map to inbox, outbox, drafts, archive and favorites. Any other
            // index gives null.
            DevExpress.Web.ASPxGridView.ASPxGridView activeGrid = null;
            switch (mvMain.ActiveViewIndex)
            {
                case 0:
                    activeGrid = gvInbox;
                    break;
                case 1:
                    activeGrid = gvOutbox;
                    break;
                case 2:
                    activeGrid = gvDraft;
                    break;
                case 3:
                    activeGrid = gvArchive;
                    break;
                case 4:
                    activeGrid = gvFavorite;
                    break;
            }
            return activeGrid;
        }
        /// <summary>
        /// Возвращает значение указанного столбца текущей строки активной таблицы
        /// </summary>
        /// <param name="fieldName">Имя столбца</param>
        private object getValueEx(string fieldName)
        {
            var activeGrid = getActiveGrid();
            object value = null;
            try
            {
                // Any exception from the grid yields null, including the NullReferenceException
                // raised when there is no active grid. Callers therefore treat null as no focused
                // row or an unknown column.
                value = activeGrid.GetRowValues(activeGrid.FocusedRowIndex, fieldName);
            }
            catch (Exception)
            {
                value = null;
            }
            return activeGrid == null ? null : value;
        }
        #region gvFavorite Event handlers
        protected void gvFavoriteCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }
        /// <summary>
        /// Reads the focused favorite directly from gvFavorite, not through the active grid. Unlike
        /// the inbox handler, it does not mark the message as read.
        /// </summary>
        protected void btnOpenMailFromFavoriteOnClick(object sender, EventArgs e)
        {
            if (gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, MESSAGE_INDEX) == null) return;
            showExpandedMessageWindow(messageMode.MmFavoriteOpen);
            string senderName = Convert.ToString(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, "SENDER"));
            string subject = Convert.ToString(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, "N_SUBJECT"));
            string message = Convert.ToString(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, "N_MESSAGE"));
            tbSender.Text = senderName;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }
        #endregion
        #region gvArchive Event handlers
        protected void gvArchiveCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }
        /// <summary>
        /// Opens the focused archive message through the active grid and, like the favorites
        /// handler, leaves its read state unchanged.
        /// </summary>
        protected void btnOpenMailFromArchiveOnClick(object sender, EventArgs e)
        {
            if (getValueEx(MESSAGE_INDEX) == null) return;
            showExpandedMessageWindow(messageMode.MmArchiveOpen);
            string senderName = Convert.ToString(getValueEx("SENDER"));
            string subject = Convert.ToString(getValueEx("N_SUBJECT"));
            string message = Convert.ToString(getValueEx("N_MESSAGE"));
            tbSender.Text = senderName;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }
        #endregion

        protected void btnMessageReply_Click(object sender, EventArgs e)
        {
            Session[SESSION_PARENT_INDEX] = getValueEx(MESSAGE_INDEX);
            object senderIndex = getValueEx(SENDER_INDEX);
            pcReadMessage.ShowOnPageLoad = false;
            // Clearing comes after the window is shown and before the receiver is selected,
            // because clearMessageInput resets the combo selection.
            showMessageWindow(MessageModeReply);
            clearMessageInput();
            Session[MessageMode] = MessageModeReply;
            if (senderIndex == null) return;
            foreach (ListEditItem item in cbReceiver.Items)
            {
                // Items are matched by integer value. If the sender is not in the list, no
                // receiver is selected.
                if (Convert.ToInt32(item.Value) == Convert.ToInt32(senderIndex))
                {
                    item.Selected = true;
                    break;
                }
            }
        }
        protected void imageFavoriteOnInit(object sender, EventArgs e)
        {
            var image = (ASPxImage)sender;
            // The image sits inside a grid data-item template, so its naming container supplies
            // both the grid and the row's visible index.
            var container = (DevExpress.Web.ASPxGridView.GridViewDataItemTemplateContainer)image.NamingContainer;
            // The favorite icon is visible only when the row's MARK_FAVORITE converts to true. For
            // a numeric flag, any nonzero value such as 1 counts as true and 0 hides the icon.
            image.Visible = Convert.ToBoolean(container.Grid.GetRowValues(container.VisibleIndex, "MARK_FAVORITE"));
        }
    }
}
