/*
 * Replays the statements of a Visual Basic designer file onto preview controls that already exist.
 * Parse reads the file, parses it with Roslyn, then makes three passes over all syntax nodes: the
 * first applies simple property assignments, the second replays single-item Add calls, and the
 * third replays AddRange calls whose arrays are built from their initializers. The control and
 * component dictionaries given to Parse, and its cancellation token, are kept in static fields
 * that every pass and helper reads, and each call replaces them. A statement that cannot be
 * applied is reported through ParsingErrorOccurred, and the pass goes on with the next statement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.CodeAnalysis.VisualBasic.Syntax;

namespace Babylon.Preview
{
    internal static class VBDesignerParser
    {
        /// <summary>
        /// Controls of the previewed form, keyed by their designer field names; GetComponentByKey
        /// and ParseMemberAccessExpressionSyntax search this before _components.
        /// </summary>
        private static IDictionary<string, Control> _controls;
        private static IDictionary<string, IComponent> _components;
        /// <summary>
        /// Token of the current Parse call, checked once per statement in every pass.
        /// </summary>
        private static CancellationToken _ct;

        /// <summary>
        /// Raised with a null sender, because the class is static; if nothing is subscribed, the
        /// messages are dropped.
        /// </summary>
        internal static event EventHandler<ErrorEventArgs> ParsingErrorOccurred;

        /// <summary>
        /// Returns true once the file has been read and parsed, even if single statements later
        /// failed, because those failures only raise ParsingErrorOccurred. A missing file gives a
        /// warning and false instead of an exception.
        /// </summary>
        internal static bool Parse(string designerFile, IDictionary<string, Control> controls, IDictionary<string, IComponent> components, CancellationToken ct)
        {
            if (File.Exists(designerFile))
            {
                _controls = controls;
                _components = components;
                _ct = ct;
                string content = "";
                // Read errors are rethrown as the project's own exception types, which carry the
                // designer file path alongside the message.
                try
                {
                    using (StreamReader reader = new StreamReader(designerFile))
                    {
                        content = reader.ReadToEnd();
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    throw new FileAccessException(ex.Message, designerFile);
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    throw new Babylon.FileNotFoundException(ex.Message, designerFile);
                }
                catch (DirectoryNotFoundException ex)
                {
                    throw new Babylon.FileNotFoundException(ex.Message, designerFile);
                }
                catch (IOException ex)
                {
                    throw new FileReadException(ex.Message, designerFile);
                }
                // The token is also handed to Roslyn, so a long parse can be cancelled before any
                // pass starts.
                SyntaxTree tree = VisualBasicSyntaxTree.ParseText(content, null, "", null, _ct);
                LoadDesignerControls(tree);
                return true;
            }
            FireParsingErrorOccurred(ErrorLevel.Warning, string.Format("The file {0} does not exist.", designerFile));
            return false;
        }

        /// <summary>
        /// The passes run in this order so that properties are assigned before child items are
        /// added to collections. Each pass enumerates the lazy node sequence again from the start.
        /// </summary>
        private static void LoadDesignerControls(SyntaxTree syntaxTree)
        {
            IEnumerable<SyntaxNode> nodes = syntaxTree.GetRoot().DescendantNodes();

            SetAssignExpressions(nodes);
            SetAddExpressions(nodes);
            SetAddRangeExpressions(nodes);
        }

        private static void SetAssignExpressions(IEnumerable<SyntaxNode> nodes)
        {
            // The form instance is the fallback target for assignments whose first name segment is
            // not a known control or component.
            Form form = PreviewUtilities.FindFormInstance(_controls);
            var nodesToParse = nodes.Where(n => n.IsKind(SyntaxKind.SimpleAssignmentStatement));
            foreach (AssignmentStatementSyntax node in nodesToParse)
            {
                _ct.ThrowIfCancellationRequested();
                try
                {
                    object value = null;
                    List<string> propertyPath = null;
                    if (!VerifyAssignmentStatementSyntax(node, out propertyPath, out value))
                    {
                        continue;
                    }
                    // For "Me.Button1.Text = ..." the path is ["Me", "Button1", "Text"] and the
                    // key is "Button1".
                    string componentKey = FindComponentKey(propertyPath);
                    IComponent component = GetComponentByKey(componentKey);
                    if (component != null)
                    {
                        // "Me" is dropped only on this branch; the form branch below keeps it, so
                        // there propertyPath[1] is the property name, as with "Text" in "Me.Text =
                        // ...".
                        if (propertyPath[0] == "Me")
                        {
                            propertyPath.RemoveAt(0);
                        }
                        PreviewUtilities.SetPropertyValue(_controls, component, propertyPath, value);
                    }
                    else if (form.GetType().GetProperty(propertyPath[1]) != null)
                    {
                        PreviewUtilities.SetPropertyValue(_controls, form, propertyPath, value);
                    }
                    else
                    {
                        FireParsingErrorOccurred(ErrorLevel.Debug, "Following propertyPath could not be set: " + node.Left);
                    }
                }
                catch (Exception ex)
                {
                    FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles calls such as "Me.Panel1.Controls.Add(Me.Button1)": the argument and the owning
        /// component must both resolve to known entries, otherwise the call is skipped without a
        /// message.
        /// </summary>
        private static void SetAddExpressions(IEnumerable<SyntaxNode> nodes)
        {
            nodes = nodes.OfType<MemberAccessExpressionSyntax>().Where(n => n.Name.Identifier.ValueText == "Add");
            foreach (MemberAccessExpressionSyntax node in nodes)
            {
                _ct.ThrowIfCancellationRequested();
                try
                {
                    IComponent arg = GetComponentByKey(GetFirstArgument(node.Parent as InvocationExpressionSyntax));
                    IComponent control = GetComponentByKey(FindComponentKey(GetMethodPath(node)));
                    if (control != null && arg != null)
                    {
                        ExecuteMethodByPath(control, GetMethodPath(node), new object[] { arg });
                    }
                }
                catch (Exception ex)
                {
                    FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles calls such as "Me.Controls.AddRange(New Control() {...})"; the target is found
        /// as in SetAddExpressions, but the argument is an array built by CreateArray.
        /// </summary>
        private static void SetAddRangeExpressions(IEnumerable<SyntaxNode> nodes)
        {
            nodes = nodes.OfType<MemberAccessExpressionSyntax>().Where(n => n.Name.Identifier.ValueText == "AddRange");
            foreach (MemberAccessExpressionSyntax node in nodes)
            {
                _ct.ThrowIfCancellationRequested();
                try
                {
                    Array arg = CreateArray(node.Parent as InvocationExpressionSyntax);
                    IComponent control = GetComponentByKey(FindComponentKey(GetMethodPath(node)));
                    if (control != null && arg != null)
                    {
                        ExecuteMethodByPath(control, GetMethodPath(node), new object[] { arg });
                    }
                }
                catch (Exception ex)
                {
                    FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
                }
            }
        }

        /// <summary>
        /// Index 0 of the path (after "Me" is removed) is the component itself, so the walk starts
        /// at 1. Middle segments are read as properties, and the last segment is the method name.
        /// For ["Panel1", "Controls", "Add"], Controls is read from Panel1 and Add is invoked on
        /// that collection. The list passed in is changed in place.
        /// </summary>
        private static void ExecuteMethodByPath(IComponent component, List<string> methodPath, object[] parameters)
        {
            if (methodPath.Count > 0 && methodPath[0] == "Me")
            {
                methodPath.RemoveAt(0);
            }
            object item = component;
            for (int i = 1; i < methodPath.Count; i++)
            {
                if (i == methodPath.Count - 1 && item != null)
                {
                    // The method is looked up by the runtime types of the arguments, so an
                    // overload that the argument types do not match is not found and the call is
                    // skipped.
                    Type[] types = new Type[parameters.Length];
                    for (int x = 0; x < types.Length; x++)
                    {
                        types[x] = parameters[x].GetType();
                    }
                    MethodInfo method = item.GetType().GetMethod(methodPath[i], types);
                    if (method != null)
                    {
                        method.Invoke(item, parameters);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    PropertyInfo prop = PreviewUtilities.GetPropertyInfo(item, methodPath[i]);
                    if (prop != null)
                    {
                        item = prop.GetValue(item);
                    }
                    else
                    {
                        // A missing property ends the walk without invoking anything.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same indexing as ExecuteMethodByPath but reads every segment as a property.
        /// For ["Me", "Button1"] the loop does not run and obj itself is returned. Returns null if
        /// any property is missing.
        /// </summary>
        private static object GetObjectByPath(object obj, List<string> path)
        {
            if (path.Count > 0 && path[0] == "Me")
            {
                path.RemoveAt(0);
            }
            object item = obj;
            for (int i = 1; i < path.Count; i++)
            {
                PropertyInfo prop = PreviewUtilities.GetPropertyInfo(item, path[i]);
                if (prop != null)
                {
                    item = prop.GetValue(item);
                }
                else
                {
                    return null;
                }
            }
            return item;
        }

        private static string GetPreviousSyntax(MemberAccessExpressionSyntax syntax)
        {
            if (syntax != null && syntax.Expression is MemberAccessExpressionSyntax)
            {
                return ((MemberAccessExpressionSyntax)syntax.Expression).Name.Identifier.ValueText;
            }
            return null;
        }

        /// <summary>
        /// Returns the last name of a single member-access argument, such as "Button1" for
        /// "(Me.Button1)". Any other argument shape or count gives null, and the caller then skips
        /// the Add.
        /// </summary>
        private static string GetFirstArgument(InvocationExpressionSyntax syntax)
        {
            if (syntax != null && syntax.ArgumentList != null)
            {
                if (syntax.ArgumentList.Arguments.Count == 1)
                {
                    if (syntax.ArgumentList.Arguments.First().GetExpression() != null)
                    {
                        if (syntax.ArgumentList.Arguments.First().GetExpression() is MemberAccessExpressionSyntax)
                        {
                            return ((MemberAccessExpressionSyntax)syntax.ArgumentList.Arguments.First().GetExpression()).Name.Identifier.ValueText;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the argument array for AddRange with the element type named in the creation
        /// expression. For "New Control() {Me.Button1, Me.Label1}" the result has two slots filled
        /// with the existing Button1 and Label1. An element written as "New X()" becomes a fresh
        /// default instance instead. Elements that resolve to neither stay at the array's default
        /// value.
        /// </summary>
        private static Array CreateArray(InvocationExpressionSyntax syntax)
        {
            if (syntax != null && syntax.ArgumentList != null)
            {
                if (syntax.ArgumentList.Arguments.Count == 1)
                {
                    if (syntax.ArgumentList.Arguments.First().GetExpression() != null)
                    {
                        if (syntax.ArgumentList.Arguments.First().GetExpression() is ArrayCreationExpressionSyntax)
                        {
                            ArrayCreationExpressionSyntax arrayCreation = (ArrayCreationExpressionSyntax)syntax.ArgumentList.Arguments.First().GetExpression();
                            Type arrayType = PreviewUtilities.GetType(arrayCreation.Type.ToFullString());
                            if (arrayType != null && arrayCreation.Initializer != null)
                            {
                                if (arrayCreation.Initializer.Initializers.Count > 0)
                                {
                                    Array result = Array.CreateInstance(arrayType, arrayCreation.Initializer.Initializers.Count);
                                    for (int i = 0; i < arrayCreation.Initializer.Initializers.Count; i++)
                                    {
                                        ObjectCreationExpressionSyntax createExp = arrayCreation.Initializer.Initializers[i] as ObjectCreationExpressionSyntax;
                                        if (createExp != null)
                                        {
                                            Type type = PreviewUtilities.GetType(createExp.Type.ToFullString());
                                            if (type != null)
                                            {
                                                result.SetValue(Activator.CreateInstance(type), i);
                                                continue;
                                            }
                                        }
                                        MemberAccessExpressionSyntax refExp = arrayCreation.Initializer.Initializers[i] as MemberAccessExpressionSyntax;
                                        if (refExp != null)
                                        {
                                            IComponent refExpComponent = GetComponentByKey(FindComponentKey(refExp.ToString().Split('.').ToList()));
                                            if (refExpComponent != null)
                                            {
                                                var refExpProperty = GetObjectByPath(refExpComponent, refExp.ToString().Split('.').ToList());
                                                if (refExpProperty != null)
                                                {
                                                    result.SetValue(refExpProperty, i);
                                                }
                                            }
                                        }
                                    }
                                    return result;
                                }
                            }
                            // Reached when the element type cannot be resolved, the initializer is
                            // missing, or the initializer is empty; null is then returned and the
                            // AddRange is skipped.
                            FireParsingErrorOccurred(ErrorLevel.Warning, string.Format("The type \"{0}\" could not be created.", arrayCreation.Type.ToFullString()));
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Splits the target of an Add or AddRange call into its path. "Me.Controls.Add" is a call
        /// on the form's own collection, and its second segment names no component: "Me" is then
        /// replaced by "$this", the form's name in the resource file, so the path is ["$this",
        /// "Controls", "Add"].
        /// </summary>
        private static List<string> GetMethodPath(MemberAccessExpressionSyntax syntax)
        {
            List<string> path = syntax.ToString().Split('.').ToList();
            if (path.Count > 2 && path[0] == "Me" && GetComponentByKey(path[1]) == null)
            {
                path[0] = "$this";
            }
            return path;
        }

        /// <summary>
        /// Returns the first segment that is not "Me": ["Me", "Button1", "Text"] gives "Button1",
        /// while ["Me"] or an empty list gives null.
        /// </summary>
        private static string FindComponentKey(List<string> propertyPath)
        {
            foreach (string key in propertyPath)
            {
                if (key != "Me")
                {
                    return key;
                }
            }
            return null;
        }

        /// <summary>
        /// Filters assignments to those whose left side is a dotted member access and whose right
        /// side is a plain value. Object creation, parenthesized expressions and calls on the right
        /// are rejected without a message. A right side that cannot be turned into a value is
        /// rejected with a Debug message.
        /// </summary>
        private static bool VerifyAssignmentStatementSyntax(AssignmentStatementSyntax syntax, out List<string> propertyPath, out object value)
        {
            propertyPath = null;
            value = null;
            if (syntax.Right is ObjectCreationExpressionSyntax || syntax.Right is ParenthesizedExpressionSyntax || syntax.Right is InvocationExpressionSyntax || !(syntax.Left is MemberAccessExpressionSyntax))
            {
                return false;
            }
            value = ParsePropertyValue(syntax.Right);
            if (value == null)
            {
                FireParsingErrorOccurred(ErrorLevel.Debug, "Failed to parse value for " + syntax.Left);
                return false;
            }
            propertyPath = syntax.Left.ToString().Split('.').ToList();
            if (propertyPath.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null or blank key gives null. A name present in both dictionaries resolves to the
        /// control.
        /// </summary>
        private static IComponent GetComponentByKey(string key)
        {
            IComponent component = null;
            if (!string.IsNullOrWhiteSpace(key) && _controls.ContainsKey(key))
            {
                component = _controls[key];
            }
            else if (!string.IsNullOrWhiteSpace(key) && _components.ContainsKey(key))
            {
                component = _components[key];
            }

            return component;
        }

        /// <summary>
        /// Produces the value to assign, or null for syntax it does not handle; null makes the
        /// assignment be skipped.
        /// </summary>
        private static object ParsePropertyValue(object value)
        {
            if (value is LiteralExpressionSyntax)
            {
                return ParseLiteralExpressionSyntax((LiteralExpressionSyntax)value);
            }
            if (value is MemberAccessExpressionSyntax)
            {
                return ParseMemberAccessExpressionSyntax((MemberAccessExpressionSyntax)value);
            }
            if (value is ParenthesizedExpressionSyntax)
            {
                return ParseParenthesizedExpressionSyntax((ParenthesizedExpressionSyntax)value);
            }
            if (value is MeExpressionSyntax)
            {
                return PreviewUtilities.FindFormInstance(_controls);
            }
            return null;
        }

        private static object ParseLiteralExpressionSyntax(LiteralExpressionSyntax syntax)
        {
            // Returns the token's already-typed value, so "12" gives an int, "True" a bool and a
            // quoted literal a string.
            return syntax.Token.Value;
        }

        /// <summary>
        /// "Me.X" resolves to the control or component named X, such as Me.Button1 used as an
        /// AcceptButton value. Otherwise the whole text is tried as a type name, and a match
        /// returns the Type object itself. If that fails, the left part is taken as a type and the
        /// right name is parsed as an enum member, so "DockStyle.Fill" gives DockStyle.Fill.
        /// </summary>
        private static object ParseMemberAccessExpressionSyntax(MemberAccessExpressionSyntax syntax)
        {
            if (syntax.Expression is MeExpressionSyntax)
            {
                string key = syntax.Name.Identifier.ValueText;
                if (_controls.ContainsKey(key))
                {
                    return _controls[key];
                }
                if (_components.ContainsKey(key))
                {
                    return _components[key];
                }
                return null;
            }
            Type type = PreviewUtilities.GetType(syntax.GetText().ToString());
            if (type == null)
            {
                try
                {
                    type = PreviewUtilities.GetType(syntax.Expression.GetText().ToString());
                    if (type == null) { return null; }
                    return Enum.Parse(type, syntax.Name.Identifier.ValueText);
                }
                catch (Exception) { }
                // Reached when Enum.Parse throws, for example because the type is not an enum. The
                // name is then read as a static property of that type, as with Color.Red.
                return type.GetProperty(syntax.Name.Identifier.ValueText).GetValue(null, null);
            }
            return type;
        }

        private static object ParseParenthesizedExpressionSyntax(ParenthesizedExpressionSyntax syntax)
        {
            return null;
        }

        private static void FireParsingErrorOccurred(ErrorLevel level, string message)
        {
            if (ParsingErrorOccurred != null)
            {
                ParsingErrorOccurred(null, new ErrorEventArgs(level, message));
            }
        }
    }
}
