<?xml version="1.0" encoding="utf-8"?>
<!-- The default template: turns any RESULTS file into a readable HTML page. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <!-- Passed by XmlProcessor -->
  <xsl:param name="BasePath"/>
  <xsl:param name="LogoPath"/>
  <!-- Defaults in config/config.generic.xsl -->
  <xsl:param name="Logo"/>
  <xsl:param name="ShowAddress" select="'1'"/>
  <xsl:param name="ShowImages" select="'1'"/>
  <!-- Workshop address (Settings.AddressAsDictionary) -->
  <xsl:param name="Address1"/>
  <xsl:param name="Address2"/>
  <xsl:param name="Address3"/>
  <xsl:param name="Address4"/>
  <xsl:param name="Phone"/>
  <xsl:param name="Fax"/>
  <xsl:param name="Web"/>
  <xsl:param name="Email"/>
  <!-- Localised labels (ProtocolStrings) -->
  <xsl:param name="TestResult" select="'Test result'"/>
  <xsl:param name="Vehicle" select="'Vehicle'"/>
  <xsl:param name="StartTest" select="'Start'"/>
  <xsl:param name="EndTest" select="'End'"/>

  <xsl:template match="/RESULTS">
    <html>
      <head>
        <meta charset="utf-8"/>
        <base href="{$BasePath}"/>
        <title><xsl:value-of select="$TestResult"/></title>
        <style>
          body { font-family: sans-serif; margin: 2em; }
          table { border-collapse: collapse; margin-bottom: 1em; }
          td, th { border: 1px solid #999; padding: 0.2em 0.6em; text-align: left; }
        </style>
      </head>
      <body>
        <xsl:if test="$Logo != ''">
          <img class="logo" src="{$LogoPath}/{$Logo}" alt=""/>
        </xsl:if>
        <xsl:if test="$ShowAddress = '1'">
          <div class="address">
            <xsl:call-template name="line"><xsl:with-param name="value" select="$Address1"/></xsl:call-template>
            <xsl:call-template name="line"><xsl:with-param name="value" select="$Address2"/></xsl:call-template>
            <xsl:call-template name="line"><xsl:with-param name="value" select="$Address3"/></xsl:call-template>
            <xsl:call-template name="line"><xsl:with-param name="value" select="$Address4"/></xsl:call-template>
            <xsl:call-template name="line"><xsl:with-param name="label" select="'Tel. '"/><xsl:with-param name="value" select="$Phone"/></xsl:call-template>
            <xsl:call-template name="line"><xsl:with-param name="label" select="'Fax '"/><xsl:with-param name="value" select="$Fax"/></xsl:call-template>
            <xsl:call-template name="line"><xsl:with-param name="value" select="$Web"/></xsl:call-template>
            <xsl:call-template name="line"><xsl:with-param name="value" select="$Email"/></xsl:call-template>
          </div>
        </xsl:if>
        <h1><xsl:value-of select="$TestResult"/></h1>
        <xsl:apply-templates select="RESULTSHEADER/VEHICLE/DATA"/>
        <xsl:apply-templates select="RESULT"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template name="line">
    <xsl:param name="label" select="''"/>
    <xsl:param name="value"/>
    <xsl:if test="$value != ''"><xsl:value-of select="concat($label, $value)"/><br/></xsl:if>
  </xsl:template>

  <xsl:template match="DATA">
    <h2><xsl:value-of select="$Vehicle"/></h2>
    <table>
      <xsl:for-each select="*">
        <tr><th><xsl:value-of select="name()"/></th><td><xsl:value-of select="."/></td></tr>
      </xsl:for-each>
    </table>
  </xsl:template>

  <xsl:template match="RESULT">
    <h2><xsl:value-of select="@OBJECT"/><xsl:if test="@METHOD != ''"> (<xsl:value-of select="@METHOD"/>)</xsl:if></h2>
    <p>
      <xsl:value-of select="$StartTest"/>: <xsl:value-of select="HEADER/START_TEST"/><br/>
      <xsl:value-of select="$EndTest"/>: <xsl:value-of select="HEADER/END_TEST"/>
    </p>
    <table>
      <xsl:for-each select=".//MEAS[not(@OBJECT = 'IMAGE')]">
        <tr>
          <th><xsl:value-of select="@OBJECT"/></th>
          <td><xsl:value-of select="VALUE"/></td>
          <td><xsl:value-of select="UNIT"/></td>
        </tr>
      </xsl:for-each>
    </table>
    <xsl:if test="$ShowImages = '1'">
      <xsl:for-each select=".//MEAS[@OBJECT = 'IMAGE']">
        <img src="{VALUE}" alt=""/>
      </xsl:for-each>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
