<%@ WebService Language="C#" Class="Server.WebServiceMemberIntegralDeduct, Server" %>
