<%@ WebService Language="C#" Class="Server.WebServicePOSCustomPayMethod, Server" %>
