/*
 * Keeps a list of websites grouped by category and gathers ranking figures for each site. On load,
 * the category list from a Gztyinfo instance fills both combo boxes. Changing the filter combo
 * reloads the grid from GartaviaService, with either all sites or one category's. The grid is
 * bound to a list of GartaviaInfo, and selecting a row copies its fields into the edit boxes. Add,
 * edit and delete go through the service and then rebind the grid, while Query fills each bound
 * item in place, logs it and repaints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using gartavia.DAL;

namespace gartavia
{
    public partial class main : Form
    {
        /// <summary>
        /// Both data-access objects are created once per form and shared by every handler.
        /// </summary>
        GartaviaService service = new GartaviaService();
        DAL.Gztyinfo webtyp = new DAL.Gztyinfo();

        public main()
        {
            InitializeComponent();
        }

        private void main_Load(object sender, EventArgs e)
        {
            bindWebtyp();
        }

        /// <summary>
        /// 绑定类型：类型框只列类型，类别框另加"全部"
        /// </summary>
        private void bindWebtyp()
        {
            IList<Model.Gztyinfo> list = webtyp.getWebtyp();
            cbType.DataSource = list;

            // The copy keeps the extra entry out of cbType's items; the entry's Id of 0 is what
            // bindWeb and btnDeltype_Click read as "all categories".
            List<Model.Gztyinfo> all = new List<Model.Gztyinfo>(list);
            Model.Gztyinfo item = new Model.Gztyinfo();
            item.Id = 0;
            item.Tname = "全部";
            all.Insert(0, item);
            // Binding selects the first entry, the Id 0 one, which raises SelectedIndexChanged and
            // rebinds the grid to all sites; this is how the grid first fills on load and resets
            // after category changes.
            cbWebtyp.DataSource = all;
        }

        /// <summary>
        /// 绑定所选类别的网站
        /// </summary>
        private void bindWeb()
        {
            // SelectedValue is the Id through ValueMember; the service takes the category as text.
            int tid = Convert.ToInt32(cbWebtyp.SelectedValue);
            dgvWeb.DataSource = tid == 0 ? service.getWeb() : service.getWebbytype(tid.ToString());
        }

        /// <summary>
        /// 选中的网站
        /// </summary>
        private GartaviaInfo selWeb()
        {
            // Null when no row is current, which every caller treats as "nothing to do".
            return dgvWeb.CurrentRow == null ? null : dgvWeb.CurrentRow.DataBoundItem as GartaviaInfo;
        }

        /// <summary>
        /// 取得输入的网站，网址不正确时返回null
        /// </summary>
        private GartaviaInfo getItem()
        {
            Uri u = webnet.CreatUri(txtUrl.Text);
            if (u == null)
            {
                MessageBox.Show("网址不正确！");
                return null;
            }
            GartaviaInfo item = new GartaviaInfo();
            // The category is saved as its Id in text form; rows read back carry the category
            // name, which is why the selection handler looks it up by display text.
            item.Type = Convert.ToString(cbType.SelectedValue);
            item.Name = txtName.Text.Trim();
            item.Url = u.ToString();
            item.Man = txtMan.Text.Trim();
            return item;
        }

        private void cbWebtyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            bindWeb();
        }

        private void btnAddtype_Click(object sender, EventArgs e)
        {
            Model.Gztyinfo item = new Model.Gztyinfo();
            item.Tname = txtTname.Text.Trim();
            webtyp.addwebtype(item);
            // Rebuilding both lists makes the new category selectable and resets the filter to the
            // Id 0 entry.
            bindWebtyp();
        }

        private void btnDeltype_Click(object sender, EventArgs e)
        {
            int tid = Convert.ToInt32(cbWebtyp.SelectedValue);
            // Id 0 is the "all" entry, which is not a stored category.
            if (tid == 0) return;
            webtyp.delwebtype(tid);
            // Sites of the category are removed too, so none remain under a deleted category.
            service.delWeblei(tid.ToString());
            bindWebtyp();
        }

        private void dgvWeb_SelectionChanged(object sender, EventArgs e)
        {
            GartaviaInfo item = selWeb();
            if (item == null) return;
            // FindStringExact returns -1 when no entry matches, which leaves cbType with no
            // selection.
            cbType.SelectedIndex = cbType.FindStringExact(item.Type);
            txtName.Text = item.Name;
            txtUrl.Text = item.Url;
            txtMan.Text = item.Man;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            GartaviaInfo item = getItem();
            if (item == null) return;
            // getWebbyname returns the Id of a site matching either the name or the URL, and 0
            // when neither matches.
            if (service.getWebbyname(item.Name, item.Url) != 0)
            {
                MessageBox.Show("该网站已存在！");
                return;
            }
            service.addWeb(item);
            bindWeb();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            GartaviaInfo sel = selWeb();
            GartaviaInfo item = getItem();
            if (sel == null || item == null) return;
            // Only the Id comes from the selected row; every other field comes from the edit
            // boxes.
            item.Id = sel.Id;
            service.editWeb(item);
            bindWeb();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            GartaviaInfo sel = selWeb();
            if (sel == null) return;
            service.delWeb(sel.Id);
            bindWeb();
        }

        /// <summary>
        /// 查询列表中每个网站的收录、外链、PR、权重、快照和Alexa，并记入sllog
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The loop works on the grid's own bound list, so the figures written to each item
            // show after Refresh without a rebind.
            foreach (GartaviaInfo item in (IList<GartaviaInfo>)dgvWeb.DataSource)
            {
                // The rank lookups get only the host, while the reachability, index and link
                // counts get the full URL.
                string url = webnet.GetHost(item.Url);
                item.State = service.ifurl(item.Url) ? "正常" : "无法访问";
                // The first argument picks between the two counts the column headers label as
                // total and same-day.
                item.Zsl = service.getSjCount(0, item.Url);
                item.Jsl = service.getSjCount(1, item.Url);
                item.Flinkzong = service.GetlinkCount(0, item.Url);
                item.Flinkdan = service.GetlinkCount(1, item.Url);
                item.GoolPR = GooglePR.GetPageRank(url);
                item.Bwight = BaiduWeight.Weight(url);
                item.BKZ = GoogleBaiduIndex.GetKtime(url);
                item.Alexa = Alexa.API(url);
                item.ChinaAlexa = Alexa.GetChinaAlexa(url);
                item.Date = DateTime.Now;
                // One log row is written per site on each query.
                service.addLog(item);
            }
            // Refresh repaints, because the items changed in place and the binding raises no
            // change events.
            dgvWeb.Refresh();
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            GartaviaInfo sel = selWeb();
            if (sel == null) return;
            // ShowInfo receives the URL through this static field, so it must be set before the
            // dialog opens.
            Model.puinfo.urlinfo = sel.Url;
            using (UI.ShowInfo info = new UI.ShowInfo())
            {
                info.ShowDialog(this);
            }
        }
    }
}
