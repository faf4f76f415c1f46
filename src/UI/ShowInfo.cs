/*
 * Shows metrics for one site. On load it takes the URL from puinfo.urlinfo and reduces it to the
 * host, then runs four lookups. Each result appears in its own message box.
 */
using System;
using System.Windows.Forms;

using gartavia.Model;

namespace gartavia.UI
{
    public partial class ShowInfo : Form
    {
        public ShowInfo()
        {
            InitializeComponent();
        }

        private void ShowInfo_Load(object sender, EventArgs e)
        {

            string url = gartavia.Model.puinfo.urlinfo;
            url = gartavia.DAL.webnet.GetHost(url);

          
            // The lookups run one after another on the UI thread during Load, before the form is
            // first shown. An exception from any of them ends the handler.
            string bdw = gartavia.DAL.BaiduWeight.Weight(url);     //百度权重
            string pr = gartavia.DAL.GooglePR.GetPageRank(url);    //PR
            string al = gartavia.DAL.Alexa.API(url);          //Alexa
            string ks = gartavia.DAL.GoogleBaiduIndex.GetKtime(url); //百度快照 

           

            MessageBox.Show("百度权重：" + bdw);
            MessageBox.Show("PR：" + pr);
            MessageBox.Show("Alexa排名：" + al);
            MessageBox.Show("百度最新快照：" + ks);
        }
    }
}
