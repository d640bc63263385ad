/*
 * Reads a WinForms designer file, parses it with Roslyn and replays its statements against
 * controls and components the caller has already created and keyed by name. Three passes run over
 * the syntax tree in a fixed order: simple assignments set properties, then Add calls attach
 * single components, then AddRange calls build arrays and pass them in. The two dictionaries and
 * the cancellation token are static fields set by Parse, so every helper depends on Parse having
 * run first, and two concurrent parses would share them. Failures in single statements are
 * reported through ParsingErrorOccurred, while read failures and cancellation escape to the
 * caller.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FileNotFoundException = Babylon.FileNotFoundException;
using System.Threading;

namespace Babylon.Preview
{
    internal static partial class CSDesignerParser
    {
        /// <summary>
        /// Looked up before _components in GetComponentByKey and ParseMemberAccessExpressionSyntax,
        /// so a name present in both resolves to the control.
        /// </summary>
        private static IDictionary<string, Control> _controls;
        private static IDictionary<string, IComponent> _components;
        /// <summary>
        /// Checked once per statement in each pass and handed to Roslyn's parser, so cancellation
        /// can stop either the parse or the replay.
        /// </summary>
        private static CancellationToken _ct;

        /// <summary>
        /// Raised with a null sender; without subscribers, reports are dropped.
        /// </summary>
        internal static event EventHandler<ErrorEventArgs> ParsingErrorOccurred;

        /// <summary>
        /// Returns false only when the file is absent at the check, after raising a warning;
        /// otherwise returns true after all three passes, even if individual statements failed and
        /// were reported.
        /// </summary>
        internal static bool Parse(string designerFile, IDictionary<string, Control> controls, IDictionary<string, IComponent> components, CancellationToken ct)
        {
            if (File.Exists(designerFile))
            {
                // Stored before reading so that every pass and helper below sees this call's
                // dictionaries and token.
                _controls = controls;
                _components = components;
                _ct = ct;
                string content = "";
                try
                {
                    using (StreamReader sr = new StreamReader(designerFile))
                    {
                        content = sr.ReadToEnd();
                    }
                }
                catch (UnauthorizedAccessException uae)
                {
                    throw new FileAccessException(uae.Message, designerFile);
                }
                catch (System.IO.FileNotFoundException fnfe)
                {
                    // If the file vanishes between the existence check and the read, the failure
                    // surfaces as the Babylon FileNotFoundException rather than a false return.
                    throw new FileNotFoundException(fnfe.Message, designerFile);
                }
                catch (System.IO.DirectoryNotFoundException dnfe)
                {
                    throw new FileNotFoundException(dnfe.Message, designerFile);
                }
                catch (IOException ioe)
                {
                    // Reached only for IO errors other than the two not-found cases; those are
                    // IOException subclasses, so their catches must stay above this one.
                    throw new FileReadException(ioe.Message, designerFile);
                }
                // No parse options and an empty path are passed; only the text and the token
                // matter here.
                SyntaxTree syntaxTree = CSharpSyntaxTree.ParseText(content, null, "", null, _ct);
                LoadDesignerControls(syntaxTree);
                return true;
            }
            else
            {
                FireParsingErrorOccurred(ErrorLevel.Warning, string.Format("The file {0} does not exist.", designerFile));
                return false;
            }
        }

        private static void LoadDesignerControls(SyntaxTree syntaxTree)
        {
            // The lazy node sequence is re-enumerated by each pass, and the order matters:
            // properties are set before children are added to their containers.
            var descendantNodes = syntaxTree.GetRoot().DescendantNodes();
            SetAssignExpressions(descendantNodes);
            SetAddExpressions(descendantNodes);
            SetAddRangeExpressions(descendantNodes);
        }

        #region AssignExpression

        private static void SetAssignExpressions(IEnumerable<SyntaxNode> nodes)
        {
            // Used for assignments whose first segment after "this" is not a known component, such
            // as "this.Text = ..." on the form itself.
            Form designerForm = PreviewUtilities.FindFormInstance(_controls);
            foreach (var node in nodes.Where(n => n.IsKind(SyntaxKind.SimpleAssignmentExpression)))
            {
                var syntax = (AssignmentExpressionSyntax)node;

                _ct.ThrowIfCancellationRequested();
                try
                {
                    object value = null;
                    List<string> propertyPath = null;

                    // Skips statements whose right side creates an object, is parenthesized or is
                    // a method call, and any whose left side is not a dotted member access.
                    if (!VerifyAssignmentExpressionSyntax(syntax, out propertyPath, out value))
                        continue;

                    // For "this.button1.Text" the path is ["this","button1","Text"] and the key
                    // found is "button1".
                    IComponent comp = GetComponentByKey(FindComponentKey(propertyPath));
                    if (comp != null)
                    {
                        // Leaves the component name first, e.g. ["button1","Text"].
                        if (propertyPath[0] == "this")
                            propertyPath.RemoveAt(0);

                        PreviewUtilities.SetPropertyValue(_controls, comp, propertyPath, value);
                    }
                    else if(designerForm.GetType().GetProperty(propertyPath[1]) != null)
                    {
                            PreviewUtilities.SetPropertyValue(_controls, designerForm, propertyPath, value);
                    }
                    else
                    {
                        FireParsingErrorOccurred(ErrorLevel.Debug, "Following propertyPath could not be set: " + syntax.Left);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is reported and the loop moves on to the next assignment;
                    // cancellation is thrown before the try and is not caught here.
                    FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
                }
            }
        }

        #endregion

        #region Add Expression

        private static void SetAddExpressions(IEnumerable<SyntaxNode> nodes)
        {
            // select nodes that contain calls of "Add" methods
            nodes = nodes.OfType<MemberAccessExpressionSyntax>().Where(n => n.Name.Identifier.ValueText == "Add");
            foreach (MemberAccessExpressionSyntax node in nodes)
            {
                _ct.ThrowIfCancellationRequested();
                try
                {
                    // "this.panel1" yields "panel1"; a missing invocation or a bare identifier
                    // argument yields null, and the statement is skipped below.
                    var argument = GetFirstArgument(node.Parent as InvocationExpressionSyntax);
                    IComponent objectToAdd = GetComponentByKey(argument);
                    // For "this.panel1.Controls.Add" the key is "panel1"; for the form's own
                    // "this.Controls.Add" it becomes "$this".
                    IComponent comp = GetComponentByKey(FindComponentKey(GetMethodPath(node)));
                    if (comp != null && objectToAdd != null)
                        ExecuteMethodByPath(comp, GetMethodPath(node), new object[] { objectToAdd });
                }
                catch (Exception ex)
                {
                    FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
                }
            }
        }
        #endregion

        #region AddRange Expression

        private static void SetAddRangeExpressions(IEnumerable<SyntaxNode> nodes)
        {
            // select nodes that contain calls of "AddRange" methods
            nodes = nodes.OfType<MemberAccessExpressionSyntax>().Where(n => n.Name.Identifier.ValueText == "AddRange");
            foreach (MemberAccessExpressionSyntax node in nodes)
            {
                _ct.ThrowIfCancellationRequested();
                try
                {
                    // Returns null when the argument is no array creation or its type cannot be
                    // resolved, and the call is then skipped.
                    var array = CreateArray(node.Parent as InvocationExpressionSyntax);
                    IComponent comp = GetComponentByKey(FindComponentKey(GetMethodPath(node)));
                    if (comp != null && array != null)
                        ExecuteMethodByPath(comp, GetMethodPath(node), new object[] { array });
                }
                catch (Exception ex)
                {
                    FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
                }
            }
        }
        #endregion
        #region Helper

        /// <summary>
        /// Index 0 names the component itself, so the walk starts at 1: middle segments are read as
        /// properties and the last is invoked as a method. For ["panel1","Controls","Add"] with a
        /// Button, obj becomes panel1.Controls and Add is looked up by the parameters' runtime
        /// types. Callers pass only non-null parameters, since their types are read here.
        /// </summary>
        private static void ExecuteMethodByPath(IComponent component, List<string> methodPath, object[] parameters)
        {
            if (methodPath.Count > 0 && methodPath[0] == "this")
                methodPath.RemoveAt(0);

            object obj = component;
            for (int i = 1; i < methodPath.Count; i++)
            {
                if (i == methodPath.Count - 1 && obj != null) // last element of the path/ last is method
                {
                    // create parameter type array
                    Type[] paraTypes = new Type[parameters.Length];
                    for (int j = 0; j < paraTypes.Length; j++)
                    {
                        paraTypes[j] = parameters[j].GetType();
                    }

                    // execute method with argument
                    var mInfo = obj.GetType().GetMethod(methodPath[i], paraTypes);
                    if (mInfo != null)
                        mInfo.Invoke(obj, parameters);
                    // Returns whether or not a matching method was found; a missing method is not
                    // reported.
                    return;
                }

                var propInfo = PreviewUtilities.GetPropertyInfo(obj, methodPath[i]);
                if (propInfo != null)
                    obj = propInfo.GetValue(obj);
                else
                    break;
            }
        }

        /// <summary>
        /// Same walk as ExecuteMethodByPath without the final call. "this.button1" becomes
        /// ["button1"], and the component itself is returned; any unknown segment gives null.
        /// </summary>
        private static object GetObjectByPath(object obj, List<string> path)
        {
            if (path.Count > 0 && path[0] == "this")
                path.RemoveAt(0);

            for (int i = 1; i < path.Count; i++)
            {
                var propInfo = PreviewUtilities.GetPropertyInfo(obj, path[i]);
                if (propInfo != null)
                    obj = propInfo.GetValue(obj);
                else
                    return null;
            }
            return obj;
        }

        /// <summary>
        /// For "a.b.c" returns "b"; returns null when the left side is no member access.
        /// </summary>
        private static string GetPreviousSyntax(MemberAccessExpressionSyntax syntax)
        {
            if (syntax != null && syntax.Expression is MemberAccessExpressionSyntax)
            {
                return ((MemberAccessExpressionSyntax)syntax.Expression).Name.Identifier.ValueText;
            }
            return null;
        }

        /// <summary>
        /// Accepts only calls with exactly one argument written as member access, as in the example
        /// below; anything else returns null.
        /// </summary>
        private static string GetFirstArgument(InvocationExpressionSyntax syntax)
        {
            if (syntax != null && syntax.ArgumentList != null)
            {
                if (syntax.ArgumentList.Arguments.Count == 1)
                {
                    if (syntax.ArgumentList.Arguments.First().Expression != null)
                    {
                        // example: Controls.Add(this.panel); => panel
                        if (syntax.ArgumentList.Arguments.First().Expression is MemberAccessExpressionSyntax)
                        {
                            return ((MemberAccessExpressionSyntax)syntax.ArgumentList.Arguments.First().Expression).Name.Identifier.ValueText;
                        }
                    }
                }
            }
            return null;

        }

        /// <summary>
        /// Builds the array for an AddRange call from an array creation with an initializer. Items
        /// written as "new T()" are created with T's parameterless constructor; items written as
        /// member access are resolved through the component dictionaries. Items matching neither
        /// stay at the element type's default.
        /// </summary>
        private static Array CreateArray(InvocationExpressionSyntax syntax)
        {
            if (syntax != null && syntax.ArgumentList != null)
            {
                if (syntax.ArgumentList.Arguments.Count == 1)
                {
                    if (syntax.ArgumentList.Arguments.First().Expression != null)
                    {
                        // example: new Control[] {a, b, c};
                        if (syntax.ArgumentList.Arguments.First().Expression is ArrayCreationExpressionSyntax)
                        {
                            ArrayCreationExpressionSyntax arrayCreation = (ArrayCreationExpressionSyntax)syntax.ArgumentList.Arguments.First().Expression;

                            Type arrayType = PreviewUtilities.GetType(arrayCreation.Type.ElementType.ToFullString());
                            if (arrayType != null && arrayCreation.Initializer != null)
                            {
                                var listOfExpressions = arrayCreation.Initializer.Expressions;
                                // An empty initializer also falls through to the warning below and
                                // returns null.
                                if (listOfExpressions.Count > 0)
                                {
                                    Array arr = Array.CreateInstance(arrayType, listOfExpressions.Count);
                                    for (int i = 0; i < arrayCreation.Initializer.Expressions.Count; i++)
                                    {
                                        // Objects
                                        var createExp = listOfExpressions[i] as ObjectCreationExpressionSyntax;
                                        if (createExp != null)
                                        {
                                            Type type = PreviewUtilities.GetType(createExp.Type.ToFullString());
                                            if (type != null)
                                            {
                                                // Activator needs a public parameterless
                                                // constructor; if it throws, the exception leaves
                                                // CreateArray and the whole AddRange statement is
                                                // reported by its caller.
                                                arr.SetValue(Activator.CreateInstance(type), i);
                                                continue;
                                            }
                                        }

                                        // Control or property
                                        var refExp = listOfExpressions[i] as MemberAccessExpressionSyntax;
                                        if (refExp != null)
                                        {
                                            // "this.button1" yields ["this","button1"] and the key
                                            // "button1".
                                            IComponent comp = GetComponentByKey(FindComponentKey(refExp.ToString().Split('.').ToList()));
                                            if (comp != null)
                                            {
                                                var result = GetObjectByPath(comp, refExp.ToString().Split('.').ToList());
                                                if (result != null)
                                                {
                                                    arr.SetValue(result, i);
                                                }
                                            }
                                        }
                                    }

                                    // Returned even if some slots could not be filled.
                                    return arr;
                                }
                            }

                            FireParsingErrorOccurred(ErrorLevel.Warning, string.Format("The type \"{0}\" could not be created.", arrayCreation.Type.ElementType.ToFullString()));
                        }
                    }
                }
            }
            return null;
        }

        private static List<string> GetMethodPath(MemberAccessExpressionSyntax syntax)
        {
            // a call on the form's own collection ("this.Controls.Add") names no component: "this" is the form, "$this" in the resx
            var path = syntax.ToString().Split('.').ToList();
            // "this.Controls.Add" becomes ["$this","Controls","Add"], while
            // "this.panel1.Controls.Add" stays unchanged because panel1 is a known component.
            // Two-segment paths are never rewritten.
            if (path.Count > 2 && path[0] == "this" && GetComponentByKey(path[1]) == null)
                path[0] = "$this";
            return path;
        }

        /// <summary>
        /// Returns the first segment that is not "this", or null when there is none.
        /// </summary>
        private static string FindComponentKey(List<string> propertyPath)
        {
            foreach (string path in propertyPath)
            {
                if (path == "this")
                    continue;
                else
                    return path;
            }
            return null;
        }

        /// <summary>
        /// Returns true with the dotted left side split into segments, e.g. "this.label1.Text"
        /// gives ["this","label1","Text"].
        /// </summary>
        private static bool VerifyAssignmentExpressionSyntax(AssignmentExpressionSyntax syntax, out List<string> propertyPath, out object value)
        {
            propertyPath = null;
            value = null;

            if (syntax.Right is ObjectCreationExpressionSyntax || syntax.Right is ParenthesizedExpressionSyntax || syntax.Right is InvocationExpressionSyntax || !(syntax.Left is MemberAccessExpressionSyntax))
            {
                return false;
            }

            // an unparsed value stays null: only an Image property gets the funnel placeholder (PreviewUtilities.SetPropertyValue)
            value = ParsePropertyValue(syntax.Right);

            propertyPath = syntax.Left.ToString().Split('.').ToList();
            if (propertyPath.Count == 0)
                return false;

            return true;
        }

        private static IComponent GetComponentByKey(string key)
        {
            // Null or whitespace keys, and names in neither dictionary, give null.
            IComponent comp = null;
            if (!string.IsNullOrWhiteSpace(key) && _controls.ContainsKey(key))
            {
                comp = _controls[key];
            }
            else if (!string.IsNullOrWhiteSpace(key) && _components.ContainsKey(key))
            {
                comp = _components[key];
            }
            return comp;
        }

        private static object ParseLiteralExpressionSyntax(LiteralExpressionSyntax syntax)
        {
            // The token already carries the typed value: 5 gives an int, "abc" a string, true a
            // bool.
            return syntax.Token.Value;
        }

        /// <summary>
        /// Resolves the right side of an assignment. "this.button1" yields the component itself;
        /// otherwise the full text is tried as a type name. Failing that, the left part is tried as
        /// a type: as an enum, "System.Windows.Forms.DockStyle.Fill" gives DockStyle.Fill. If
        /// Enum.Parse throws, a static property is read instead, so "System.Drawing.Color.Green"
        /// gives Color.Green.
        /// </summary>
        private static object ParseMemberAccessExpressionSyntax(MemberAccessExpressionSyntax syntax)
        {
            // if syntax is controlObject.leftProperty
            // if the object starts with "this" it is no constant
            if (syntax.Expression is ThisExpressionSyntax)
            {
                string key = syntax.Name.Identifier.ValueText;

                if (_controls.ContainsKey(key))
                    return _controls[key];
                else if (_components.ContainsKey(key))
                    return _components[key];

                // A "this." name found in neither dictionary gives null.
                return null;
            }

            // handle case, where syntax is e.g. System.Drawing.Color.Green
            // find the type from the left part of syntax
            Type type = PreviewUtilities.GetType(syntax.GetText().ToString());

            if (type == null)
            {
                // handle case where right side is named property (e.g. "lbl_Test.Location" )
                if (syntax.Expression is ThisExpressionSyntax)
                {
                    if (_controls.ContainsKey(syntax.Name.Identifier.ValueText))
                    {
                        var c = _controls[syntax.Name.Identifier.ValueText];
                        if (c != null)
                            return c;
                    }
                    return null;
                }

                // handle case, where we get an enum value
                try
                {
                    type = PreviewUtilities.GetType(syntax.Expression.GetText().ToString());
                    if (type == null)
                        return null;
                    else
                    {
                        return Enum.Parse(type, syntax.Name.Identifier.ValueText);
                    }
                }
                catch (Exception)
                {
                }

                // Reached when the left part is a type but not an enum with that member; if the
                // type has no such static property, GetProperty returns null and the call throws
                // out of this method.
                return type.GetProperty(syntax.Name.Identifier.ValueText).GetValue(null, null);
            }
            else
            {
                return type;
            }
        }

        private static object ParseParenthesizedExpressionSyntax(ParenthesizedExpressionSyntax syntax)
        {
            // Parenthesized expressions are not evaluated; they always give null.
            return null;
        }

        private static void FireParsingErrorOccurred(ErrorLevel level, string message)
        {
            if (ParsingErrorOccurred != null)
                ParsingErrorOccurred(null, new ErrorEventArgs(level, message));
        }
        #endregion
    }

    /// <summary>
    /// Carries a severity and message for ParsingErrorOccurred; both are set once in the
    /// constructor and cannot be changed afterwards.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(ErrorLevel level, string message)
        {
            this.Level = level;
            this.Message = message;
        }

        public ErrorLevel Level { get; private set; }
        public string Message { get; private set; }
    }
}
