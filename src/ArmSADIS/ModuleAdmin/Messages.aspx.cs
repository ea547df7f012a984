/*
 * Runs a messaging page. A menu switches a multi-view between five grids and opens a compose
 * popup. Button handlers read the focused row of a grid, run parameterized SQL commands against
 * the SmetaDBConnectionString database, and then rebind grids and show or hide popups through
 * ShowOnPageLoad. State that has to outlive a postback is kept in Session: the current user index,
 * the compose or read mode, and the message being replied to. The handler that opens a popup
 * stores the mode, and the later send, save or sender-info click branches on it, so the opening
 * handler must run first.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Resources;
using DevExpress.Web.ASPxEditors;

namespace ArmSADIS.ModuleAdmin
{
    public partial class Messages : System.Web.UI.Page
    {
        #region Константы

        /// <summary>
        /// Session keys. A missing or zero value under CurrentUserIndex counts as not logged in,
        /// and the same value becomes the sender of every message written.
        /// </summary>
        private const string LatestMenuItem = "LatestMenuItem";
        private const string CurrentUserIndex = "CurrentUserIndex";
        private const string MessageMode = "MessageMode";

        /// <summary>
        /// Captions for the favorite button. The caption is chosen from the focused row's
        /// MARK_FAVORITE value, where 1 shows the "remove" text.
        /// </summary>
        private const string BtnTextMakeFavorite = "Отметить как Избранное";
        private const string BtnTextPullOffFavorite = "Снять метку Избранное";

        /// <summary>
        /// Captions for the archive button. The caption is chosen from the focused row's
        /// MARK_ARCHIVE value, where 1 shows the "return to inbox" text.
        /// </summary>
        private const string BtnTextMakeArchive = "Переместить в Архив";
        private const string BtnTextPullOffArchive = "Вернуть во Входящие";

        /// <summary>
        /// Grid column names read from focused rows, plus the session key that holds the index of
        /// the message being answered.
        /// </summary>
        private const string MESSAGE_INDEX = "C_MESSAGE";
        private const string SENDER_INDEX = "C_SENDER";
        private const string SESSION_PARENT_INDEX = "SESSION_PARENT_INDEX";

        // режимы отображения окна сообщения
        private const int MessageModeNew = 0x01;
        /// <summary>
        /// The modes are distinct bit values, but the code only compares them for equality and
        /// never combines them, so Session holds exactly one mode at a time.
        /// </summary>
        private const int MessageModeEdit = 0x02;

        /// <summary>
        /// режим в котором не действует никаких кнопок
        /// </summary>
        private const int MessageModeReadOnly = 0x04;
        /// <summary>
        /// The three open modes record which grid a read window came from, so btnSenderInfoClick
        /// knows which grid's focused row holds the sender.
        /// </summary>
        private const int MessageModeOpen = 0x08;
        private const int MessageModeOpenFavorite = 0x10;
        private const int MessageModeOpenArchive = 0x20;
        private const int MessageModeReply = 0x40;

        // заголовки окна сообщения
        private const string MessageHeaderTextNew = "Новое письмо";
        /// <summary>
        /// Headers for pcNewMessage, chosen in showMessageWindow. The read-only text is also used
        /// as the pcReadMessage header.
        /// </summary>
        private const string MessageHeaderTextReply = "Ответ на письмо";
        private const string MessageHeaderTextDraft = "Черновик";
        private const string MessageHeaderTextReadOnly = "Письмо";


        #region Состояние Открытого письма
        // состояние Открытого письма
        private enum messageMode { MmInboxOpen, MmFavoriteOpen, MmArchiveOpen };
        #endregion

        #endregion

        #region Обработчики страницы
        /// <summary>
        /// Checks for a login only on the first request, and slows callbacks of the user info
        /// popup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip the check, so the session index is tested only when the page is first
            // loaded.
            if (!IsPostBack)
            {
                // Convert.ToInt32 turns a missing session entry into 0, so a missing entry
                // redirects the same way a stored 0 does.
                int userIndex = Convert.ToInt32(Session[CurrentUserIndex]);
                if (userIndex == 0)
                {
                    // Response.End after the redirect stops the rest of the page from being
                    // processed for a user who is not logged in.
                    FormsAuthentication.RedirectToLoginPage();
                    Response.End();
                }
            }
            // Every callback of pcUserInfo blocks the request thread for one second before the
            // response continues.
            if (pcUserInfo.IsCallback) System.Threading.Thread.Sleep(1000);
        }
        #endregion

        #region Обработчики элементов

        /// <summary>
        /// The menu's last item opens a new message, and every other item selects the view with the
        /// same position. For example, with six items, item 5 opens compose and items 0–4 switch
        /// views.
        /// </summary>
        protected void asPxMenu2ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // VisibleIndex is used directly as the view index, so menu items must stay in the same
            // order as the mvMain views and the grid mapping in getActiveGrid.
            int index = ASPxMenu2.SelectedItem.VisibleIndex;
            if (index == ASPxMenu2.Items.Count - 1)
            {
                // The window is set up before the inputs are cleared, and the mode is stored in
                // Session so the later send or save click knows to insert a new message.
                showMessageWindow(MessageModeNew);
                clearMessageInput();
                Session[LatestMenuItem] = mvMain.ActiveViewIndex;
                Session[MessageMode] = MessageModeNew;
                // The parent index is cleared because only reply mode reads it.
                Session[SESSION_PARENT_INDEX] = null;
            }
            else
            {
                lMainTitle.Text = String.Format("Обмен сообщениями ({0})", ASPxMenu2.SelectedItem.Text);
                mvMain.ActiveViewIndex = index;
                // Only the newly active grid is rebound. The other grids keep their data until
                // they are shown.
                getActiveGrid().DataBind();
            }
        }

        /// <summary>
        /// Отправляет сообщение
        /// </summary>
        protected void btnSendMessageOnClick(object sender, EventArgs e)
        {
            // -1 means no receiver. It is the only value that blocks sending.
            int receiver = -1;
            // In any mode other than New, Reply or Edit, such as an open-message mode left in
            // Session, the receiver comes from the draft grid's focused row instead of the combo
            // box. A DBNull receiver leaves -1.
            if (getMessageMode() != MessageModeNew && getMessageMode() != MessageModeReply && getMessageMode() != MessageModeEdit)
            {
                if (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER") != DBNull.Value)
                    receiver = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER"));
            }
            else
            {
                // In the compose modes the receiver comes from the combo box. With no selection it
                // is -1.
                receiver = cbReceiver.SelectedItem == null ? -1 : Convert.ToInt32(cbReceiver.SelectedItem.Value);
            }
            if (receiver == -1)
            {
                // With no receiver, the confirmation popup is shown and nothing is written to the
                // database.
                pcConformation.ShowOnPageLoad = true;
            }
            else
            {
                using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
                {
                    try
                    {
                        con.Open();
                        string queryStr;
                        // New mode uses the send-mail query, Reply mode uses the send-reply query,
                        // and every other mode, including Edit, falls to the draft-sending query.
                        switch (getMessageMode())
                        {
                            case MessageModeNew:
                                queryStr = ResourceQueryes.Messages_SendMail;
                                break;
                            case MessageModeReply:
                                queryStr = ResourceQueryes.Messages_SendReply;
                                break;
                            default:
                                queryStr = ResourceQueryes.Messages_SendDraft;
                                break;
                        }
                        using (SqlCommand command = new SqlCommand(queryStr, con))
                        {
                            // @MESSAGE is bound for every mode except New and Reply, using the
                            // focused gvDraft row. That grid must still be focused on the draft
                            // being sent.
                            if (getMessageMode() != MessageModeNew && getMessageMode() != MessageModeReply)
                            {
                                command.Parameters.Add(new SqlParameter("@MESSAGE", SqlDbType.Int));
                                command.Parameters["@MESSAGE"].Value = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX));
                            }
                            // Если не черновик, то отправлять письмо можно, только если выбран получатель
                            command.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                            command.Parameters["@C_SENDER"].Value = getSenderIndex();
                            command.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                            command.Parameters["@C_RECEIVER"].Value = receiver;
                            command.Parameters.Add(new SqlParameter("@N_SUBJECT", SqlDbType.NText));
                            // An empty text box gives an empty string. Only a null Text becomes
                            // DBNull.
                            command.Parameters["@N_SUBJECT"].Value = tbSubject.Text ?? (object)DBNull.Value;
                            command.Parameters.Add(new SqlParameter("@N_MESSAGE", SqlDbType.NText));
                            command.Parameters["@N_MESSAGE"].Value = tbMessage.Text ?? (object)DBNull.Value;
                            // One timestamp is read once, so the creation, sent and latest-edit
                            // parameters all carry the same value.
                            var rightnow = System.DateTime.Now;
                            if (getMessageMode() == MessageModeNew || getMessageMode() == MessageModeReply)
                            {
                                // A creation date is passed only for New and Reply, where a row is
                                // being added. Draft sends do not bind it.
                                command.Parameters.Add(new SqlParameter("@DATE_CREATE", SqlDbType.DateTime));
                                command.Parameters["@DATE_CREATE"].Value = rightnow;
                            }
                            if (getMessageMode() == MessageModeReply)
                            {
                                command.Parameters.Add(new SqlParameter("@C_PARENT", SqlDbType.Int));
                                // A missing parent in Session converts to 0 rather than failing.
                                command.Parameters["@C_PARENT"].Value = Convert.ToInt32(Session[SESSION_PARENT_INDEX]);
                            }
                            command.Parameters.Add(new SqlParameter("@DATE_SENT", SqlDbType.DateTime));
                            command.Parameters["@DATE_SENT"].Value = rightnow;
                            command.Parameters.Add(new SqlParameter("@DATE_LATEST_EDIT", SqlDbType.DateTime));
                            command.Parameters["@DATE_LATEST_EDIT"].Value = rightnow;

                            // After the command succeeds, the page shows a notice, closes the
                            // compose and confirmation popups, empties the inputs and refreshes
                            // whichever grid is active.
                            command.ExecuteNonQuery();
                            DialogText.Text = "Сообщение отправлено.";
                            pcNotification.ShowOnPageLoad = true;
                            pcNewMessage.ShowOnPageLoad = false;
                            pcConformation.ShowOnPageLoad = false;

                            clearMessageInput();
                            getActiveGrid().DataBind();
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any exception lands here. The compose popup's visibility is left as it
                        // was, and the parent index is dropped from Session.
                        DialogText.Text = "Не удалось отправить сообщение.";
                        pcNotification.ShowOnPageLoad = true;
                        pcConformation.ShowOnPageLoad = false;
                        Session[SESSION_PARENT_INDEX] = null;

                    }
                }
            }
        }

        /// <summary>
        /// The signed-in user's index from Session. It is 0 when absent.
        /// </summary>
        private int getSenderIndex()
        {
            return Convert.ToInt32(Session[CurrentUserIndex]);
        }

        /// <summary>
        /// Returns the mode stored in Session. When absent it is 0, which matches no mode constant,
        /// so the switches that use it take their default branch.
        /// </summary>
        private int getMessageMode()
        {
            return Convert.ToInt32(Session[MessageMode]);
        }

        /// <summary>
        /// Only hides the confirmation popup. The compose inputs are kept.
        /// </summary>
        protected void btnConfirmCancelClick(object sender, EventArgs e)
        {
            pcConformation.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Сохраняет в черновик
        /// </summary>
        protected void btnSaveMessageClick(object sender, EventArgs e)
        {
            // Saves the compose fields as a draft. New mode inserts a draft, Reply mode inserts a
            // reply draft, and every other mode updates an existing draft.
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    con.Open();
                    string queryStr;
                    switch (getMessageMode())
                    {
                        case MessageModeNew:
                            queryStr = ResourceQueryes.Messages_InsertDraft;
                            break;
                        case MessageModeReply:
                            queryStr = ResourceQueryes.Messages_InsertReplyDraft;
                            break;
                        default:
                            queryStr = ResourceQueryes.Messages_UpdateDraft;
                            break;
                    }
                    using (SqlCommand command = new SqlCommand(queryStr, con))
                    {
                        // @MESSAGE is bound only in Edit mode, from the focused gvDraft row, to
                        // say which draft the update targets.
                        if (getMessageMode() == MessageModeEdit)
                        {
                            command.Parameters.Add(new SqlParameter("@MESSAGE", SqlDbType.Int));
                            command.Parameters["@MESSAGE"].Value = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX));
                        }
                        command.Parameters.Add(new SqlParameter("@C_SENDER", SqlDbType.Int));
                        command.Parameters["@C_SENDER"].Value = getSenderIndex();
                        command.Parameters.Add(new SqlParameter("@C_RECEIVER", SqlDbType.Int));
                        // Unlike sending, a draft may be saved with no receiver, in which case
                        // DBNull is stored.
                        command.Parameters["@C_RECEIVER"].Value = cbReceiver.SelectedItem == null ? (object)DBNull.Value : Convert.ToInt32(cbReceiver.SelectedItem.Value);
                        command.Parameters.Add(new SqlParameter("@N_SUBJECT", SqlDbType.NText));
                        command.Parameters["@N_SUBJECT"].Value = tbSubject.Text ?? (object)DBNull.Value;
                        command.Parameters.Add(new SqlParameter("@N_MESSAGE", SqlDbType.NText));
                        command.Parameters["@N_MESSAGE"].Value = tbMessage.Text ?? (object)DBNull.Value;
                        if (getMessageMode() == MessageModeReply)
                        {
                            command.Parameters.Add(new SqlParameter("@C_PARENT", SqlDbType.Int));
                            // A missing parent in Session converts to 0.
                            command.Parameters["@C_PARENT"].Value = Convert.ToInt32(Session[SESSION_PARENT_INDEX]);
                        }
                        var rightnow = System.DateTime.Now;
                        // A creation date is bound only when a new draft row is inserted. An
                        // update passes just the latest-edit time.
                        if (getMessageMode() == MessageModeNew || getMessageMode() == MessageModeReply)
                        {
                            command.Parameters.Add(new SqlParameter("@DATE_CREATE", SqlDbType.DateTime));
                            command.Parameters["@DATE_CREATE"].Value = rightnow;
                        }
                        command.Parameters.Add(new SqlParameter("@DATE_LATEST_EDIT", SqlDbType.DateTime));
                        command.Parameters["@DATE_LATEST_EDIT"].Value = rightnow;

                        // On success the page shows a notice, closes the compose popup and rebinds
                        // gvDraft, whatever view is active.
                        command.ExecuteNonQuery();
                        DialogText.Text = "Сообщение сохранено в черновиках.";
                        pcNotification.ShowOnPageLoad = true;
                        pcNewMessage.ShowOnPageLoad = false;
                        pcConformation.ShowOnPageLoad = false;

                        clearMessageInput();
                        gvDraft.DataBind();
                    }
                }
                catch (Exception exception)
                {
                    // On any exception the compose popup is left open with its inputs kept, so the
                    // user can try again.
                    DialogText.Text = "Не удалось сохранить сообщение.";
                    pcNotification.ShowOnPageLoad = true;
                    pcConformation.ShowOnPageLoad = false;
                }
            }
        }


        /// <summary>
        /// Resets the compose inputs. The edit and reply handlers call it before filling the
        /// fields, so their values must be set after this call.
        /// </summary>
        private void clearMessageInput()
        {
            cbReceiver.SelectedItem = null;
            tbSubject.Text = String.Empty;
            tbMessage.Text = String.Empty;
        }

        /// <summary>
        /// Closes the notification and empties the compose inputs.
        /// </summary>
        protected void btnOkClick(object sender, EventArgs e)
        {
            pcNotification.ShowOnPageLoad = false;
            clearMessageInput();
        }

        /// <summary>
        /// Callback handler with no body. Callbacks end without doing any work.
        /// </summary>
        protected void asPxCallback1Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {

        }

        /// <summary>
        /// Deletes the focused draft row by its C_MESSAGE value. With no focused row the index is
        /// null and the method returns without touching the database.
        /// </summary>
        protected void btnRemoveDraftOnClick(object sender, EventArgs e)
        {
            var messageIndex = gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX);
            if (messageIndex == null) return;
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    con.Open();
                    // Inline SQL with a parameter. It deletes every D_MESSAGE row whose key
                    // matches, which is at most one if C_MESSAGE is unique.
                    using (SqlCommand command = new SqlCommand("DELETE FROM [D_MESSAGE] WHERE [C_MESSAGE] = @index", con))
                    {
                        command.Parameters.Add(new SqlParameter("@index", SqlDbType.Int));
                        command.Parameters["@index"].Value = messageIndex;
                        command.ExecuteNonQuery();
                        // On success the page shows a notice, closes the compose popup, clears the
                        // inputs and rebinds the draft grid.
                        DialogText.Text = "Черновик удален.";
                        pcNotification.ShowOnPageLoad = true;
                        pcNewMessage.ShowOnPageLoad = false;

                        clearMessageInput();
                        gvDraft.DataBind();
                    }
                }
                catch (Exception exception)
                {
                    // On any exception only a notice is shown. The grid is not rebound.
                    DialogText.Text = "Не удалось удалить черновик.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }

        /// <summary>
        /// Открывает черновик на редактирование
        /// </summary>
        protected void btnEditDraftOnClick(object sender, EventArgs e)
        {
            // Loads the focused draft into the compose popup for editing. With no focused row it
            // returns before anything changes.
            var messageIndex = gvDraft.GetRowValues(gvDraft.FocusedRowIndex, MESSAGE_INDEX);
            if (messageIndex == null) return;
            // The order matters. The window is set up, the fields are emptied, the mode is stored,
            // and only then are the draft's values written back in.
            showMessageWindow(MessageModeEdit);
            clearMessageInput();
            Session[MessageMode] = MessageModeEdit; // по новому или на редактирование

            int receiverIndex = -1;
            // A DBNull receiver keeps -1, which leaves the combo box with no selection.
            if (gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER") != DBNull.Value)
                receiverIndex = Convert.ToInt32(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "C_RECEIVER"));
            var subject = Convert.ToString(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "N_SUBJECT"));
            var message = Convert.ToString(gvDraft.GetRowValues(gvDraft.FocusedRowIndex, "N_MESSAGE"));


            if (receiverIndex != -1)
            {
                // Linear search of the combo box. The first item whose value equals the receiver
                // index is selected. With no match, nothing is selected.
                foreach (ListEditItem cbItem in cbReceiver.Items)
                {
                    if (Convert.ToInt32(cbItem.Value) == receiverIndex)
                    {
                        cbItem.Selected = true;
                        break;
                    }
                }
            }
            tbSubject.Text = subject;
            tbMessage.Text = message;
        }

        /// <summary>
        /// Задает внешний вид окна нового сообщения
        /// </summary>
        private void showMessageWindow(int mode)
        {
            // Sets the header, editability and buttons for each compose mode. MessageModeOpen and
            // unknown modes change nothing, but the popup is still shown.
            switch (mode)
            {
                case MessageModeNew: // создание нового письма
                    pcNewMessage.HeaderText = MessageHeaderTextNew;
                    cbReceiver.Enabled = true;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                case MessageModeReply: // создание нового письма
                    pcNewMessage.HeaderText = MessageHeaderTextReply;
                    // In reply mode the receiver is fixed to the sender chosen by
                    // btnMessageReply_Click, so the combo box is disabled.
                    cbReceiver.Enabled = false;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                case MessageModeEdit: // черновик
                    pcNewMessage.HeaderText = MessageHeaderTextDraft;
                    cbReceiver.Enabled = true;
                    tbSubject.ReadOnly = false;
                    tbMessage.ReadOnly = false;
                    btnSaveMessage.Enabled = true;
                    btnSendMessage.Enabled = true;
                    break;
                // Read-only mode disables every input and both buttons. It is used by
                // btnReadOnlyMailOnClick.
                case MessageModeReadOnly: // просто просмотр без возможности изменить
                    pcNewMessage.HeaderText = MessageHeaderTextReadOnly;
                    cbReceiver.Enabled = false;
                    tbSubject.ReadOnly = true;
                    tbMessage.ReadOnly = true;
                    btnSaveMessage.Enabled = false;
                    btnSendMessage.Enabled = false;
                    break;
                case MessageModeOpen: // открыто из входящих
                    break;
            }
            pcNewMessage.ShowOnPageLoad = true;
        }

        /// <summary>
        /// Prepares the read window for one of three origins. It stores the matching open mode in
        /// Session, sets the button captions from the active grid's focused row, empties the read
        /// fields and shows the popup. Callers fill the sender, subject and text after this call,
        /// because this method clears them.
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
                    // From favorites, the favorite button is disabled and shows a default cursor.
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

            // The marks come from the active grid through getValueEx, not from the grid named by
            // the origin. When no view maps to a grid, the captions are left unchanged.
            var grid = getActiveGrid();
            if (grid != null)
            {
                object archiveMark = getValueEx("MARK_ARCHIVE");
                if (archiveMark != null)
                {
                    // A mark of 1 shows the "return to inbox" caption, and any other number shows
                    // the "move to archive" caption. For example, 0 gives "move to archive".
                    btnMoveToArchive.Text = Convert.ToInt32(archiveMark) == 1 ? BtnTextPullOffArchive : BtnTextMakeArchive;
                }
                else
                {
                    btnMoveToArchive.Text = BtnTextMakeArchive;
                }

                object favoriteMark = getValueEx("MARK_FAVORITE");
                if (favoriteMark != null)
                {
                    // The same rule as the archive caption: a mark of 1 offers removing the
                    // favorite, and any other value offers adding it.
                    btnMoveToFavorite.Text = Convert.ToInt32(favoriteMark) == 1 ? BtnTextPullOffFavorite : BtnTextMakeFavorite;
                }
                else
                {
                    btnMoveToFavorite.Text = BtnTextMakeFavorite;
                }
            }

            tbSender.Text = String.Empty;
            tbSubject2.Text = String.Empty;
            tbMessage2.Text = String.Empty;

            pcReadMessage.HeaderText = MessageHeaderTextReadOnly;
            pcReadMessage.ShowOnPageLoad = true;
        }

        /// <summary>
        /// Display-text handler with no body. Draft titles are shown as the grid formats them.
        /// </summary>
        protected void gvDraftCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {

        }

        /// <summary>
        /// Shows the focused outbox row in the compose popup with every control disabled. With no
        /// focused row it returns at once.
        /// </summary>
        protected void btnReadOnlyMailOnClick(object sender, EventArgs e)
        {
            var messageIndex = gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, MESSAGE_INDEX);
            if (messageIndex == null) return;
            showMessageWindow(MessageModeReadOnly);
            clearMessageInput();
            Session[MessageMode] = MessageModeEdit; // по новому или на редактирование

            int receiverIndex = -1;
            // A DBNull receiver keeps -1 and leaves the combo box unselected.
            if (gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "C_RECEIVER") != DBNull.Value)
                receiverIndex = Convert.ToInt32(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "C_RECEIVER"));
            var subject = Convert.ToString(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "N_SUBJECT"));
            var message = Convert.ToString(gvOutbox.GetRowValues(gvOutbox.FocusedRowIndex, "N_MESSAGE"));


            if (receiverIndex != -1)
            {
                // Selects the first combo item whose value equals the receiver index.
                foreach (ListEditItem cbItem in cbReceiver.Items)
                {
                    if (Convert.ToInt32(cbItem.Value) == receiverIndex)
                    {
                        cbItem.Selected = true;
                        break;
                    }
                }
            }
            tbSubject.Text = subject;
            tbMessage.Text = message;
        }

        /// <summary>
        /// Replaces the TITLE column's text with the subject and the start of the message. Other
        /// columns keep their default text.
        /// </summary>
        protected void gvInboxCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                // если в теме ничего нету то в заголовок вывести слово "Без темы"
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                // берем тектс сообщения
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }

        /// <summary>
        /// Builds the title HTML: the subject in bold, or a bold placeholder when the subject is
        /// null or empty, followed by the HTML-encoded message. For example, subject "Hi" gives
        /// "&lt;b&gt;Hi&lt;/b&gt; " (10 characters), and a 100-character message brings the total
        /// to 110. That is over 80, so the first 78 characters are kept and "…" is added, giving
        /// 79.
        /// </summary>
        private static string formatTitle(string subject, string message)
        {
            string text = String.IsNullOrEmpty(subject)
                ? "<b>(без темы)</b> "
                : "<b>" + HttpUtility.HtmlEncode(subject) + "</b> ";
            text += HttpUtility.HtmlEncode(message);
            // Length is counted on the encoded text including the bold tags, so markup and
            // entities use up part of the 80-character limit.
            return text.Length > 80 ? text.Substring(0, 78) + "…" : text;
        }

        /// <summary>
        /// A row whose UNREAD value is 1 is drawn black. Any other value, including a missing one
        /// that converts to 0, is drawn gray.
        /// </summary>
        protected void gvInboxHtmlRowPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableRowEventArgs e)
        {
            var isUnread = Convert.ToInt32(e.GetValue("UNREAD"));
            e.Row.ForeColor = isUnread == 1 ? System.Drawing.Color.Black : System.Drawing.Color.Gray;
        }

        /// <summary>
        /// Builds the same TITLE text as the inbox grid, through formatTitle.
        /// </summary>
        protected void gvOutboxCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                // если в теме ничего нету то в заголовок вывести слово "Без темы"
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                // берем тектс сообщения
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }

        /// <summary>
        /// Opens the focused row of the active grid in the read window, after first marking it
        /// read. With no focused row or no grid the index is null and nothing happens.
        /// </summary>
        protected void btnOpenMailOnClick(object sender, EventArgs e)
        {
            var messageIndex = getValueEx(MESSAGE_INDEX);
            if (messageIndex == null) return;

            // сообщить о прочтении письма
            makeMasseageRead(Convert.ToInt32(messageIndex));

            showExpandedMessageWindow(messageMode.MmInboxOpen);

            // SENDER is the display value shown in the read window. The numeric C_SENDER is read
            // separately for replies and the sender card.
            string senderIndex = Convert.ToString(getValueEx("SENDER"));
            var subject = Convert.ToString(getValueEx("N_SUBJECT"));
            var message = Convert.ToString(getValueEx("N_MESSAGE"));

            tbSender.Text = senderIndex;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }

        /// <summary>
        /// Empties the user card labels so values from an earlier lookup are not left behind.
        /// </summary>
        private void clearUserInfo()
        {
            lUserInfoSecondName.Text = String.Empty;
            lUserInfoFirstName.Text = String.Empty;
            lUserInfoFatherName.Text = String.Empty;
            lUserInfoDepartmentName.Text = String.Empty;
            lUserInfoPostName.Text = String.Empty;
        }

        private void makeMasseageRead(int messageIndex)
        {
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    con.Open();
                    using (SqlCommand command = new SqlCommand(ResourceQueryes.Messages_SetRead, con))
                    {
                        command.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        command.Parameters["@lParam"].Value = messageIndex;
                        command.ExecuteNonQuery();
                        gvInbox.DataBind();
                    }
                }
                catch (Exception exception)
                {
                    DialogText.Text = "Не удалось сообщить о прочтении письма.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }

        /// <summary>
        /// Runs the make-favorite query when favoriteState is true, and the remove query otherwise.
        /// It then rebinds gvInbox, whatever view is active.
        /// </summary>
        private void makeMassageFavorite(int messageIndex, bool favoriteState)
        {
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    con.Open();
                    var queryString = favoriteState ? ResourceQueryes.Messages_MakeFavoriteMark : ResourceQueryes.Messages_PullOffFavoriteMark;
                    using (SqlCommand command = new SqlCommand(queryString, con))
                    {
                        command.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        command.Parameters["@lParam"].Value = messageIndex;
                        command.ExecuteNonQuery();
                        gvInbox.DataBind();
                    }
                }
                catch (Exception exception)
                {
                    DialogText.Text = "Не удалось изменить статус письма.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }

        /// <summary>
        /// Runs the archive query when archiveState is true, and the return-to-inbox query
        /// otherwise. It does not rebind any grid: btnMoveToArchiveOnClick rebinds the active one
        /// afterwards.
        /// </summary>
        private void makeMassageArchive(int messageIndex, bool archiveState)
        {
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                try
                {
                    con.Open();
                    var queryString = archiveState ? ResourceQueryes.Messages_MakeArchiveMessage : ResourceQueryes.Messages_PullOfArchiveMesaage;
                    using (SqlCommand command = new SqlCommand(queryString, con))
                    {
                        command.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        command.Parameters["@lParam"].Value = messageIndex;
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    DialogText.Text = "Не удалось изменить статус письма.";
                    pcNotification.ShowOnPageLoad = true;
                }
            }
        }

        /// <summary>
        /// Looks up the sender of the open message and fills the user card. The Session mode
        /// chooses the grid whose focused row supplies C_SENDER.
        /// </summary>
        protected void btnSenderInfoClick(object sender, EventArgs e)
        {
            // In any mode other than the three open modes, senderIndex stays -1 and is passed to
            // the query as it is.
            int senderIndex = -1;
            switch (getMessageMode())
            {
                case MessageModeOpen:
                    senderIndex = Convert.ToInt32(gvInbox.GetRowValues(gvInbox.FocusedRowIndex, SENDER_INDEX));
                    break;
                case MessageModeOpenFavorite:
                    senderIndex = Convert.ToInt32(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, SENDER_INDEX));
                    break;
                case MessageModeOpenArchive:
                    senderIndex = Convert.ToInt32(gvArchive.GetRowValues(gvArchive.FocusedRowIndex, SENDER_INDEX));
                    break;
            }

            // SqlDataAdapter.Fill opens and closes the connection itself, so no explicit Open is
            // needed.
            DataTable userTable = new DataTable();
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(ResourceQueryes.SelectUserByIndex, con))
            {
                adapter.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                adapter.SelectCommand.Parameters["@lParam"].Value = senderIndex;
                adapter.Fill(userTable);
            }
            clearUserInfo();
            // Reads the first row returned for the sender index.
            lUserInfoSecondName.Text = Convert.ToString(userTable.Rows[0]["NAME1"]);
            lUserInfoFirstName.Text = Convert.ToString(userTable.Rows[0]["NAME2"]);
            lUserInfoFatherName.Text = Convert.ToString(userTable.Rows[0]["NAME3"]);
            lUserInfoDepartmentName.Text = Convert.ToString(userTable.Rows[0]["DEPARTMENT"]);
            lUserInfoPostName.Text = Convert.ToString(userTable.Rows[0]["POST"]);
            pcUserInfo.ShowOnPageLoad = true;
        }



        /// <summary>
        /// Closes the read window without changing any message state.
        /// </summary>
        protected void asPxButton2Click(object sender, EventArgs e)
        {
            pcReadMessage.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Toggles the favorite mark of the active grid's focused row. A mark of 1 becomes a call
        /// with false, which removes it. Any other value becomes a call with true.
        /// </summary>
        protected void btnMoveToFavoriteOnClick(object sender, EventArgs e)
        {
            var messageIndex = getValueEx(MESSAGE_INDEX);
            if (messageIndex == null) return;
            bool favoriteState = Convert.ToInt32(getValueEx("MARK_FAVORITE")) == 1;

            makeMassageFavorite(Convert.ToInt32(messageIndex), !favoriteState);

            // The mark is read again after makeMassageFavorite has rebound gvInbox, and the
            // caption is set from this second reading.
            favoriteState = Convert.ToInt32(getValueEx("MARK_FAVORITE")) == 1;
            btnMoveToFavorite.Text = favoriteState ? BtnTextPullOffFavorite : BtnTextMakeFavorite;

        }

        /// <summary>
        /// Toggles the archive mark the same way, rebinds the active grid so the row moves between
        /// views, and closes the read window.
        /// </summary>
        protected void btnMoveToArchiveOnClick(object sender, EventArgs e)
        {
            var messageIndex = getValueEx(MESSAGE_INDEX);
            if (messageIndex == null) return;
            bool archiveState = Convert.ToInt32(getValueEx("MARK_ARCHIVE")) == 1;

            makeMassageArchive(Convert.ToInt32(messageIndex), !archiveState);
            getActiveGrid().DataBind();
            pcReadMessage.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Maps the view index to its grid: 0 inbox, 1 outbox, 2 drafts, 3 archive, 4 favorites.
        /// Any other index gives null.
        /// </summary>
        private DevExpress.Web.ASPxGridView.ASPxGridView getActiveGrid()
        {
            DevExpress.Web.ASPxGridView.ASPxGridView result = null;
            switch (mvMain.ActiveViewIndex)
            {
                case 0: result = gvInbox; break;
                case 1: result = gvOutbox; break;
                case 2: result = gvDraft; break;
                case 3: result = gvArchive; break;
                case 4: result = gvFavorite; break;
            }
            return result;
        }

        /// <summary>
        /// Reads a field from the active grid's focused row. Any exception, including a missing
        /// grid or column, gives null, so callers can treat null as "no value".
        /// </summary>
        private object getValueEx(string fieldName)
        {
            var grid = getActiveGrid();
            object result = null;
            try
            {
                result = grid.GetRowValues(grid.FocusedRowIndex, fieldName);
            }
            catch (Exception)
            {
                result = null;
            }
            // Callers convert this result with Convert.ToInt32, which turns null into 0, so a
            // missing mark reads as not set.
            return grid == null ? null : result;
        }

        /// <summary>
        /// Builds the same TITLE text as the inbox grid, through formatTitle.
        /// </summary>
        protected void gvFavoriteCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                // если в теме ничего нету то в заголовок вывести слово "Без темы"
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                // берем тектс сообщения
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }

        /// <summary>
        /// Opens the focused favorites row in the read window. It reads gvFavorite directly instead
        /// of the active grid, and it does not mark the message read.
        /// </summary>
        protected void btnOpenMailFromFavoriteOnClick(object sender, EventArgs e)
        {
            var messageIndex = gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, MESSAGE_INDEX);
            if (messageIndex == null) return;

            showExpandedMessageWindow(messageMode.MmFavoriteOpen);

            string senderIndex = Convert.ToString(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, "SENDER"));
            var subject = Convert.ToString(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, "N_SUBJECT"));
            var message = Convert.ToString(gvFavorite.GetRowValues(gvFavorite.FocusedRowIndex, "N_MESSAGE"));

            tbSender.Text = senderIndex;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }

        /// <summary>
        /// Builds the same TITLE text as the inbox grid, through formatTitle.
        /// </summary>
        protected void gvArchiveCustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TITLE")
            {
                // если в теме ничего нету то в заголовок вывести слово "Без темы"
                string subject = Convert.ToString(e.GetFieldValue("N_SUBJECT"));
                // берем тектс сообщения
                string message = Convert.ToString(e.GetFieldValue("N_MESSAGE"));
                e.DisplayText = formatTitle(subject, message);
            }
        }

        /// <summary>
        /// Opens the focused row of the active grid in the read window with the archive origin. It
        /// does not mark the message read.
        /// </summary>
        protected void btnOpenMailFromArchiveOnClick(object sender, EventArgs e)
        {
            var messageIndex = getValueEx(MESSAGE_INDEX);
            if (messageIndex == null) return;

            showExpandedMessageWindow(messageMode.MmArchiveOpen);

            string senderIndex = Convert.ToString(getValueEx("SENDER"));
            var subject = Convert.ToString(getValueEx("N_SUBJECT"));
            var message = Convert.ToString(getValueEx("N_MESSAGE"));

            tbSender.Text = senderIndex;
            tbSubject2.Text = subject;
            tbMessage2.Text = message;
        }

        /// <summary>
        /// Отвечает на письмо
        /// </summary>
        protected void btnMessageReply_Click(object sender, EventArgs e)
        {
            // Stores the open message as the parent, closes the read window, and opens compose in
            // reply mode. The Session mode must be Reply so the later send or save binds
            // @C_PARENT.
            Session[SESSION_PARENT_INDEX] = getValueEx(MESSAGE_INDEX);
            var senderIndex = getValueEx(SENDER_INDEX);
            pcReadMessage.ShowOnPageLoad = false;
            showMessageWindow(MessageModeReply);
            clearMessageInput();
            Session[MessageMode] = MessageModeReply; // по новому или на редактирование
            // With no sender index, compose opens with no receiver. Sending then hits the -1 check
            // and shows the confirmation popup.
            if (senderIndex == null) return;
            // Preselects the sender as the receiver. The combo box is disabled in reply mode, so
            // this choice cannot be changed.
            foreach (ListEditItem cbItem in cbReceiver.Items)
            {
                if (Convert.ToInt32(cbItem.Value) == Convert.ToInt32(senderIndex))
                {
                    cbItem.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the favorite icon in a grid row's template when that row's MARK_FAVORITE converts
        /// to true. Any nonzero number counts as true.
        /// </summary>
        protected void imageFavoriteOnInit(object sender, EventArgs e)
        {
            var image = (DevExpress.Web.ASPxEditors.ASPxImage)sender;
            // The image's naming container is the row template, which gives the grid and the
            // visible index of the row being built.
            DevExpress.Web.ASPxGridView.GridViewDataItemTemplateContainer templateContainer = (DevExpress.Web.ASPxGridView.GridViewDataItemTemplateContainer)image.NamingContainer;
            image.Visible = Convert.ToBoolean(templateContainer.Grid.GetRowValues(templateContainer.VisibleIndex, "MARK_FAVORITE"));
        }

        #endregion
    }
}
