using System;
using System.Linq;

namespace BRIVALIN.e4473Form.Data.Models
{
    /// <summary>
    /// Maps a form model property to the PDF field it fills: root, subforms and field joined with dots,
    /// e.g. topmostSubform[0].Page1[0].TextField1[0]. The type is "Text", "CheckBox" or "SignatureField".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PdfKeyAttribute : Attribute
    {
        public PdfKeyAttribute(string root, string[] subforms, string field, string type)
        {
            // Example: root "topmostSubform[0]", subforms { "Page1[0]" } and field "TextField1[0]"
            // give the dotted name above. With no subforms, root and field are joined directly.
            FullName = string.Join(".", subforms.Prepend(root).Append(field));
            FieldType = type;
        }

        public string FullName { get; }

        public string FieldType { get; }
    }
}
