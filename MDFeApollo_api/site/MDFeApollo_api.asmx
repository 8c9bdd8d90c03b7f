<%@ WebService Language="C#" Class="MDFeApollo_api.MDFeApollo_api" %>
