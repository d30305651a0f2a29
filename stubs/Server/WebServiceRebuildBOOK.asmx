<%@ WebService Language="C#" Class="Server.WebServiceRebuildBOOK, Server" %>
