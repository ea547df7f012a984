/*
 * Export output formats, numbered from zero in declaration order.
 */
namespace ArmSADIS.Classes.Temporary
{
	public enum ExtractType 
	{ 
		EtPdf, 
		EtXls,
		EtXlsx, 
		EtRtf, 
		EtMht, 
		EtHtml, 
		EtText, 
		EtImage,
		EtCsv
	};
}
