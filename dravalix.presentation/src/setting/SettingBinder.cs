/*
 * Builds settings-page controls and records up to three entries per control as it goes: a text
 * setter run by InitControlText, a fill action run by Show, and a field getter used by Values and
 * DiffersFrom. Config stays null until Show is called, and Write ignores control events until
 * then, so changes made during layout touch nothing. Show stores the config and then sets each
 * control, which can raise the controls' own change events and so write back and raise Changed.
 * InitControlText should run before Show, because a Choice list has no items until then and Show
 * would leave it unselected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.setting
{
    /// <summary>
    /// Lays out the controls of a settings page and ties each one to a field of the page's config
    /// object: a control's change writes into Config and raises Changed; Show fills every control
    /// from a config; DiffersFrom compares the bound fields with the saved config.
    /// </summary>
    internal class SettingBinder<T> where T : class
    {
        /// <summary>
        /// Replayed by InitControlText so every title, label and list can be re-read in the current
        /// language.
        /// </summary>
        private readonly List<Action> m_texts = new List<Action>();
        /// <summary>
        /// Replayed by Show, after Config is set, to copy each bound field into its control.
        /// </summary>
        private readonly List<Action> m_shows = new List<Action>();
        /// <summary>
        /// One getter per bound control, in layout order; Values and DiffersFrom compare two
        /// snapshots position by position, so both must come from this same list.
        /// </summary>
        private readonly List<Func<T, object>> m_fields = new List<Func<T, object>>();

        /// <summary>
        /// Set only by Show; every control change writes into this same object, so callers read the
        /// live edited config.
        /// </summary>
        public T Config { get; private set; }
        public event Action Changed;

        public GradationGroupBox Group(Control parent, MultiLanUnique title, int x, int y, int w, int h)
        {
            GradationGroupBox grb = new GradationGroupBox();
            grb.CustomGroupBoxColor = Color.White;
            grb.PaintGroupBox = false;
            grb.RoundCorners = 5;
            grb.ShadowColor = Color.Silver;
            grb.ShadowControl = true;
            grb.ShadowThickness = 3;
            grb.Location = new Point(x, y);
            grb.Size = new Size(w, h);
            parent.Controls.Add(grb);
            // The title is deferred to InitControlText instead of being set here, so it can be
            // re-read later.
            m_texts.Add(() => grb.GroupTitle = MultiLanguage.GetText(title));
            return grb;
        }

        public Label Label(Control parent, MultiLanUnique text, int x, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            // Moved 4 pixels down so the text sits level with a box laid out at the same y.
            lbl.Location = new Point(x, y + 4);
            parent.Controls.Add(lbl);
            m_texts.Add(() => lbl.Text = MultiLanguage.GetText(text));
            return lbl;
        }

        /// <summary>
        /// A 0/1 field: any nonzero value shows checked, the box writes back 1 or 0.
        /// </summary>
        public CheckBoxEx Flag(Control parent, MultiLanUnique text, int x, int y, Func<T, int> get, Action<T, int> set)
        {
            // The comparison getter also reduces to nonzero or not, so a saved 2 and an edited 1
            // count as equal in DiffersFrom.
            return Check(parent, text, x, y, c => get(c) != 0, (c, v) => set(c, v ? 1 : 0), c => get(c) != 0);
        }

        public CheckBoxEx Check(Control parent, MultiLanUnique text, int x, int y, Func<T, bool> get, Action<T, bool> set)
        {
            return Check(parent, text, x, y, get, set, c => get(c));
        }

        private CheckBoxEx Check(Control parent, MultiLanUnique text, int x, int y, Func<T, bool> get, Action<T, bool> set, Func<T, object> field)
        {
            CheckBoxEx chk = new CheckBoxEx();
            chk.Name = text.ToString();
            chk.AutoSize = true;
            chk.BackColor = Color.Transparent;
            chk.Location = new Point(x, y);
            parent.Controls.Add(chk);
            m_texts.Add(() => chk.Text = MultiLanguage.GetText(text));
            // Reads Config at Show time, not now, so the same control is refilled from each new
            // config.
            m_shows.Add(() => chk.Checked = get(Config));
            m_fields.Add(field);
            // Write drops the event while Config is null, so toggling the box before Show changes
            // nothing.
            chk.CheckedChanged += (s, e) => Write(c => set(c, chk.Checked));
            return chk;
        }

        /// <summary>
        /// A label and a digits-only box; an empty box leaves the field as it was. Without get the
        /// box is not bound and the page reads it itself.
        /// </summary>
        public TextBoxEx Number(Control parent, MultiLanUnique text, int x, int y, int boxX, int maxLength, Func<T, int> get, Action<T, int> set)
        {
            Label(parent, text, x, y);
            // The labelled form always uses a box 80 pixels wide.
            TextBoxEx txt = Number(parent, boxX, y, 80, maxLength, get, set);
            txt.Name = text.ToString();
            return txt;
        }

        public TextBoxEx Number(Control parent, int x, int y, int width, int maxLength, Func<T, int> get, Action<T, int> set)
        {
            TextBoxEx txt = Box(parent, x, y, width, maxLength);
            txt.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            txt.TextAlign = HorizontalAlignment.Center;
            // Unbound boxes get no fill action, getter or write, so they add nothing to Values.
            if (get != null)
            {
                m_shows.Add(() => txt.Text = get(Config).ToString());
                m_fields.Add(c => get(c));
                txt.TextChanged += (s, e) =>
                {
                    // An empty box is skipped rather than written, because Convert.ToInt32 throws
                    // on empty text; a maxLength of 9 or less keeps the digits within int range,
                    // at most 999999999.
                    if (!string.IsNullOrEmpty(txt.Text))
                        Write(c => set(c, Convert.ToInt32(txt.Text)));
                };
            }
            return txt;
        }

        public TextBoxEx Text(Control parent, MultiLanUnique text, int x, int y, int boxX, int width, int maxLength, Func<T, string> get, Action<T, string> set)
        {
            Label(parent, text, x, y);
            TextBoxEx txt = Box(parent, boxX, y, width, maxLength);
            txt.Name = text.ToString();
            // A null field is shown and compared as empty text, so null and "" count as the same
            // value.
            m_shows.Add(() => txt.Text = get(Config) ?? "");
            m_fields.Add(c => get(c) ?? "");
            txt.TextChanged += (s, e) => Write(c => set(c, txt.Text));
            return txt;
        }

        /// <summary>
        /// A label and a drop-down list whose selected index is the field's value; items gives the
        /// texts, read again by InitControlText.
        /// </summary>
        public ComboBox Choice(Control parent, MultiLanUnique text, int x, int y, int boxX, int width, Func<string[]> items, Func<T, int> get, Action<T, int> set)
        {
            Label(parent, text, x, y);
            ComboBox cbb = new ComboBox();
            cbb.Name = text.ToString();
            cbb.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb.Location = new Point(boxX, y);
            cbb.Size = new Size(width, 20);
            parent.Controls.Add(cbb);
            m_texts.Add(() =>
            {
                // Clearing the items drops the selection to -1, which the change handler ignores;
                // the old index is then restored, clamped to the new list, e.g. index 2 with a
                // two-item list becomes 1, while -1 or an empty list stays -1.
                int index = cbb.SelectedIndex;
                cbb.Items.Clear();
                cbb.Items.AddRange(items());
                cbb.SelectedIndex = Math.Min(index, cbb.Items.Count - 1);
            });
            m_shows.Add(() =>
            {
                int value = get(Config);
                // A value outside the list, or any value before the items exist, shows no
                // selection; -1 never writes, so the field keeps its value.
                cbb.SelectedIndex = value >= 0 && value < cbb.Items.Count ? value : -1;
            });
            m_fields.Add(c => get(c));
            cbb.SelectedIndexChanged += (s, e) =>
            {
                // Skips the -1 that clearing the items or an out-of-range Show produces.
                if (cbb.SelectedIndex >= 0)
                    Write(c => set(c, cbb.SelectedIndex));
            };
            return cbb;
        }

        private static TextBoxEx Box(Control parent, int x, int y, int width, int maxLength)
        {
            TextBoxEx txt = new TextBoxEx();
            txt.Location = new Point(x, y);
            txt.Size = new Size(width, 21);
            txt.MaxLength = maxLength;
            parent.Controls.Add(txt);
            return txt;
        }

        private void Write(Action<T> write)
        {
            // Before the first Show there is no config to write into, so the change is dropped.
            if (Config == null)
                return;
            write(Config);
            // Changed fires after the write, so handlers already see the updated Config.
            if (Changed != null)
                Changed();
        }

        public void InitControlText()
        {
            foreach (Action text in m_texts)
                text();
        }

        public void Show(T config)
        {
            // Config must be set before the fill actions run, because each one reads it.
            Config = config;
            foreach (Action show in m_shows)
                show();
        }

        /// <summary>
        /// The bound fields of config, in the order the controls were laid out.
        /// </summary>
        public object[] Values(T config)
        {
            // The values are boxed, so any comparison of two arrays has to rely on Equals, not on
            // reference equality.
            return m_fields.Select(field => field(config)).ToArray();
        }

        public bool DiffersFrom(T saved)
        {
            return DiffersFrom(Values(saved));
        }

        public bool DiffersFrom(object[] saved)
        {
            // SequenceEqual compares position by position with Equals, so a boxed 5 equals another
            // boxed 5; Config must already be set by Show, since the getters read from it.
            return !Values(Config).SequenceEqual(saved);
        }
    }
}
