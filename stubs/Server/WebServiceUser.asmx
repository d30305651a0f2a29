<%@ WebService Language="C#" Class="Server.WebServiceUser, Server" %>
