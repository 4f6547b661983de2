<%@ Language=VBScript %>
<%
' PriviTec script test: deployed with the web content; answers success when ASP runs.
Response.ContentType = "text/xml"
Response.Write "<?xml version=""1.0"" encoding=""UTF-8""?>" & vbCrLf
Response.Write "<response status=""success""/>" & vbCrLf
%>
