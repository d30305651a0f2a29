<%@ WebService Language="C#" Class="Server.WebServiceMerchandiseInfo, Server" %>
