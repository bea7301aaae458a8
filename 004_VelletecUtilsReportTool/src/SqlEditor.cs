/*
 * Lets the property grid edit SqlString values either in a modal UiSqlEditor dialog or in a
 * drop-down multiline text box, chosen by ReportEngine.Config.SimplySqlEditor. GetEditStyle and
 * EditValue both read that setting on each call, so the reported style and the editor shown agree.
 * The incoming value is treated as a SqlString, and its Value text is what gets edited.
 */
using System;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Edytor Sql'a
    /// </summary>
    public class SqlEditor : System.Drawing.Design.UITypeEditor
    {

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            if (ReportEngine.Config.SimplySqlEditor == false)
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            else
                return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (ReportEngine.Config.SimplySqlEditor == false)
            {
                try
                {
                    // In modal mode the incoming value is returned unchanged when the editor
                    // service is missing, when the dialog is cancelled, or when anything throws.
                    // Only OK yields a new SqlString.
                    System.Windows.Forms.Design.IWindowsFormsEditorService editorService = provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;
                    if (editorService != null)
                    {
                        try
                        {
                            using (UiSqlEditor form = new UiSqlEditor())
                            {
                                form.Sql = ((SqlString)value).Value.ToString();

                                if (editorService.ShowDialog(form) == DialogResult.OK)
                                {
                                    value = new SqlString(form.Sql);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // When the dialog itself fails, the property keeps its incoming
                            // value.
                            return value;
                        }
                    }
                }
                catch
                { }

            }
            else
            {
                // The drop-down path always returns a new SqlString built from the text box, even
                // when the text was not changed.
                System.Windows.Forms.Design.IWindowsFormsEditorService editorService = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
                TextBox txt = new TextBox();
                txt.Multiline = true;
                txt.ScrollBars = ScrollBars.Vertical;
                // A 450 by 150 pixel multiline box with a vertical scrollbar that accepts Enter as
                // a new line.
                txt.Width = 450;
                txt.Height = 150;
                txt.BorderStyle = BorderStyle.None;
                txt.AcceptsReturn = true;
                txt.Text = ((SqlString)value).Value.ToString();
                editorService.DropDownControl(txt);
                return new SqlString(txt.Text);
            }

            return value;
        }

    }
}
