// Stand-in for the CAD host's application layer (not part of this project): a palette set as a
// plain WinForms window holding its one palette itself, or two and more as tabs, with only what
// the plug-ins call. Its state
// is kept per palette set (its Guid, or its name without one) for the session: Load is raised when
// it is first shown, Save when it closes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Windows
{
    public class PaletteSet : Form
    {
        private static readonly Dictionary<string, Section> s_Profile = new Dictionary<string, Section>();
        private readonly string m_Key;
        private readonly TabControl m_Tabs = new TabControl { Dock = DockStyle.Fill };
        private TabPage m_FirstPage;
        private Control m_First;

        public PaletteSet(string name) : this(name, Guid.Empty) { }

        public PaletteSet(string name, Guid toolId)
        {
            m_Key = toolId == Guid.Empty ? name : toolId.ToString();
            Text = name;
            Name = name;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
        }

        public new event PalettePersistEventHandler Load;

        public event PalettePersistEventHandler Save;

        public new DockSides Dock { get; set; }

        public DockSides DockEnabled { get; set; }

        public PaletteSetStyles Style { get; set; }

        /// <summary>
        /// The first palette fills the window, its parent the palette set; with the second, each
        /// palette goes in a tab.
        /// </summary>
        public void Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            if (m_FirstPage == null)
            {
                m_FirstPage = page;
                m_First = control;
                Controls.Add(control);
                return;
            }
            if (m_First != null)
            {
                Controls.Remove(m_First);
                m_FirstPage.Controls.Add(m_First);
                m_Tabs.TabPages.Add(m_FirstPage);
                Controls.Add(m_Tabs);
                m_First = null;
            }
            page.Controls.Add(control);
            m_Tabs.TabPages.Add(page);
        }

        public void Activate(int index)
        {
            m_Tabs.SelectedIndex = index;
        }

        protected override void OnLoad(EventArgs e)
        {
            Load?.Invoke(this, new PalettePersistEventArgs(ProfileSection()));
            base.OnLoad(e);
        }

        /// <summary>Closing by the user hides the palette set, as the host does.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Save?.Invoke(this, new PalettePersistEventArgs(ProfileSection()));
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        private Section ProfileSection()
        {
            Section section;
            if (!s_Profile.TryGetValue(m_Key, out section))
                s_Profile[m_Key] = section = new Section();
            return section;
        }

        private sealed class Section : IConfigurationSection
        {
            private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

            public object ReadProperty(string name, object defaultValue)
            {
                object value;
                return m_Values.TryGetValue(name, out value) ? value : defaultValue;
            }

            public void WriteProperty(string name, object value)
            {
                m_Values[name] = value;
            }
        }
    }
}
