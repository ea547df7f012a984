using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.Services;


[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="SAVE_DATA_JOURNAL_WORKBinding", Namespace="http://xmlns.oracle.com/orawsv/GPS/SAVE_DATA_JOURNAL_WORK")]
public class SAVE_DATA_JOURNAL_WORKService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback SAVE_DATA_JOURNAL_WORKOperationCompleted;

    public event SAVE_DATA_JOURNAL_WORKCompletedEventHandler SAVE_DATA_JOURNAL_WORKCompleted;

    public SAVE_DATA_JOURNAL_WORKService() {
        this.Url = "http://203.0.113.10:8082/orawsv/GPS/SAVE_DATA_JOURNAL_WORK";
    }

    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("SAVE_DATA_JOURNAL_WORK", RequestElementName="SNUMBER-SAVE_DATA_JOURNAL_WORKInput", RequestNamespace="http://xmlns.oracle.com/orawsv/GPS/SAVE_DATA_JOURNAL_WORK", ResponseElementName="SAVE_DATA_JOURNAL_WORKOutput", ResponseNamespace="http://xmlns.oracle.com/orawsv/GPS/SAVE_DATA_JOURNAL_WORK", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("RETURN")]
    public double SAVE_DATA_JOURNAL_WORK([System.Xml.Serialization.XmlElementAttribute("DATAJOURNAL-DATA_JOURNAL_OF_WORK-CIN")] DATA_JOURNAL_OF_WORKType DATAJOURNALDATA_JOURNAL_OF_WORKCIN) {
        object[] results = this.Invoke("SAVE_DATA_JOURNAL_WORK", new object[] {
                    DATAJOURNALDATA_JOURNAL_OF_WORKCIN});
        return ((double)(results[0]));
    }

    public System.IAsyncResult BeginSAVE_DATA_JOURNAL_WORK(DATA_JOURNAL_OF_WORKType DATAJOURNALDATA_JOURNAL_OF_WORKCIN, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SAVE_DATA_JOURNAL_WORK", new object[] {
                    DATAJOURNALDATA_JOURNAL_OF_WORKCIN}, callback, asyncState);
    }

    public double EndSAVE_DATA_JOURNAL_WORK(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((double)(results[0]));
    }

    public void SAVE_DATA_JOURNAL_WORKAsync(DATA_JOURNAL_OF_WORKType DATAJOURNALDATA_JOURNAL_OF_WORKCIN) {
        this.SAVE_DATA_JOURNAL_WORKAsync(DATAJOURNALDATA_JOURNAL_OF_WORKCIN, null);
    }
    
    public void SAVE_DATA_JOURNAL_WORKAsync(DATA_JOURNAL_OF_WORKType DATAJOURNALDATA_JOURNAL_OF_WORKCIN, object userState) {
        if ((this.SAVE_DATA_JOURNAL_WORKOperationCompleted == null)) {
            this.SAVE_DATA_JOURNAL_WORKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAVE_DATA_JOURNAL_WORKOperationCompleted);
        }
        this.InvokeAsync("SAVE_DATA_JOURNAL_WORK", new object[] {
                    DATAJOURNALDATA_JOURNAL_OF_WORKCIN}, this.SAVE_DATA_JOURNAL_WORKOperationCompleted, userState);
    }
    
    private void OnSAVE_DATA_JOURNAL_WORKOperationCompleted(object arg) {
        if ((this.SAVE_DATA_JOURNAL_WORKCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SAVE_DATA_JOURNAL_WORKCompleted(this, new SAVE_DATA_JOURNAL_WORKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }

    protected override System.Net.WebRequest GetWebRequest(Uri uri)
    {
        var request = (System.Net.HttpWebRequest)base.GetWebRequest(uri);
        request.KeepAlive = false;
        return request;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SAVE_DATA_JOURNAL_WORKCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal SAVE_DATA_JOURNAL_WORKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public double Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((double)(this.results[0]));
        }
    }
}
