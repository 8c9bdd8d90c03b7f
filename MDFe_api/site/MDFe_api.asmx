<%@ WebService Language="C#" Class="MDFe_api.MDFe_api" %>
