// Stand-in for the phone runtime's XAML reader: builds a component's elements from the XAML that the build embeds.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    /// <summary>
    /// Reads the app's embedded XAML into objects of this runtime.
    /// </summary>
    internal static class XamlLoader
    {
        /// <summary>
        /// The XAML language namespace, of x:Class and x:Name.
        /// </summary>
        private const string X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// Creates the class that the XAML at path, from the app's root, names with x:Class.
        /// </summary>
        internal static object Create(Assembly assembly, string path)
        {
            return Activator.CreateInstance(assembly.GetType((string)Read(assembly, path).Attribute(XName.Get("Class", X)), true));
        }

        /// <summary>
        /// Gives the component the attributes, event handlers and children of the XAML at path.
        /// </summary>
        internal static void Load(object component, string path)
        {
            Fill(component, Read(component.GetType().Assembly, path), component);
        }

        /// <summary>
        /// The XAML that the build embedded under path.
        /// </summary>
        private static XElement Read(Assembly assembly, string path)
        {
            using Stream stream = assembly.GetManifestResourceStream(path) ?? throw new FileNotFoundException("No page /" + path + " in the app.", path);
            return XElement.Load(stream);
        }

        /// <summary>
        /// Sets the element's attributes on target, hooks its events to the component's methods and adds its children.
        /// </summary>
        private static void Fill(object target, XElement element, object component)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || attribute.Name.NamespaceName == X)
                {
                    if (name == "Name")
                    {
                        ((FrameworkElement)target).Name = attribute.Value;
                    }
                }
                else if (name.Contains('.'))
                {
                    MethodInfo setter = TypeOf(attribute.Name.NamespaceName, name.Split('.')[0])?.GetMethod("Set" + name.Split('.')[1]);
                    setter?.Invoke(null, new[] { target, Convert(attribute.Value, setter.GetParameters()[1].ParameterType) });
                }
                else if (target.GetType().GetEvent(name) is EventInfo handler)
                {
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
                else if (target.GetType().GetProperty(name) is PropertyInfo property)
                {
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }
            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName.Contains('.'))
                {
                    foreach (XElement item in child.Elements())
                    {
                        ((IList)target.GetType().GetProperty(child.Name.LocalName.Split('.')[1]).GetValue(target)).Add(Build(item, component));
                    }
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((UIElement)Build(child, component));
                }
                else if (target is ContentControl control)
                {
                    control.Content = Build(child, component);
                }
                else
                {
                    ((UserControl)target).Content = (UIElement)Build(child, component);
                }
            }
        }

        /// <summary>
        /// Creates the object that the element names and fills it.
        /// </summary>
        private static object Build(XElement element, object component)
        {
            object created = Activator.CreateInstance(TypeOf(element.Name.NamespaceName, element.Name.LocalName));
            Fill(created, element, component);
            return created;
        }

        /// <summary>
        /// The type of this runtime that a XAML namespace and name stand for, or null.
        /// </summary>
        private static Type TypeOf(string xmlNamespace, string name)
        {
            string clrNamespace = xmlNamespace.StartsWith("clr-namespace:") ? xmlNamespace.Substring(14).Split(';')[0] : "System.Windows.Controls";
            Assembly runtime = typeof(XamlLoader).Assembly;
            return runtime.GetType(clrNamespace + "." + name) ?? runtime.GetType("System.Windows." + name);
        }

        /// <summary>
        /// An attribute's text as a value of the type: a picture for an image source.
        /// </summary>
        private static object Convert(string value, Type type)
        {
            if (type == typeof(ImageSource))
            {
                return new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
