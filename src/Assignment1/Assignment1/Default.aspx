<%@ Page Title="Strength Standards" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Assignment1.Default" %>
<asp:Content ContentPlaceHolderID="CPBody" runat="server">
    <h1>Strength Standards</h1>
</asp:Content>
