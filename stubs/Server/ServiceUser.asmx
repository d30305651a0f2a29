<%@ WebService Language="C#" Class="Server.ServiceUser, Server" %>
