<%@ Application CodeBehind="Global.asax.cs" Inherits="Assignment1.MvcApplication" Language="C#" %>
