<%@ Page Title="Lift Comparison" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="LiftComparison.aspx.cs" Inherits="Assignment1.LiftComparison" %>
<asp:Content ContentPlaceHolderID="CPBody" runat="server">
    <h1>Lift Comparison</h1>
</asp:Content>
