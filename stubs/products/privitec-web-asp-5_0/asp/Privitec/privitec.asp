<%@ Language=VBScript %>
<%
' Stand-in for the PriviTec Web (ASP) application page, which is the vendor's: it holds the
' settings PriviTec Manager writes in at install time and answers every request with a note that
' it is the stand-in; it logs no one in and reads no database.
CONST APP_LICENSE = "LICENSE_KEY"
CONST DB_TYPE = "DB_TYPE_VALUE"
CONST DB_CONNECTION = "DB_CONNECTION_VALUE"
CONST EMAIL_DOMAIN = "EMAIL_DOMAIN_VALUE"
CONST EMAIL_APPLICATION = "EMAIL_APPLICATION_VALUE"
CONST WEB_REL_PATH = "WEB_REL_PATH_VALUE"

Response.ContentType = "text/xml"
Response.Write "<?xml version=""1.0"" encoding=""UTF-8""?>" & vbCrLf
Response.Write "<?xml-stylesheet type=""text/xsl"" href=""/" & WEB_REL_PATH & "/privitec.xsl""?>" & vbCrLf
Response.Write "<response status=""success"" message=""PriviTec Web (ASP) is installed here; this page is its stand-in.""/>"
%>
