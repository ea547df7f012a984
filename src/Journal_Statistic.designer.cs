[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
public delegate void SAVE_DATA_JOURNAL_WORKCompletedEventHandler(object sender, SAVE_DATA_JOURNAL_WORKCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
public delegate void UAD_DATA_JOURNAL_WORK_GETCompletedEventHandler(object sender, UAD_DATA_JOURNAL_WORK_GETCompletedEventArgs e);
