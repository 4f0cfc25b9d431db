// Stand-in for Microsoft Word's automation interface (Microsoft.Office.Interop.Word). Word is a
// whole host program and is not rebuilt: this plain stand-in only lets the program's code run.
// It reads the document file as text; SaveAs writes that text, or a page around it for HTML.
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatHTML = 8,
        wdFormatDOSText = 4
    }

    public interface Application
    {
        Documents Documents { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        public Documents Documents { get; } = new Documents();

        /// <summary>
        /// Does nothing here, while Word's Quit ends the Word process.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Reads the file as plain text in the default code page and ignores every other
            // argument, whereas Word parses the document format.
            return new Document(System.IO.File.ReadAllText(FileName.ToString(), System.Text.Encoding.Default));
        }
    }

    public class Range
    {
        public string Text { get; set; }
    }

    public class Document
    {
        public Range Content { get; private set; }

        public Document(string text)
        {
            Content = new Range { Text = text };
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            string path = FileName.ToString();
            if ((WdSaveFormat)FileFormat == WdSaveFormat.wdFormatHTML)
            {
                Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + ".files"));
                System.IO.File.WriteAllText(path, "<html><body><pre>" + System.Net.WebUtility.HtmlEncode(Content.Text) + "</pre></body></html>", System.Text.Encoding.UTF8);
            }
            else
            {
                // Every format but HTML is written here as plain text, where Word would write a
                // real Word document for wdFormatDocument.
                System.IO.File.WriteAllText(path, Content.Text, System.Text.Encoding.Default);
            }
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}
