// Stand-in for Xamarin.Forms (a UI framework): the base of its objects, with BindingContext and {Binding Path}
// bindings, the parent that passes the context down, and the names that x:Name gives. Only what the project uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public class BindableObject
    {
        private object bindingContext;
        private bool hasOwnBindingContext;
        private readonly List<(PropertyInfo Property, string Path)> bindings = new List<(PropertyInfo, string)>();
        internal readonly Dictionary<string, object> AttachedValues = new Dictionary<string, object>();

        public object BindingContext
        {
            get => bindingContext;
            set
            {
                hasOwnBindingContext = true;
                ApplyBindingContext(value);
            }
        }

        internal void InheritBindingContext(object value)
        {
            if (!hasOwnBindingContext)
                ApplyBindingContext(value);
        }

        internal void SetBinding(PropertyInfo property, string path) => bindings.Add((property, path));

        private void ApplyBindingContext(object value)
        {
            bindingContext = value;
            // Values are copied once when the context is set; unlike Xamarin.Forms, later
            // PropertyChanged events on the source are not followed.
            foreach (var (property, path) in bindings)
                property.SetValue(this, value?.GetType().GetProperty(path)?.GetValue(value));
            OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged()
        {
        }
    }

    public class Element : BindableObject
    {
        private Element parent;
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public Element Parent
        {
            get => parent;
            set
            {
                parent = value;
                InheritBindingContext(value?.BindingContext);
            }
        }

        internal virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element>();

        private protected T Adopt<T>(T child) where T : Element
        {
            if (child != null)
                child.Parent = this;
            return child;
        }

        protected override void OnBindingContextChanged()
        {
            foreach (var child in LogicalChildren)
                child?.InheritBindingContext(BindingContext);
        }
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name) =>
            element.Names.TryGetValue(name, out var value) ? (T)value : default;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) => Name = name;

        public string Name { get; }
    }

    public class Application : Element
    {
        public Page MainPage { get; set; }
    }
}
