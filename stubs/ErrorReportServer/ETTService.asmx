<%-- Stand-in for the error-report service: the service class is in App_Code/ETTService.cs. --%>
<%@ WebService Language="C#" Class="EldaRenStub.ETTService" %>
