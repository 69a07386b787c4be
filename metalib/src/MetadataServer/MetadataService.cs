/*
 * Typed client for the metadata server's SOAP operations. Each public method packs its arguments
 * into an object array and calls the base SoapHttpClientProtocol.Invoke synchronously against Url.
 * It then casts the first element of the returned array to the declared result type. Every call
 * sends the username and password in the request body, so no session is kept from one call to the
 * next.
 */
namespace metalib.MetadataServer
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP 1.1 client of the metadata (collaboration) server's MetadataService.asmx. The caller
    /// sets Url to the server's address.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MetadataServiceSoap", Namespace = MetadataService.ServiceNamespace)]
    public class MetadataService : SoapHttpClientProtocol
    {
        /// <summary>
        /// XML namespace of the service, its operations and its data types.
        /// </summary>
        public const string ServiceNamespace = "http://eldaren.net/";

        /// <summary>
        /// The attribute sets the SOAPAction to the namespace plus the operation name, with a
        /// document/literal wrapped body. The name passed to Invoke must equal the method name,
        /// because the base class finds this attribute through that name.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "TestServerConnectivity", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool TestServerConnectivity(string username, string password)
        {
            // Arguments must stay in declaration order, because Invoke maps them to request
            // elements by position. Network errors and SOAP faults are thrown from Invoke rather
            // than being returned as false.
            object[] results = this.Invoke("TestServerConnectivity", new object[] { username, password });
            return (bool)results[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetElementSetsNames", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServerMetadataElementSetName[] GetElementSetsNames(string username, string password)
        {
            object[] results = this.Invoke("GetElementSetsNames", new object[] { username, password });
            return (ServerMetadataElementSetName[])results[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetElementSetByID", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServerMetadataElementSet GetElementSetByID(string username, string password, long id)
        {
            // Same pattern as the calls above, with the long id appended as the third positional
            // argument to match the third request element.
            object[] results = this.Invoke("GetElementSetByID", new object[] { username, password, id });
            return (ServerMetadataElementSet)results[0];
        }

        /// <summary>
        /// Returns the current Version of the element set, to compare with a cached set's
        /// ServerTimestamp.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "GetElementSetTimestamp", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long GetElementSetTimestamp(string username, string password, long id)
        {
            object[] results = this.Invoke("GetElementSetTimestamp", new object[] { username, password, id });
            return (long)results[0];
        }
    }
}
