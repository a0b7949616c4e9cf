<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>
  <xsl:template match="/AgentEvent">
    <html>
      <body>
        <h3>Email protection</h3>
        <table>
          <tr><td>Computer</td><td><xsl:value-of select="AgentIdentity/@MachineName"/></td></tr>
          <tr><td>User</td><td><xsl:value-of select="AgentIdentity/@UserName"/></td></tr>
          <tr><td>Date</td><td><xsl:value-of select="@DateTime"/></td></tr>
          <tr><td>Attachment</td><td><xsl:value-of select="EmailAVEvent/@AttachmentName"/></td></tr>
          <xsl:for-each select="EmailAVEvent/BadUrls/BadUrl">
            <tr><td>URL</td><td><xsl:value-of select="."/></td></tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
