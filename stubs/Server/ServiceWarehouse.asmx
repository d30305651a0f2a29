<%@ WebService Language="C#" Class="Server.ServiceWarehouse, Server" %>
