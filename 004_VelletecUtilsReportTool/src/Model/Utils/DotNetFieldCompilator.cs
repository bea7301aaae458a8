/*
 * Compiles a caller-supplied C# snippet at runtime into an in-memory assembly and runs it once
 * with the given arguments. ExecuteCode wraps the snippet as the body of a generated method and
 * compiles it against a fixed list of framework, Janus grid and Velletec assemblies. It then
 * creates the generated class by its full name and invokes that method through reflection. Compile
 * errors, a failed instance creation and exceptions from the snippet are shown in a message box
 * instead of being thrown to the caller.
 */
namespace Velletec.Utils.ReportTool.Model.Utils
{
    #region Using Directives

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.CSharp;

    #endregion

    public class DotNetFieldCompilator
    {
        #region Singleton

        private static DotNetFieldCompilator _instance;

        public static DotNetFieldCompilator Instance
        {
            // Created on first read and reused afterwards.
            get { return _instance ?? (_instance = new DotNetFieldCompilator()); }
        }

        #endregion

        #region ExecuteCode


        public void ExecuteCode(string code, object[] parameters)
        {
            var sourceCode = code;
            // The snippet becomes the body of DynamicCode and sees the arguments as Parameters;
            // the appended return null lets a snippet omit its own return. Braces are doubled
            // because of string interpolation.
            sourceCode = $@"
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace DotNetFieldCompilatorNamespace {{
public class DotNetFieldComplatorExecutedCodeClass {{

public object DynamicCode(params object[] Parameters) {{
{sourceCode}  
return null;}}   }}    }}";


            var compiler = new CSharpCodeProvider().CreateCompiler();

            var compilerParams = new CompilerParameters();
            // The snippet can use only types from these assemblies plus mscorlib, so the using
            // directives above rely on this list.
            compilerParams.ReferencedAssemblies.Add("System.dll");
            compilerParams.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            compilerParams.ReferencedAssemblies.Add("System.Drawing.dll");
            compilerParams.ReferencedAssemblies.Add("Janus.Windows.GridEX.dll");
            compilerParams.ReferencedAssemblies.Add("Janus.Windows.Common.dll");
            compilerParams.ReferencedAssemblies.Add("Velletec.DbWrapper.dll");
            compilerParams.ReferencedAssemblies.Add("Velletec.ReportTool.dll");
            compilerParams.ReferencedAssemblies.Add("Velletec.Library.Grid.dll");
            compilerParams.ReferencedAssemblies.Add("Velletec.Library.Commons.dll");

            compilerParams.GenerateInMemory = true;
            var results = compiler.CompileAssemblyFromSource(compilerParams, sourceCode);

            if (results.Errors.HasErrors)
            {
                var errors = "";
                errors = results.Errors.Count + " Errors:";
                for (var x = 0; x < results.Errors.Count; x++)
                    errors = errors + "\r\nLine: " + results.Errors[x].Line + " - " + results.Errors[x].ErrorText;

                MessageBox.Show(errors + "\r\n\r\n" + sourceCode, _complierName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            var asm = results.CompiledAssembly;
            var instanceClass = asm.CreateInstance("DotNetFieldCompilatorNamespace.DotNetFieldComplatorExecutedCodeClass");
            if (instanceClass == null)
            {
                MessageBox.Show("Couldn't load class.", _complierName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            var methodArgs = parameters;
            try
            {
                // The snippet's return value is discarded.
                var result = instanceClass.GetType().InvokeMember("DynamicCode", BindingFlags.InvokeMethod, null,
                    instanceClass, methodArgs);
            }
            catch (Exception err)
            {
                // InvokeMember wraps an exception thrown by the snippet in a
                // TargetInvocationException, so the snippet's own error is the inner exception.
                ErrorHelper.Save(err, false);
                MessageBox.Show(err.Message, _complierName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        private readonly Dictionary<Guid, object> _instances = new Dictionary<Guid, object>();
        private string _complierName = "DotNetFieldCompilator";
    }
}
