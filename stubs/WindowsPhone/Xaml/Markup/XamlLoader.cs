// Stand-in for the Windows Runtime XAML framework: the stand-in's XAML loader, which Application.LoadComponent uses
// (not the phone's XAML parser). ms-appx:///X.xaml is the file X.xaml beside the component's assembly (or beside
// the running program). The root element stands for the component itself: its attributes and children are applied
// to it. The other elements are created: the framework's own types (the default XAML namespace) by reflection over
// this stand-in, the app's types (using: and clr-namespace: namespaces) through the app's XAML metadata provider,
// as the phone's runtime does, or else by reflection over the loaded assemblies. Attribute values are converted to
// the property's type, property elements set or fill their property, child elements go to the type's content
// property, event attributes are hooked to the component's methods of that name, x:Name is registered for FindName
// and x:Key keys a resource. Markup extensions ({Binding}, {StaticResource}, {ThemeResource}, ...) are not
// evaluated ({x:Null} sets null), and a value that cannot be converted or a member the stand-in does not have is
// skipped: nothing is rendered. A template's content is built each time the template is applied. Not the phone's
// code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;

namespace Windows.UI.Xaml.Markup
{
    /// <summary>
    /// Reads XAML with LINQ to XML and reaches members by reflection or through the app's type
    /// info, where the phone's runtime uses its own native parser. LoadComponent makes one loader
    /// per load, which applies the root element to the component and works down through its
    /// children, creating objects and looking up the members they set. Each time a template is
    /// applied, a fresh loader is made, and the first element it creates heads that template's name
    /// scope.
    /// </summary>
    internal sealed class XamlLoader
    {
        private const string PresentationNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string CompatibilityNamespace = "http://schemas.openxmlformats.org/markup-compatibility/2006";

        /// <summary>The code namespaces the default XAML namespace stands for, searched in this order.</summary>
        private static readonly string[] FrameworkNamespaces =
        {
            "Windows.UI.Xaml",
            "Windows.UI.Xaml.Controls",
            "Windows.UI.Xaml.Controls.Primitives",
            "Windows.UI.Xaml.Media",
            "Windows.UI.Xaml.Media.Animation",
            "Windows.UI.Xaml.Media.Imaging",
            "Windows.UI.Xaml.Shapes",
            "Windows.UI.Xaml.Documents",
            "Windows.UI.Xaml.Navigation",
            "Windows.UI.Xaml.Data",
            "Windows.UI.Xaml.Input"
        };

        /// <summary>Markup extensions written as elements; like the attribute form, they are not evaluated.</summary>
        private static readonly HashSet<string> MarkupExtensionElements = new HashSet<string>
        {
            "Binding", "StaticResource", "ThemeResource", "TemplateBinding", "CustomResource", "RelativeSource"
        };

        /// <summary>
        /// The content property of the stand-in's types, as WinRT declares it (base types are searched too). The
        /// app's types and those of the libraries it uses name theirs in the app's XAML type info.
        /// </summary>
        private static readonly Dictionary<Type, string> ContentProperties = new Dictionary<Type, string>
        {
            { typeof(Panel), "Children" },
            { typeof(ItemsControl), "Items" },
            { typeof(ContentControl), "Content" },
            { typeof(UserControl), "Content" },
            { typeof(ContentPresenter), "Content" },
            { typeof(CommandBar), "PrimaryCommands" },
            { typeof(Border), "Child" },
            { typeof(Popup), "Child" },
            { typeof(TextBlock), "Text" },
            { typeof(Flyout), "Content" },
            { typeof(PickerFlyout), "Content" },
            { typeof(MenuFlyout), "Items" },
            { typeof(Style), "Setters" },
            { typeof(Setter), "Value" },
            { typeof(VisualStateGroup), "States" },
            { typeof(VisualState), "Storyboard" },
            { typeof(Storyboard), "Children" },
            { typeof(DoubleAnimationUsingKeyFrames), "KeyFrames" },
            { typeof(ObjectAnimationUsingKeyFrames), "KeyFrames" }
        };

        /// <summary>What an element that is not evaluated (a markup extension) gives.</summary>
        private static readonly object Skipped = new object();

        private static readonly Regex NullExtension = new Regex(@"^\{\s*(\w+):Null\s*\}$");
        private static readonly Regex WhiteSpace = new Regex(@"\s+");

        private static readonly object TypesLock = new object();
        private static Dictionary<string, Type> _frameworkTypes;
        private static readonly Dictionary<string, Type> _loadedTypes = new Dictionary<string, Type>();

        /// <summary>The object whose methods handle the events named in the XAML.</summary>
        private readonly object _component;

        private readonly IXamlMetadataProvider _provider;

