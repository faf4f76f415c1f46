/*
 * Exercises the main window end to end through its controls, against a database file reset for
 * each test. Tests seed sites through GartaviaService, open the form, find controls by name, set
 * text or selections and click buttons with PerformClick. They then check both the stored rows and
 * the grid's bound list. Parallel runs are off because all tests share one database file.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using gartavia;
using gartavia.DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The main window as Program.Main starts it, each test on a fresh copy of gartavia.db.
public class MainTests : IDisposable
{
    readonly GartaviaService service = new GartaviaService();
    main form;

    public MainTests()
    {
        // The connection string minus its "Data Source=" prefix is the file path; xUnit builds a
        // new instance per test, so each test starts from the copied file.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fresh.db"), GartaviaService.dbString.Substring("Data Source=".Length), true);
    }

    public void Dispose()
    {
        // Only tests that called open have a form to dispose.
        if (form != null) form.Dispose();
    }

    void open()
    {
        form = new main();
        // Show raises Load, which fills the combos and, through the filter combo, the grid.
        form.Show();
    }

    T get<T>(string name) where T : Control
    {
        // Find searches nested controls too; indexing [0] throws if no control has that name.
        return (T)form.Controls.Find(name, true)[0];
    }

    IList<GartaviaInfo> grid()
    {
        return (IList<GartaviaInfo>)get<DataGridView>("dgvWeb").DataSource;
    }

    void choose(string combo, string text)
    {
        ComboBox cb = get<ComboBox>(combo);
        // Choosing by display text mirrors a user's pick and raises SelectedIndexChanged like one.
        cb.SelectedIndex = cb.FindStringExact(text);
    }

    void select(string name)
    {
        DataGridView dgv = get<DataGridView>("dgvWeb");
        int i = grid().ToList().FindIndex(w => w.Name == name);
        // Moving the current cell raises SelectionChanged, which copies the row into the edit
        // boxes; a missing name gives index -1 and throws.
        dgv.CurrentCell = dgv.Rows[i].Cells[0];
    }

    void addSite(string type, string name, string url, string man)
    {
        choose("cbType", type);
        get<TextBox>("txtName").Text = name;
        get<TextBox>("txtUrl").Text = url;
        get<TextBox>("txtMan").Text = man;
        // PerformClick runs the Click handler synchronously, so the data is updated once it
        // returns.
        get<Button>("btnAdd").PerformClick();
    }

    /// <summary>
    /// Type holds the category Id as text, the same form getItem writes.
    /// </summary>
    static GartaviaInfo site(string type, string name, string url)
    {
        GartaviaInfo item = new GartaviaInfo();
        item.Type = type;
        item.Name = name;
        item.Url = url;
        item.Man = "张三";
        return item;
    }

    [Fact]
    public void Start_lists_categories_and_all_sites()
    {
        service.addWeb(site("1", "甲", "http://a.com/"));
        service.addWeb(site("3", "乙", "http://b.com/"));
        open();

        ComboBox cb = get<ComboBox>("cbWebtyp");
        Assert.Equal(new[] { "全部", "客户网站", "人才网站", "群发平台" }, cb.Items.Cast<gartavia.Model.Gztyinfo>().Select(t => t.Tname));
        // Categories seeded by Id come back by name, and the grid shows both sites because the
        // filter starts on the "all" entry.
        Assert.Equal(new[] { "群发平台", "客户网站" }, grid().Select(w => w.Type));
    }

    [Fact]
    public void Categories_add_filter_and_delete_with_their_sites()
    {
        open();
        get<TextBox>("txtTname").Text = "论坛";
        get<Button>("btnAddtype").PerformClick();
        // The new category is selectable in cbType because adding it rebuilt both lists; the URL
        // without a scheme is accepted and normalized.
        addSite("论坛", "甲", "a.com", "张三");
        addSite("人才网站", "乙", "b.com", "李四");

        choose("cbWebtyp", "论坛");
        Assert.Equal(new[] { "甲" }, grid().Select(w => w.Name));
        choose("cbWebtyp", "全部");
        Assert.Equal(2, grid().Count);

        choose("cbWebtyp", "论坛");
        // Deleting the category removes its sites from storage and, after the filter resets, from
        // the grid.
        get<Button>("btnDeltype").PerformClick();
        Assert.DoesNotContain(new Gztyinfo().getWebtyp(), t => t.Tname == "论坛");
        Assert.Equal(new[] { "乙" }, service.getWeb().Select(w => w.Name));
        Assert.Equal(new[] { "乙" }, grid().Select(w => w.Name));
    }

    [Fact]
    public void Add_site_and_refuse_bad_url_or_listed_site()
    {
        open();
        addSite("客户网站", "甲", "WWW.A.com/", "张三");

        GartaviaInfo added = service.getWeb().Single();
        Assert.Equal(new[] { "客户网站", "甲", "http://www.a.com/", "张三" }, new[] { added.Type, added.Name, added.Url, added.Man });
        Assert.Single(grid());
        Assert.Null(webnet.CreatUri(""));
        Assert.Null(webnet.CreatUri("http://a b"));
        // Matching on either field: the name alone or the URL alone finds the existing site.
        Assert.Equal(added.Id, service.getWebbyname("甲", "http://other.com/"));
        Assert.Equal(added.Id, service.getWebbyname("丙", "http://www.a.com/"));
        Assert.Equal(0, service.getWebbyname("丙", "http://c.com/"));
    }

    [Fact]
    public void Edit_selected_site()
    {
        service.addWeb(site("1", "甲", "http://a.com/"));
        service.addWeb(site("1", "乙", "http://b.com/"));
        open();
        // Selecting the row fills the edit boxes, which the URL check confirms before editing.
        select("乙");
        Assert.Equal("http://b.com/", get<TextBox>("txtUrl").Text);

        choose("cbType", "人才网站");
        get<TextBox>("txtName").Text = "丙";
        get<Button>("btnEdit").PerformClick();

        // The URL is unchanged because it is read back from the box that the selection filled.
        Assert.Equal(new[] { "群发平台 甲 http://a.com/", "人才网站 丙 http://b.com/" }, service.getWeb().Select(w => w.Type + " " + w.Name + " " + w.Url));
        Assert.Contains(grid(), w => w.Name == "丙");
    }

    [Fact]
    public void Delete_selected_site()
    {
        service.addWeb(site("1", "甲", "http://a.com/"));
        service.addWeb(site("2", "乙", "http://b.com/"));
        open();
        select("甲");
        get<Button>("btnDel").PerformClick();

        Assert.Equal(new[] { "乙" }, service.getWeb().Select(w => w.Name));
        Assert.Equal(new[] { "乙" }, grid().Select(w => w.Name));
    }

    [Fact]
    public void Query_fills_each_listed_site_and_logs_it()
    {
        service.addWeb(site("1", "甲", "http://www.example.com/"));
        service.addWeb(site("2", "乙", "http://example.net/docs/a"));
        service.addWeb(site("3", "丙", "http://example.org/"));
        open();
        get<Button>("btnQuery").PerformClick();

        Func<GartaviaInfo, string> figures = w => string.Join(" ", w.State, w.Zsl, w.Jsl, w.Flinkzong, w.Flinkdan, w.GoolPR, w.Bwight, w.BKZ, w.Alexa, w.ChinaAlexa);
        // One string per site in grid order; the second site fails the reachability check and gets
        // zeros and empty figures, which the space join shows as doubled spaces.
        Assert.Equal(new[] {
            "正常 1230 12 456 7 5 3 2026-12-01 12345 678",
            "无法访问 0 0 0 0 0   暂无 ",
            "正常 88 2 31 1 2 1 2026-11-20 98765 4321" }, grid().Select(figures));
        using (SQLiteConnection conn = new SQLiteConnection(GartaviaService.dbString))
        {
            conn.Open();
            // Joining the log to the site table by id counts one log row per queried site.
            Assert.Equal(3L, new SQLiteCommand("select count(*) from sllog join weblog using(id)", conn).ExecuteScalar());
        }
    }

    [Fact]
    public void Details_of_the_selected_site()
    {
        service.addWeb(site("1", "甲", "https://www.example.com/path"));
        open();
        // Reads each message box (Mono keeps its text in msgbox_text) and closes it, then the
        // ShowInfo form, as a user would.
        List<string> shown = new List<string>();
        // PerformClick blocks inside the modal dialogs, so a UI-thread timer is what reads and
        // closes them.
        Timer close = new Timer { Interval = 50 };
        close.Tick += (s, e) =>
        {
            // The snapshot is needed because closing a form changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) shown.Add((string)text.GetValue(f));
                f.Close();
            }
        };
        close.Start();
        get<Button>("btnInfo").PerformClick();
        close.Dispose();

        // The message boxes appear in this order, each showing one figure for the selected site.
        Assert.Equal(new[] { "百度权重：3", "PR：5", "Alexa排名：12345", "百度最新快照：2026-12-01" }, shown);
    }
}
