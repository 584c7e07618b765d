<%@ Page Title="Bench" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Bench.aspx.cs" Inherits="Assignment1.Bench" %>
<asp:Content ContentPlaceHolderID="CPBody" runat="server">
    <h1>Bench Press</h1>
    <!-- #include file="Views/Shared/LiftForm.cshtml" -->
    <asp:Button ID="calcButton" runat="server" Text="Calculate" OnClick="Calculate_Button" />
    <div id="oneRepMaxContainer" runat="server" visible="false">
        <p>One-rep max: <asp:Label ID="oneRepMaxLabel" runat="server" /></p>
        <asp:SqlDataSource ID="MaleBenchStandards" runat="server" OnSelecting="StrengthStandards_Selecting"
            ConnectionString="<%$ ConnectionStrings:StrengthStandardsSql %>" ProviderName="MySql.Data.MySqlClient"
            SelectCommand="SELECT * FROM MaleBenchStandardKg ORDER BY Bodyweight" />
        <asp:Repeater ID="BenchStandards" runat="server" DataSourceID="MaleBenchStandards">
            <!-- #include file="Standards.inc" -->
        </asp:Repeater>
    </div>
</asp:Content>
