<?xml version="1.0" encoding="utf-8"?>
<!-- Podgląd paczki sprawozdań: okres, jednostki, nagłówki i pozycje sprawozdań jako tabele. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/PaczkaSprawozdan">
    <html>
      <head><title>Paczka sprawozdań</title></head>
      <body>
        <h1>Paczka sprawozdań: <xsl:value-of select="Okres/Rok"/>, <xsl:value-of select="Okres/TypOkresu"/><xsl:text> </xsl:text><xsl:value-of select="Okres/Okres"/></h1>
        <xsl:apply-templates select="Jednostki/Jednostka"/>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="Jednostka">
    <h2><xsl:value-of select="Nazwa"/> (REGON <xsl:value-of select="Regon"/>)</h2>
    <xsl:for-each select="Sprawozdania/*">
      <h3><xsl:value-of select="name()"/>, wersja <xsl:value-of select="Naglowek/Wersja"/>, z dnia <xsl:value-of select="Naglowek/DataSprawozdania"/></h3>
      <xsl:for-each select="*[not(self::Okres or self::Jednostka or self::Naglowek)]">
        <h4><xsl:value-of select="name()"/></h4>
        <table border="1">
          <xsl:for-each select="*">
            <tr>
              <xsl:for-each select="*">
                <td><xsl:value-of select="name()"/>: <xsl:value-of select="."/></td>
              </xsl:for-each>
            </tr>
          </xsl:for-each>
        </table>
      </xsl:for-each>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
