<%@ WebService Language="C#" Class="Server.WebServiceHelp, Server" %>
