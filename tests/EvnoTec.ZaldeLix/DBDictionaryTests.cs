using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using Xunit;

namespace Tests.EvnoTecZaldeLix
{
    public class DBDictionaryTests
    {
        // A plug-in's dictionary class over the library's DBDictionary, which offers its IDictionary
        // hooks to derived classes.
        private sealed class PluginDictionary : DBDictionary
        {
            public PluginDictionary() : base(IntPtr.Zero, false)
            {
            }

            public void AddEntry(object key, object value) => IDictionary_Add(key, value);

            public void ClearEntries() => IDictionary_Clear();

            public bool HasEntry(object key) => IDictionary_Contains(key);
        }

        [Fact]
        public void HooksRefuseClearAndKeysOrValuesOfOtherTypes()
        {
            var dictionary = new PluginDictionary();
            Assert.Throws<NotSupportedException>(() => dictionary.ClearEntries());
            Assert.Throws<InvalidCastException>(() => dictionary.AddEntry("key", "not a database object"));
            Assert.Throws<InvalidCastException>(() => dictionary.HasEntry(1));
        }
    }
}
