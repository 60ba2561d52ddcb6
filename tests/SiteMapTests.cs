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
    /// the map's own labels open, the time-and-attendance setup among them.
    /// </summary>
    public class SiteMapTests
    {
        [Fact]
        public void SearchEntriesOpenWhatTheLabelsOpen()
        {
            RManager config = SystemConfig.RemoteConfig;
            LogonInfo logon = SystemConfig.LogonInfo;
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig() };
            SystemConfig.LogonInfo = new LogonInfo { uid = 0, auth = new AuthorityItem { mgrScope = 2 } };
            foreach (FieldInfo right in typeof(AuthorityItem).GetFields().Where(f => f.FieldType == typeof(bool)))
                right.SetValue(SystemConfig.LogonInfo.auth, true);
            List<Tuple<MainClassType, SubClassType>> opened = new List<Tuple<MainClassType, SubClassType>>();
            MainControl.ChangeMainClassHandler record = (type, sub) => opened.Add(Tuple.Create(type, sub));
            MainControl.onChangedMainControl += record;
            try
            {
                ucSiteMapView view = new ucSiteMapView();
                view.InitControlText();
                view.InitData();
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
                // Left as the code has them: send to terminal and the search type share one text with
                // the employee entries, and the map wizard's entry joins the section text its click does not.
                Tuple<MainClassType, SubClassType>[] shared = { Tuple.Create(MainClassType.Access, SubClassType.SendAccessToTerminal), Tuple.Create(MainClassType.Visitor, SubClassType.SearchUserAuthType), Tuple.Create(MainClassType.Location, SubClassType.WizardMap) };
                Assert.Equal(labels.Count, opened.Count);
                Assert.Empty(opened.Except(found).Except(shared));
                foreach (SubClassType setup in new[] { SubClassType.RegWorkShift, SubClassType.RegWorkType, SubClassType.SetEmployeeWork, SubClassType.RegPayMoney, SubClassType.WizardWork })
                    Assert.Contains(Tuple.Create(MainClassType.TimeAndAttendance, setup), found);

                // The menu entries that the search hands on to SubMenu.
                opened.Clear();
                foreach (MultiLanUnique entry in new[] { MultiLanUnique.TDM_CHANGE_MASTERPWD, MultiLanUnique.TDM_MNG_COMPANY, MultiLanUnique.TDM_INFO })
                    search.Controls.OfType<LabelEx>().Single(e => e.Text == MultiLanguage.GetText(entry)).PerformClick();
                Assert.Equal(new[] { SubClassType.ChangeMasterPwd, SubClassType.CompanyInfo, SubClassType.Info }, opened.Select(o => o.Item2).ToArray());
            }
            finally
            {
                MainControl.onChangedMainControl -= record;
                SystemConfig.RemoteConfig = config;
                SystemConfig.LogonInfo = logon;
            }
        }
    }
}
