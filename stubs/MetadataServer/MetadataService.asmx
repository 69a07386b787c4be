<%-- Stand-in for the metadata (collaboration) server: the service class is in App_Code/MetadataService.cs. --%>
<%@ WebService Language="C#" Class="EldaRenStub.MetadataService" %>
