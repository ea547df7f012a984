/*
 * Code-behind for a user messaging page. It lists messages in five grids (inbox, outbox, drafts,
 * archive, favorites), switches between them with a menu, and drives popups for composing,
 * reading, notifications and sender details. Session holds the logged-in user's index, which
 * Page_Load checks on first load, and a numeric message mode. Each open, compose, edit or reply
 * handler writes that mode, and the send, save and sender-info handlers read it later to choose
 * queries, parameters and the source grid. Row data comes from a grid's focused row, usually the
 * grid picked by the active view through getActiveGrid and getValueEx. Each database change opens
 * its own connection from the SmetaDBConnectionString entry, runs one parameterized command and
 * reports the outcome through the pcNotification popup.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using DevExpress.Web.ASPxEditors;
using System.Drawing;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxMenu;

namespace ArmSADIS.ModuleUser
{
    public partial class Messages : System.Web.UI.Page
    {

        #region DATA

        /// <summary>
        /// Session keys for the view that was active when composing began, the logged-in user's
        /// index, and the current message mode.
        /// </summary>
        private const string LatestMenuItem = "LatestMenuItem";
        private const string CurrentUserIndex = "CurrentUserIndex";
        private const string MessageMode = "MessageMode";

        /// <summary>
        /// Captions for the read window's toggle buttons. Which caption shows depends on the
        /// focused row's MARK_FAVORITE and MARK_ARCHIVE values.
        /// </summary>
        private const string BtnTextMakeFavorite = "Отметить как Избранное";
        private const string BtnTextPullOffFavorite = "Снять метку Избранное";
        private const string BtnTextMakeArchive = "Переместить в Архив";
        private const string BtnTextPullOffArchive = "Вернуть во Входящие";
        
        /// <summary>
        /// MESSAGE_INDEX and SENDER_INDEX are grid column names for the message key and the
        /// sender's user index. SESSION_PARENT_INDEX is the session key that holds the key of the
        /// message being answered.
        /// </summary>
        private const string MESSAGE_INDEX = "C_MESSAGE";
        private const string SENDER_INDEX = "C_SENDER";
        private const string SESSION_PARENT_INDEX = "SESSION_PARENT_INDEX";

        /// <summary>
        /// Mode codes stored under the MessageMode session key. They are powers of two, but the
        /// code only compares them for equality and never combines them. New, Edit and Reply pick
        /// the send and save queries. Open, OpenFavorite and OpenArchive tell btnSenderInfoClick
        /// which grid to read. ReadOnly only configures the compose window.
        /// </summary>
        private const int MessageModeNew = 1;
        private const int MessageModeEdit = 2;
        private const int MessageModeReadOnly = 4;
        private const int MessageModeOpen = 8;
        private const int MessageModeOpenFavorite = 16;
        private const int MessageModeOpenArchive = 32;
        private const int MessageModeReply = 64;

        /// <summary>
        /// Headers for the compose window, set by showMessageWindow. The read-only header is also
        /// used by the read window.
        /// </summary>
        private const string MessageHeaderTextNew = "Новое письмо";
        private const string MessageHeaderTextReply = "Ответ на письмо";
        private const string MessageHeaderTextDraft = "Черновик";
        private const string MessageHeaderTextReadOnly = "Письмо";
        #endregion

        #region EVENTS
        /// <summary>
        /// The login check runs only on the first, non-postback request; postbacks pass through
        /// without it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Получаем индекс текущего пользователя
                int userIndex = Convert.ToInt32(Session[CurrentUserIndex]);
                // Проверяем его индекс
                if (userIndex == 0)
                {
                    // A missing session value converts to 0, so an absent or expired session
                    // counts as not logged in. Response.End stops the request right after the
                    // redirect, so no further page code runs for that request.
                    FormsAuthentication.RedirectToLoginPage();
                    Response.End();
                    return;
                }
            }
            // Задержка для демонстрации отображения UpdateProgress.
            if (pcUserInfo.IsCallback)
            {
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Обработчик нажатия на элемент меню
        /// </summary>
        protected void asPxMenu2ItemClick(object source, MenuItemEventArgs e)
        {
            // Проверяем, не является ли данный элемент меню "Новое письмо" (или любым другим, 
            // добавленным в конец меню, который будет вызывать модальный диалог)
            int index = ASPxMenu2.SelectedItem.VisibleIndex;
            // The last menu item opens the compose window instead of switching views. Every other
            // item's visible index is used directly as the view index, so menu order must match
            // the view order getActiveGrid expects (0 inbox through 4 favorites).
            if (index == ASPxMenu2.Items.Count - 1)
            {
                // Обрабатываем случай, когда был нажат элемент меню "Новое письмо"
                showMessageWindow(MessageModeNew);
                // The window is configured first and then cleared, so a receiver, subject or text
                // left from an earlier compose does not carry over.
                clearMessageInput();
                Session[LatestMenuItem] = mvMain.ActiveViewIndex;
                // Mode New makes send and save insert a fresh row. Clearing the parent index keeps
                // a stale reply target off a new message.
                Session[MessageMode] = MessageModeNew;
                Session[SESSION_PARENT_INDEX] = null;
            }
            else
            {
                // Обрабатываем случай, когда был нажат любой другой элемнт меню
                lMainTitle.Text = "Обмен сообщениями (" + ASPxMenu2.SelectedItem.Text + ")";
                // Changing the view changes which grid getActiveGrid returns, and that grid is
                // then rebound to show current data.
                mvMain.ActiveViewIndex = index;
                getActiveGrid().DataBind();
            }
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Отправить"
        /// </summary>
        protected void btnSendMessageOnClick(object sender, EventArgs e)
        {
            // The receiver is resolved in order. For new messages and replies, or whenever the
            // combobox has a selection, the combobox value is used. Otherwise, when a draft is
            // sent without picking anyone, the receiver stored in the focused draft row is used.
            // -1 means no receiver was found.
            int receiverIndex = -1;
            if ((getMessageMode() == MessageModeNew) || (getMessageMode() == MessageModeReply) || (cbReceiver.SelectedItem != null))
                receiverIndex = (cbReceiver.SelectedItem == null) ?
                    -1 : Convert.ToInt32(cbReceiver.SelectedItem.Value);
            else if (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER") != DBNull.Value)
                receiverIndex = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER"));
            // With no receiver nothing is sent, and the confirmation popup is shown instead.
            if (receiverIndex == -1)
            {
                pcConformation.ShowOnPageLoad = true;
                return;
            }
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    connection.Open();

                    string query;
                    // New messages and replies insert new rows. Any other mode, such as Edit from
                    // a draft, sends the existing draft row.
                    switch (getMessageMode())
                    {
                        case MessageModeNew:
                            query = Resources.ResourceQueryes.Messages_SendMail;
                            break;
                        case MessageModeReply:
                            query = Resources.ResourceQueryes.Messages_SendReply;
                            break;
                        default:
                            query = Resources.ResourceQueryes.Messages_SendDraft;
                            break;
                    }

                    using (SqlCommand sqlCommand = new SqlCommand(query, connection))
                    {
                        // Only the draft path identifies an existing row, using the key of the
                        // focused draft grid row.
                        if ((getMessageMode() != MessageModeNew) && (getMessageMode() != MessageModeReply))
                        {
                            sqlCommand.Parameters.Add(new SqlParameter("@MESSAGE", SqlDbType.Int));
                            sqlCommand.Parameters["@MESSAGE"].Value = Convert.ToInt32(
                                gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX));
                        }

                        sqlCommand.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        sqlCommand.Parameters["@C_SENDER"].Value = getSenderIndex();
                        sqlCommand.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        sqlCommand.Parameters["@C_RECEIVER"].Value = receiverIndex;
                        sqlCommand.Parameters.Add(new SqlParameter("@N_SUBJECT", SqlDbType.NText));
                        // A null Text becomes DBNull, while an empty string is stored as an empty
                        // string.
                        sqlCommand.Parameters["@N_SUBJECT"].Value = (object)tbSubject.Text ?? DBNull.Value;
                        sqlCommand.Parameters.Add(new SqlParameter("@N_MESSAGE", SqlDbType.NText));
                        sqlCommand.Parameters["@N_MESSAGE"].Value = (object)tbMessage.Text ?? DBNull.Value;
                        // One timestamp feeds the creation, sent and last-edit dates, so they
                        // match exactly. The creation date is passed only for new rows, so a sent
                        // draft keeps its original creation date.
                        DateTime timeMoment = DateTime.Now;
                        if ((getMessageMode() == MessageModeNew) || (getMessageMode() == MessageModeReply))
                        {
                            sqlCommand.Parameters.Add(new SqlParameter("@DATE_CREATE", SqlDbType.DateTime));
                            sqlCommand.Parameters["@DATE_CREATE"].Value = timeMoment;
                        }

                        // A reply links to the message stored by btnMessageReply_Click. A missing
                        // session value converts to 0.
                        if (getMessageMode() == MessageModeReply)
                        {
                            sqlCommand.Parameters.Add(new SqlParameter("@C_PARENT", SqlDbType.Int));
                            sqlCommand.Parameters["@C_PARENT"].Value =
                                    Convert.ToInt32(Session[SESSION_PARENT_INDEX]);
                        }

                        sqlCommand.Parameters.Add(new SqlParameter("@DATE_SENT", SqlDbType.DateTime));
                        sqlCommand.Parameters["@DATE_SENT"].Value = timeMoment;
                        sqlCommand.Parameters.Add(new SqlParameter("@DATE_LATEST_EDIT", SqlDbType.DateTime));
                        sqlCommand.Parameters["@DATE_LATEST_EDIT"].Value = timeMoment;
                        sqlCommand.ExecuteNonQuery();

                        // On success the compose window closes, the inputs are cleared and the
                        // current grid is rebound to show the sent message's new state.
                        DialogText.Text = "Сообщение отправлено.";
                        pcNotification.ShowOnPageLoad = true;
                        pcNewMessage.ShowOnPageLoad = false;
                        pcConformation.ShowOnPageLoad = false;
                        clearMessageInput();
                        getActiveGrid().DataBind();
                    }
                }
                catch (Exception)
                {
                    // On any failure the compose window keeps its text, the confirmation popup
                    // closes and the reply target is removed from session.
                    DialogText.Text = "Не удалось отправить сообщение.";
                    pcNotification.ShowOnPageLoad = true;
                    pcConformation.ShowOnPageLoad = false;
                    Session[SESSION_PARENT_INDEX] = null;
                }
            }
        }

        /// <summary>
        /// Returns the logged-in user's index, or 0 when the session holds none.
        /// </summary>
        private int getSenderIndex()
        {
            return Convert.ToInt32(Session[CurrentUserIndex]);
        }

        /// <summary>
        /// Returns the stored mode, or 0 when none is set. 0 matches no mode constant and falls to
        /// the default, draft branches of send and save.
        /// </summary>
        private int getMessageMode()
        {
            return Convert.ToInt32(Session[MessageMode]);
        }

        protected void btnConfirmCancelClick(object sender, EventArgs e)
        {
            pcConformation.ShowOnPageLoad = false;
        }

        protected void btnSaveMessageClick(object sender, EventArgs e)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    connection.Open();

                    string query;
                    // Save inserts a draft for New and Reply and updates an existing draft for
                    // every other mode.
                    switch (getMessageMode())
                    {
                        case MessageModeNew: query = Resources.ResourceQueryes.Messages_InsertDraft; break;
                        case MessageModeReply: query = Resources.ResourceQueryes.Messages_InsertReplyDraft; break;
                        default: query = Resources.ResourceQueryes.Messages_UpdateDraft; break;
                    }

                    using (SqlCommand sqlCommand = new SqlCommand(query, connection))
                    {
                        // In Edit mode the draft to update is identified by the key of the focused
                        // draft row.
                        if (getMessageMode() == MessageModeEdit)
                        {
                            sqlCommand.Parameters.Add(new SqlParameter("@MESSAGE", SqlDbType.Int));
                            sqlCommand.Parameters["@MESSAGE"].Value = Convert.ToInt32(
                                gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX));
                        }
                        sqlCommand.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        sqlCommand.Parameters["@C_SENDER"].Value = getSenderIndex();
                        sqlCommand.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        // A draft may have no receiver, so an empty selection is stored as DBNull
                        // instead of stopping the save as it stops a send.
                        sqlCommand.Parameters["@C_RECEIVER"].Value = (cbReceiver.SelectedItem == null) ? DBNull.Value :
                                (object)Convert.ToInt32(cbReceiver.SelectedItem.Value);
                        sqlCommand.Parameters.Add(new SqlParameter("@N_SUBJECT", SqlDbType.NText));
                        sqlCommand.Parameters["@N_SUBJECT"].Value = (object)tbSubject.Text ?? DBNull.Value;
                        sqlCommand.Parameters.Add(new SqlParameter("@N_MESSAGE", SqlDbType.NText));
                        sqlCommand.Parameters["@N_MESSAGE"].Value = (object)tbMessage.Text ?? DBNull.Value;


                        if (getMessageMode() == MessageModeReply)
                        {
                            // Добавляем дополнительный параметр, 
                            // в котором указывается индекс родительского сообщения.
                            sqlCommand.Parameters.Add(new SqlParameter("@C_PARENT", SqlDbType.Int));
                            // The parent key is passed exactly as stored in session, without the
                            // integer conversion the send path applies.
                            sqlCommand.Parameters["@C_PARENT"].Value = Session[SESSION_PARENT_INDEX];
                        }

                        // The creation date is written only when a draft row is first inserted.
                        // Updates refresh only the last-edit date.
                        DateTime timeMoment = DateTime.Now;
                        if ((getMessageMode() == MessageModeNew) || (getMessageMode() == MessageModeReply))
                        {
                            sqlCommand.Parameters.Add(new SqlParameter("@DATE_CREATE", SqlDbType.DateTime));
                            sqlCommand.Parameters["@DATE_CREATE"].Value = timeMoment;
                        }
                        sqlCommand.Parameters.Add(new SqlParameter("@DATE_LATEST_EDIT", SqlDbType.DateTime));
                        sqlCommand.Parameters["@DATE_LATEST_EDIT"].Value = timeMoment;
                        sqlCommand.ExecuteNonQuery();
                        DialogText.Text = "Сообщение сохранено в черновиках.";
                        pcNotification.ShowOnPageLoad = true;
                        pcNewMessage.ShowOnPageLoad = false;
                        pcConformation.ShowOnPageLoad = false;
                        clearMessageInput();
                        // Only the draft grid is rebound, because a saved draft shows there
                        // whatever view is active.
                        gvDraft.DataBind();
                    }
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
        /// Resets the compose window's receiver, subject and body. Handlers that prefill the window
        /// call this before filling it.
        /// </summary>
        private void clearMessageInput()
        {
            cbReceiver.SelectedItem = null;
            tbSubject.Text = String.Empty;
            tbMessage.Text = String.Empty;
        }

        protected void btnOkClick(object sender, EventArgs e)
        {
            // Closing the notification also clears the compose inputs.
            pcNotification.ShowOnPageLoad = false;
            clearMessageInput();
        }

        protected void asPxCallback1Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
        }

        protected void btnRemoveDraftOnClick(object sender, EventArgs e)
        {
            // Nothing happens when no draft row is focused.
            object o = gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX);
            if (o == null)
                return;
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    connection.Open();
                    // The draft is deleted by its key with an inline statement rather than a
                    // resource query.
                    using (SqlCommand sqlCommand = new SqlCommand("DELETE FROM [D_MESSAGE] WHERE [C_MESSAGE] = @index", connection))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@index", SqlDbType.Int));
                        sqlCommand.Parameters["@index"].Value = o;
                        sqlCommand.ExecuteNonQuery();
                        DialogText.Text = "Черновик удален.";
                        pcNotification.ShowOnPageLoad = true;
                        pcNewMessage.ShowOnPageLoad = false;
                        clearMessageInput();
                        gvDraft.DataBind();
                    }
                }
                catch (Exception)
                {
                    DialogText.Text = "Не удалось удалить черновик.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }

        /// <summary>
        /// Opens the focused draft for editing. The order is: configure the window, clear it, store
        /// mode Edit, then fill it from the row.
        /// </summary>
        protected void btnEditDraftOnClick(object sender, EventArgs e)
        {
            object index = gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX);
            if (index == null)
                return;
            // Отображение окна и установка его в правильный режим 
            // запоминает этот режим в сессии.
            showMessageWindow(MessageModeEdit);
            // Очистка окна
            clearMessageInput();
            // Перестановка режима
            Session[MessageMode] = MessageModeEdit;
            // Заполнение окна данными
            int receiveIndex = (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER") == DBNull.Value) ? -1 :
                Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER"));
            string subject = Convert.ToString(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "N_SUBJECT"));
            string message = Convert.ToString(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "N_MESSAGE"));
            // A draft whose receiver is DBNull leaves the combobox empty. Otherwise the first item
            // whose value equals the stored receiver is selected, and if no item matches, none is.
            if (receiveIndex != -1)
            {
                foreach (ListEditItem item in cbReceiver.Items)
                    if (Convert.ToInt32(item.Value) == receiveIndex)
                    {
                        item.Selected = true;
                        break;
                    }
            }
            tbSubject.Text = subject;
            tbMessage.Text = message;
        }

        /// <summary>
        /// Sets the compose window's header and which fields can be edited for the given mode, then
        /// shows the window. It does not write the mode to session; the callers do that. An unknown
        /// mode keeps the previous field settings and still opens the window.
        /// </summary>
        private void showMessageWindow(int mode)
        {
            switch (mode)
            {
                case MessageModeNew:
                    pcNewMessage.HeaderText = MessageHeaderTextNew;
                    cbReceiver.Enabled = true;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                case MessageModeReply:
                    pcNewMessage.HeaderText = MessageHeaderTextReply;
                    // A reply's receiver is fixed to the original sender, which
                    // btnMessageReply_Click preselects.
                    cbReceiver.Enabled = false;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                case MessageModeEdit:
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
        /// Records which list a message was opened from in the read window.
        /// showExpandedMessageWindow maps each value to a session mode code.
        /// </summary>
        private enum messageMode 
        {
            MmInboxOpen,
            MmFavoriteOpen,
            MmArchiveOpen
        }; 

        /// <summary>
        /// Prepares and shows the read window. It writes the session mode that btnSenderInfoClick
        /// uses and sets the toggle captions from the focused row. It also clears the sender,
        /// subject and body fields, so callers must fill those fields after calling it.
        /// </summary>
        private void showExpandedMessageWindow(messageMode messageMode)
        {
            switch (messageMode)
            { 
                case messageMode.MmInboxOpen: 
                    btnMoveToFavorite.Enabled = true;
                    btnMoveToFavorite.Cursor = "pointer";
                    Session[MessageMode] = MessageModeOpen;
                    break;

                case messageMode.MmFavoriteOpen: 
                    // When a message is opened from favorites, the favorite toggle is disabled and
                    // shows the default cursor.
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

            /* Устанавливаем текст для кнопок "Переместить в Архив" и "Переместить в Избранное" 
                 * в зависимости от состояния сообщения */
            ASPxGridView gv = getActiveGrid();
            if (gv != null)
            {
                // A MARK_ARCHIVE of 1 offers a return to the inbox; any other value, or no value,
                // offers archiving. The favorite caption below follows the same rule.
                object markArchive = getValueEx("MARK_ARCHIVE");
                if (markArchive != null)
                    btnMoveToArchive.Text = (Convert.ToInt32(markArchive) == 1) ?
                        BtnTextPullOffArchive : BtnTextMakeArchive;
                else
                    btnMoveToArchive.Text = BtnTextMakeArchive;

                object markFavorite = getValueEx("MARK_FAVORITE");
                if (markFavorite != null)
                    btnMoveToFavorite.Text = (Convert.ToInt32(markFavorite) == 1) ?
                        BtnTextPullOffFavorite : BtnTextMakeFavorite;
                else
                    btnMoveToFavorite.Text = BtnTextMakeFavorite;
            }

            tbSender.Text = String.Empty;
            tbSubject2.Text = String.Empty;
            tbMessage2.Text = String.Empty;
            // Отображение окна
            pcReadMessage.HeaderText = MessageHeaderTextReadOnly;
            pcReadMessage.ShowOnPageLoad = true;
        }
        #endregion

        protected void gvDraftCustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
        {
        }

        /// <summary>
        /// Shows the focused outbox message in the compose window in read-only mode, filled the
        /// same way as a draft being edited.
        /// </summary>
        protected void btnReadOnlyMailOnClick(object sender, EventArgs e)
        {
            object index = gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, MESSAGE_INDEX);
            if (index == null)
                return;
            // Отображение окна и установка его в правильный режим 
            // запоминает этот режим в сессии.
            showMessageWindow(MessageModeReadOnly);
            // Очистка окна
            clearMessageInput();
            // Перестановка режима
            Session[MessageMode] = MessageModeEdit;
            // Заполнение окна данными
            int receiveIndex = (gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "C_RECEIVER") == DBNull.Value) ? -1 :
                Convert.ToInt32(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "C_RECEIVER"));
            string subject = Convert.ToString(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "N_SUBJECT"));
            string message = Convert.ToString(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "N_MESSAGE"));
            if (receiveIndex != -1)
            {
                // The receiver is matched the same way as in the draft editor: the first item with
                // the same value is selected.
                foreach (ListEditItem item in cbReceiver.Items)
                    if (Convert.ToInt32(item.Value) == receiveIndex)
                    {
                        item.Selected = true;
                        break;
                    }
            }
            tbSubject.Text = subject;
            tbMessage.Text = message;
        }
        /// <summary>
        /// Replaces the TITLE column text with a bold subject followed by a body preview from
        /// getTitleDisplayText. The favorite, archive and outbox handlers do the same.
        /// </summary>
        protected void gvInboxCustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                e.DisplayText = getTitleDisplayText(e.GetFieldValue("N_SUBJECT"), e.GetFieldValue("N_MESSAGE"));
            }
        }
        protected void gvInboxHtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            // UNREAD of 1 draws the row in black. Any other value, including a missing one
            // converted to 0, draws it in gray.
            int unread = Convert.ToInt32(e.GetValue("UNREAD"));
            e.Row.ForeColor = (unread == 1) ? Color.Black : Color.Gray;
        }
        protected void gvOutboxCustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                e.DisplayText = getTitleDisplayText(e.GetFieldValue("N_SUBJECT"), e.GetFieldValue("N_MESSAGE"));
            }
        }
        /// <summary>
        /// Opens the focused message of the active grid in the read window and marks it read before
        /// showing it.
        /// </summary>
        protected void btnOpenMailOnClick(object sender, EventArgs e)
        {
            object index = getValueEx(MESSAGE_INDEX);            
            // Проверка 
            if (index == null)
                return;
            // Marking the message read rebinds the inbox before the fields are read back, so the
            // shown values come from the refreshed grid.
            makeMasseageRead(Convert.ToInt32(index));
            // Отображаем диалоговое окно, запоминаем режим в сессии.
            showExpandedMessageWindow(messageMode.MmInboxOpen);
            string senderName = Convert.ToString(getValueEx("SENDER"));
            string subject = Convert.ToString(getValueEx("N_SUBJECT"));
            string message = Convert.ToString(getValueEx("N_MESSAGE"));
            tbSender.Text = senderName;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }

        /// <summary>
        /// Empties the sender-detail labels before new values are written into them.
        /// </summary>
        private void clearUserInfo()
        {
            lUserInfoSecondName.Text = String.Empty;
            lUserInfoFirstName.Text = String.Empty;
            lUserInfoFatherName.Text = String.Empty;
            lUserInfoDepartmentName.Text = String.Empty;
            lUserInfoPostName.Text = String.Empty;
        }

        /// <summary>
        /// Runs the set-read query for one message key and rebinds the inbox so the row's UNREAD
        /// color updates. A failure only shows a notification.
        /// </summary>
        private void makeMasseageRead(int messageIndex)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    connection.Open();
                    using (SqlCommand sqlCommand = new SqlCommand(Resources.ResourceQueryes.Messages_SetRead, connection))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        sqlCommand.Parameters["@lParam"].Value = messageIndex;
                        sqlCommand.ExecuteNonQuery();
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
        /// favoriteState true sets the favorite mark and false removes it. Only gvInbox is rebound
        /// afterwards.
        /// </summary>
        private void makeMassageFavorite(int messageIndex, bool favoriteState)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    connection.Open();
                    string query = (favoriteState) ?
                        Resources.ResourceQueryes.Messages_MakeFavoriteMark :
                        Resources.ResourceQueryes.Messages_PullOffFavoriteMark;
                    using (SqlCommand sqlCommand = new SqlCommand(query, connection))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        sqlCommand.Parameters["@lParam"].Value = messageIndex;
                        sqlCommand.ExecuteNonQuery();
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
        /// archiveState true moves the message to the archive and false returns it. The caller
        /// rebinds the grid.
        /// </summary>
        private void makeMassageArchive(int messageIndex, bool archiveState)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    connection.Open();
                    string query = (archiveState) ?
                        Resources.ResourceQueryes.Messages_MakeArchiveMessage :
                        Resources.ResourceQueryes.Messages_PullOfArchiveMesaage;
                    using (SqlCommand sqlCommand = new SqlCommand(query, connection))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        sqlCommand.Parameters["@lParam"].Value = messageIndex;
                        sqlCommand.ExecuteNonQuery();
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
        /// Shows details about the sender of the message open in the read window. The session mode
        /// picks the grid: Open reads gvInbox, OpenFavorite reads gvFavorite and OpenArchive reads
        /// gvArchive. Any other mode leaves the index at -1.
        /// </summary>
        protected void btnSenderInfoClick(object sender, EventArgs e)
        {
            int senderIndex = -1;
            switch (getMessageMode())
            {
                case MessageModeOpen :
                    senderIndex = Convert.ToInt32(gvInbox.GetRowValues(gvInbox.FocusedRowIndex, SENDER_INDEX));
                    break;
                case MessageModeOpenFavorite:
                    senderIndex = Convert.ToInt32(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, SENDER_INDEX));
                    break;
                case MessageModeOpenArchive:
                    senderIndex = Convert.ToInt32(gvArchive.GetRowValues(gvArchive.FocusedRowIndex, SENDER_INDEX));
                    break;
            }
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                using (SqlDataAdapter adapter = new SqlDataAdapter(Resources.ResourceQueryes.SelectUserByIndex, connection))
                {
                    adapter.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    adapter.SelectCommand.Parameters["@lParam"].Value = senderIndex;
                    // The query receives the user index as @lParam. The first returned row fills
                    // the labels.
                    adapter.Fill(table);
                }
            }

            clearUserInfo();
            lUserInfoSecondName.Text = Convert.ToString(table.Rows[0]["NAME1"]);
            lUserInfoFirstName.Text = Convert.ToString(table.Rows[0]["NAME2"]);
            lUserInfoFatherName.Text = Convert.ToString(table.Rows[0]["NAME3"]);
            lUserInfoDepartmentName.Text = Convert.ToString(table.Rows[0]["DEPARTMENT"]);
            lUserInfoPostName.Text = Convert.ToString(table.Rows[0]["POST"]);
            pcUserInfo.ShowOnPageLoad = true;
        }

        protected void asPxButton2Click(object sender, EventArgs e)
        {
            pcReadMessage.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Toggles the focused message's favorite mark: a mark of 1 is removed, and any other value
        /// sets it. The caption is then taken from the mark as read again from the active grid.
        /// </summary>
        protected void btnMoveToFavoriteOnClick(object sender, EventArgs e)
        {
            object index = getValueEx(MESSAGE_INDEX);
            if (index == null) return;

            bool favoriteMark = Convert.ToInt32(getValueEx("MARK_FAVORITE")) == 1;
            makeMassageFavorite(Convert.ToInt32(index), !favoriteMark);

            favoriteMark = Convert.ToInt32(getValueEx("MARK_FAVORITE")) == 1;
            btnMoveToFavorite.Text = favoriteMark ? BtnTextPullOffFavorite : BtnTextMakeFavorite;
        }

        /// <summary>
        /// Toggles the archive mark the same way. The active grid is then rebound so the message
        /// leaves or joins its list, and the read window closes.
        /// </summary>
        protected void btnMoveToArchiveOnClick(object sender, EventArgs e)
        {
            object index = getValueEx(MESSAGE_INDEX);            
            if (index == null) return;

            bool archiveMark = Convert.ToInt32(getValueEx("MARK_ARCHIVE")) == 1;
            makeMassageArchive(Convert.ToInt32(index), !archiveMark);

            getActiveGrid().DataBind();
            pcReadMessage.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Maps the active view to its grid: 0 inbox, 1 outbox, 2 drafts, 3 archive, 4 favorites.
        /// Any other index returns null.
        /// </summary>
        private ASPxGridView getActiveGrid()
        {
            ASPxGridView gv = null;
            switch (mvMain.ActiveViewIndex)
            {
                case 0: //Входящие
                    gv = gvInbox;
                    break;
                case 1: //Исходящие
                    gv = gvOutbox;
                    break;
                case 2: //Черновики
                    gv = gvDraft;
                    break;
                case 3: //Архив
                    gv = gvArchive;
                    break;
                case 4: //Избранное
                    gv = gvFavorite;
                    break;
                default:
                    gv = null;
                    break;
            }
            return gv;
        }

        /// <summary>
        /// Метод пытается найти GridView, активный в текущий момент на экране. Если GridView найден, 
        /// то возвращается значение поля с указанным именем из записи на которую указывает 
        /// курсор записей (focused row). Если значение поля получить не удалось, то возвращается null.
        /// Возвращается также null, если не удалось определить GridView либо в случае исключительной ситуации.
        /// </summary>
        /// <param name="fieldName">Название поля</param>
        /// <returns>Значение поля</returns>
        private object getValueEx(String fieldName)
        {
            ASPxGridView gv = getActiveGrid();
            object o = null;
            // Обрабатываем исключительную ситуацию
            try
            {
                // If gv is null this call throws, and the catch turns that into null, as it does
                // for any other failure reading the field.
                o = gv.GetRowValues(gv.FocusedRowIndex, fieldName);
            }
            catch (Exception) { o = null; }
            return (gv == null) ? null : o;
        }

        protected void gvFavoriteCustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                e.DisplayText = getTitleDisplayText(e.GetFieldValue("N_SUBJECT"), e.GetFieldValue("N_MESSAGE"));
            }
        }

        /// <summary>
        /// Reads gvFavorite directly rather than through getValueEx, and does not mark the message
        /// read.
        /// </summary>
        protected void btnOpenMailFromFavoriteOnClick(object sender, EventArgs e)
        {
            object index = gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, MESSAGE_INDEX);
            if (index == null) return;

            showExpandedMessageWindow(messageMode.MmFavoriteOpen);

            string senderName = Convert.ToString(gvFavorite.GetRowValues(
                gvFavorite.FocusedRowIndex, "SENDER"));
            string subject = Convert.ToString(gvFavorite.GetRowValues(
                gvFavorite.FocusedRowIndex, "N_SUBJECT"));
            string message = Convert.ToString(gvFavorite.GetRowValues(
                gvFavorite.FocusedRowIndex, "N_MESSAGE"));
            tbSender.Text = senderName;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;

        }

        protected void gvArchiveCustomColumnDisplayText(object sender, ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                e.DisplayText = getTitleDisplayText(e.GetFieldValue("N_SUBJECT"), e.GetFieldValue("N_MESSAGE"));
            }
        }

        /// <summary>
        /// Builds the grid title: a bold subject, a space, then as much of the body as fits in 80
        /// characters, with an ellipsis when something is cut. Both parts are HTML-encoded.
        /// Example: subject Hi (2) and a 100-character body give 2+1+100 = 103 &gt; 80, so the body
        /// is cut to 77-2 = 75 characters and … is added. A 90-character subject is cut to 78
        /// characters and the body is dropped.
        /// </summary>
        private static string getTitleDisplayText(object subjectValue, object messageValue)
        {
            string subject = Convert.ToString(subjectValue);
            if (String.IsNullOrEmpty(subject))
                subject = "(без темы)";
            string mess = Convert.ToString(messageValue);
            string suffix = String.Empty;
            if (subject.Length + 1 + mess.Length > 80)
            {
                suffix = "…";
                if (subject.Length >= 78)
                {
                    subject = subject.Substring(0, 78);
                    mess = String.Empty;
                }
                else
                    mess = mess.Substring(0, Math.Max(0, 77 - subject.Length));
            }
            return "<b>" + HttpUtility.HtmlEncode(subject) + "</b> " + HttpUtility.HtmlEncode(mess) + suffix;
        }

        /// <summary>
        /// Opens the focused archive message in the read window without marking it read.
        /// </summary>
        protected void btnOpenMailFromArchiveOnClick(object sender, EventArgs e)
        {
            object index = getValueEx(MESSAGE_INDEX);
            if (index == null) return;
            // Отображаем диалоговое окно, запоминаем режим в сессии.
            showExpandedMessageWindow(messageMode.MmArchiveOpen);
            string senderName = Convert.ToString(getValueEx("SENDER"));
            string subject = Convert.ToString(getValueEx("N_SUBJECT"));
            string message = Convert.ToString(getValueEx("N_MESSAGE"));
            tbSender.Text = senderName;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }

        /// <summary>
        /// Starts a reply to the message focused in the active grid. It stores that message's key
        /// as the parent, closes the read window, opens the compose window in Reply mode and
        /// preselects the original sender as the receiver.
        /// </summary>
        protected void btnMessageReply_Click(object sender, EventArgs e)
        {
            Session[SESSION_PARENT_INDEX] = getValueEx(MESSAGE_INDEX);
            object index = getValueEx(SENDER_INDEX);

            pcReadMessage.ShowOnPageLoad = false;
            showMessageWindow(MessageModeReply);
            clearMessageInput();
            Session[MessageMode] = MessageModeReply;

            // Without a sender index the receiver stays empty, and Reply mode keeps the combobox
            // disabled.
            if (index == null) return;

            foreach (ListEditItem item in cbReceiver.Items)
            {
                if (Convert.ToInt32(item.Value) == Convert.ToInt32(index))
                {
                    item.Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Shows the favorite icon in a grid row template only when the row's MARK_FAVORITE
        /// converts to true, as 1 does.
        /// </summary>
        protected void imageFavoriteOnInit(object sender, EventArgs e)
        {
            ASPxImage image = (ASPxImage)sender;
            GridViewDataItemTemplateContainer container = (GridViewDataItemTemplateContainer)image.NamingContainer;
            image.Visible = Convert.ToBoolean(container.Grid.GetRowValues(container.VisibleIndex, "MARK_FAVORITE"));
        }   
    }
}
