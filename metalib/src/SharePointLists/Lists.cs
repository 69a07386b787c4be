/*
 * Calls operations of a SharePoint Lists web service over SOAP 1.1 through the .NET
 * SoapHttpClientProtocol base class. Each public method packs its arguments into an object array
 * in parameter order, passes it to Invoke with the operation name, and casts element 0 of the
 * returned array to the method's return type. The SoapDocumentMethod attribute on each method
 * supplies the SOAPAction and the wrapped, literal message shape. The calls share no state beyond
 * the base class's connection settings.
 */
namespace metalib.SharePointLists
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;

    /// <summary>
    /// SOAP 1.1 client of a SharePoint site's /_vti_bin/Lists.asmx, with the operations the
    /// SharePoint document storage uses.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ListsSoap", Namespace = Lists.ServiceNamespace)]
    public class Lists : SoapHttpClientProtocol
    {
        /// <summary>
        /// Serves both as the SOAPAction prefix and as the namespace of the wrapped request and
        /// response elements, so it must match the service's namespace exactly.
        /// </summary>
        internal const string ServiceNamespace = "http://schemas.microsoft.com/sharepoint/soap/";

        [SoapDocumentMethod(ServiceNamespace + "GetList", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlNode GetList(string listName)
        {
            // A SOAP fault returned by the server comes out of Invoke as a SoapException, before
            // the cast runs.
            return (XmlNode)this.Invoke("GetList", new object[] { listName })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetListItems", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlNode GetListItems(string listName, string viewName, XmlNode query, XmlNode viewFields, string rowLimit, XmlNode queryOptions, string webID)
        {
            // In the wrapped style each array entry is written as a child element named after the
            // matching parameter, so the array order must follow the parameter list.
            return (XmlNode)this.Invoke("GetListItems", new object[] { listName, viewName, query, viewFields, rowLimit, queryOptions, webID })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "UpdateListItems", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlNode UpdateListItems(string listName, XmlNode updates)
        {
            return (XmlNode)this.Invoke("UpdateListItems", new object[] { listName, updates })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "CheckOutFile", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool CheckOutFile(string pageUrl, string checkoutToLocal, string lastmodified)
        {
            return (bool)this.Invoke("CheckOutFile", new object[] { pageUrl, checkoutToLocal, lastmodified })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "CheckInFile", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool CheckInFile(string pageUrl, string comment, string CheckinType)
        {
            // The element names sent to the service come from the parameter names, so CheckinType
            // must keep its exact spelling and capitals.
            return (bool)this.Invoke("CheckInFile", new object[] { pageUrl, comment, CheckinType })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "UndoCheckOut", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UndoCheckOut(string pageUrl)
        {
            return (bool)this.Invoke("UndoCheckOut", new object[] { pageUrl })[0];
        }
    }
}
