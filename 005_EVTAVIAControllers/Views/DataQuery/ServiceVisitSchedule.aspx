<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Data" %>
<% DataTable data = (DataTable)ViewBag.data; %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>业务员查询信访计划</title></head>
<body>
    <p><%: ViewBag.strDate %> ~ <%: ViewBag.endDate %></p>
    <table border="1">
        <tr><% foreach (DataColumn col in data.Columns) { %><th><%: col.ColumnName %></th><% } %></tr>
        <% foreach (DataRow row in data.Rows) { %>
        <tr><% foreach (object value in row.ItemArray) { %><td><%: value %></td><% } %></tr>
        <% } %>
    </table>
</body>
</html>
