// 代替 Windows Phone 7.1 运行时：在运行时读取嵌入的 XAML，创建元素、设置属性、挂接事件并登记 x:Name。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static XElement Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(Path.GetFileName(path)))
            {
                return stream == null ? null : XElement.Load(stream);
            }
        }

        internal static Page CreatePage(Assembly assembly, string path)
        {
            XElement root = Read(assembly, path);
            Type type = root == null ? null : assembly.GetType((string)root.Attribute(X + "Class"));
            return type == null ? null : (Page)Activator.CreateInstance(type);
        }

        internal static void Load(object component, Uri uri)
        {
            Dictionary<string, object> names = new Dictionary<string, object>();
            if (component is FrameworkElement)
            {
                ((FrameworkElement)component).NameScope = names;
            }
            Fill(component, Read(component.GetType().Assembly, uri.OriginalString), component, names);
        }

        private static object Create(XElement element, object component, Dictionary<string, object> names)
        {
            Type type = ResolveType(element.Name);
            if (type == null)
            {
                throw new InvalidOperationException("未知的元素类型：" + element.Name);
            }
            object created = Activator.CreateInstance(type);
            if (created is Storyboard)
            {
                ((Storyboard)created).Owner = component as FrameworkElement;
            }
            Fill(created, element, component, names);
            return created;
        }

        private static void Fill(object target, XElement element, object component, Dictionary<string, object> names)
        {
            // Attribute values starting with "{" are dropped, so markup extensions such as Binding
            // and StaticResource have no effect in this stub, unlike the Windows Phone runtime,
            // which evaluates them.
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == X + "Name")
                {
                    names[attribute.Value] = target;
                    if (target is FrameworkElement)
                    {
                        ((FrameworkElement)target).Name = attribute.Value;
                    }
                }
                else if (!attribute.IsNamespaceDeclaration && attribute.Name.Namespace != X && !attribute.Value.StartsWith("{"))
                {
                    string ns = attribute.Name.Namespace == XNamespace.None ? Presentation : attribute.Name.NamespaceName;
                    SetMember(target, ns, attribute.Name.LocalName, attribute.Value, component);
                }
            }
            foreach (XElement child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                PropertyInfo property = target.GetType().GetProperty(dot < 0 ? "Children" : child.Name.LocalName.Substring(dot + 1))
                    ?? (dot < 0 ? target.GetType().GetProperty("Content") : null);
                if (property == null)
                {
                    // This stub silently skips a child or property element that the target has no
                    // matching property for, whereas the runtime XAML parser raises a parse
                    // exception.
                    continue;
                }
                foreach (XElement item in dot < 0 ? new[] { child } : child.Elements())
                {
                    object value = Create(item, component, names);
                    object current = property.GetValue(target);
                    if (current is IDictionary)
                    {
                        ((IDictionary)current)[(string)item.Attribute(X + "Key") ?? (string)item.Attribute(X + "Name")] = value;
                    }
                    else if (current is IList)
                    {
                        ((IList)current).Add(value);
                    }
                    else
                    {
                        property.SetValue(target, value);
                    }
                }
            }
        }

        private static void SetMember(object target, string ns, string name, string value, object component)
        {
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                Type owner = ResolveType(XName.Get(name.Substring(0, dot), ns));
                MethodInfo setter = owner == null ? null : owner.GetMethod("Set" + name.Substring(dot + 1));
                if (setter != null)
                {
                    setter.Invoke(null, new[] { target, Convert(value, setter.GetParameters()[1].ParameterType) });
                }
                // An attached property whose owner type or Set method cannot be found is silently
                // ignored here, unlike the runtime, which fails the load.
                return;
            }
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, Convert(value, property.PropertyType));
                return;
            }
            EventInfo ev = target.GetType().GetEvent(name);
            if (ev != null)
            {
                MethodInfo handler = component.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, component, handler));
            }
        }

        internal static object Convert(string value, Type type)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (plain == typeof(string) || plain == typeof(object))
            {
                return value;
            }
            if (plain.IsEnum)
            {
                return Enum.Parse(plain, value);
            }
            if (plain == typeof(Thickness))
            {
                double[] n = value.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                return n.Length == 4 ? new Thickness(n[0], n[1], n[2], n[3])
                    : n.Length == 2 ? new Thickness(n[0], n[1], n[0], n[1]) : new Thickness(n[0], n[0], n[0], n[0]);
            }
            if (plain == typeof(Brush))
            {
                return new SolidColorBrush(value.StartsWith("#") ? ParseColor(value.Substring(1)) : (Color)typeof(Colors).GetProperty(value).GetValue(null));
            }
            if (plain == typeof(ImageSource))
            {
                return new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
            }
            return System.Convert.ChangeType(value, plain, CultureInfo.InvariantCulture);
        }

        private static Color ParseColor(string hex)
        {
            uint argb = System.Convert.ToUInt32(hex.Length == 6 ? "FF" + hex : hex, 16);
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        // 默认命名空间对应替身的 System.Windows.*，clr-namespace:X 对应任一已加载程序集中的命名空间 X
        private static Type ResolveType(XName name)
        {
            if (name.NamespaceName == Presentation)
            {
                return typeof(XamlLoader).Assembly.GetTypes().FirstOrDefault(t => t.IsPublic && t.Name == name.LocalName && t.Namespace.StartsWith("System.Windows"));
            }
            if (name.NamespaceName.StartsWith("clr-namespace:"))
            {
                string ns = name.NamespaceName.Substring(14).Split(';')[0];
                return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(ns + "." + name.LocalName)).FirstOrDefault(t => t != null);
            }
            return null;
        }
    }
}
