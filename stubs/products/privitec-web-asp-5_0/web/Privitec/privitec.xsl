<?xml version="1.0" encoding="UTF-8"?>
<!-- Stand-in for the PriviTec Web stylesheet, which is the vendor's: shows the script's reply. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:param name="stylesheetBase"></xsl:param>
<xsl:template match="/response">
<html>
<head><link rel="stylesheet" type="text/css"><xsl:attribute name="href"><xsl:value-of select="$stylesheetBase"/>Style.css</xsl:attribute></link></head>
<body>
<!-- LOGO_IMAGE_TAG -->
<h1>PriviTec Web</h1>
<p><xsl:value-of select="@message"/></p>
<p><a href="CGI_BASE_REL_URL">Scripts</a></p>
</body>
</html>
</xsl:template>
</xsl:stylesheet>
