<%@ WebService Language="C#" Class="Server.WebServiceCalneTraCapital, Server" %>
