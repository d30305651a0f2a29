<%@ WebService Language="C#" Class="Server.WebServiceSurvey, Server" %>
