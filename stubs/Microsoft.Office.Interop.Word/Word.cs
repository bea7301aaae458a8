// Replaces Microsoft.Office.Interop.Word (Word automation): documents opened with the Open XML SDK and saved as Word-readable RTF (.doc) or as they are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
	public enum WdSaveFormat
	{
		wdFormatDocument = 0,
		wdFormatRTF = 6,
		wdFormatXMLDocument = 12
	}

	/// <summary>Word itself is not here: documents are .docx files read with the Open XML SDK.</summary>
	public class Application
	{
		public Documents Documents { get; } = new Documents();

		/// <summary>
		/// Only empties the list, but Word would close its documents and exit.
		/// </summary>
		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			Documents.Clear();
		}
	}

	/// <summary>
	/// Zero-based here, but Word numbers its Documents from 1.
	/// </summary>
	public class Documents : List<Document>
	{
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument,
			ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format,
			ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
		{
			// Only FileName is used, and the file is not read.
			var document = new Document(Path.GetFullPath(Convert.ToString(FileName)));
			Add(document);
			return document;
		}
	}

	public class Document
	{
		internal Document(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; private set; }

		/// <summary>wdFormatDocument and wdFormatRTF write the text of the paragraphs (those of tables as tab-separated rows) as RTF; other formats copy the .docx.</summary>
		public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
			ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
			ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
		{
			string name = Path.GetFullPath(Convert.ToString(FileName));
			// Word writes binary .doc for wdFormatDocument and accepts numeric formats. Here that
			// format gives RTF, and a plain number copies the file without updating FullName,
			// which Word would change.
			if (!(FileFormat is WdSaveFormat) || (WdSaveFormat)FileFormat == WdSaveFormat.wdFormatXMLDocument)
			{
				File.Copy(FullName, name, true);
				return;
			}
			var rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1250\\deff0{\\fonttbl{\\f0 Arial;}}\\fs20\n");
			using (var document = WordprocessingDocument.Open(FullName, false))
				foreach (var block in document.MainDocumentPart.Document.Body.ChildElements)
				{
					if (block is W.Paragraph)
						rtf.Append(Rtf(block.InnerText)).Append("\\par\n");
					else if (block is W.Table)
						foreach (var row in block.Elements<W.TableRow>())
							rtf.Append(Rtf(string.Join("\t", row.Elements<W.TableCell>().Select(c => c.InnerText)))).Append("\\par\n");
				}
			rtf.Append("}");
			File.WriteAllText(name, rtf.ToString(), System.Text.Encoding.ASCII);
			FullName = name;
		}

		static string Rtf(string s)
		{
			var sb = new StringBuilder();
			foreach (char ch in s)
			{
				if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
				else if (ch == '\t') sb.Append("\\tab ");
				else if (ch > 127) sb.Append("\\u").Append((int)(short)ch).Append('?');
				else sb.Append(ch);
			}
			return sb.ToString();
		}
	}
}
