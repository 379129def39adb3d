// Stand-in for GemBox.Document, a commercial licensed component that no registry here serves.
// It holds only the members CWordImpl.SaveAsHtml uses. The licence check stays in force:
// SetLicense accepts no key, so no licence is ever set and Load always refuses.
using System;

namespace GemBox.Document
{
    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message) { }
    }

    public static class ComponentInfo
    {
        public static void SetLicense(string serialKey)
        {
            throw new LicenseException("Invalid license key: " + serialKey);
        }
    }

    public enum HtmlType
    {
        Html
    }

    public class HtmlSaveOptions
    {
        public HtmlType HtmlType { get; set; }
        public bool EmbedImages { get; set; }
        public bool UseSemanticElements { get; set; }
        public bool IgnoreStyles { get; set; }
    }

    public class DocumentModel
    {
        public static DocumentModel Load(string path)
        {
            throw new LicenseException("No valid license key is set.");
        }
        public void Save(string path, HtmlSaveOptions options)
        {
        }
    }
}
