/*
 * Fills the metadata of an Open XML package. The extended-properties part gets a template name
 * read from configuration plus fixed page, word and character counts. The custom-properties part
 * gets one string property, and the package core properties get a fixed author, revision and
 * timestamps. Each method takes a part or package that already exists and writes into it, so the
 * caller must create the parts first and call these before saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MtInstallForm;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.IO;
using System.IO.Compression;

using DocumentFormat.OpenXml.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using static MtInstallForm.McParamConfig;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.VariantTypes;
using System.Security.Authentication;
namespace BridaBex
{
    public partial class CDocxTemplet
    {
        #region partial function
        /// <summary>
        /// Builds a new extended Properties root and assigns it to the part, which replaces any
        /// root the part held before. Only the template name is read at runtime. Every count below
        /// is a fixed string and is not computed from the document body.
        /// </summary>
        private void GenerateExtendedFilePropertiesPart1Content(ExtendedFilePropertiesPart extendedFilePropertiesPart1)
        {
            global::DocumentFormat.OpenXml.ExtendedProperties.Properties extendedProperties1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Properties();
            // Declaring the vt prefix on the root lets any variant-typed child serialize with that
            // short prefix instead of one the SDK generates.
            extendedProperties1.AddNamespaceDeclaration("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
            global::DocumentFormat.OpenXml.ExtendedProperties.Template template1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Template();
            // This is the only value in the method that is not hard-coded; it comes from the
            // configuration accessor.
            template1.Text = CfgAccessor.GetWordTemplateName();
            global::DocumentFormat.OpenXml.ExtendedProperties.Pages pages1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Pages();
            pages1.Text = "1";
            global::DocumentFormat.OpenXml.ExtendedProperties.Words words1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Words();
            words1.Text = "31";
            global::DocumentFormat.OpenXml.ExtendedProperties.Characters characters1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Characters();
            characters1.Text = "178";
            global::DocumentFormat.OpenXml.ExtendedProperties.Lines lines1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Lines();
            lines1.Text = "1";
            global::DocumentFormat.OpenXml.ExtendedProperties.Paragraphs paragraphs1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Paragraphs();
            paragraphs1.Text = "1";
            global::DocumentFormat.OpenXml.ExtendedProperties.TotalTime totalTime1 = new global::DocumentFormat.OpenXml.ExtendedProperties.TotalTime();
            totalTime1.Text = "2";
            global::DocumentFormat.OpenXml.ExtendedProperties.ScaleCrop scaleCrop1 = new global::DocumentFormat.OpenXml.ExtendedProperties.ScaleCrop();
            scaleCrop1.Text = "false";
            global::DocumentFormat.OpenXml.ExtendedProperties.LinksUpToDate linksUpToDate1 = new global::DocumentFormat.OpenXml.ExtendedProperties.LinksUpToDate();
            linksUpToDate1.Text = "false";
            global::DocumentFormat.OpenXml.ExtendedProperties.CharactersWithSpaces charactersWithSpaces1 = new global::DocumentFormat.OpenXml.ExtendedProperties.CharactersWithSpaces();
            charactersWithSpaces1.Text = "208";
            global::DocumentFormat.OpenXml.ExtendedProperties.Application application1 = new global::DocumentFormat.OpenXml.ExtendedProperties.Application();
            application1.Text = "WPS Office_11.1.0.9662_F1E327BC-269C-435d-A152-05C5408002CA";
            global::DocumentFormat.OpenXml.ExtendedProperties.DocumentSecurity documentSecurity1 = new global::DocumentFormat.OpenXml.ExtendedProperties.DocumentSecurity();
            documentSecurity1.Text = "0";

            // The appends only build the tree in memory; nothing is attached to the part until the
            // root is assigned below.
            extendedProperties1.Append(template1);
            extendedProperties1.Append(pages1);
            extendedProperties1.Append(words1);
            extendedProperties1.Append(characters1);
            extendedProperties1.Append(lines1);
            extendedProperties1.Append(paragraphs1);
            extendedProperties1.Append(totalTime1);
            extendedProperties1.Append(scaleCrop1);
            extendedProperties1.Append(linksUpToDate1);
            extendedProperties1.Append(charactersWithSpaces1);
            extendedProperties1.Append(application1);
            extendedProperties1.Append(documentSecurity1);

            // The part takes ownership of the tree here, and the tree is written out when the
            // package is saved.
            extendedFilePropertiesPart1.Properties = extendedProperties1;
        }

        /// <summary>
        /// Creates a custom properties root holding a single string-valued property and assigns it
        /// to the part, replacing any earlier root.
        /// </summary>
        private void GenerateCustomFilePropertiesPart1Content(CustomFilePropertiesPart customFilePropertiesPart1)
        {
            global::DocumentFormat.OpenXml.CustomProperties.Properties properties1 = new global::DocumentFormat.OpenXml.CustomProperties.Properties();
            properties1.AddNamespaceDeclaration("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
            // Property ids must be unique within the part and start at 2. Any further property
            // added here needs the next id, such as 3, and the same FormatId.
            global::DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty customDocumentProperty1 = new global::DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty() { FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}", PropertyId = 2, Name = "KSOProductBuildVer" };
            // VTLPWSTR stores the value as a wide-string variant, which is why the vt namespace is
            // declared on the root.
            global::DocumentFormat.OpenXml.VariantTypes.VTLPWSTR vTLPWSTR1 = new global::DocumentFormat.OpenXml.VariantTypes.VTLPWSTR();
            vTLPWSTR1.Text = "2052-11.1.0.9662";

            customDocumentProperty1.Append(vTLPWSTR1);

            properties1.Append(customDocumentProperty1);

            customFilePropertiesPart1.Properties = properties1;
        }

        // Sets the package properties.
        private void SetPackageProperties(OpenXmlPackage document)
        {
            // Every value is a literal, so each generated package reports the same creator,
            // revision and timestamps no matter when it is produced.
            document.PackageProperties.Creator = "docauthor";
            document.PackageProperties.Revision = "4";
            // RoundtripKind keeps the trailing Z, so the parsed DateTime has Kind Utc and is not
            // shifted to local time.
            document.PackageProperties.Created = System.Xml.XmlConvert.ToDateTime("2019-12-06T09:37:00Z", System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
            document.PackageProperties.Modified = System.Xml.XmlConvert.ToDateTime("2020-05-30T05:47:56Z", System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
            document.PackageProperties.LastModifiedBy = "Administrator";
        }

        // Converts a base 64 string to a stream of binary data.
        private System.IO.Stream GetBinaryDataStream(string base64String)
        {
            // FromBase64String throws a FormatException on malformed input. The MemoryStream wraps
            // the decoded array at position 0, so it can be read at once, and the caller owns and
            // disposes it.
            return new System.IO.MemoryStream(System.Convert.FromBase64String(base64String));
        }
        #endregion
    }
}
