[System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
public delegate void SAVE_DATA_JOURNAL_WORKCompletedEventHandler(object sender, SAVE_DATA_JOURNAL_WORKCompletedEventArgs e);
