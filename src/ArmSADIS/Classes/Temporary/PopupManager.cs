/*
 * Records in session state which popup control a page should show. SetPopup maps a SmetaManagement
 * value to a fixed control ID string and stores it under one session key; GetPopup reads that
 * string back. Because the key is per session, every page of the same user reads and overwrites
 * the same slot, and the last SetPopup wins.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Data.SqlClient;
using ArmSADIS.Classes.Temporary;

using Tallaza.Core;

using DevExpress;
using DevExpress.Data;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Web;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace ArmSADIS.Classes.Temporary
{
    public class PopupManager
    {
        /// <summary>
        /// Session key shared by GetPopup and SetPopup.
        /// </summary>
        private const string SESSION_TITLE = "POPUP_MANAGER";

        public enum SmetaManagement
        {
            None,
            ConnectionSettings,
            Authentication,
            Notification,
            Conformation
        }

     #region GETTERS&SETTERS

        /// <summary>
        /// Returns the stored control ID, or null when SetPopup was never called or was last called
        /// with None.
        /// </summary>
        public static string GetPopup(Page page)
        {
            return (string)page.Session[SESSION_TITLE];
        }

        /// <summary>
        /// Each non-None value stores its popup control ID, e.g. Authentication stores "pcAuth";
        /// None removes the choice by storing null.
        /// </summary>
        public static void SetPopup(Page page, SmetaManagement identifier)
        {
            switch (identifier)
            {
                case SmetaManagement.None:
                    page.Session[SESSION_TITLE] = null;
                    break;
                case SmetaManagement.ConnectionSettings:
                    page.Session[SESSION_TITLE] = "pcConnectionManager";
                    break;
                case SmetaManagement.Authentication:
                    page.Session[SESSION_TITLE] = "pcAuth";
                    break;
                case SmetaManagement.Notification:
                    page.Session[SESSION_TITLE] = "pcNotification";
                    break;
                case SmetaManagement.Conformation:
                    page.Session[SESSION_TITLE] = "pcConfirmation";
                    break;
            }
        }

    #endregion GETTERS&SETTERS

    }
}
