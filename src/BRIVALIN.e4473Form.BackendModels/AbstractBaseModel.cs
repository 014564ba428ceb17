using System;
using System.Reflection;

namespace BRIVALIN.e4473Form.Data.Models
{
    public abstract class AbstractBaseModel
    {
        /// <summary>
        /// Writes each [PdfKey] property of this model into the PDF template of the service.
        /// </summary>
        /// <param name="service">The template being filled.</param>
        /// <param name="modelType">The form model type whose properties are written.</param>
        public void FillPdf(PdfService service, Type modelType)
        {
            // Only public properties of modelType are written, not those of this.GetType().
            foreach (PropertyInfo pi in modelType.GetProperties())
            {
                var key = pi.GetCustomAttribute<PdfKeyAttribute>();
                if (key == null) continue;

                var value = pi.GetValue(this);
                switch (key.FieldType)
                {
                    case "CheckBox":
                        // A null or non-bool value throws here; only text fields tolerate null.
                        service.SetCheckBox(key.FullName, (bool)value);
                        break;
                    case "SignatureField":
                        // the signature arrives as a base64 PNG
                        if (!string.IsNullOrEmpty((string)value)) service.DrawImage(key.FullName, Convert.FromBase64String((string)value));
                        break;
                    default:
                        // Null leaves the template's field as it was; a non-string value throws on
                        // the cast.
                        if (value != null) service.SetText(key.FullName, (string)value);
                        break;
                }
            }
        }
    }
}
