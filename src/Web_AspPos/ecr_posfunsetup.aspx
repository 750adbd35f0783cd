<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ecr_posfunsetup.aspx.cs" Inherits="ECR_PosFunSetup" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView" TagPrefix="dxwgv" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<html>
<body>
<form id="form1" runat="server">
<dxwgv:ASPxGridView ID="ASPxGridView1" runat="server" DataSourceID="SqlDataSource1"
    OnInitNewRow="ASPxGridView1_InitNewRow" OnRowInserting="ASPxGridView1_RowInserting"
    OnRowValidating="ASPxGridView1_RowValidating" OnCellEditorInitialize="ASPxGridView1_CellEditorInitialize"
    OnHtmlDataCellPrepared="ASPxGridView1_HtmlDataCellPrepared" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
    <Columns>
        <dxwgv:GridViewDataTextColumn FieldName="FUNCODE" />
        <dxwgv:GridViewDataTextColumn FieldName="FUNNAME" />
        <dxwgv:GridViewDataTextColumn FieldName="FUNDESC" />
        <dxwgv:GridViewDataTextColumn FieldName="VOID_CODE">
            <DataItemTemplate><dxe:ASPxLabel ID="labVOID_CODE" runat="server" /></DataItemTemplate>
        </dxwgv:GridViewDataTextColumn>
    </Columns>
</dxwgv:ASPxGridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:pos %>"
    ProviderName="<%$ ConnectionStrings:pos.ProviderName %>" SelectCommand="SELECT * FROM ECR_POSFUN" />
</form>
</body>
</html>
