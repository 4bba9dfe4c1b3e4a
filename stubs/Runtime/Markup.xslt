<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in for the markup compiler of the phone's build: a partial class with a field for each x:Name, and InitializeComponent(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <xsl:output method="text" />
  <xsl:param name="uri" />

  <xsl:template match="/*">
    <xsl:variable name="class">
      <xsl:call-template name="last">
        <xsl:with-param name="name" select="@x:Class" />
      </xsl:call-template>
    </xsl:variable>
    <xsl:text>// Generated from </xsl:text><xsl:value-of select="$uri" /><xsl:text> by the markup compile step.
namespace </xsl:text><xsl:value-of select="substring(@x:Class, 1, string-length(@x:Class) - string-length($class) - 1)" /><xsl:text>
{
    partial class </xsl:text><xsl:value-of select="$class" /><xsl:text>
    {
</xsl:text>
    <xsl:for-each select="//*[@x:Name]">
      <xsl:text>        internal </xsl:text><xsl:apply-templates select="." mode="type" /><xsl:value-of select="concat(' ', @x:Name)" /><xsl:text>;
</xsl:text>
    </xsl:for-each>
    <xsl:text>
        /// &lt;summary&gt;
        /// Loads the markup and finds the named elements.
        /// &lt;/summary&gt;
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("</xsl:text><xsl:value-of select="$uri" /><xsl:text>", System.UriKind.Relative));
</xsl:text>
    <xsl:for-each select="//*[@x:Name]">
      <xsl:text>            this.</xsl:text><xsl:value-of select="@x:Name" /><xsl:text> = (</xsl:text><xsl:apply-templates select="." mode="type" /><xsl:text>)FindName("</xsl:text><xsl:value-of select="@x:Name" /><xsl:text>");
</xsl:text>
    </xsl:for-each>
    <xsl:text>        }
    }
}
</xsl:text>
  </xsl:template>

  <!-- The CLR type of an element: its clr-namespace, or System.Windows.Controls for the presentation namespace. -->
  <xsl:template match="*" mode="type">
    <xsl:choose>
      <xsl:when test="starts-with(namespace-uri(), 'clr-namespace:')">
        <xsl:value-of select="substring-before(substring-after(namespace-uri(), 'clr-namespace:'), ';')" />
      </xsl:when>
      <xsl:otherwise>System.Windows.Controls</xsl:otherwise>
    </xsl:choose>
    <xsl:text>.</xsl:text><xsl:value-of select="local-name()" />
  </xsl:template>

  <!-- The part of a dotted name after its last dot. -->
  <xsl:template name="last">
    <xsl:param name="name" />
    <xsl:choose>
      <xsl:when test="contains($name, '.')">
        <xsl:call-template name="last">
          <xsl:with-param name="name" select="substring-after($name, '.')" />
        </xsl:call-template>
      </xsl:when>
      <xsl:otherwise><xsl:value-of select="$name" /></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

</xsl:stylesheet>
