<%@ WebService Language="C#" Class="Server.WebServiceBackup, Server" %>
