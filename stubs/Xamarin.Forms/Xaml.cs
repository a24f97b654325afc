// Stand-in for Xamarin.Forms' XAML loader: what InitializeComponent runs. It turns the page's XAML into objects:
// elements to objects, attributes to properties, property elements, content, attached properties (Shell.X),
// {x:Static prefix:Type.Member}, {Binding Path} and DataTemplate. A type or property that does not exist is an error.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message)
        {
        }
    }

    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, string xaml)
        {
            new XamlLoader(view as Element, view.GetType().Assembly).Fill(view, XElement.Parse(xaml));
            return view;
        }
    }

    internal sealed class XamlLoader
    {
        private const string FormsNamespace = "http://xamarin.com/schemas/2014/forms";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";
        private readonly Element nameScope;
        private readonly Assembly ownAssembly;

        public XamlLoader(Element nameScope, Assembly ownAssembly)
        {
            this.nameScope = nameScope;
            this.ownAssembly = ownAssembly;
        }

        public void Fill(object target, XElement element)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == X + "Name")
                    nameScope.Names[attribute.Value] = target;
                else if (attribute.Name.Namespace == XNamespace.None)
                    SetAttribute(target, element, attribute.Name.LocalName, attribute.Value);
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                    SetOrAdd(target, ContentPropertyName(target.GetType()), Create(child));
                else
                    foreach (var value in child.Elements())
                        SetOrAdd(target, child.Name.LocalName.Substring(dot + 1), Create(value));
            }
        }

        private object Create(XElement element)
        {
            var type = ResolveType(element.Name);
            if (type == typeof(DataTemplate))
                return new DataTemplate(() => Create(element.Elements().Single()));
            var created = Activator.CreateInstance(type);
            Fill(created, element);
            return created;
        }

        private void SetAttribute(object target, XElement element, string name, string text)
        {
            var dot = name.IndexOf('.');
            if (dot > 0)
            {
                var owner = ResolveType(element.GetDefaultNamespace() + name.Substring(0, dot));
                var setter = owner.GetMethod("Set" + name.Substring(dot + 1)) ?? throw NoProperty(name);
                setter.Invoke(null, new[] { target, Convert(text, setter.GetParameters()[1].ParameterType, element) });
                return;
            }
            var property = Property(target, name);
            // Unlike Xamarin.Forms, the stub takes everything after "{Binding " as a bare property
            // name. So {Binding Path=Name} looks for a property called "Path=Name", and {Binding},
            // which lacks the space, is set as plain text.
            if (text.StartsWith("{Binding "))
                ((BindableObject)target).SetBinding(property, text.Substring(9).TrimEnd('}').Trim());
            else
                property.SetValue(target, Convert(text, property.PropertyType, element));
        }

        private void SetOrAdd(object target, string name, object value)
        {
            var property = Property(target, name);
            if (!property.CanWrite && property.GetValue(target) is IList list)
                list.Add(value);
            else
                property.SetValue(target, value);
        }

        private object Convert(string text, Type type, XElement element)
        {
            if (text.StartsWith("{x:Static "))
                return StaticMember(text.Substring(10).TrimEnd('}').Trim(), element);
            if (type == typeof(Thickness))
            {
                var sizes = text.Split(',').Select(size => double.Parse(size, CultureInfo.InvariantCulture)).ToArray();
                return sizes.Length == 1 ? new Thickness(sizes[0])
                    : sizes.Length == 2 ? new Thickness(sizes[0], sizes[1])
                    : new Thickness(sizes[0], sizes[1], sizes[2], sizes[3]);
            }
            if (type == typeof(Color))
                return Color.FromHex(text);
            if (type == typeof(LayoutOptions))
                return (typeof(LayoutOptions).GetField(text) ?? throw new XamlParseException($"Cannot convert \"{text}\" into LayoutOptions")).GetValue(null);
            if (type == typeof(ImageSource))
                return ImageSource.FromFile(text);
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        // prefix:Type.Member, such as resource:AppResources.XJigsaw_Jigsaw_Title; the type may be internal.
        private object StaticMember(string reference, XElement element)
        {
            var colon = reference.IndexOf(':');
            var dot = reference.LastIndexOf('.');
            var type = ResolveType(element.GetNamespaceOfPrefix(reference.Substring(0, colon)) + reference.Substring(colon + 1, dot - colon - 1));
            var name = reference.Substring(dot + 1);
            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            var property = type.GetProperty(name, flags);
            if (property != null)
                return property.GetValue(null);
            return (type.GetField(name, flags) ?? throw new XamlParseException($"No static member found for {reference}")).GetValue(null);
        }

        private Type ResolveType(XName name)
        {
            var xmlns = name.NamespaceName;
            Type type = null;
            if (xmlns == FormsNamespace)
                type = typeof(Element).Assembly.GetType("Xamarin.Forms." + name.LocalName);
            else if (xmlns.StartsWith("clr-namespace:"))
            {
                var parts = xmlns.Substring(14).Split(';');
                var assembly = parts.Length > 1 ? Assembly.Load(parts[1].Substring(parts[1].IndexOf('=') + 1)) : ownAssembly;
                type = assembly.GetType(parts[0] + "." + name.LocalName);
            }
            return type ?? throw new XamlParseException($"Type {name.LocalName} not found in xmlns {xmlns}");
        }

        private static string ContentPropertyName(Type type) =>
            type.GetCustomAttribute<ContentPropertyAttribute>()?.Name ?? throw new XamlParseException($"Can not set the content of {type.Name} as it doesn't have a ContentPropertyAttribute");

        private static PropertyInfo Property(object target, string name) => target.GetType().GetProperty(name) ?? throw NoProperty(name);

        private static XamlParseException NoProperty(string name) => new XamlParseException($"No property, bindable property, or event found for '{name}'");
    }
}
