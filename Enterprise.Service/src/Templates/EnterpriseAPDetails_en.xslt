<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>
  <xsl:template match="/AgentEvent">
    <html>
      <body>
        <h3>Active Protection</h3>
        <table>
          <tr><td>Computer</td><td><xsl:value-of select="AgentIdentity/@MachineName"/></td></tr>
          <tr><td>User</td><td><xsl:value-of select="APEvent/FinalDispositionInfo/@UserName"/></td></tr>
          <tr><td>Policy</td><td><xsl:value-of select="AgentIdentity/@PolicyName"/></td></tr>
          <tr><td>Date</td><td><xsl:value-of select="APEvent/@EventDateTime"/></td></tr>
          <tr><td>File</td><td><xsl:value-of select="APEvent/*/@FilePath[. != '']"/></td></tr>
          <tr><td>Threat</td><td><xsl:value-of select="APEvent/*/@ThreatName[. != '']"/></td></tr>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
