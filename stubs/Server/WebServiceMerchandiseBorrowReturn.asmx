<%@ WebService Language="C#" Class="Server.WebServiceMerchandiseBorrowReturn, Server" %>