        /// <summary>Where x:Name is registered: the component, or the root of a template's content.</summary>
        private FrameworkElement _nameScope;

        /// <summary>Set while building a template's content: its root element heads the name scope.</summary>
        private bool _scopeFromRoot;

        private XamlLoader(object component, IXamlMetadataProvider provider, FrameworkElement nameScope, bool scopeFromRoot)
        {
            this._component = component;
            this._provider = provider;
            this._nameScope = nameScope;
            this._scopeFromRoot = scopeFromRoot;
        }

        /// <summary>
        /// Reads the XAML at the ms-appx:/// address and applies it to the component (a page, a user control, the
        /// application).
        /// </summary>
        internal static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = Locate(component, resourceLocator);
            XDocument document;
            try
            {
                document = XDocument.Load(path, LoadOptions.SetLineInfo | LoadOptions.SetBaseUri);
            }
            catch (XmlException ex)
            {
                throw new XamlParseException("The XAML of " + resourceLocator + " cannot be read: " + ex.Message, ex);
            }
            var loader = new XamlLoader(component, Application.Current as IXamlMetadataProvider, component as FrameworkElement, false);
            loader.ApplyRoot(document.Root);
        }

        private static string Locate(object component, Uri resourceLocator)
        {
            if (resourceLocator.IsAbsoluteUri && string.Equals(resourceLocator.Scheme, "ms-appx", StringComparison.OrdinalIgnoreCase))
            {
                string relative = Uri.UnescapeDataString(resourceLocator.AbsolutePath).TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
                string assembly = component.GetType().Assembly.Location;
                foreach (string directory in new[] { string.IsNullOrEmpty(assembly) ? null : Path.GetDirectoryName(assembly), AppContext.BaseDirectory })
                {
                    if (string.IsNullOrEmpty(directory))
                        continue;
                    string path = Path.Combine(directory, relative);
                    if (File.Exists(path))
                        return path;
                }
            }
            throw new XamlParseException("Cannot locate resource from '" + resourceLocator + "'.");
        }

        private void ApplyRoot(XElement root)
        {
            var type = this.ResolveType(root.Name);
            if (type == null)
                throw Error(root, "Unknown type '" + root.Name.LocalName + "' in XAML namespace '" + root.Name.NamespaceName + "'.");
            if (!type.ClrType.IsInstanceOfType(this._component))
                throw Error(root, "The root element " + root.Name.LocalName + " does not fit the component, a " + this._component.GetType().FullName + ".");
            var xamlType = this._provider == null ? null : this._provider.GetXamlType(this._component.GetType());
            this.Fill(this._component, xamlType ?? type.XamlType, root);
        }

        /// <summary>Creates the object an element describes, with its attributes and children applied.</summary>
        private object CreateElement(XElement element)
        {
            if (element.Name.NamespaceName == XamlNamespace)
                return this.CreateIntrinsic(element);
            if (element.Name.NamespaceName == PresentationNamespace && MarkupExtensionElements.Contains(element.Name.LocalName))
                return Skipped;
            var type = this.ResolveType(element.Name);
            if (type == null)
                throw Error(element, "Unknown type '" + element.Name.LocalName + "' in XAML namespace '" + element.Name.NamespaceName + "'.");
            object instance = null;
            if (type.XamlType != null && type.XamlType.IsConstructible)
                instance = type.XamlType.ActivateInstance();
            else if (!type.ClrType.IsAbstract && (type.ClrType.IsValueType || type.ClrType.GetConstructor(Type.EmptyTypes) != null))
                instance = Invoke(() => Activator.CreateInstance(type.ClrType));
            if (instance == null)
                throw Error(element, "The type " + type.ClrType.FullName + " cannot be created from XAML.");
            if (this._scopeFromRoot)
            {
                this._scopeFromRoot = false;
                this._nameScope = instance as FrameworkElement;
            }
            this.Fill(instance, type.XamlType, element);
            return instance;
        }

        /// <summary>The XAML language's own elements: x:Null, x:String, x:Boolean, x:Int32, x:Double.</summary>
        private object CreateIntrinsic(XElement element)
        {
            Type type;
            switch (element.Name.LocalName)
            {
                case "Null":
                    return null;
                case "String":
                    type = typeof(string);
                    break;
                case "Boolean":
                    type = typeof(bool);
                    break;
                case "Int32":
                    type = typeof(int);
                    break;
                case "Double":
                    type = typeof(double);
                    break;
                default:
                    throw Error(element, "Unknown XAML language element x:" + element.Name.LocalName + ".");
            }
            object value;
            return this.TryConvertText(WhiteSpace.Replace(element.Value.Trim(), " "), type, null, element, out value) ? value : Skipped;
        }

