<%@ WebService Language="C#" Class="Server.WebServiceReport, Server" %>
