<%@ WebService Language="C#" Class="Server.StandIn, Server" %>
