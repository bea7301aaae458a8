/*
 * Describes a text box filter for the report designer and its XML form. Each flag is stored once
 * in a bool field but exposed twice. One is a PolishBoolean property shown in the property grid
 * and excluded from XML; the other is a hidden bool property serialized as an XML attribute.
 * DefaultValue and the script text in DotNetFieldType are serialized as plain attributes, and the
 * script is edited with a multiline string editor.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Velletec.Utils.ReportTool.Model;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Velletec.Utils.ReportTool
{
   /// <summary>
   /// Kontrolka tekstowe
   /// </summary>
   public class TextBoxControl : AbstractControl
   {
      private bool _autoComplete;
      
      private bool _multiLine;

      private string _dotNetScript;

      public TextBoxControl()
      {
         // Sets the designer name and the image index inherited from AbstractControl.
         Name = "Pole tekstowe";
         _imageIndex = 0;
      }

      /// <summary>
      /// Wyświetlaj automatyczne podpowiedzi
      /// </summary>
      [Browsable(false)]
      [XmlAttribute("AutoComplete")]
      public bool XmlAutoComplete
      {
         // Serialized under the attribute name AutoComplete, so the XML keeps a plain bool while
         // the grid shows Tak or Nie.
         get { return _autoComplete; }
         set { _autoComplete = value; }
      }

      /// <summary>
      /// Wartość pola domyślna
      /// </summary>
      [DisplayName("Wartość początkowa")]
      [Category("Inne")]
      [Description("Wartość początkowa pola tekstowego.")]
      [XmlAttribute("DefaultValue")]
      public string DefaultValue
      {
         get;set;
      }

      /// <summary>
      /// Wyświetlaj automatyczne podpowiedzi
      /// </summary>
      [DisplayName("Automatyczne wypełnianie")]
      [Category("Dane wyświetlane")]
      [Description("Określa wartości pola mają być automatycznie podpowiadane.")]
      [XmlIgnore]
      public PolishBoolean AutoComplete
      {
         get
         {
            if (_autoComplete)
               return PolishBoolean.Tak;
            else
               return PolishBoolean.Nie;
         }
         set
         {
            // Any value other than Tak, including an undefined enum value, stores false.
            if (value == PolishBoolean.Tak) _autoComplete = true;
            else _autoComplete = false;
         }
      }

      /// <summary>
      /// Czy pole ma być wieloliniowe
      /// </summary>
      [DisplayName("Wieloliniowe")]
      [Category("Dane wyświetlane")]
      [Description("Określa czy pole może zawierać wiele linii.")]
      [XmlIgnore]
      public PolishBoolean MultiLine
      {
         get
         {
            if (_multiLine)
               return PolishBoolean.Tak;
            else
               return PolishBoolean.Nie;
         }
         set
         {
            if (value == PolishBoolean.Tak) _multiLine = true;
            else _multiLine = false;
         }
      }

      /// <summary>
      /// Hidden from the property grid; it carries the MultiLine flag to and from XML as a bool.
      /// </summary>
      [Browsable(false)]
      [XmlAttribute("MultiLine")]
      public bool XmlMultiLine
      {
         get { return _multiLine; }
         set { _multiLine = value; }
      }

      /// <summary>
      /// Stored and serialized as raw text under the DotNetFieldType attribute; nothing in this
      /// class checks or runs it.
      /// </summary>
      [DisplayName("Skrypt CS.NET")]
      [Category("Inne")]
      [Description(@"Uruchamia skrypt .NET podczas zaznaczenia elementu z listy. 
Przykład: 
	Janus.Windows.GridEX.EditControls.EditBox textBox = (Janus.Windows.GridEX.EditControls.EditBox)Parameters[0]; 
	textBox.Text = System.Text.RegularExpressions.Regex.Replace(textBox.Text , ""[^0 - 9.]"", """");
	textBox.SelectionStart = textBox.Text.Length;
	textBox.SelectionLength = 0;")]
      [XmlAttribute("DotNetFieldType")]
      [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
      public string DotNetFieldType
      {
         get { return _dotNetScript; }
         set { _dotNetScript = value; }
      }

   }
}
