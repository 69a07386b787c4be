using System.CodeDom.Compiler;

namespace EldaRen.UpdateCheck
{
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public delegate void GetNewVersionDownloadUrlExpressCompletedEventHandler(object sender, GetNewVersionDownloadUrlExpressCompletedEventArgs e);
	
}
