/*
 * Builds a complete WordprocessingML styles tree in memory and installs it as the root element of
 * the stylesWithEffects part passed in. GenerateStylesWithEffectsPart1Content creates the Styles
 * root and its namespace declarations. It then builds the document defaults, a latent-style table
 * with 137 exceptions and ten concrete styles, and attaches them in the order the schema expects.
 * The concrete styles refer to each other only through style ID strings: three paragraph styles
 * are based on "a", and each is paired with a character style through LinkedStyle. Every value is
 * a literal, so each call produces identical part content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace BridaBex
{
    public partial class GenerateHead
    {
        // Generates content of stylesWithEffectsPart1.
        private void GenerateStylesWithEffectsPart1Content(StylesWithEffectsPart stylesWithEffectsPart1)
        {
            // The root is built first, but its children are attached only near the end (the run of
            // Append calls before the final assignment). Each child subtree is finished before it
            // is hung on the root. That means the order of the styles1.Append calls, not the order
            // in which the objects are created, sets the element order written to the part.
            DocumentFormat.OpenXml.Wordprocessing.Styles styles1;
            styles1 = new DocumentFormat.OpenXml.Wordprocessing.Styles();
            // The Ignorable list names the w14 and wp14 prefixes. Under Markup Compatibility, a
            // consumer that does not understand those namespaces may skip elements and attributes
            // that use them instead of rejecting the part. Each prefix in the list has to be
            // declared on this element, which the w14 and wp14 AddNamespaceDeclaration calls below
            // do. If either declaration is removed while the prefix stays in Ignorable, the
            // markup-compatibility attribute refers to an undeclared prefix.
            styles1.MCAttributes = new DocumentFormat.OpenXml.MarkupCompatibilityAttributes() { Ignorable = "w14 wp14" };
            // These calls only bind prefixes to namespace URIs on the root element so that
            // descendants can be serialized with short prefixes. They add no content. Most of
            // these prefixes are not used by any element built in this method. They are declared
            // up front so that the root carries the same prefix set whatever later markup refers
            // to them.
            styles1.AddNamespaceDeclaration("wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
            styles1.AddNamespaceDeclaration("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            styles1.AddNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
            styles1.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            styles1.AddNamespaceDeclaration("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
            styles1.AddNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
            styles1.AddNamespaceDeclaration("wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
            styles1.AddNamespaceDeclaration("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            styles1.AddNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
            // This binds the w prefix to the main WordprocessingML namespace. Every Styles, Style
            // and property element created here lives in that namespace, so this is the one
            // declaration the built elements themselves rely on when written out.
            styles1.AddNamespaceDeclaration("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            styles1.AddNamespaceDeclaration("w14", "http://schemas.microsoft.com/office/word/2010/wordml");
            styles1.AddNamespaceDeclaration("wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
            styles1.AddNamespaceDeclaration("wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
            styles1.AddNamespaceDeclaration("wne", "http://schemas.microsoft.com/office/word/2006/wordml");
            styles1.AddNamespaceDeclaration("wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");

            // DocDefaults holds the document-wide run and paragraph properties that every style
            // ultimately inherits from. The schema requires its two children in a fixed sequence:
            // run property defaults first, then paragraph property defaults. The later Append
            // calls on docDefaults1 keep that order.
            DocumentFormat.OpenXml.Wordprocessing.DocDefaults docDefaults1 = new DocumentFormat.OpenXml.Wordprocessing.DocDefaults();

            DocumentFormat.OpenXml.Wordprocessing.RunPropertiesDefault runPropertiesDefault1 = new DocumentFormat.OpenXml.Wordprocessing.RunPropertiesDefault();

            // RunPropertiesBaseStyle is the rPr container inside rPrDefault. The font and language
            // settings placed in it become the baseline for all text unless a style or direct
            // formatting overrides them. None of the ten styles below sets fonts or languages, so
            // these values apply everywhere in a document using this part.
            DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle runPropertiesBaseStyle1 = new DocumentFormat.OpenXml.Wordprocessing.RunPropertiesBaseStyle();
            // RunFonts chooses a font per character class rather than one font for all text. ASCII
            // and high-ANSI Latin characters use Calibri, East Asian characters use the EastAsia
            // font given here, and complex-script text such as right-to-left scripts uses Times
            // New Roman. For example, a run mixing Latin letters and CJK ideographs is rendered
            // with two different fonts taken from these slots.
            DocumentFormat.OpenXml.Wordprocessing.RunFonts runFonts1 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts() { Ascii = "Calibri", HighAnsi = "Calibri", EastAsia = "宋体", ComplexScript = "Times New Roman" };
            // Languages sets the default language tag for each script class, matching the three
            // RunFonts slots. Val covers Latin text (en-US), EastAsia covers CJK text (zh-CN) and
            // Bidi covers complex-script text (ar-SA). These tags drive language-dependent
            // behaviour such as proofing and script-specific rendering in consuming applications.
            DocumentFormat.OpenXml.Wordprocessing.Languages languages1 = new DocumentFormat.OpenXml.Wordprocessing.Languages() { Val = "en-US", EastAsia = "zh-CN", Bidi = "ar-SA" };

            // Fonts are appended before languages because the rPr schema sequence puts rFonts
            // ahead of lang. Swapping these two Append calls would produce an element order that
            // schema validation reports as invalid, since Append always adds at the end.
            runPropertiesBaseStyle1.Append(runFonts1);
            runPropertiesBaseStyle1.Append(languages1);

            // The populated rPr is hung inside rPrDefault here, after its children are in place.
            // Building bottom-up this way needs no later lookups; the parent chain simply grows
            // one level at a time.
            runPropertiesDefault1.Append(runPropertiesBaseStyle1);

            // The paragraph property defaults are left empty, so this part defines no
            // document-wide paragraph formatting. Justification, widow control and similar
            // settings come only from the styles below, mainly from the default paragraph style
            // "a".
            DocumentFormat.OpenXml.Wordprocessing.ParagraphPropertiesDefault paragraphPropertiesDefault1 = new DocumentFormat.OpenXml.Wordprocessing.ParagraphPropertiesDefault();

            // The rPrDefault must precede pPrDefault inside docDefaults, per the schema sequence.
            // This pair of Append calls keeps that order.
            docDefaults1.Append(runPropertiesDefault1);
            docDefaults1.Append(paragraphPropertiesDefault1);

            // These Default* attributes apply to every latent style not listed as an exception.
            // Such a style is unlocked, has UI priority 99, is semi-hidden, becomes visible once
            // used, and is not a primary (quick) style. Count is a literal 267 and is not derived
            // from the 137 exceptions appended below, so adding or removing exceptions leaves it
            // unchanged. An exception only needs to list the attributes that differ from these
            // defaults; any attribute it omits falls back to the value set here.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyles latentStyles1 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyles() { DefaultLockedState = false, DefaultUiPriority = 99, DefaultSemiHidden = true, DefaultUnhideWhenUsed = true, DefaultPrimaryStyle = false, Count = 267 };
            // This exception is for Normal. It overrides every default except the locked state:
            // priority 0 sorts it first in style lists, and it is visible, never
            // hidden-until-used, and a primary style. The concrete style "a" defined further down
            // carries the same name and marks itself primary through PrimaryStyle.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo1 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Normal", UiPriority = 0, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            // heading 1 explicitly turns off SemiHidden and UnhideWhenUsed, so it is listed as
            // visible from the start, with priority 9 and primary status.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo2 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 1", UiPriority = 9, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            // Unlike heading 1, headings 2 through 9 set only UiPriority and PrimaryStyle. The two
            // hidden flags therefore fall back to the LatentStyles defaults above. For example,
            // heading 2 resolves to priority 9, primary, semi-hidden true and unhide-when-used
            // true, so it stays out of view until the document first uses it.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo3 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 2", UiPriority = 9, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo4 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 3", UiPriority = 9, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo5 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 4", UiPriority = 9, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo6 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 5", UiPriority = 9, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo7 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 6", UiPriority = 9, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo8 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 7", UiPriority = 9, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo9 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 8", UiPriority = 9, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo10 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "heading 9", UiPriority = 9, PrimaryStyle = true };
            // The nine toc entries set only a priority of 39. Each inherits semi-hidden and
            // unhide-when-used true and non-primary from the defaults, so the table-of-contents
            // levels show up only after they are applied.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo11 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 1", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo12 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 2", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo13 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 3", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo14 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 4", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo15 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 5", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo16 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 6", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo17 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 7", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo18 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 8", UiPriority = 39 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo19 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "toc 9", UiPriority = 39 };
            // caption gets priority 35 and primary status but keeps the default hidden flags. It
            // is a quick style that still stays hidden until first use.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo20 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "caption", UiPriority = 35, PrimaryStyle = true };
            // Title and Subtitle (below) clear both hidden flags explicitly. Their priorities are
            // 10 and 11, so they sort right after the headings, which use 9.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo21 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Title", UiPriority = 10, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            // The priority of 1 here matches the UIPriority of 1 given to the concrete character
            // style "a0" named "Default Paragraph Font" further down. The latent entry and the
            // real style therefore agree on where this name sorts.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo22 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Default Paragraph Font", UiPriority = 1 };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo23 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Subtitle", UiPriority = 11, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo24 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Strong", UiPriority = 22, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo25 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Emphasis", UiPriority = 20, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            // Table Grid is made visible with priority 39 but is not marked primary; PrimaryStyle
            // is omitted, so it takes the default of false.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo26 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Table Grid", UiPriority = 39, SemiHidden = false, UnhideWhenUsed = false };
            // Placeholder Text and Revision (below) override only UnhideWhenUsed. They keep
            // priority 99 and semi-hidden true from the defaults, so they remain hidden even after
            // use, because nothing unhides them.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo27 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Placeholder Text", UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo28 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "No Spacing", UiPriority = 1, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            // From here the table-look families follow one fixed pattern: each family name has its
            // own priority from 60 to 73, and every entry is explicitly visible and non-primary.
            // For example, Light Shading is 60, Light List 61 and Colorful Grid 73. The block is
            // then repeated for Accent 1 to Accent 6 with the same number for the same family, so
            // every "Medium Grid 2 …" variant uses 68.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo29 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Shading", UiPriority = 60, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo30 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light List", UiPriority = 61, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo31 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Grid", UiPriority = 62, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo32 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 1", UiPriority = 63, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo33 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 2", UiPriority = 64, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo34 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 1", UiPriority = 65, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo35 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 2", UiPriority = 66, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo36 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 1", UiPriority = 67, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo37 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 2", UiPriority = 68, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo38 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 3", UiPriority = 69, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo39 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Dark List", UiPriority = 70, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo40 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Shading", UiPriority = 71, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo41 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful List", UiPriority = 72, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo42 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Grid", UiPriority = 73, SemiHidden = false, UnhideWhenUsed = false };
            // The Accent 1 block reuses the plain-family priorities (60 to 73) exactly. Its run is
            // interrupted by the Revision, List Paragraph, Quote and Intense Quote entries before
            // it continues with Medium List 2 Accent 1 at 66.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo43 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Shading Accent 1", UiPriority = 60, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo44 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light List Accent 1", UiPriority = 61, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo45 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Grid Accent 1", UiPriority = 62, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo46 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 1 Accent 1", UiPriority = 63, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo47 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 2 Accent 1", UiPriority = 64, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo48 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 1 Accent 1", UiPriority = 65, SemiHidden = false, UnhideWhenUsed = false };
            // Like Placeholder Text, Revision clears only UnhideWhenUsed. It keeps priority 99 and
            // stays semi-hidden whether or not it is used.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo49 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Revision", UnhideWhenUsed = false };
            // List Paragraph, Quote and Intense Quote are visible primary styles with priorities
            // 34, 29 and 30. Each sets both hidden flags to false, so none of them relies on the
            // LatentStyles defaults for visibility.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo50 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "List Paragraph", UiPriority = 34, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo51 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Quote", UiPriority = 29, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo52 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Intense Quote", UiPriority = 30, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo53 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 2 Accent 1", UiPriority = 66, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo54 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 1 Accent 1", UiPriority = 67, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo55 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 2 Accent 1", UiPriority = 68, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo56 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 3 Accent 1", UiPriority = 69, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo57 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Dark List Accent 1", UiPriority = 70, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo58 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Shading Accent 1", UiPriority = 71, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo59 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful List Accent 1", UiPriority = 72, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo60 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Grid Accent 1", UiPriority = 73, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo61 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Shading Accent 2", UiPriority = 60, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo62 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light List Accent 2", UiPriority = 61, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo63 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Grid Accent 2", UiPriority = 62, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo64 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 1 Accent 2", UiPriority = 63, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo65 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 2 Accent 2", UiPriority = 64, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo66 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 1 Accent 2", UiPriority = 65, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo67 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 2 Accent 2", UiPriority = 66, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo68 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 1 Accent 2", UiPriority = 67, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo69 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 2 Accent 2", UiPriority = 68, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo70 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 3 Accent 2", UiPriority = 69, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo71 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Dark List Accent 2", UiPriority = 70, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo72 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Shading Accent 2", UiPriority = 71, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo73 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful List Accent 2", UiPriority = 72, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo74 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Grid Accent 2", UiPriority = 73, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo75 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Shading Accent 3", UiPriority = 60, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo76 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light List Accent 3", UiPriority = 61, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo77 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Grid Accent 3", UiPriority = 62, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo78 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 1 Accent 3", UiPriority = 63, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo79 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 2 Accent 3", UiPriority = 64, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo80 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 1 Accent 3", UiPriority = 65, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo81 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 2 Accent 3", UiPriority = 66, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo82 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 1 Accent 3", UiPriority = 67, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo83 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 2 Accent 3", UiPriority = 68, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo84 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 3 Accent 3", UiPriority = 69, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo85 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Dark List Accent 3", UiPriority = 70, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo86 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Shading Accent 3", UiPriority = 71, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo87 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful List Accent 3", UiPriority = 72, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo88 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Grid Accent 3", UiPriority = 73, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo89 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Shading Accent 4", UiPriority = 60, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo90 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light List Accent 4", UiPriority = 61, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo91 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Grid Accent 4", UiPriority = 62, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo92 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 1 Accent 4", UiPriority = 63, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo93 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 2 Accent 4", UiPriority = 64, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo94 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 1 Accent 4", UiPriority = 65, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo95 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 2 Accent 4", UiPriority = 66, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo96 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 1 Accent 4", UiPriority = 67, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo97 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 2 Accent 4", UiPriority = 68, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo98 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 3 Accent 4", UiPriority = 69, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo99 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Dark List Accent 4", UiPriority = 70, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo100 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Shading Accent 4", UiPriority = 71, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo101 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful List Accent 4", UiPriority = 72, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo102 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Grid Accent 4", UiPriority = 73, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo103 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Shading Accent 5", UiPriority = 60, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo104 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light List Accent 5", UiPriority = 61, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo105 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Grid Accent 5", UiPriority = 62, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo106 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 1 Accent 5", UiPriority = 63, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo107 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 2 Accent 5", UiPriority = 64, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo108 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 1 Accent 5", UiPriority = 65, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo109 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 2 Accent 5", UiPriority = 66, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo110 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 1 Accent 5", UiPriority = 67, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo111 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 2 Accent 5", UiPriority = 68, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo112 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 3 Accent 5", UiPriority = 69, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo113 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Dark List Accent 5", UiPriority = 70, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo114 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Shading Accent 5", UiPriority = 71, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo115 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful List Accent 5", UiPriority = 72, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo116 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Grid Accent 5", UiPriority = 73, SemiHidden = false, UnhideWhenUsed = false };
            // This is the last accent block, Accent 6, and it uses the same 60 to 73 priorities as
            // the earlier ones. Any new family added to one accent block has to be added to all
            // six, with the same priority, to keep the pattern consistent.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo117 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Shading Accent 6", UiPriority = 60, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo118 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light List Accent 6", UiPriority = 61, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo119 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Light Grid Accent 6", UiPriority = 62, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo120 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 1 Accent 6", UiPriority = 63, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo121 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Shading 2 Accent 6", UiPriority = 64, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo122 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 1 Accent 6", UiPriority = 65, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo123 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium List 2 Accent 6", UiPriority = 66, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo124 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 1 Accent 6", UiPriority = 67, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo125 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 2 Accent 6", UiPriority = 68, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo126 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Medium Grid 3 Accent 6", UiPriority = 69, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo127 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Dark List Accent 6", UiPriority = 70, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo128 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Shading Accent 6", UiPriority = 71, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo129 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful List Accent 6", UiPriority = 72, SemiHidden = false, UnhideWhenUsed = false };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo130 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Colorful Grid Accent 6", UiPriority = 73, SemiHidden = false, UnhideWhenUsed = false };
            // The emphasis and reference entries, together with Book Title, are visible primary
            // styles with priorities 19, 21, 31, 32 and 33. Their priorities are close to those of
            // Quote and Intense Quote.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo131 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Subtle Emphasis", UiPriority = 19, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo132 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Intense Emphasis", UiPriority = 21, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo133 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Subtle Reference", UiPriority = 31, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo134 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Intense Reference", UiPriority = 32, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo135 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Book Title", UiPriority = 33, SemiHidden = false, UnhideWhenUsed = false, PrimaryStyle = true };
            // Bibliography sets only priority 37. It stays semi-hidden, unhide-when-used and
            // non-primary by default.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo136 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "Bibliography", UiPriority = 37 };
            // TOC Heading uses priority 39 like the toc levels but is also primary. It still
            // inherits the hidden flags, so it appears only once used.
            DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo latentStyleExceptionInfo137 = new DocumentFormat.OpenXml.Wordprocessing.LatentStyleExceptionInfo() { Name = "TOC Heading", UiPriority = 39, PrimaryStyle = true };

            // The exceptions are appended in the same order they were created. Each one is matched
            // to a built-in style by its Name string, so the spelling and case of the names
            // matter. The code does not check for duplicates; if two entries used the same Name,
            // both would be written to the part.
            latentStyles1.Append(latentStyleExceptionInfo1);
            latentStyles1.Append(latentStyleExceptionInfo2);
            latentStyles1.Append(latentStyleExceptionInfo3);
            latentStyles1.Append(latentStyleExceptionInfo4);
            latentStyles1.Append(latentStyleExceptionInfo5);
            latentStyles1.Append(latentStyleExceptionInfo6);
            latentStyles1.Append(latentStyleExceptionInfo7);
            latentStyles1.Append(latentStyleExceptionInfo8);
            latentStyles1.Append(latentStyleExceptionInfo9);
            latentStyles1.Append(latentStyleExceptionInfo10);
            latentStyles1.Append(latentStyleExceptionInfo11);
            latentStyles1.Append(latentStyleExceptionInfo12);
            latentStyles1.Append(latentStyleExceptionInfo13);
            latentStyles1.Append(latentStyleExceptionInfo14);
            latentStyles1.Append(latentStyleExceptionInfo15);
            latentStyles1.Append(latentStyleExceptionInfo16);
            latentStyles1.Append(latentStyleExceptionInfo17);
            latentStyles1.Append(latentStyleExceptionInfo18);
            latentStyles1.Append(latentStyleExceptionInfo19);
            latentStyles1.Append(latentStyleExceptionInfo20);
            latentStyles1.Append(latentStyleExceptionInfo21);
            latentStyles1.Append(latentStyleExceptionInfo22);
            latentStyles1.Append(latentStyleExceptionInfo23);
            latentStyles1.Append(latentStyleExceptionInfo24);
            latentStyles1.Append(latentStyleExceptionInfo25);
            latentStyles1.Append(latentStyleExceptionInfo26);
            latentStyles1.Append(latentStyleExceptionInfo27);
            latentStyles1.Append(latentStyleExceptionInfo28);
            latentStyles1.Append(latentStyleExceptionInfo29);
            latentStyles1.Append(latentStyleExceptionInfo30);
            latentStyles1.Append(latentStyleExceptionInfo31);
            latentStyles1.Append(latentStyleExceptionInfo32);
            latentStyles1.Append(latentStyleExceptionInfo33);
            latentStyles1.Append(latentStyleExceptionInfo34);
            latentStyles1.Append(latentStyleExceptionInfo35);
            latentStyles1.Append(latentStyleExceptionInfo36);
            latentStyles1.Append(latentStyleExceptionInfo37);
            latentStyles1.Append(latentStyleExceptionInfo38);
            latentStyles1.Append(latentStyleExceptionInfo39);
            latentStyles1.Append(latentStyleExceptionInfo40);
            latentStyles1.Append(latentStyleExceptionInfo41);
            latentStyles1.Append(latentStyleExceptionInfo42);
            latentStyles1.Append(latentStyleExceptionInfo43);
            latentStyles1.Append(latentStyleExceptionInfo44);
            latentStyles1.Append(latentStyleExceptionInfo45);
            latentStyles1.Append(latentStyleExceptionInfo46);
            latentStyles1.Append(latentStyleExceptionInfo47);
            latentStyles1.Append(latentStyleExceptionInfo48);
            latentStyles1.Append(latentStyleExceptionInfo49);
            latentStyles1.Append(latentStyleExceptionInfo50);
            latentStyles1.Append(latentStyleExceptionInfo51);
            latentStyles1.Append(latentStyleExceptionInfo52);
            latentStyles1.Append(latentStyleExceptionInfo53);
            latentStyles1.Append(latentStyleExceptionInfo54);
            latentStyles1.Append(latentStyleExceptionInfo55);
            latentStyles1.Append(latentStyleExceptionInfo56);
            latentStyles1.Append(latentStyleExceptionInfo57);
            latentStyles1.Append(latentStyleExceptionInfo58);
            latentStyles1.Append(latentStyleExceptionInfo59);
            latentStyles1.Append(latentStyleExceptionInfo60);
            latentStyles1.Append(latentStyleExceptionInfo61);
            latentStyles1.Append(latentStyleExceptionInfo62);
            latentStyles1.Append(latentStyleExceptionInfo63);
            latentStyles1.Append(latentStyleExceptionInfo64);
            latentStyles1.Append(latentStyleExceptionInfo65);
            latentStyles1.Append(latentStyleExceptionInfo66);
            latentStyles1.Append(latentStyleExceptionInfo67);
            latentStyles1.Append(latentStyleExceptionInfo68);
            latentStyles1.Append(latentStyleExceptionInfo69);
            latentStyles1.Append(latentStyleExceptionInfo70);
            latentStyles1.Append(latentStyleExceptionInfo71);
            latentStyles1.Append(latentStyleExceptionInfo72);
            latentStyles1.Append(latentStyleExceptionInfo73);
            latentStyles1.Append(latentStyleExceptionInfo74);
            latentStyles1.Append(latentStyleExceptionInfo75);
            latentStyles1.Append(latentStyleExceptionInfo76);
            latentStyles1.Append(latentStyleExceptionInfo77);
            latentStyles1.Append(latentStyleExceptionInfo78);
            latentStyles1.Append(latentStyleExceptionInfo79);
            latentStyles1.Append(latentStyleExceptionInfo80);
            latentStyles1.Append(latentStyleExceptionInfo81);
            latentStyles1.Append(latentStyleExceptionInfo82);
            latentStyles1.Append(latentStyleExceptionInfo83);
            latentStyles1.Append(latentStyleExceptionInfo84);
            latentStyles1.Append(latentStyleExceptionInfo85);
            latentStyles1.Append(latentStyleExceptionInfo86);
            latentStyles1.Append(latentStyleExceptionInfo87);
            latentStyles1.Append(latentStyleExceptionInfo88);
            latentStyles1.Append(latentStyleExceptionInfo89);
            latentStyles1.Append(latentStyleExceptionInfo90);
            latentStyles1.Append(latentStyleExceptionInfo91);
            latentStyles1.Append(latentStyleExceptionInfo92);
            latentStyles1.Append(latentStyleExceptionInfo93);
            latentStyles1.Append(latentStyleExceptionInfo94);
            latentStyles1.Append(latentStyleExceptionInfo95);
            latentStyles1.Append(latentStyleExceptionInfo96);
            latentStyles1.Append(latentStyleExceptionInfo97);
            latentStyles1.Append(latentStyleExceptionInfo98);
            latentStyles1.Append(latentStyleExceptionInfo99);
            latentStyles1.Append(latentStyleExceptionInfo100);
            latentStyles1.Append(latentStyleExceptionInfo101);
            latentStyles1.Append(latentStyleExceptionInfo102);
            latentStyles1.Append(latentStyleExceptionInfo103);
            latentStyles1.Append(latentStyleExceptionInfo104);
            latentStyles1.Append(latentStyleExceptionInfo105);
            latentStyles1.Append(latentStyleExceptionInfo106);
            latentStyles1.Append(latentStyleExceptionInfo107);
            latentStyles1.Append(latentStyleExceptionInfo108);
            latentStyles1.Append(latentStyleExceptionInfo109);
            latentStyles1.Append(latentStyleExceptionInfo110);
            latentStyles1.Append(latentStyleExceptionInfo111);
            latentStyles1.Append(latentStyleExceptionInfo112);
            latentStyles1.Append(latentStyleExceptionInfo113);
            latentStyles1.Append(latentStyleExceptionInfo114);
            latentStyles1.Append(latentStyleExceptionInfo115);
            latentStyles1.Append(latentStyleExceptionInfo116);
            latentStyles1.Append(latentStyleExceptionInfo117);
            latentStyles1.Append(latentStyleExceptionInfo118);
            latentStyles1.Append(latentStyleExceptionInfo119);
            latentStyles1.Append(latentStyleExceptionInfo120);
            latentStyles1.Append(latentStyleExceptionInfo121);
            latentStyles1.Append(latentStyleExceptionInfo122);
            latentStyles1.Append(latentStyleExceptionInfo123);
            latentStyles1.Append(latentStyleExceptionInfo124);
            latentStyles1.Append(latentStyleExceptionInfo125);
            latentStyles1.Append(latentStyleExceptionInfo126);
            latentStyles1.Append(latentStyleExceptionInfo127);
            latentStyles1.Append(latentStyleExceptionInfo128);
            latentStyles1.Append(latentStyleExceptionInfo129);
            latentStyles1.Append(latentStyleExceptionInfo130);
            latentStyles1.Append(latentStyleExceptionInfo131);
            latentStyles1.Append(latentStyleExceptionInfo132);
            latentStyles1.Append(latentStyleExceptionInfo133);
            latentStyles1.Append(latentStyleExceptionInfo134);
            latentStyles1.Append(latentStyleExceptionInfo135);
            latentStyles1.Append(latentStyleExceptionInfo136);
            // After this call latentStyles1 holds 137 exception children. That is fewer than its
            // Count of 267; the rest are covered by the Default* attributes.
            latentStyles1.Append(latentStyleExceptionInfo137);

            // Style "a" is the default paragraph style: Default is true and its type is paragraph.
            // It is the only paragraph style so marked, so any paragraph without an explicit style
            // resolves to it. The header, footer and balloon styles below name "a" in BasedOn, so
            // changing this StyleId requires changing those three references too.
            DocumentFormat.OpenXml.Wordprocessing.Style style1 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph, StyleId = "a", Default = true };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName1 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "Normal" };
            // PrimaryStyle is an empty marker element. Its presence alone makes the style a quick
            // style, which matches the Normal latent exception's PrimaryStyle = true.
            DocumentFormat.OpenXml.Wordprocessing.PrimaryStyle primaryStyle1 = new DocumentFormat.OpenXml.Wordprocessing.PrimaryStyle();

            DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties styleParagraphProperties1 = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();
            // With WidowControl false, a paragraph may leave a single line alone at the top or
            // bottom of a page. Because header, footer and balloon styles are based on "a", they
            // inherit this setting unless they override it, and none of them does.
            DocumentFormat.OpenXml.Wordprocessing.WidowControl widowControl1 = new DocumentFormat.OpenXml.Wordprocessing.WidowControl() { Val = false };
            // Justification Both spreads lines to meet both margins. The header style below
            // overrides it with Center and the footer with Left, while the balloon-text style
            // inherits Both.
            DocumentFormat.OpenXml.Wordprocessing.Justification justification1 = new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Both };

            styleParagraphProperties1.Append(widowControl1);
            styleParagraphProperties1.Append(justification1);

            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties styleRunProperties1 = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
            // Kern is measured in half-points and gives the smallest font size at which kerning is
            // applied. A value of 2 means 1 point, so kerning is effectively on at every realistic
            // size for text using this style or inheriting from it.
            DocumentFormat.OpenXml.Wordprocessing.Kern kern1 = new DocumentFormat.OpenXml.Wordprocessing.Kern() { Val = (UInt32Value)2U };
            // FontSize is in half-points: "21" means 10.5 pt for non-complex-script text. The
            // header, footer and balloon styles override it with "18", which is 9 pt.
            DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize1 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "21" };
            // FontSizeComplexScript sizes complex-script text separately: "22" half-points is 11
            // pt. Complex-script runs in a Normal paragraph are therefore half a point larger than
            // Latin or East Asian runs at 10.5 pt.
            DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript fontSizeComplexScript1 = new DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript() { Val = "22" };

            styleRunProperties1.Append(kern1);
            styleRunProperties1.Append(fontSize1);
            styleRunProperties1.Append(fontSizeComplexScript1);

            // The children are appended in schema order: name, then qFormat, then pPr, then rPr.
            // Placing the paragraph properties after the run properties would break the style
            // element's required sequence.
            style1.Append(styleName1);
            style1.Append(primaryStyle1);
            style1.Append(styleParagraphProperties1);
            style1.Append(styleRunProperties1);

            // "a0" is the default character style. Its name matches the latent exception with
            // priority 1, and it is marked semi-hidden and unhide-when-used. It carries no run
            // properties, so text using it shows only the formatting inherited from its paragraph.
            DocumentFormat.OpenXml.Wordprocessing.Style style2 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Character, StyleId = "a0", Default = true };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName2 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "Default Paragraph Font" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority1 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 1 };
            // SemiHidden and UnhideWhenUsed are presence-only markers: adding the element sets the
            // flag. Unlike the latent-style attributes, there is no false value to write here, so
            // leaving the element out is the only way to clear the flag.
            DocumentFormat.OpenXml.Wordprocessing.SemiHidden semiHidden1 = new DocumentFormat.OpenXml.Wordprocessing.SemiHidden();
            DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed unhideWhenUsed1 = new DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed();

            style2.Append(styleName2);
            style2.Append(uIPriority1);
            style2.Append(semiHidden1);
            style2.Append(unhideWhenUsed1);

            // "a1" is the default table style, named "Normal Table", with priority 99 and both
            // hidden flags. Tables without an explicit style resolve to it and take the
            // indentation and cell margins defined below.
            DocumentFormat.OpenXml.Wordprocessing.Style style3 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Table, StyleId = "a1", Default = true };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName3 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "Normal Table" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority2 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            DocumentFormat.OpenXml.Wordprocessing.SemiHidden semiHidden2 = new DocumentFormat.OpenXml.Wordprocessing.SemiHidden();
            DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed unhideWhenUsed2 = new DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed();

            DocumentFormat.OpenXml.Wordprocessing.StyleTableProperties styleTableProperties1 = new DocumentFormat.OpenXml.Wordprocessing.StyleTableProperties();
            // The table indentation is 0 in dxa units (twentieths of a point), so tables using
            // this style start exactly at the text margin.
            DocumentFormat.OpenXml.Wordprocessing.TableIndentation tableIndentation1 = new DocumentFormat.OpenXml.Wordprocessing.TableIndentation() { Width = 0, Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthUnitValues.Dxa };

            DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault tableCellMarginDefault1 = new DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault();
            // The default cell margins are 0 at top and bottom. Cell content therefore sits
            // directly against the horizontal cell borders, and only the left and right sides get
            // padding.
            DocumentFormat.OpenXml.Wordprocessing.TopMargin topMargin1 = new DocumentFormat.OpenXml.Wordprocessing.TopMargin() { Width = "0", Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthUnitValues.Dxa };
            // The left and right cell margins are 108 dxa each. At twenty dxa per point that is
            // 5.4 pt of padding per side, or 10.8 pt of each cell's width taken up by padding.
            DocumentFormat.OpenXml.Wordprocessing.TableCellLeftMargin tableCellLeftMargin1 = new DocumentFormat.OpenXml.Wordprocessing.TableCellLeftMargin() { Width = (Int16Value)108, Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthValues.Dxa };
            DocumentFormat.OpenXml.Wordprocessing.BottomMargin bottomMargin1 = new DocumentFormat.OpenXml.Wordprocessing.BottomMargin() { Width = "0", Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthUnitValues.Dxa };
            DocumentFormat.OpenXml.Wordprocessing.TableCellRightMargin tableCellRightMargin1 = new DocumentFormat.OpenXml.Wordprocessing.TableCellRightMargin() { Width = (Int16Value)108, Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthValues.Dxa };

            tableCellMarginDefault1.Append(topMargin1);
            tableCellMarginDefault1.Append(tableCellLeftMargin1);
            tableCellMarginDefault1.Append(bottomMargin1);
            tableCellMarginDefault1.Append(tableCellRightMargin1);

            styleTableProperties1.Append(tableIndentation1);
            styleTableProperties1.Append(tableCellMarginDefault1);

            style3.Append(styleName3);
            style3.Append(uIPriority2);
            style3.Append(semiHidden2);
            style3.Append(unhideWhenUsed2);
            style3.Append(styleTableProperties1);

            // "a2" is the default numbering style, named "No List". It has no numbering
            // properties, so a paragraph resolving to it carries no list formatting. It is hidden
            // until used, with priority 99.
            DocumentFormat.OpenXml.Wordprocessing.Style style4 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Numbering, StyleId = "a2", Default = true };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName4 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "No List" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority3 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            DocumentFormat.OpenXml.Wordprocessing.SemiHidden semiHidden3 = new DocumentFormat.OpenXml.Wordprocessing.SemiHidden();
            DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed unhideWhenUsed3 = new DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed();

            style4.Append(styleName4);
            style4.Append(uIPriority3);
            style4.Append(semiHidden3);
            style4.Append(unhideWhenUsed3);

            // "a3" is a non-default paragraph style named "header". It inherits everything from
            // "a" and overrides only borders, tabs, grid snapping, justification and font size.
            // Any paragraph property not set here, such as widow control, comes from "a".
            DocumentFormat.OpenXml.Wordprocessing.Style style5 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph, StyleId = "a3" };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName5 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "header" };
            // BasedOn refers to "a" by StyleId, not by display name. If style "a" were absent or
            // renamed, this inheritance link would point at nothing and the style would fall back
            // to document defaults only.
            DocumentFormat.OpenXml.Wordprocessing.BasedOn basedOn1 = new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "a" };
            // LinkedStyle pairs this paragraph style with the character style whose ID is "Char",
            // defined next. That style points back at "a3". Both ends of the link have to be kept
            // in step when either ID changes.
            DocumentFormat.OpenXml.Wordprocessing.LinkedStyle linkedStyle1 = new DocumentFormat.OpenXml.Wordprocessing.LinkedStyle() { Val = "Char" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority4 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed unhideWhenUsed4 = new DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed();
            // Rsid records a revision-session identifier for this style, as WordprocessingML
            // defines it. The same literal value is used on all six header, footer and balloon
            // styles; it carries no formatting.
            DocumentFormat.OpenXml.Wordprocessing.Rsid rsid1 = new DocumentFormat.OpenXml.Wordprocessing.Rsid() { Val = "001C396A" };

            DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties styleParagraphProperties2 = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();

            DocumentFormat.OpenXml.Wordprocessing.ParagraphBorders paragraphBorders1 = new DocumentFormat.OpenXml.Wordprocessing.ParagraphBorders();
            // The bottom border is a single line with automatic color. Border Size is in eighths
            // of a point, so 6 gives a 0.75 pt rule, and Space is in points, putting the rule 1 pt
            // below the text. This draws a line under every paragraph that uses the header style.
            DocumentFormat.OpenXml.Wordprocessing.BottomBorder bottomBorder1 = new DocumentFormat.OpenXml.Wordprocessing.BottomBorder() { Val = DocumentFormat.OpenXml.Wordprocessing.BorderValues.Single, Color = "auto", Size = (UInt32Value)6U, Space = (UInt32Value)1U };

            paragraphBorders1.Append(bottomBorder1);

            DocumentFormat.OpenXml.Wordprocessing.Tabs tabs1 = new DocumentFormat.OpenXml.Wordprocessing.Tabs();
            // Tab stop positions are in twentieths of a point. The center stop at 4153 is exactly
            // half of the right stop at 8306 (4153 × 2 = 8306), so text tabbed to it is centered
            // between the margin and the right stop.
            DocumentFormat.OpenXml.Wordprocessing.TabStop tabStop1 = new DocumentFormat.OpenXml.Wordprocessing.TabStop() { Val = DocumentFormat.OpenXml.Wordprocessing.TabStopValues.Center, Position = 4153 };
            // The right tab stop at 8306 dxa, which is 415.3 pt, right-aligns text that ends
            // there. With the center stop, a header line can hold left, centered and right-aligned
            // pieces separated by tabs.
            DocumentFormat.OpenXml.Wordprocessing.TabStop tabStop2 = new DocumentFormat.OpenXml.Wordprocessing.TabStop() { Val = DocumentFormat.OpenXml.Wordprocessing.TabStopValues.Right, Position = 8306 };

            tabs1.Append(tabStop1);
            tabs1.Append(tabStop2);
            // With SnapToGrid false, lines in this paragraph do not align to a document grid
            // defined in the section properties. Header line spacing therefore follows the 9 pt
            // text rather than grid pitch.
            DocumentFormat.OpenXml.Wordprocessing.SnapToGrid snapToGrid1 = new DocumentFormat.OpenXml.Wordprocessing.SnapToGrid() { Val = false };
            // Center overrides the Both justification inherited from "a". The element order within
            // pPr (borders, tabs, snapToGrid, jc) follows the schema sequence, so jc has to stay
            // last of these four.
            DocumentFormat.OpenXml.Wordprocessing.Justification justification2 = new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center };

            styleParagraphProperties2.Append(paragraphBorders1);
            styleParagraphProperties2.Append(tabs1);
            styleParagraphProperties2.Append(snapToGrid1);
            styleParagraphProperties2.Append(justification2);

            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties styleRunProperties2 = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
            // Both the normal and complex-script sizes are "18", which is 9 pt. This replaces the
            // 10.5 pt and 11 pt sizes inherited from "a". Kern 2 is not overridden, so it is still
            // inherited.
            DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize2 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "18" };
            DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript fontSizeComplexScript2 = new DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript() { Val = "18" };

            styleRunProperties2.Append(fontSize2);
            styleRunProperties2.Append(fontSizeComplexScript2);

            // Each child is appended in the schema's order for a style element: name, basedOn,
            // link, uiPriority, unhideWhenUsed, rsid, pPr, rPr. Inserting a new child such as
            // SemiHidden therefore means placing its Append between uiPriority and unhideWhenUsed,
            // as balloon text "a5" does.
            style5.Append(styleName5);
            style5.Append(basedOn1);
            style5.Append(linkedStyle1);
            style5.Append(uIPriority4);
            style5.Append(unhideWhenUsed4);
            style5.Append(rsid1);
            style5.Append(styleParagraphProperties2);
            style5.Append(styleRunProperties2);

            // "Char" is a custom character style, because CustomStyle is true, linked back to
            // paragraph style "a3". It repeats the 9 pt sizes so that header text formatted as a
            // run style looks the same as a full header paragraph.
            DocumentFormat.OpenXml.Wordprocessing.Style style6 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Character, StyleId = "Char", CustomStyle = true };
            // The display name is used as given. Only the StyleId "Char" is referenced elsewhere,
            // by the LinkedStyle of "a3", so this name can change without breaking links.
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName6 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "页眉 Char" };
            // This closes the two-way link started by style "a3". If "a3" is renamed, this Val
            // must change too, or the character style will link to a missing paragraph style.
            DocumentFormat.OpenXml.Wordprocessing.LinkedStyle linkedStyle2 = new DocumentFormat.OpenXml.Wordprocessing.LinkedStyle() { Val = "a3" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority5 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            DocumentFormat.OpenXml.Wordprocessing.Rsid rsid2 = new DocumentFormat.OpenXml.Wordprocessing.Rsid() { Val = "001C396A" };

            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties styleRunProperties3 = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
            DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize3 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "18" };
            DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript fontSizeComplexScript3 = new DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript() { Val = "18" };

            styleRunProperties3.Append(fontSize3);
            styleRunProperties3.Append(fontSizeComplexScript3);

            style6.Append(styleName6);
            style6.Append(linkedStyle2);
            style6.Append(uIPriority5);
            style6.Append(rsid2);
            style6.Append(styleRunProperties3);

            // "a4" is the footer paragraph style. It mirrors the header style: based on "a",
            // linked to "Char0", with the same tab stops, grid setting and 9 pt size. Unlike the
            // header, it has no paragraph border.
            DocumentFormat.OpenXml.Wordprocessing.Style style7 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph, StyleId = "a4" };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName7 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "footer" };
            DocumentFormat.OpenXml.Wordprocessing.BasedOn basedOn2 = new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "a" };
            DocumentFormat.OpenXml.Wordprocessing.LinkedStyle linkedStyle3 = new DocumentFormat.OpenXml.Wordprocessing.LinkedStyle() { Val = "Char0" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority6 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed unhideWhenUsed5 = new DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed();
            DocumentFormat.OpenXml.Wordprocessing.Rsid rsid3 = new DocumentFormat.OpenXml.Wordprocessing.Rsid() { Val = "001C396A" };

            DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties styleParagraphProperties3 = new DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties();

            DocumentFormat.OpenXml.Wordprocessing.Tabs tabs2 = new DocumentFormat.OpenXml.Wordprocessing.Tabs();
            DocumentFormat.OpenXml.Wordprocessing.TabStop tabStop3 = new DocumentFormat.OpenXml.Wordprocessing.TabStop() { Val = DocumentFormat.OpenXml.Wordprocessing.TabStopValues.Center, Position = 4153 };
            DocumentFormat.OpenXml.Wordprocessing.TabStop tabStop4 = new DocumentFormat.OpenXml.Wordprocessing.TabStop() { Val = DocumentFormat.OpenXml.Wordprocessing.TabStopValues.Right, Position = 8306 };

            tabs2.Append(tabStop3);
            tabs2.Append(tabStop4);
            DocumentFormat.OpenXml.Wordprocessing.SnapToGrid snapToGrid2 = new DocumentFormat.OpenXml.Wordprocessing.SnapToGrid() { Val = false };
            // Footer paragraphs are left-aligned, while header paragraphs are centered. The tab
            // stops at 4153 and 8306 still let centered and right-aligned text be added after
            // tabs.
            DocumentFormat.OpenXml.Wordprocessing.Justification justification3 = new DocumentFormat.OpenXml.Wordprocessing.Justification() { Val = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left };

            styleParagraphProperties3.Append(tabs2);
            styleParagraphProperties3.Append(snapToGrid2);
            styleParagraphProperties3.Append(justification3);

            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties styleRunProperties4 = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
            DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize4 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "18" };
            DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript fontSizeComplexScript4 = new DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript() { Val = "18" };

            styleRunProperties4.Append(fontSize4);
            styleRunProperties4.Append(fontSizeComplexScript4);

            // The footer's children follow the same schema order as the header's. Because no
            // ParagraphBorders element is built here, styleParagraphProperties3 holds only tabs,
            // snapToGrid and jc.
            style7.Append(styleName7);
            style7.Append(basedOn2);
            style7.Append(linkedStyle3);
            style7.Append(uIPriority6);
            style7.Append(unhideWhenUsed5);
            style7.Append(rsid3);
            style7.Append(styleParagraphProperties3);
            style7.Append(styleRunProperties4);

            // "Char0" is the custom character style linked to footer style "a4". Its display name
            // is taken as given. It repeats the 9 pt run sizes so that run-level and
            // paragraph-level footer formatting match.
            DocumentFormat.OpenXml.Wordprocessing.Style style8 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Character, StyleId = "Char0", CustomStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName8 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "页脚 Char" };
            DocumentFormat.OpenXml.Wordprocessing.LinkedStyle linkedStyle4 = new DocumentFormat.OpenXml.Wordprocessing.LinkedStyle() { Val = "a4" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority7 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            DocumentFormat.OpenXml.Wordprocessing.Rsid rsid4 = new DocumentFormat.OpenXml.Wordprocessing.Rsid() { Val = "001C396A" };

            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties styleRunProperties5 = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
            DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize5 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "18" };
            DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript fontSizeComplexScript5 = new DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript() { Val = "18" };

            styleRunProperties5.Append(fontSize5);
            styleRunProperties5.Append(fontSizeComplexScript5);

            style8.Append(styleName8);
            style8.Append(linkedStyle4);
            style8.Append(uIPriority7);
            style8.Append(rsid4);
            style8.Append(styleRunProperties5);

            // "a5", named "Balloon Text", is a paragraph style based on "a" and linked to "Char1".
            // It sets only run sizes, so it keeps the Both justification and no-widow-control
            // settings inherited from "a".
            DocumentFormat.OpenXml.Wordprocessing.Style style9 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Paragraph, StyleId = "a5" };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName9 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "Balloon Text" };
            DocumentFormat.OpenXml.Wordprocessing.BasedOn basedOn3 = new DocumentFormat.OpenXml.Wordprocessing.BasedOn() { Val = "a" };
            DocumentFormat.OpenXml.Wordprocessing.LinkedStyle linkedStyle5 = new DocumentFormat.OpenXml.Wordprocessing.LinkedStyle() { Val = "Char1" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority8 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            // Unlike the header and footer styles, balloon text is also semi-hidden, so it stays
            // out of the style lists until used. Its SemiHidden Append comes after uiPriority and
            // before unhideWhenUsed, matching the schema sequence.
            DocumentFormat.OpenXml.Wordprocessing.SemiHidden semiHidden4 = new DocumentFormat.OpenXml.Wordprocessing.SemiHidden();
            DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed unhideWhenUsed6 = new DocumentFormat.OpenXml.Wordprocessing.UnhideWhenUsed();
            DocumentFormat.OpenXml.Wordprocessing.Rsid rsid5 = new DocumentFormat.OpenXml.Wordprocessing.Rsid() { Val = "001C396A" };

            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties styleRunProperties6 = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
            DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize6 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "18" };
            DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript fontSizeComplexScript6 = new DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript() { Val = "18" };

            styleRunProperties6.Append(fontSize6);
            styleRunProperties6.Append(fontSizeComplexScript6);

            style9.Append(styleName9);
            style9.Append(basedOn3);
            style9.Append(linkedStyle5);
            style9.Append(uIPriority8);
            style9.Append(semiHidden4);
            style9.Append(unhideWhenUsed6);
            style9.Append(rsid5);
            style9.Append(styleRunProperties6);

            // "Char1" is the custom character style linked back to "a5". It is semi-hidden like
            // its paragraph partner but, unlike that partner, does not carry UnhideWhenUsed.
            DocumentFormat.OpenXml.Wordprocessing.Style style10 = new DocumentFormat.OpenXml.Wordprocessing.Style() { Type = DocumentFormat.OpenXml.Wordprocessing.StyleValues.Character, StyleId = "Char1", CustomStyle = true };
            DocumentFormat.OpenXml.Wordprocessing.StyleName styleName10 = new DocumentFormat.OpenXml.Wordprocessing.StyleName() { Val = "批注框文本 Char" };
            DocumentFormat.OpenXml.Wordprocessing.LinkedStyle linkedStyle6 = new DocumentFormat.OpenXml.Wordprocessing.LinkedStyle() { Val = "a5" };
            DocumentFormat.OpenXml.Wordprocessing.UIPriority uIPriority9 = new DocumentFormat.OpenXml.Wordprocessing.UIPriority() { Val = 99 };
            DocumentFormat.OpenXml.Wordprocessing.SemiHidden semiHidden5 = new DocumentFormat.OpenXml.Wordprocessing.SemiHidden();
            DocumentFormat.OpenXml.Wordprocessing.Rsid rsid6 = new DocumentFormat.OpenXml.Wordprocessing.Rsid() { Val = "001C396A" };

            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties styleRunProperties7 = new DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties();
            DocumentFormat.OpenXml.Wordprocessing.FontSize fontSize7 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "18" };
            DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript fontSizeComplexScript7 = new DocumentFormat.OpenXml.Wordprocessing.FontSizeComplexScript() { Val = "18" };

            styleRunProperties7.Append(fontSize7);
            styleRunProperties7.Append(fontSizeComplexScript7);

            style10.Append(styleName10);
            style10.Append(linkedStyle6);
            style10.Append(uIPriority9);
            style10.Append(semiHidden5);
            style10.Append(rsid6);
            style10.Append(styleRunProperties7);

            // The root's children must appear as docDefaults, then latentStyles, then the style
            // elements. These Append calls produce exactly that order. Appending a style before
            // latentStyles would make the root's element sequence invalid under the schema.
            styles1.Append(docDefaults1);
            styles1.Append(latentStyles1);
            // The style order here has no effect on lookup, since references resolve by StyleId.
            // It does put the four default styles (a, a0, a1, a2) first and then each paragraph
            // style next to its linked character style.
            styles1.Append(style1);
            styles1.Append(style2);
            styles1.Append(style3);
            styles1.Append(style4);
            styles1.Append(style5);
            styles1.Append(style6);
            styles1.Append(style7);
            styles1.Append(style8);
            styles1.Append(style9);
            styles1.Append(style10);

            // Assigning the Styles property replaces the part's root element with the freshly
            // built tree. When the package is saved, this tree is written into the part. If the
            // caller passes a null part, the whole tree is built and then this assignment throws a
            // NullReferenceException, and nothing is written.
            stylesWithEffectsPart1.Styles = styles1;
        }
    }
}