        /// <summary>Applies an element's name, attributes, property elements and content to the object.</summary>
        private void Fill(object target, IXamlType xamlType, XElement element)
        {
            string name = NameOf(element);
            if (name != null)
                this.RegisterName(target, name);
            // A setter's Property comes first: its Value is converted to that property's type.
            foreach (var attribute in element.Attributes().OrderBy(a => a.Name.LocalName == "Property" ? 0 : 1).ToList())
                this.ApplyAttribute(target, xamlType, attribute, element);

            var template = target as FrameworkTemplate;
            XElement templateContent = null;
            var content = new List<Item>();
            foreach (var node in element.Nodes())
            {
                var child = node as XElement;
                if (child == null)
                {
                    var text = node as XText;
                    if (text != null && !string.IsNullOrWhiteSpace(text.Value) && template == null)
                        content.Add(new Item(WhiteSpace.Replace(text.Value.Trim(), " "), null));
                    continue;
                }
                if (this.IsIgnorable(child.Name.Namespace, child))
                    continue;
                if (IsPropertyElement(child))
                {
                    this.ApplyPropertyElement(target, xamlType, child);
                }
                else if (template != null)
                {
                    if (templateContent != null)
                        throw Error(child, "A template has a single root element.");
                    templateContent = child;
                }
                else
                {
                    var value = this.CreateElement(child);
                    if (value != Skipped)
                        content.Add(new Item(value, child));
                }
            }

            if (template != null)
            {
                // The content is built when the template is applied, each time anew.
                if (templateContent != null)
                {
                    var component = this._component;
                    var provider = this._provider;
                    template.ContentFactory = () => new XamlLoader(component, provider, null, true).CreateElement(templateContent) as DependencyObject;
                }
            }
            else if (content.Count > 0)
            {
                this.ApplyContent(target, xamlType, content, element);
            }
        }

        private void RegisterName(object target, string name)
        {
            if (this._nameScope != null)
                this._nameScope.RegisterName(name, target);
            var property = FindProperty(target.GetType(), "Name");
            if (property != null && property.PropertyType == typeof(string) && property.GetSetMethod() != null)
                Invoke(property.GetSetMethod(), target, name);
        }

        private void ApplyAttribute(object target, IXamlType xamlType, XAttribute attribute, XElement element)
        {
            if (attribute.IsNamespaceDeclaration)
                return;
            var ns = attribute.Name.Namespace;
            // x:Name, x:Key (read where they are used), x:Class, x:Uid..., mc:Ignorable, xml:space, design-time ones.
            if (ns.NamespaceName == XamlNamespace || ns == XNamespace.Xml || (ns != XNamespace.None && this.IsIgnorable(ns, element)))
                return;
            string localName = attribute.Name.LocalName;
            if (ns == XNamespace.None && localName == "Name")
                return;

            string text = attribute.Value;
            bool isNull = false;
            if (text.StartsWith("{", StringComparison.Ordinal))
            {
                if (text.StartsWith("{}", StringComparison.Ordinal))
                    text = text.Substring(2);
                else if (this.IsNullExtension(text, element))
                    isNull = true;
                else
                    return;
            }

            Member member;
            int dot = localName.IndexOf('.');
            if (dot > 0)
            {
                // An attached property (Grid.Row, Storyboard.TargetName), or the element's own one spelled with its type.
                var owner = this.ResolveType((ns == XNamespace.None ? element.GetDefaultNamespace() : ns).GetName(localName.Substring(0, dot)));
                // An attribute whose owner type cannot be resolved is dropped here, where the
                // phone's parser fails the load.
                if (owner == null)
                    return;
                string memberName = localName.Substring(dot + 1);
                member = owner.ClrType.IsInstanceOfType(target) ? this.FindMember(target, xamlType, memberName) : null;
                if (member == null)
                    member = FindAttachedMember(owner, memberName, target);
            }
            else
            {
                if (ns != XNamespace.None)
                    return;
                var eventInfo = target.GetType().GetEvent(localName, BindingFlags.Instance | BindingFlags.Public);
                if (eventInfo != null)
                {
                    if (!isNull)
                        this.HookEvent(target, eventInfo, text.Trim(), attribute);
                    return;
                }
                member = this.FindMember(target, xamlType, localName);
            }
            // A member that cannot be written is passed over as well, where the phone's parser
            // fails the load.
            if (member == null || !member.CanWrite)
                return;

            object value = null;
            if (isNull)
            {
                if (member.Type.IsValueType && Nullable.GetUnderlyingType(member.Type) == null)
                    return;
            }
            else
            {
                var type = member.Type;
                var setter = target as Setter;
                if (setter != null && member.Name == "Value" && setter.Property != null)
                    type = setter.Property.PropertyType;
                if (!this.TryConvertText(text, type, type == member.Type ? member.XamlType : null, element, out value))
                    return;
            }
            member.Set(target, value);
        }

