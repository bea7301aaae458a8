// Replaces ActiproSoftware.SyntaxEditor (Actipro SyntaxEditor for WinForms): a code editor control, here a plain multi-line text box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace ActiproSoftware.Drawing
{
	public enum SimpleBorderStyle
	{
		None,
		Flat,
		Fixed3D
	}

	public class SimpleBorder
	{
		public SimpleBorder(SimpleBorderStyle style, Color color)
		{
			Style = style;
			Color = color;
		}

		public SimpleBorderStyle Style { get; private set; }
		public Color Color { get; private set; }
	}
}

namespace ActiproSoftware.SyntaxEditor
{
	public enum OutliningMode
	{
		None,
		Manual,
		Automatic
	}

	public enum ScrollBarType
	{
		None,
		Horizontal,
		Vertical,
		Both
	}

	public enum SyntaxEditorSplitType
	{
		None,
		HorizontalScroll,
		VerticalScroll,
		DualScroll
	}

	/// <summary>Parses a document's text for the language's semantic features.</summary>
	public interface ISemanticParser
	{
	}

	/// <summary>A language definition read from an XML file: its key and keywords.</summary>
	public class SyntaxLanguage
	{
		public string Key { get; set; }
		public List<string> Keywords { get; } = new List<string>();
		public ISemanticParser SemanticParser { get; set; }
	}

	public class SyntaxLanguageEventArgs : EventArgs
	{
		public SyntaxLanguageEventArgs(SyntaxLanguage language)
		{
			Language = language;
		}

		public SyntaxLanguage Language { get; private set; }
	}

	public delegate void SyntaxLanguageEventHandler(object sender, SyntaxLanguageEventArgs e);

	public class DocumentOutlining
	{
		public OutliningMode Mode { get; set; }
	}

	public class Document
	{
		public string Text { get; set; } = "";
		public SyntaxLanguage Language { get; private set; }
		public DocumentOutlining Outlining { get; } = new DocumentOutlining();
		internal event SyntaxLanguageEventHandler LanguageLoading;

		/// <summary>Reads a language: the root's Key attribute and the words of its Keyword elements or Keywords text.</summary>
		public void LoadLanguageFromXml(string path, int encryptionKey)
		{
			// encryptionKey is ignored and the file is always read as plain XML, whereas Actipro's
			// SyntaxEditor uses a nonzero key to read encrypted language definitions.
			var xml = new XmlDocument();
			xml.Load(path);
			var language = new SyntaxLanguage { Key = xml.DocumentElement.GetAttribute("Key") };
			foreach (XmlNode node in xml.SelectNodes("//Keyword | //Keywords"))
				language.Keywords.AddRange(node.InnerText.Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries));
			if (LanguageLoading != null)
				LanguageLoading(this, new SyntaxLanguageEventArgs(language));
			Language = language;
		}
	}

	public class EditorView
	{
		readonly TextBox _box;

		internal EditorView(TextBox box)
		{
			_box = box;
		}

		public string SelectedText
		{
			get { return _box.SelectedText; }
			set { _box.SelectedText = value; }
		}
	}

	public class EditorViewCollection : List<EditorView>
	{
	}

	public class SyntaxEditor : UserControl
	{
		readonly TextBox _box = new TextBox { Multiline = true, Dock = DockStyle.Fill, AcceptsTab = true, AcceptsReturn = true, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9) };
		Document _document = new Document();

		public SyntaxEditor()
		{
			Controls.Add(_box);
			Views.Add(new EditorView(_box));
			_document.LanguageLoading += OnLanguageLoading;
			_box.TextChanged += (s, e) =>
			{
				_document.Text = _box.Text;
				OnTextChanged(e);
			};
		}

		public event SyntaxLanguageEventHandler DocumentSyntaxLanguageLoading;

		public Document Document
		{
			get { return _document; }
			set
			{
				_document.LanguageLoading -= OnLanguageLoading;
				_document = value ?? new Document();
				_document.LanguageLoading += OnLanguageLoading;
				_box.Text = _document.Text;
			}
		}

		void OnLanguageLoading(object sender, SyntaxLanguageEventArgs e)
		{
			if (DocumentSyntaxLanguageLoading != null)
				DocumentSyntaxLanguageLoading(this, e);
		}

		public override string Text
		{
			get { return _box.Text; }
			set { _box.Text = value; }
		}

		public override ContextMenu ContextMenu
		{
			get { return _box.ContextMenu; }
			set { _box.ContextMenu = value; }
		}

		public EditorViewCollection Views { get; } = new EditorViewCollection();
		/// <summary>
		/// Border, BracketHighlightingVisible, the current-line settings and
		/// LineNumberMarginVisible are only stored here; the text box draws none of them, whereas
		/// Actipro's editor does.
		/// </summary>
		public ActiproSoftware.Drawing.SimpleBorder Border { get; set; }
		public bool BracketHighlightingVisible { get; set; }
		public Color CurrentLineHighlightBackColor { get; set; }
		public Color CurrentLineHighlightBorderColor { get; set; }
		public bool CurrentLineHighlightingVisible { get; set; }
		public bool DefaultContextMenuEnabled { get; set; }
		public bool LineNumberMarginVisible { get; set; }
		public ScrollBarType ScrollBarType
		{
			get { return (ScrollBarType)(int)_box.ScrollBars; }
			set { _box.ScrollBars = (ScrollBars)(int)value; }
		}
		/// <summary>
		/// SplitType is only stored and Views keeps its one view, whereas Actipro's editor splits
		/// into more views.
		/// </summary>
		public SyntaxEditorSplitType SplitType { get; set; }
	}
}
