<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertisementVideoList.aspx.cs" Inherits="AutoWebSite.Admin.AdvertisementVideoList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>视频广告列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        标题：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        分组：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <asp:Button ID="Button5" runat="server" Text="查询" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="添加" OnClick="Button4_Click" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="标题">
                    <ItemTemplate><%# InfoTitle(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="宽×高">
                    <ItemTemplate><%# InfoContent(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Groupby" HeaderText="分组" />
                <asp:BoundField DataField="Xuhao" HeaderText="序号" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Modi" CommandArgument='<%# Eval("Id") %>' Text="修改"></asp:LinkButton>
                        <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>' Text="删除"></asp:LinkButton>
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
