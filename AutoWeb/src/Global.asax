<%@ Application Codebehind="Global.asax.cs" Inherits="AutoWeb.Global" Language="C#" %>
