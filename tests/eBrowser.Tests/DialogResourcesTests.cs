using System.Linq;
using System.Reflection;
using ProductServices.ClientInterfaceEx;
using Xunit;

namespace eBrowser.Tests
{
    public class DialogResourcesTests
    {
        /// <summary>
        /// The dialogs read their texts through Resources, which throws or gives null when the
        /// resource is not embedded under the name it looks for.
        /// </summary>
        [Fact]
        public void EveryDialogStringIsEmbedded()
        {
            var strings = typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)).ToList();

            Assert.Equal(32, strings.Count);
            foreach (PropertyInfo property in strings)
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            Assert.Equal("Cancel", Resources.ButtonCancel);
        }
    }
}
