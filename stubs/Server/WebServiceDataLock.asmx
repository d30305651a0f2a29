<%@ WebService Language="C#" Class="Server.WebServiceDataLock, Server" %>
