using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace BRIVALIN.e4473Form.Data
{
    /// <summary>
    /// Fills the AcroForm fields of a PDF template and writes the result to OutputFilePath.
    /// </summary>
    public class PdfService
    {
        private readonly FileStream template;
        private readonly PdfReader reader;
        private readonly PdfStamper stamper;

        public PdfService(FileStream template, string outputFilePath)
        {
            this.template = template;
            OutputFilePath = outputFilePath;
            reader = new PdfReader(template, true);
            stamper = new PdfStamper(reader, new FileStream(outputFilePath, FileMode.Create));
        }

        public string OutputFilePath { get; }

        public void SetText(string fieldName, string value)
        {
            stamper.AcroFields.SetField(fieldName, value);
        }

        public void SetCheckBox(string fieldName, bool isChecked)
        {
            // The checked value is read from the template, not hard-coded. A checkbox with no
            // state other than "Off" makes First throw InvalidOperationException.
            string onState = stamper.AcroFields.GetAppearanceStates(fieldName).First(state => state != "Off");
            stamper.AcroFields.SetField(fieldName, isChecked ? onState : "Off");
        }

        /// <summary>
        /// Draws an image inside the box of a field, keeping its proportions.
        /// </summary>
        public void DrawImage(string fieldName, byte[] imageBytes)
        {
            float[] position = stamper.AcroFields.GetFieldPositions(fieldName); // page, llx, lly, urx, ury
            Image image = Image.GetInstance(imageBytes);
            // The box is 0 = page, 1 = llx, 2 = lly, 3 = urx, 4 = ury, so width is urx - llx and
            // height is ury - lly. Only the field's first widget is used.
            image.ScaleToFit(position[3] - position[1], position[4] - position[2]);
            image.SetAbsolutePosition(position[1], position[2]);
            stamper.GetOverContent((int)position[0]).AddImage(image);
        }

        /// <summary>
        /// Finishes the filled PDF at OutputFilePath and releases the template.
        /// </summary>
        public void exposePDF()
        {
            // The stamper must close first, since that writes the output file. The reader and
            // template are released after it.
            stamper.Close();
            reader.Close();
            template.Close();
        }
    }
}