        /// <summary>Hooks the event to the component's method of that name (of any access) that fits its handler.</summary>
        private void HookEvent(object target, EventInfo eventInfo, string handlerName, XAttribute attribute)
        {
            // The phone's app hooks XAML event handlers in code the XAML compiler generates, so a
            // missing or ill-fitting method fails the build. Here the method is looked up by name
            // at load time, base classes included, and the first overload that binds is used.
            Delegate handler = null;
            for (var type = this._component.GetType(); type != null && handler == null; type = type.BaseType)
            {
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != handlerName || method.IsGenericMethodDefinition)
                        continue;
                    handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this._component, method, false);
                    if (handler != null)
                        break;
                }
            }
            if (handler == null)
                throw Error(attribute, "The " + eventInfo.Name + " handler '" + handlerName + "' is no method of " + this._component.GetType().FullName + " that fits " + eventInfo.EventHandlerType.Name + ".");
            eventInfo.AddEventHandler(target, handler);
        }

        /// <summary>
        /// A property element (Page.BottomAppBar, Grid.RowDefinitions, FlyoutBase.AttachedFlyout): its children set
        /// the property or are added to the collection it holds.
        /// </summary>
        private void ApplyPropertyElement(object target, IXamlType xamlType, XElement propertyElement)
        {
            string localName = propertyElement.Name.LocalName;
            int dot = localName.IndexOf('.');
            var owner = this.ResolveType(propertyElement.Name.Namespace.GetName(localName.Substring(0, dot)));
            if (owner == null)
                throw Error(propertyElement, "Unknown type '" + localName.Substring(0, dot) + "' in XAML namespace '" + propertyElement.Name.NamespaceName + "'.");
            string memberName = localName.Substring(dot + 1);
            var member = owner.ClrType.IsInstanceOfType(target) ? this.FindMember(target, xamlType, memberName) : null;
            if (member == null)
                member = FindAttachedMember(owner, memberName, target);

            // The children are made even when the stand-in lacks the property, so that their names are known.
            var values = new List<Item>();
            foreach (var node in propertyElement.Nodes())
            {
                var child = node as XElement;
                if (child == null)
                {
                    var text = node as XText;
                    if (text != null && !string.IsNullOrWhiteSpace(text.Value))
                        values.Add(new Item(WhiteSpace.Replace(text.Value.Trim(), " "), null));
                }
                else if (!this.IsIgnorable(child.Name.Namespace, child) && !IsPropertyElement(child))
                {
                    var value = this.CreateElement(child);
                    if (value != Skipped)
                        values.Add(new Item(value, child));
                }
            }
            if (member != null)
                this.Assign(target, member, values, propertyElement);
        }

        /// <summary>An element's child elements and text go to its content property, or into it if it is a collection.</summary>
        private void ApplyContent(object target, IXamlType xamlType, List<Item> content, XElement element)
        {
            var member = this.FindContentMember(target, xamlType);
            if (member != null)
            {
                this.Assign(target, member, content, element);
            }
            else if (IsCollection(target))
            {
                foreach (var item in content)
                    this.AddItem(target, xamlType, item, element);
            }
        }

        /// <summary>
        /// One value that fits is set; otherwise the values are added to the collection the property holds (made
        /// first when the property is empty and can be set). Values that fit neither way are skipped.
        /// </summary>
        private void Assign(object target, Member member, List<Item> values, XElement context)
        {
            if (values.Count == 0)
                return;
            object value;
            if (values.Count == 1 && member.CanWrite && this.TryConvertValue(values[0].Value, member.Type, member.XamlType, values[0].Source ?? context, out value))
            {
                member.Set(target, value);
                return;
            }
            var collection = member.CanRead ? member.Get(target) : null;
            if (collection == null && member.CanWrite && IsCreatableCollection(member.Type))
            {
                collection = Invoke(() => Activator.CreateInstance(member.Type));
                member.Set(target, collection);
            }
            if (collection == null || !IsCollection(collection))
                return;
            var collectionType = member.XamlType != null && member.XamlType.UnderlyingType != null && member.XamlType.UnderlyingType.IsInstanceOfType(collection) ? member.XamlType : null;
            foreach (var item in values)
                this.AddItem(collection, collectionType, item, context);
        }

        private void AddItem(object collection, IXamlType collectionType, Item item, XElement context)
        {
            var source = item.Source ?? context;
            bool isDictionary = collectionType != null ? collectionType.IsDictionary : collection is IDictionary<object, object> || collection is IDictionary;
            if (isDictionary)
            {
                var key = KeyOf(item);
                if (key == null)
                    throw Error(source, "An entry of a dictionary needs an x:Key.");
                if (collectionType != null)
                    collectionType.AddToMap(collection, key, item.Value);
                else if (collection is IDictionary<object, object>)
                    ((IDictionary<object, object>)collection).Add(key, item.Value);
                else
                    ((IDictionary)collection).Add(key, item.Value);
                return;
            }
            if (collectionType != null && collectionType.IsCollection)
            {
                collectionType.AddToVector(collection, item.Value);
                return;
            }
            var generic = GenericInterface(collection.GetType(), typeof(ICollection<>));
            if (generic != null)
            {
                object value;
                if (this.TryConvertValue(item.Value, generic.GetGenericArguments()[0], null, source, out value))
                    Invoke(generic.GetMethod("Add"), collection, value);
                return;
            }
            var list = collection as IList;
            if (list != null)
                Invoke(() => (object)list.Add(item.Value));
        }

        /// <summary>A resource's key: its x:Key, else its x:Name, else (a style) its target type.</summary>
        private static object KeyOf(Item item)
        {
            if (item.Source != null)
            {
                var attribute = item.Source.Attribute(XName.Get("Key", XamlNamespace)) ?? item.Source.Attribute(XName.Get("Name", XamlNamespace));
                if (attribute != null)
                    return attribute.Value;
            }
            var style = item.Value as Style;
            if (style != null && style.TargetType != null)
                return style.TargetType;
            return null;
        }

        private Member FindContentMember(object target, IXamlType xamlType)
        {
            for (var type = xamlType; type != null; type = type.BaseType)
            {
                var member = type.ContentProperty;
                if (member != null)
                    return FromXamlMember(member, target.GetType());
            }
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                string name;
                if (ContentProperties.TryGetValue(type, out name))
                    return this.FindMember(target, xamlType, name);
            }
            return null;
        }

        /// <summary>
        /// A member of the object: from its XAML type (the app's types), else its public property, else a
        /// dependency property registered under the name.
        /// </summary>
        private Member FindMember(object target, IXamlType xamlType, string name)
        {
            for (var type = xamlType; type != null; type = type.BaseType)
            {
                var member = type.GetMember(name);
                if (member != null)
                    return FromXamlMember(member, target.GetType());
            }
            var property = FindProperty(target.GetType(), name);
            if (property != null)
            {
                var getter = property.GetGetMethod();
                var setter = property.GetSetMethod();
                return new Member
                {
                    Name = name,
                    Type = property.PropertyType,
                    CanRead = getter != null,
                    CanWrite = setter != null,
                    Get = instance => Invoke(getter, instance),
                    Set = (instance, value) => Invoke(setter, instance, value)
                };
            }
            var dependencyProperty = target is DependencyObject ? FindDependencyProperty(target.GetType(), name) : null;
            if (dependencyProperty != null)
            {
                return new Member
                {
                    Name = name,
                    Type = dependencyProperty.PropertyType ?? typeof(object),
                    CanRead = true,
                    CanWrite = true,
                    Get = instance => ((DependencyObject)instance).GetValue(dependencyProperty),
                    Set = (instance, value) => ((DependencyObject)instance).SetValue(dependencyProperty, value)
                };
            }
            return null;
        }

        /// <summary>
        /// An attached property of the owner type for the target: from the owner's XAML type, else through the
        /// owner's static SetX (and GetX) methods. Without them there is none.
        /// </summary>
        private static Member FindAttachedMember(TypeReference owner, string name, object target)
        {
            var xamlMember = owner.XamlType != null ? owner.XamlType.GetMember(name) : null;
            if (xamlMember != null && xamlMember.IsAttachable)
                return FromXamlMember(xamlMember, null);
            MethodInfo getter = null;
            MethodInfo setter = null;
            foreach (var method in owner.ClrType.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                var parameters = method.GetParameters();
                if (method.Name == "Set" + name && parameters.Length == 2 && parameters[0].ParameterType.IsInstanceOfType(target))
                    setter = method;
                else if (method.Name == "Get" + name && parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(target))
                    getter = method;
            }
            if (getter == null && setter == null)
                return null;
            return new Member
            {
                Name = name,
                Type = setter != null ? setter.GetParameters()[1].ParameterType : getter.ReturnType,
                CanRead = getter != null,
                CanWrite = setter != null,
                Get = instance => Invoke(getter, null, instance),
                Set = (instance, value) => Invoke(setter, null, instance, value)
            };
        }

        private static Member FromXamlMember(IXamlMember member, Type targetType)
        {
            var type = member.Type != null ? member.Type.UnderlyingType : null;
            if (type == null)
            {
                var property = targetType != null ? FindProperty(targetType, member.Name) : null;
                type = property != null ? property.PropertyType : typeof(object);
            }
            return new Member
            {
                Name = member.Name,
                Type = type,
                XamlType = member.Type,
                CanRead = true,
                CanWrite = !member.IsReadOnly,
                Get = member.GetValue,
                Set = member.SetValue
            };
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            // The most derived declaration wins (a property may be declared again with new).
            for (var current = type; current != null; current = current.BaseType)
            {
                foreach (var property in current.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (property.Name == name && property.GetIndexParameters().Length == 0)
                        return property;
                }
            }
            return null;
        }

        /// <summary>
        /// The type an element name stands for: one of the stand-in's framework types for the default XAML namespace,
        /// or for a using: or clr-namespace: namespace the type the app's metadata provider describes under that name,
        /// else a loaded type of that name.
        /// </summary>
        private TypeReference ResolveType(XName name)
        {
            if (name.NamespaceName == PresentationNamespace)
            {
                Type frameworkType;
                return FrameworkTypes.TryGetValue(name.LocalName, out frameworkType) ? new TypeReference(frameworkType, null) : null;
            }
            string codeNamespace = CodeNamespace(name.NamespaceName);
            if (codeNamespace == null)
                return null;
            string fullName = codeNamespace + "." + name.LocalName;
            var xamlType = this._provider != null ? this._provider.GetXamlType(fullName) : null;
            var type = xamlType != null && xamlType.UnderlyingType != null ? xamlType.UnderlyingType : FindLoadedType(fullName);
            return type == null ? null : new TypeReference(type, xamlType);
        }

        /// <summary>A type named in an attribute value ("Button", "local:Flip").</summary>
        private TypeReference ResolveTypeName(string text, XElement context)
        {
            int colon = text.IndexOf(':');
            var ns = colon < 0 ? context.GetDefaultNamespace() : context.GetNamespaceOfPrefix(text.Substring(0, colon));
            return ns == null ? null : this.ResolveType(ns.GetName(text.Substring(colon + 1)));
        }

        /// <summary>A setter's Property: "Owner.Name", or a name of the enclosing style's (or template's) target type.</summary>
        private DependencyProperty ResolveDependencyProperty(string text, XElement context)
        {
            text = text.Trim('(', ')');
            int dot = text.LastIndexOf('.');
            TypeReference owner = null;
            if (dot > 0)
            {
                owner = this.ResolveTypeName(text.Substring(0, dot), context);
            }
            else
            {
                foreach (var element in context.AncestorsAndSelf())
                {
                    var targetType = element.Attribute("TargetType");
                    if (targetType != null && (element.Name.LocalName == "Style" || element.Name.LocalName == "ControlTemplate"))
                    {
                        owner = this.ResolveTypeName(targetType.Value.Trim(), element);
                        break;
                    }
                }
            }
            return owner == null ? null : FindDependencyProperty(owner.ClrType, text.Substring(dot + 1));
        }

        /// <summary>A dependency property of the type or a base, once their static fields have registered theirs.</summary>
        private static DependencyProperty FindDependencyProperty(Type type, string name)
        {
            for (var current = type; current != null; current = current.BaseType)
                RuntimeHelpers.RunClassConstructor(current.TypeHandle);
            return DependencyProperty.Find(type, name);
        }

        private static string CodeNamespace(string xmlNamespace)
        {
            if (xmlNamespace.StartsWith("using:", StringComparison.Ordinal))
                return xmlNamespace.Substring("using:".Length);
            // The clr-namespace: form is accepted here, with its ;assembly= part ignored, though
            // the phone's XAML maps code namespaces only with using:.
            if (xmlNamespace.StartsWith("clr-namespace:", StringComparison.Ordinal))
            {
                string rest = xmlNamespace.Substring("clr-namespace:".Length);
                int end = rest.IndexOf(';');
                return end < 0 ? rest : rest.Substring(0, end);
            }
            return null;
        }

        private static Dictionary<string, Type> FrameworkTypes
        {
            get
            {
                lock (TypesLock)
                {
                    if (_frameworkTypes == null)
                    {
                        var types = new Dictionary<string, Type>();
                        var exported = typeof(XamlLoader).Assembly.GetExportedTypes();
                        foreach (string codeNamespace in FrameworkNamespaces)
                        {
                            foreach (var type in exported)
                            {
                                if (!type.IsNested && type.Namespace == codeNamespace && !types.ContainsKey(type.Name))
                                    types.Add(type.Name, type);
                            }
                        }
                        _frameworkTypes = types;
                    }
                    return _frameworkTypes;
                }
            }
        }

        private static Type FindLoadedType(string fullName)
        {
            lock (TypesLock)
            {
                Type type;
                if (_loadedTypes.TryGetValue(fullName, out type))
                    return type;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(fullName, false);
                    if (type != null && type.IsPublic)
                    {
                        _loadedTypes.Add(fullName, type);
                        return type;
                    }
                }
                return null;
            }
        }

        private bool TryConvertValue(object value, Type type, IXamlType xamlType, XElement context, out object result)
        {
            result = null;
            if (value == null)
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            if (type.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            var text = value as string;
            return text != null && this.TryConvertText(text, type, xamlType, context, out result);
        }

        /// <summary>Converts an attribute's (or element's) text to the type; false when it cannot.</summary>
        private bool TryConvertText(string text, Type type, IXamlType xamlType, XElement context, out object result)
        {
            result = null;
            if (type == typeof(string) || type == typeof(object))
            {
                result = text;
                return true;
            }
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                return this.TryConvertText(text, underlying, null, context, out result);
            if (xamlType != null && TryCreateFromString(xamlType, text, type, out result))
                return true;

            string value = text.Trim();
            double number;
            double[] numbers;
            TimeSpan span;
            Uri uri;
            if (type.IsEnum)
            {
                return Enum.TryParse(type, value, true, out result);
            }
            if (type == typeof(bool))
            {
                bool flag;
                if (!bool.TryParse(value, out flag))
                    return false;
                result = flag;
                return true;
            }
            if (type == typeof(double) || type == typeof(float))
            {
                if (!TryParseDouble(value, true, out number))
                    return false;
                result = type == typeof(float) ? (object)(float)number : number;
                return true;
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                try
                {
                    result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (FormatException)
                {
                    return false;
                }
                catch (OverflowException)
                {
                    return false;
                }
                catch (InvalidCastException)
                {
                    return false;
                }
            }
            if (type == typeof(Thickness))
            {
                if (!TryParseNumbers(value, out numbers))
                    return false;
                if (numbers.Length == 1)
                    result = new Thickness(numbers[0]);
                else if (numbers.Length == 2)
                    result = new Thickness(numbers[0], numbers[1], numbers[0], numbers[1]);
                else if (numbers.Length == 4)
                    result = new Thickness(numbers[0], numbers[1], numbers[2], numbers[3]);
                return result != null;
            }
            if (type == typeof(GridLength))
            {
                if (string.Equals(value, "Auto", StringComparison.OrdinalIgnoreCase))
                    result = GridLength.Auto;
                else if (value.EndsWith("*", StringComparison.Ordinal))
                    result = value.Length == 1 ? new GridLength(1, GridUnitType.Star) : TryParseDouble(value.Substring(0, value.Length - 1), false, out number) ? new GridLength(number, GridUnitType.Star) : (object)null;
                else if (TryParseDouble(value, false, out number))
                    result = new GridLength(number);
                return result != null;
            }
            if (type == typeof(TimeSpan) || type == typeof(Duration) || type == typeof(KeyTime))
            {
                if (type == typeof(Duration) && string.Equals(value, "Automatic", StringComparison.OrdinalIgnoreCase))
                    result = Duration.Automatic;
                else if (type == typeof(Duration) && string.Equals(value, "Forever", StringComparison.OrdinalIgnoreCase))
                    result = Duration.Forever;
                else if (TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out span))
                    result = type == typeof(TimeSpan) ? span : type == typeof(Duration) ? (object)new Duration(span) : KeyTime.FromTimeSpan(span);
                return result != null;
            }
            if (type == typeof(Uri))
            {
                if (!Uri.TryCreate(value, UriKind.RelativeOrAbsolute, out uri))
                    return false;
                result = uri;
                return true;
            }
            if (typeof(ImageSource).IsAssignableFrom(type) && type.IsAssignableFrom(typeof(BitmapImage)))
            {
                if (!Uri.TryCreate(value, UriKind.RelativeOrAbsolute, out uri))
                    return false;
                result = new BitmapImage(uri.IsAbsoluteUri ? uri : new Uri(new Uri("ms-appx:///"), value));
                return true;
            }
            if (typeof(IconElement).IsAssignableFrom(type) && type.IsAssignableFrom(typeof(SymbolIcon)))
            {
                Symbol symbol;
                if (!Enum.TryParse(value, true, out symbol))
                    return false;
                result = new SymbolIcon(symbol);
                return true;
            }
            if (type == typeof(Type))
            {
                var reference = this.ResolveTypeName(value, context);
                result = reference != null ? reference.ClrType : null;
                return result != null;
            }
            if (type == typeof(DependencyProperty))
            {
                result = this.ResolveDependencyProperty(value, context);
                return result != null;
            }
            // A type made from its text (PropertyPath).
            var constructor = type.IsAbstract ? null : type.GetConstructor(new[] { typeof(string) });
            if (constructor != null)
            {
                try
                {
                    result = constructor.Invoke(new object[] { text });
                    return true;
                }
                catch (TargetInvocationException)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>The XAML type's own conversion (an enum of the app: its value as an int).</summary>
        private static bool TryCreateFromString(IXamlType xamlType, string text, Type type, out object result)
        {
            result = null;
            try
            {
                var created = xamlType.CreateFromString(text);
                if (created != null && type.IsEnum && !type.IsInstanceOfType(created))
                    created = Enum.ToObject(type, created);
                if (created != null && type.IsInstanceOfType(created))
                {
                    result = created;
                    return true;
                }
            }
            catch (NotImplementedException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (FormatException)
            {
            }
            return false;
        }

        private static bool TryParseDouble(string text, bool allowAuto, out double value)
        {
            if (allowAuto && string.Equals(text, "Auto", StringComparison.OrdinalIgnoreCase))
            {
                value = double.NaN;
                return true;
            }
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private static bool TryParseNumbers(string text, out double[] numbers)
        {
            var parts = text.Split(new[] { ',', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            numbers = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!TryParseDouble(parts[i], false, out numbers[i]))
                    return false;
            }
            return parts.Length > 0;
        }

        /// <summary>Whether the namespace is ignored here: the compatibility namespace, and those mc:Ignorable names.</summary>
        private bool IsIgnorable(XNamespace ns, XElement context)
        {
            if (ns.NamespaceName == CompatibilityNamespace)
                return true;
            foreach (var element in context.AncestorsAndSelf())
            {
                var ignorable = element.Attribute(XName.Get("Ignorable", CompatibilityNamespace));
                if (ignorable == null)
                    continue;
                foreach (string prefix in ignorable.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (element.GetNamespaceOfPrefix(prefix) == ns)
                        return true;
                }
            }
            return false;
        }

        private bool IsNullExtension(string text, XElement element)
        {
            var match = NullExtension.Match(text);
            if (!match.Success)
                return false;
            var ns = element.GetNamespaceOfPrefix(match.Groups[1].Value);
            return ns != null && ns.NamespaceName == XamlNamespace;
        }

        private static bool IsPropertyElement(XElement element)
        {
            return element.Name.LocalName.IndexOf('.') > 0 && element.Name.NamespaceName != XamlNamespace;
        }

        private static string NameOf(XElement element)
        {
            var name = element.Attribute(XName.Get("Name", XamlNamespace)) ?? element.Attribute("Name");
            if (name == null || name.Value.StartsWith("{", StringComparison.Ordinal))
                return null;
            return name.Value;
        }

        private static bool IsCollection(object value)
        {
            return value != null && !(value is string)
                && (value is IList || value is IDictionary || GenericInterface(value.GetType(), typeof(ICollection<>)) != null);
        }

        private static bool IsCreatableCollection(Type type)
        {
            return type != typeof(string) && !type.IsAbstract && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null
                && (typeof(IList).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type) || GenericInterface(type, typeof(ICollection<>)) != null);
        }

        private static Type GenericInterface(Type type, Type definition)
        {
            if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == definition)
                return type;
            foreach (var candidate in type.GetInterfaces())
            {
                if (candidate.IsGenericType && candidate.GetGenericTypeDefinition() == definition)
                    return candidate;
            }
            return null;
        }

        /// <summary>Calls through reflection, handing on the called code's own exception.</summary>
        private static object Invoke(MethodInfo method, object target, params object[] arguments)
        {
            return Invoke(() => method.Invoke(target, arguments));
        }

        private static object Invoke(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private static XamlParseException Error(XObject node, string message)
        {
            var info = (IXmlLineInfo)node;
            if (info.HasLineInfo())
                message += " (" + Path.GetFileName(node.BaseUri) + ", line " + info.LineNumber + ", position " + info.LinePosition + ")";
            return new XamlParseException(message);
        }

        private sealed class TypeReference
        {
            public TypeReference(Type clrType, IXamlType xamlType)
            {
                this.ClrType = clrType;
                this.XamlType = xamlType;
            }

            public Type ClrType { get; private set; }

            /// <summary>The app's description of the type, when its metadata provider has one.</summary>
            public IXamlType XamlType { get; private set; }
        }

        /// <summary>A property (or attached property) as the loader reads and writes it.</summary>
        private sealed class Member
        {
            public string Name;
            public Type Type;
            public IXamlType XamlType;
            public bool CanRead;
            public bool CanWrite;
            public Func<object, object> Get;
            public Action<object, object> Set;
        }

        /// <summary>A value made from XAML, with the element it was made from (none for text).</summary>
        private struct Item
        {
            public Item(object value, XElement source)
            {
                this.Value = value;
                this.Source = source;
            }

            public object Value;
            public XElement Source;
        }
    }
}
