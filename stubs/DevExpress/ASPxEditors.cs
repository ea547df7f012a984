// Replacement for DevExpress.Web.ASPxEditors (DevExpress ASP.NET 11.2): the editors render plain HTML.
namespace DevExpress.Web.ASPxEditors
{
    /// <summary>A text label, rendered as a span.</summary>
    public class ASPxLabel : System.Web.UI.WebControls.Label
    {
    }
}

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>An item of a combo box or list box: text, value and the data fields it was bound with.</summary>
    public class ListEditItem
    {
        public ListEditItem()
        {
        }

        public ListEditItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }
        public object Value { get; set; }
    }
}
