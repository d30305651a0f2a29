<%@ WebService Language="C#" Class="Server.WebServiceSell, Server" %>
