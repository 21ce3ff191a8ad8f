<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Data" %>
<% DataTable shop = (DataTable)ViewBag.ShopData; %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员资金变动</title></head>
<body>
    <table border="1">
        <tr><% foreach (DataColumn col in shop.Columns) { %><th><%: col.ColumnName %></th><% } %></tr>
        <% foreach (DataRow row in shop.Rows) { %>
        <tr><% foreach (object value in row.ItemArray) { %><td><%: value %></td><% } %></tr>
        <% } %>
    </table>
</body>
</html>
