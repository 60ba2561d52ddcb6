using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation;
using dravalix.presentation.view;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The site map (ucSiteMapView, MainFm's map of every screen): its search entries open what
    /// the map's own labels open, the time-and-attendance setup among them, and each of its menu
    /// entries opens the screen the slide menu opens for the same id.
    /// </summary>
    public class SiteMapTests
    {
        [Fact]
        public void SearchEntriesOpenWhatTheLabelsOpen()
        {
            AsOperator(right => true, (view, opened) =>
            {
                FieldInfo[] fields = typeof(ucSiteMapView).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                Panel map = (Panel)fields.Single(f => f.Name == "pnlSiteMap").GetValue(view);
                Panel search = (Panel)fields.Single(f => f.Name == "pnlSearch").GetValue(view);
                List<LabelEx> labels = map.Controls.OfType<LabelEx>().ToList();
                string wizard = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);

                // The search entries of the map's labels: the same text, or a section and the wizard text.
                foreach (LabelEx entry in search.Controls.OfType<LabelEx>().Where(e => e.Text.EndsWith(wizard) || labels.Any(l => l.Text == e.Text)))
                    entry.PerformClick();
                HashSet<Tuple<MainClassType, SubClassType>> found = new HashSet<Tuple<MainClassType, SubClassType>>(opened);
                opened.Clear();
                foreach (LabelEx label in labels)
                    label.PerformClick();
                // Left as the code has it: the visitor search type shares one text with the employee entry.
                Tuple<MainClassType, SubClassType>[] shared = { Tuple.Create(MainClassType.Visitor, SubClassType.SearchUserAuthType) };
                Assert.Equal(labels.Count, opened.Count);
                Assert.Empty(opened.Except(found).Except(shared));
                foreach (SubClassType setup in new[] { SubClassType.RegWorkShift, SubClassType.RegWorkType, SubClassType.SetEmployeeWork, SubClassType.RegPayMoney, SubClassType.WizardWork })
                    Assert.Contains(Tuple.Create(MainClassType.TimeAndAttendance, setup), found);

                // Every search entry opens one screen (the backup entry backs up instead); a menu id opens
                // what the slide menu opens for it (or for its like there), a T&A one its setup entry's.
                Dictionary<MultiLanUnique, MultiLanUnique> like = new Dictionary<MultiLanUnique, MultiLanUnique> {
                    { MultiLanUnique.TDM_SEARCH_DATA, MultiLanUnique.TDM_DATA_QEERY }, { MultiLanUnique.TDM_SET_ENVIRENMENT, MultiLanUnique.TDM_ENVIRONMENT_SETTINGS },
                    { MultiLanUnique.TDM_SET_ACCESSGROUP_SHIFT, MultiLanUnique.TDM_GROUP_SHIFT_SETTINS }, { MultiLanUnique.TDM_INFO, MultiLanUnique.TDM_PROGRAM_INFO },
                    { MultiLanUnique.TDM_REG_WORKTIME, MultiLanUnique.TDS_REG_WORK_SHIFT }, { MultiLanUnique.TDM_REG_ATTENDANCE, MultiLanUnique.TDS_REG_WORK_TYPE },
                    { MultiLanUnique.TDM_SET_ATTENDANCE, MultiLanUnique.TDS_SET_EMPLOYE_WORK }, { MultiLanUnique.TDM_REG_RATEOFPAY, MultiLanUnique.TDS_REG_PAYMONEY } };
                MethodInfo menu = typeof(ucSlideTabMenu).GetMethod("mnuCtrl_onSubMenuClick", BindingFlags.Instance | BindingFlags.NonPublic);
                using (ucSlideTabMenu slide = new ucSlideTabMenu())
                    foreach (LabelEx entry in search.Controls.OfType<LabelEx>().Where(e => e.Text != MultiLanguage.GetText(MultiLanUnique.TDM_DB_BACKUP)))
                    {
                        opened.Clear();
                        entry.PerformClick();
                        Assert.True(opened.Count == 1, entry.Text + " opens nothing");
                        MultiLanUnique id;
                        if (!entry.Text.StartsWith("TDM_") || !Enum.TryParse(entry.Text, out id))
                            continue;
                        MultiLanUnique same = like.ContainsKey(id) ? like[id] : id;
                        if (same.ToString().StartsWith("TDM_"))
                            menu.Invoke(slide, new object[] { same.ToString() });
                        else
                            search.Controls.OfType<LabelEx>().First(e => e.Text == MultiLanguage.GetText(same)).PerformClick();
                        Assert.Equal(2, opened.Count);
                        Assert.Equal(opened[1], opened[0]);
                    }
            });
        }

        /// <summary>
        /// Types a term into the site map's search box, as a user does, and gives each search
        /// entry, whether it shows, and what a click on it opens if it shows.
        /// </summary>
        private static List<Tuple<LabelEx, bool, List<Tuple<MainClassType, SubClassType>>>> Search(string term)
        {
            List<Tuple<LabelEx, bool, List<Tuple<MainClassType, SubClassType>>>> entries = new List<Tuple<LabelEx, bool, List<Tuple<MainClassType, SubClassType>>>>();
            AsOperator(right => true, (view, opened) =>
            {
                FieldInfo[] fields = typeof(ucSiteMapView).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                ((Control)fields.Single(f => f.Name == "txtSearch").GetValue(view)).Text = term;
                Panel search = (Panel)fields.Single(f => f.Name == "pnlSearch").GetValue(view);
                foreach (LabelEx entry in search.Controls.OfType<LabelEx>())
                {
                    opened.Clear();
                    bool shows = entry.Visible;
                    if (shows)
                        entry.PerformClick();
                    entries.Add(Tuple.Create(entry, shows, opened.ToList()));
                }
            });
            return entries;
        }

        [Fact]
        public void TheFirstTermTypedShowsTheEntriesThatHoldIt()
        {
            string term = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR);
            var entries = Search(term);
            Assert.Contains(entries, e => e.Item1.Text == term);
            foreach (var entry in entries)
                Assert.True(entry.Item2 == entry.Item1.Text.ToUpper().Contains(term.ToUpper()), entry.Item1.Text);
        }

        [Fact]
        public void TheMobileKeyLinkIsRefusedWithoutTheEmployeeRight()
        {
            List<string> messages = new List<string>();
            List<Tuple<MainClassType, SubClassType>> clicked = null;
            AsOperator(right => right.Name != "EmployeeMgr", (view, opened) =>
            {
                clicked = opened;
                LabelEx link = (LabelEx)typeof(ucSiteMapView).GetField("btnEmp_mobileIssueKey", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // The refusal's message box is read and closed as it opens.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            form.DialogResult = DialogResult.OK;
                        }
                    };
                    timer.Start();
                    link.PerformClick();
                }
            });
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.auth) }, messages);
            Assert.Empty(clicked);
        }

        /// <summary>
        /// Runs body on a new site map for an operator who holds the rights that hasRight picks,
        /// with the screens its clicks open, and puts the settings back after.
        /// </summary>
        private static void AsOperator(Func<FieldInfo, bool> hasRight, Action<ucSiteMapView, List<Tuple<MainClassType, SubClassType>>> body)
        {
            RManager config = SystemConfig.RemoteConfig;
            LogonInfo logon = SystemConfig.LogonInfo;
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig() };
            SystemConfig.LogonInfo = new LogonInfo { uid = 0, auth = new AuthorityItem { mgrScope = 2 } };
            foreach (FieldInfo right in typeof(AuthorityItem).GetFields().Where(f => f.FieldType == typeof(bool)))
                right.SetValue(SystemConfig.LogonInfo.auth, hasRight(right));
            List<Tuple<MainClassType, SubClassType>> opened = new List<Tuple<MainClassType, SubClassType>>();
            MainControl.ChangeMainClassHandler record = (type, sub) => opened.Add(Tuple.Create(type, sub));
            MainControl.onChangedMainControl += record;
            try
            {
                ucSiteMapView view = new ucSiteMapView();
                view.InitControlText();
                view.InitData();
                body(view, opened);
            }
            finally
            {
                MainControl.onChangedMainControl -= record;
                SystemConfig.RemoteConfig = config;
                SystemConfig.LogonInfo = logon;
            }
        }

        [Fact]
        public void TheVisitorsSearchTypeHasItsSearchEntry()
        {
            Tuple<MainClassType, SubClassType> visitors = Tuple.Create(MainClassType.Visitor, SubClassType.SearchUserAuthType);
            Assert.Contains(Search(MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_VISITOR)), e => e.Item3.Contains(visitors));
        }
    }
}
