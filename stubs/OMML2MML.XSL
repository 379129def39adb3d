<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in for Microsoft Office's own OMML2MML.XSL, which is not on this machine. It turns each
     m:oMath of the paragraph it is given into a MathML math element: m:f becomes mfrac, m:sSup
     msup, m:sSub msub, m:rad msqrt (mroot with a degree), and the text of each m:t becomes mn for
     digits, mi for letters and mo for the rest. The paragraph's other text is left out. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:m="http://schemas.openxmlformats.org/officeDocument/2006/math"
    xmlns:mml="http://www.w3.org/1998/Math/MathML"
    exclude-result-prefixes="m">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="no" />

  <xsl:variable name="digits" select="'0123456789.'" />
  <xsl:variable name="letters" select="'abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'" />

  <xsl:template match="/">
    <xsl:apply-templates select="//m:oMath" />
  </xsl:template>

  <xsl:template match="m:oMath">
    <mml:math>
      <xsl:apply-templates select="*" />
    </mml:math>
  </xsl:template>

  <xsl:template match="m:f">
    <mml:mfrac>
      <mml:mrow><xsl:apply-templates select="m:num/*" /></mml:mrow>
      <mml:mrow><xsl:apply-templates select="m:den/*" /></mml:mrow>
    </mml:mfrac>
  </xsl:template>

  <xsl:template match="m:sSup">
    <mml:msup>
      <mml:mrow><xsl:apply-templates select="m:e/*" /></mml:mrow>
      <mml:mrow><xsl:apply-templates select="m:sup/*" /></mml:mrow>
    </mml:msup>
  </xsl:template>

  <xsl:template match="m:sSub">
    <mml:msub>
      <mml:mrow><xsl:apply-templates select="m:e/*" /></mml:mrow>
      <mml:mrow><xsl:apply-templates select="m:sub/*" /></mml:mrow>
    </mml:msub>
  </xsl:template>

  <xsl:template match="m:rad">
    <xsl:choose>
      <xsl:when test="normalize-space(m:deg) != ''">
        <mml:mroot>
          <mml:mrow><xsl:apply-templates select="m:e/*" /></mml:mrow>
          <mml:mrow><xsl:apply-templates select="m:deg/*" /></mml:mrow>
        </mml:mroot>
      </xsl:when>
      <xsl:otherwise>
        <mml:msqrt><xsl:apply-templates select="m:e/*" /></mml:msqrt>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- Other containers (m:r, m:d, m:e, ...) pass their content on; properties are left out. -->
  <xsl:template match="m:*">
    <xsl:apply-templates select="m:*[not(contains(local-name(), 'Pr'))]" />
  </xsl:template>

  <xsl:template match="m:t">
    <xsl:call-template name="tokens">
      <xsl:with-param name="text" select="string(.)" />
    </xsl:call-template>
  </xsl:template>

  <!-- Splits the text into a number (a run of digits), single letters and single operators. -->
  <xsl:template name="tokens">
    <xsl:param name="text" />
    <xsl:if test="string-length($text) &gt; 0">
      <xsl:variable name="first" select="substring($text, 1, 1)" />
      <xsl:choose>
        <xsl:when test="contains($digits, $first)">
          <xsl:variable name="stop" select="substring(translate($text, $digits, ''), 1, 1)" />
          <xsl:variable name="number">
            <xsl:choose>
              <xsl:when test="$stop = ''"><xsl:value-of select="$text" /></xsl:when>
              <xsl:otherwise><xsl:value-of select="substring-before($text, $stop)" /></xsl:otherwise>
            </xsl:choose>
          </xsl:variable>
          <mml:mn><xsl:value-of select="$number" /></mml:mn>
          <xsl:call-template name="tokens">
            <xsl:with-param name="text" select="substring($text, string-length($number) + 1)" />
          </xsl:call-template>
        </xsl:when>
        <xsl:otherwise>
          <xsl:choose>
            <xsl:when test="$first = ' '" />
            <xsl:when test="contains($letters, $first)"><mml:mi><xsl:value-of select="$first" /></mml:mi></xsl:when>
            <xsl:otherwise><mml:mo><xsl:value-of select="$first" /></mml:mo></xsl:otherwise>
          </xsl:choose>
          <xsl:call-template name="tokens">
            <xsl:with-param name="text" select="substring($text, 2)" />
          </xsl:call-template>
        </xsl:otherwise>
      </xsl:choose>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
