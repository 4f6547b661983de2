<%@ Language=VBScript %>
<%
' Stand-in for the PriviTec Web (ASP) application page, which is the vendor's: it holds the
' settings PriviTec Manager writes in at install time and answers a login with the user's
' checklists (their group table).
CONST APP_LICENSE = "LICENSE_KEY"
CONST DB_TYPE = "DB_TYPE_VALUE"
CONST DB_CONNECTION = "DB_CONNECTION_VALUE"
CONST EMAIL_DOMAIN = "EMAIL_DOMAIN_VALUE"
CONST EMAIL_APPLICATION = "EMAIL_APPLICATION_VALUE"
CONST WEB_REL_PATH = "WEB_REL_PATH_VALUE"

Dim conn, rs, parts
Set conn = Server.CreateObject("ADODB.Connection")
If DB_TYPE = "dsn" Then
	parts = Split(DB_CONNECTION, ",")
	If UBound(parts) = 2 Then
		conn.Open "DSN=" & parts(0) & ";UID=" & parts(1) & ";PWD=" & parts(2)
	Else
		conn.Open "DSN=" & parts(0)
	End If
Else
	conn.Open DB_CONNECTION
End If
Response.ContentType = "text/xml"
Response.Write "<?xml version=""1.0"" encoding=""UTF-8""?>" & vbCrLf
Response.Write "<?xml-stylesheet type=""text/xsl"" href=""/" & WEB_REL_PATH & "/privitec.xsl""?>" & vbCrLf
Dim cmd
Set cmd = Server.CreateObject("ADODB.Command")
Set cmd.ActiveConnection = conn
cmd.CommandText = "SELECT userId, firstName, lastName FROM oc_user WHERE userName = ? AND password = ?"
Set rs = cmd.Execute(, Array(Request("userName"), Request("password")))
If rs.EOF Then
	Response.Write "<response status=""failure"" message=""Invalid user name or password.""/>"
Else
	Dim userId
	userId = rs("userId")
	Response.Write "<response status=""success"" user=""" & Server.HTMLEncode(rs("firstName") & " " & rs("lastName")) & """>"
	Set rs = conn.Execute("SELECT groupId, title, description FROM oc_group_" & CLng(userId))
	Do While Not rs.EOF
		Response.Write "<group groupId=""" & rs("groupId") & """ title=""" & Server.HTMLEncode(rs("title")) & """ description=""" & Server.HTMLEncode(rs("description")) & """/>"
		rs.MoveNext
	Loop
	Response.Write "</response>"
End If
conn.Close
%>
