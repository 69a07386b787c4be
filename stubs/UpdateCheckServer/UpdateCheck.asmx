<%-- Stand-in for the update-check service: the service class is in App_Code/UpdateCheck.cs. --%>
<%@ WebService Language="C#" Class="EldaRenStub.UpdateCheck" %>
