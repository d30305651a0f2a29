<%@ WebService Language="C#" Class="Server.WebServiceStaff, Server" %>
