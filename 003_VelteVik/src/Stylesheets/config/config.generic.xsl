<?xml version="1.0" encoding="utf-8"?>
<!-- Default parameters of generic.xsl: the viewer reads them as the template's configuration. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:param name="Logo"></xsl:param>
  <xsl:param name="ShowAddress">1</xsl:param>
  <xsl:param name="ShowImages">1</xsl:param>
</xsl:stylesheet>
