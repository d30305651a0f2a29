<%@ WebService Language="C#" Class="Server.WebServiceDataTransport, Server" %>
