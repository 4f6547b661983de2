<%@ Language=VBScript %>
<%
' PriviTec database loader: deployed with the web content while PriviTec Manager loads or
' unloads the database, then removed. Each request names an action; the answer is
' <response status="success"/> or <response status="failure" message="..."/>.
CONST DB_TYPE = "DB_TYPE_VALUE"
CONST DB_CONNECTION = "DB_CONNECTION_VALUE"

Dim columns
Set columns = Server.CreateObject("Scripting.Dictionary")
columns.Add "user", "userId,admin,userName,password,firstName,lastName,email,lastGroupId"
columns.Add "group", "groupId,groupIndexed,title,description,toplevel,numItems,lastItemId,lastModified"
columns.Add "item", "itemId,itemIndex,title,description,bookmark,checked,linkToGroupId,linkViewArchived,linkViewSubLists,linkViewEmptyLists,priority,category,include,lastModified"
columns.Add "publish", "userId,groupId,publishUserId,lastModified"
columns.Add "advertise", "advertiseId,title,url,imageUrl"
columns.Add "sequence", "name,value"

Function Id(name)
	Dim re
	Set re = New RegExp
	re.Pattern = "^\w+$"
	If Not re.Test(Request(name)) Then Err.Raise 1, "loader", "missing or invalid " & name
	Id = Request(name)
End Function

Function TableExists(conn, table)
	Dim rs
	Set rs = conn.OpenSchema(20, Array(Empty, Empty, table, "TABLE"))
	TableExists = Not rs.EOF
End Function

Sub CreateTable(conn, table, kind)
	If TableExists(conn, table) Then Err.Raise 2, "loader", "table " & table & " already exists"
	conn.Execute "CREATE TABLE " & table & " (" & Replace(columns(kind), ",", " TEXT, ") & " TEXT)"
End Sub

Sub InsertRow(conn, table, kind)
	If Not TableExists(conn, table) Then Err.Raise 3, "loader", "table " & table & " does not exist"
	Dim cmd, names, i, marks
	names = Split(columns(kind), ",")
	Set cmd = Server.CreateObject("ADODB.Command")
	Set cmd.ActiveConnection = conn
	marks = "?"
	For i = 1 To UBound(names)
		marks = marks & ", ?"
	Next
	cmd.CommandText = "INSERT INTO " & table & " (" & columns(kind) & ") VALUES (" & marks & ")"
	For i = 0 To UBound(names)
		cmd.Parameters.Append cmd.CreateParameter(names(i), 202, 1, 4000, "" & Request(names(i)))
	Next
	cmd.Execute
End Sub

Sub Respond(status, message)
	Response.ContentType = "text/xml"
	Response.Write "<?xml version=""1.0"" encoding=""UTF-8""?>" & vbCrLf
	If message = "" Then
		Response.Write "<response status=""" & status & """/>"
	Else
		Response.Write "<response status=""" & status & """ message=""" & Server.HTMLEncode(message) & """/>"
	End If
End Sub

On Error Resume Next
Dim conn, parts, rs, action, tables, t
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
If Err.Number = 0 Then
	action = Request("action")
	Select Case action
	Case "checkDbExists"
		If Not TableExists(conn, "oc_user") Then Err.Raise 4, "loader", "database has no PriviTec tables"
	Case "unloadDb"
		Set rs = conn.OpenSchema(20, Array(Empty, Empty, Empty, "TABLE"))
		tables = ""
		Do While Not rs.EOF
			If Left(rs("TABLE_NAME"), 3) = "oc_" Then tables = tables & rs("TABLE_NAME") & ","
			rs.MoveNext
		Loop
		rs.Close
		For Each t In Split(tables, ",")
			If t <> "" Then conn.Execute "DROP TABLE " & t
		Next
	Case "createUserTable"
		CreateTable conn, "oc_user", "user"
	Case "insertUser"
		InsertRow conn, "oc_user", "user"
	Case "createGroupTable"
		CreateTable conn, "oc_group_" & Id("userId"), "group"
	Case "insertGroup"
		InsertRow conn, "oc_group_" & Id("userId"), "group"
	Case "createItemTable"
		CreateTable conn, "oc_item_" & Id("userId") & "_" & Id("groupId"), "item"
	Case "insertItem"
		InsertRow conn, "oc_item_" & Id("userId") & "_" & Id("groupId"), "item"
	Case "createPublishTable"
		CreateTable conn, "oc_publish", "publish"
	Case "createAdvertiseTable"
		CreateTable conn, "oc_advertise", "advertise"
	Case "createSequenceTable"
		CreateTable conn, "oc_sequence", "sequence"
	Case Else
		Err.Raise 5, "loader", "unknown action '" & action & "'"
	End Select
End If
If Err.Number = 0 Then
	Respond "success", ""
Else
	Respond "failure", Err.Description
End If
conn.Close
%>
