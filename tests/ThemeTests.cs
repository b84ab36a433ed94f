/*
 * Checks the compiled control library and its theme dictionary without running WPF. The library is
 * loaded for reflection only, and Generic.xaml is parsed as plain XML; both paths come from
 * AssemblyMetadata entries on the test assembly. The static fields load both once for all tests,
 * and StyleFor finds a control's Style by its TargetType text. The tests check that ThemeInfo
 * points at the compiled generic.baml, that each style templates its control and names every
 * dependency property it declares, that the required template parts exist, and that the state
 * triggers are ordered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace ivf_tl_CustomControls.Tests
{
    /// <summary>
    /// Reads the built library through MetadataLoadContext, against the net48 reference
    /// assemblies, together with src/Themes/Generic.xaml; no WPF code runs.
    /// </summary>
    public class ThemeTests
    {
        private static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly Assembly Library = LoadLibrary();

        private static readonly XElement Theme = XDocument.Load(Setting("Theme")).Root;

        private static string Setting(string key)
        {
            // Single throws when the key is missing or repeated, so a misconfigured project fails
            // in the static initializer, and every test then reports a
            // TypeInitializationException.
            return typeof(ThemeTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == key).Value;
        }

        private static Assembly LoadLibrary()
        {
            string references = Setting("ReferenceAssemblies");
            // The resolver must be able to find every assembly the library's metadata refers to:
            // the framework reference set, its Facades, and the library itself.
            IEnumerable<string> paths = Directory.GetFiles(references, "*.dll")
                .Concat(Directory.GetFiles(Path.Combine(references, "Facades"), "*.dll"))
                .Append(Setting("Library"));
            var context = new MetadataLoadContext(new PathAssemblyResolver(paths), "mscorlib");
            return context.LoadFromAssemblyPath(Setting("Library"));
        }

        private static XElement StyleFor(string typeName)
        {
            // Only top-level Style elements are searched, and the TargetType is compared as exact
            // text, so a differently written target returns null.
            return Theme.Elements(Presentation + "Style")
                .SingleOrDefault(s => (string)s.Attribute("TargetType") == "{x:Type local:" + typeName + "}");
        }

        [Fact]
        public void ThemeInfoPointsWpfAtTheCompiledGenericDictionary()
        {
            CustomAttributeData themeInfo = Library.GetCustomAttributesData()
                .Single(a => a.AttributeType.FullName == "System.Windows.ThemeInfoAttribute");
            // Index 1 is the generic dictionary location. Metadata stores an enum argument as its
            // underlying integer, so the name is recovered from the enum's literal field with the
            // same constant value.
            CustomAttributeTypedArgument generic = themeInfo.ConstructorArguments[1];
            FieldInfo location = generic.ArgumentType.GetFields()
                .Single(f => f.IsLiteral && f.GetRawConstantValue().Equals(generic.Value));
            Assert.Equal("SourceAssembly", location.Name);

            var keys = new List<string>();
            using (Stream stream = Library.GetManifestResourceStream("ivf_tl_CustomControls.g.resources"))
            using (var reader = new ResourceReader(stream))
            {
                var entries = reader.GetEnumerator();
                while (entries.MoveNext())
                {
                    // Compiled XAML is stored under lowercased BAML paths, which is why
                    // Themes/Generic.xaml is expected as themes/generic.baml.
                    keys.Add((string)entries.Key);
                }
            }
            Assert.Contains("themes/generic.baml", keys);
        }

        [Theory]
        [InlineData("CustomControl1")]
        [InlineData("ButtonCornerRadius")]
        [InlineData("ButtonImage")]
        [InlineData("ButtonLeftImage")]
        [InlineData("ButtonTopImage")]
        [InlineData("ButtomSmallImage")]
        [InlineData("ComBoxCustom", "SelectedItemIsNullConvert")]
        [InlineData("TextBoxCustom")]
        [InlineData("RadioButtonNoFrame")]
        [InlineData("ToggleButtonCustom")]
        [InlineData("SliderText")]
        public void StyleTemplatesTheControlAndUsesEveryOwnProperty(string typeName, params string[] converters)
        {
            Type type = Library.GetType("ivf_tl_CustomControls." + typeName, true);
            XElement style = StyleFor(typeName);
            Assert.NotNull(style);
            Assert.NotEmpty(style.Descendants(Presentation + "ControlTemplate"));

            string text = style.ToString();
            // DeclaredOnly leaves out inherited properties such as Background. Stripping the
            // "Property" suffix gives the name used in XAML, for example CornerRadiusProperty
            // becomes CornerRadius.
            IEnumerable<string> unused = type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(f => f.FieldType.FullName == "System.Windows.DependencyProperty")
                .Select(f => f.Name.Substring(0, f.Name.Length - "Property".Length))
                .Where(name => !Regex.IsMatch(text, @"\b" + name + @"\b"));
            Assert.Empty(unused);

            foreach (string converter in converters)
            {
                // The converter must be a single top-level resource declared before the style,
                // because StaticResource lookup resolves in document order when the dictionary
                // loads.
                XElement resource = Theme.Elements().Single(e => (string)e.Attribute(Xaml + "Key") == converter);
                Assert.True(resource.IsBefore(style));
                // The resource element's local name is taken as the converter class name in the
                // library's namespace.
                Type converterType = Library.GetType("ivf_tl_CustomControls." + resource.Name.LocalName, true);
                Assert.Contains(converterType.GetInterfaces(), i => i.FullName == "System.Windows.Data.IValueConverter");
                Assert.Contains("Converter={StaticResource " + converter + "}", text);
            }
        }

        [Theory]
        [InlineData("ComBoxCustom", "PART_Popup", "Popup")]
        [InlineData("TextBoxCustom", "PART_ContentHost", "ScrollViewer")]
        [InlineData("SliderText", "PART_Track", "Track")]
        public void TemplateNamesThePartTheBaseControlNeeds(string typeName, string part, string elementName)
        {
            // Single fails when no element, or more than one, carries this x:Name.
            XElement named = StyleFor(typeName).Descendants().Single(e => (string)e.Attribute(Xaml + "Name") == part);
            Assert.Equal(elementName, named.Name.LocalName);
        }

        [Fact]
        public void StateTriggersComeInTheOrderHoverPressedDisabledSoTheLaterStateWins()
        {
            var order = new List<string> { "IsMouseOver", "IsPressed", "IsEnabled" };
            foreach (XElement triggers in Theme.Descendants(Presentation + "ControlTemplate.Triggers"))
            {
                // Triggers on any other property map to -1 and are dropped. For example, the order
                // IsPressed then IsMouseOver yields [1, 0], which is not sorted and fails the
                // test.
                List<int> states = triggers.Elements(Presentation + "Trigger")
                    .Select(t => order.IndexOf((string)t.Attribute("Property")))
                    .Where(i => i >= 0)
                    .ToList();
                Assert.Equal(states.OrderBy(i => i), states);
            }
        }
    }
}
