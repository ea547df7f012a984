#pragma warning disable 1591

using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.Services;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="UAD_DATA_JOURNAL_WORK_GETBinding", Namespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET")]
public partial class UAD_DATA_JOURNAL_WORK_GETService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback UAD_DATA_JOURNAL_WORK_GETOperationCompleted;
    
    /// <remarks/>
    public UAD_DATA_JOURNAL_WORK_GETService() {
        this.Url = "http://203.0.113.10:8082/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET";
    }
    
    /// <remarks/>
    public event UAD_DATA_JOURNAL_WORK_GETCompletedEventHandler UAD_DATA_JOURNAL_WORK_GETCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("UAD_DATA_JOURNAL_WORK_GET", RequestElementName="CDATA_JOURNAL_OF_WORK-UAD_DATA_JOURNAL_WORK_GETInput", RequestNamespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET", ResponseElementName="UAD_DATA_JOURNAL_WORK_GETOutput", ResponseNamespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("RETURN")]
    public DATA_JOURNAL_OF_WORKType UAD_DATA_JOURNAL_WORK_GET([System.Xml.Serialization.XmlElementAttribute("REQUEST-PARAM_JOURNAL_OF_WORK-CIN")] PARAM_JOURNAL_OF_WORKType REQUESTPARAM_JOURNAL_OF_WORKCIN) {
        object[] results = this.Invoke("UAD_DATA_JOURNAL_WORK_GET", new object[] {
                    REQUESTPARAM_JOURNAL_OF_WORKCIN});
        return ((DATA_JOURNAL_OF_WORKType)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginUAD_DATA_JOURNAL_WORK_GET(PARAM_JOURNAL_OF_WORKType REQUESTPARAM_JOURNAL_OF_WORKCIN, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UAD_DATA_JOURNAL_WORK_GET", new object[] {
                    REQUESTPARAM_JOURNAL_OF_WORKCIN}, callback, asyncState);
    }
    
    /// <remarks/>
    public DATA_JOURNAL_OF_WORKType EndUAD_DATA_JOURNAL_WORK_GET(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((DATA_JOURNAL_OF_WORKType)(results[0]));
    }
    
    /// <remarks/>
    public void UAD_DATA_JOURNAL_WORK_GETAsync(PARAM_JOURNAL_OF_WORKType REQUESTPARAM_JOURNAL_OF_WORKCIN) {
        this.UAD_DATA_JOURNAL_WORK_GETAsync(REQUESTPARAM_JOURNAL_OF_WORKCIN, null);
    }
    
    /// <remarks/>
    public void UAD_DATA_JOURNAL_WORK_GETAsync(PARAM_JOURNAL_OF_WORKType REQUESTPARAM_JOURNAL_OF_WORKCIN, object userState) {
        if ((this.UAD_DATA_JOURNAL_WORK_GETOperationCompleted == null)) {
            this.UAD_DATA_JOURNAL_WORK_GETOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUAD_DATA_JOURNAL_WORK_GETOperationCompleted);
        }
        this.InvokeAsync("UAD_DATA_JOURNAL_WORK_GET", new object[] {
                    REQUESTPARAM_JOURNAL_OF_WORKCIN}, this.UAD_DATA_JOURNAL_WORK_GETOperationCompleted, userState);
    }
    
    private void OnUAD_DATA_JOURNAL_WORK_GETOperationCompleted(object arg) {
        if ((this.UAD_DATA_JOURNAL_WORK_GETCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UAD_DATA_JOURNAL_WORK_GETCompleted(this, new UAD_DATA_JOURNAL_WORK_GETCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
    
    /// <remarks/>
    protected override System.Net.WebRequest GetWebRequest(System.Uri uri) 
    {
        System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)base.GetWebRequest(uri);
        request.KeepAlive = false; //чтобы решить "Удаленный сервер вернул неверное состояние".
        return request;        
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class PARAM_JOURNAL_OF_WORKType {
    
    private PARAM_JOURNAL_OF_WORKTypePARAM_JOURNAL_OF_WORK pARAM_JOURNAL_OF_WORKField;
    
    /// <remarks/>
    public PARAM_JOURNAL_OF_WORKTypePARAM_JOURNAL_OF_WORK PARAM_JOURNAL_OF_WORK {
        get {
            return this.pARAM_JOURNAL_OF_WORKField;
        }
        set {
            this.pARAM_JOURNAL_OF_WORKField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET")]
public partial class PARAM_JOURNAL_OF_WORKTypePARAM_JOURNAL_OF_WORK {
    
    private string bEG_DTField;

    private string eND_DTField;

    private OBJ_AREA_CODE_IntType[] aREA_CODESField;

    private string tYPE_OF_WORKField;

    /// <remarks/>
    public string BEG_DT {
        get {
            return this.bEG_DTField;
        }
        set {
            this.bEG_DTField = value;
        }
    }
    
    /// <remarks/>
    public string END_DT {
        get {
            return this.eND_DTField;
        }
        set {
            this.eND_DTField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("OBJ_AREA_CODE", IsNullable=false)]
    public OBJ_AREA_CODE_IntType[] AREA_CODES {
        get {
            return this.aREA_CODESField;
        }
        set {
            this.aREA_CODESField = value;
        }
    }
    
    /// <remarks/>
    public string TYPE_OF_WORK {
        get {
            return this.tYPE_OF_WORKField;
        }
        set {
            this.tYPE_OF_WORKField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET")]
public partial class OBJ_AREA_CODE_IntType {
    
    private string aREA_CODEField;
    
    /// <remarks/>
    public string AREA_CODE {
        get {
            return this.aREA_CODEField;
        }
        set {
            this.aREA_CODEField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET")]
public partial class OBJ_JOURNAL_OF_WORK_IntType {
    
    private string bEG_DTField;
    
    private string aREAS_CODEField;
    
    private string eLEMENT_AREASField;
    
    private string tYPE_OF_VEHICLEField;
    
    private string nAME_OF_WORKField;
    
    private double vALUE_OF_WORKField;
    
    private double bALANCE_VALUE_OF_WORKField;
    
    /// <remarks/>
    public string BEG_DT {
        get {
            return this.bEG_DTField;
        }
        set {
            this.bEG_DTField = value;
        }
    }
    
    /// <remarks/>
    public string AREAS_CODE {
        get {
            return this.aREAS_CODEField;
        }
        set {
            this.aREAS_CODEField = value;
        }
    }
    
    /// <remarks/>
    public string ELEMENT_AREAS {
        get {
            return this.eLEMENT_AREASField;
        }
        set {
            this.eLEMENT_AREASField = value;
        }
    }
    
    /// <remarks/>
    public string TYPE_OF_VEHICLE {
        get {
            return this.tYPE_OF_VEHICLEField;
        }
        set {
            this.tYPE_OF_VEHICLEField = value;
        }
    }
    
    /// <remarks/>
    public string NAME_OF_WORK {
        get {
            return this.nAME_OF_WORKField;
        }
        set {
            this.nAME_OF_WORKField = value;
        }
    }
    
    /// <remarks/>
    public double VALUE_OF_WORK {
        get {
            return this.vALUE_OF_WORKField;
        }
        set {
            this.vALUE_OF_WORKField = value;
        }
    }
    
    /// <remarks/>
    public double BALANCE_VALUE_OF_WORK {
        get {
            return this.bALANCE_VALUE_OF_WORKField;
        }
        set {
            this.bALANCE_VALUE_OF_WORKField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET")]
public partial class DATA_JOURNAL_OF_WORKType {
    
    private DATA_JOURNAL_OF_WORKTypeDATA_JOURNAL_OF_WORK dATA_JOURNAL_OF_WORKField;
    
    /// <remarks/>
    public DATA_JOURNAL_OF_WORKTypeDATA_JOURNAL_OF_WORK DATA_JOURNAL_OF_WORK {
        get {
            return this.dATA_JOURNAL_OF_WORKField;
        }
        set {
            this.dATA_JOURNAL_OF_WORKField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xmlns.oracle.com/orawsv/GPS/UAD_DATA_JOURNAL_WORK_GET")]
public partial class DATA_JOURNAL_OF_WORKTypeDATA_JOURNAL_OF_WORK {
    
    private OBJ_JOURNAL_OF_WORK_IntType[] tDATAField;

    private string sTATUSField;

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("OBJ_JOURNAL_OF_WORK", IsNullable=false)]
    public OBJ_JOURNAL_OF_WORK_IntType[] TDATA {
        get {
            return this.tDATAField;
        }
        set {
            this.tDATAField = value;
        }
    }
    
    /// <remarks/>
    public string STATUS {
        get {
            return this.sTATUSField;
        }
        set {
            this.sTATUSField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void UAD_DATA_JOURNAL_WORK_GETCompletedEventHandler(object sender, UAD_DATA_JOURNAL_WORK_GETCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class UAD_DATA_JOURNAL_WORK_GETCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal UAD_DATA_JOURNAL_WORK_GETCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public DATA_JOURNAL_OF_WORKType Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((DATA_JOURNAL_OF_WORKType)(this.results[0]));
        }
    }
}
