<%@ Page Title="Squat" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Squat.aspx.cs" Inherits="Assignment1.Squat" %>
<asp:Content ContentPlaceHolderID="CPBody" runat="server">
    <h1>Squat</h1>
    <!-- #include file="Views/Shared/LiftForm.cshtml" -->
    <asp:Button ID="calcButton" runat="server" Text="Calculate" OnClick="Calculate_Button" />
    <div id="oneRepMaxContainer" runat="server" visible="false">
        <p>One-rep max: <asp:Label ID="oneRepMaxLabel" runat="server" /></p>
        <asp:Repeater ID="SquatStandardsTable" runat="server">
            <!-- #include file="Standards.inc" -->
        </asp:Repeater>
    </div>
</asp:Content>
