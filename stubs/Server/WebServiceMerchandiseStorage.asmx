<%@ WebService Language="C#" Class="Server.WebServiceMerchandiseStorage, Server" %>
