<%@ WebService Language="C#" Class="Server.WebServiceMobileMessage, Server" %>
