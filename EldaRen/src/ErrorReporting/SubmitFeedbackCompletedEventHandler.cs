using System.CodeDom.Compiler;
using System.ComponentModel;

namespace EldaRen.ErrorReporting
{
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public delegate void SubmitFeedbackCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

	
}
