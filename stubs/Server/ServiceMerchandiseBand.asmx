<%@ WebService Language="C#" Class="Server.ServiceMerchandiseBand, Server" %>
