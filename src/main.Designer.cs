using System;
using System.Windows.Forms;
namespace gartavia
{
    partial class main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWebtyp = new System.Windows.Forms.Label();
            this.cbWebtyp = new System.Windows.Forms.ComboBox();
            this.txtTname = new System.Windows.Forms.TextBox();
            this.btnAddtype = new System.Windows.Forms.Button();
            this.btnDeltype = new System.Windows.Forms.Button();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblMan = new System.Windows.Forms.Label();
            this.txtMan = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.dgvWeb = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlinkzong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlinkdan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoolPR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBwight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBKZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlexa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChinaAlexa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeb)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWebtyp
            // 
            this.lblWebtyp.AutoSize = true;
            this.lblWebtyp.Location = new System.Drawing.Point(12, 15);
            this.lblWebtyp.Name = "lblWebtyp";
            this.lblWebtyp.Text = "网站类别：";
            // 
            // cbWebtyp
            // 
            this.cbWebtyp.DisplayMember = "Tname";
            this.cbWebtyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWebtyp.Location = new System.Drawing.Point(83, 12);
            this.cbWebtyp.Name = "cbWebtyp";
            this.cbWebtyp.Size = new System.Drawing.Size(140, 20);
            this.cbWebtyp.ValueMember = "Id";
            this.cbWebtyp.SelectedIndexChanged += new System.EventHandler(this.cbWebtyp_SelectedIndexChanged);
            // 
            // txtTname
            // 
            this.txtTname.Location = new System.Drawing.Point(240, 12);
            this.txtTname.Name = "txtTname";
            this.txtTname.Size = new System.Drawing.Size(140, 21);
            // 
            // btnAddtype
            // 
            this.btnAddtype.Location = new System.Drawing.Point(390, 10);
            this.btnAddtype.Name = "btnAddtype";
            this.btnAddtype.Size = new System.Drawing.Size(75, 23);
            this.btnAddtype.Text = "添加类型";
            this.btnAddtype.Click += new System.EventHandler(this.btnAddtype_Click);
            // 
            // btnDeltype
            // 
            this.btnDeltype.Location = new System.Drawing.Point(475, 10);
            this.btnDeltype.Name = "btnDeltype";
            this.btnDeltype.Size = new System.Drawing.Size(75, 23);
            this.btnDeltype.Text = "删除类型";
            this.btnDeltype.Click += new System.EventHandler(this.btnDeltype_Click);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 50);
            this.lblType.Name = "lblType";
            this.lblType.Text = "类型：";
            // 
            // cbType
            // 
            this.cbType.DisplayMember = "Tname";
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(59, 47);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(110, 20);
            this.cbType.ValueMember = "Id";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(180, 50);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(227, 47);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(120, 21);
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(358, 50);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Text = "网址：";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(405, 47);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(180, 21);
            // 
            // lblMan
            // 
            this.lblMan.AutoSize = true;
            this.lblMan.Location = new System.Drawing.Point(596, 50);
            this.lblMan.Name = "lblMan";
            this.lblMan.Text = "负责人：";
            // 
            // txtMan
            // 
            this.txtMan.Location = new System.Drawing.Point(655, 47);
            this.txtMan.Name = "txtMan";
            this.txtMan.Size = new System.Drawing.Size(90, 21);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 80);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(97, 80);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(182, 80);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(267, 80);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Location = new System.Drawing.Point(352, 80);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(75, 23);
            this.btnInfo.Text = "详细信息";
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // dgvWeb
            // 
            this.dgvWeb.AllowUserToAddRows = false;
            this.dgvWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvWeb.AutoGenerateColumns = false;
            this.dgvWeb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colType,
            this.colName,
            this.colUrl,
            this.colMan,
            this.colState,
            this.colZsl,
            this.colJsl,
            this.colFlinkzong,
            this.colFlinkdan,
            this.colGoolPR,
            this.colBwight,
            this.colBKZ,
            this.colAlexa,
            this.colChinaAlexa,
            this.colDate});
            this.dgvWeb.Location = new System.Drawing.Point(12, 115);
            this.dgvWeb.MultiSelect = false;
            this.dgvWeb.Name = "dgvWeb";
            this.dgvWeb.ReadOnly = true;
            this.dgvWeb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWeb.Size = new System.Drawing.Size(960, 435);
            this.dgvWeb.SelectionChanged += new System.EventHandler(this.dgvWeb_SelectionChanged);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "Id";
            this.colId.HeaderText = "编号";
            this.colId.Name = "colId";
            this.colId.Width = 50;
            // 
            // colType
            // 
            this.colType.DataPropertyName = "Type";
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colType.Width = 80;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.Width = 80;
            // 
            // colUrl
            // 
            this.colUrl.DataPropertyName = "Url";
            this.colUrl.HeaderText = "网址";
            this.colUrl.Name = "colUrl";
            this.colUrl.Width = 160;
            // 
            // colMan
            // 
            this.colMan.DataPropertyName = "Man";
            this.colMan.HeaderText = "负责人";
            this.colMan.Name = "colMan";
            this.colMan.Width = 70;
            // 
            // colState
            // 
            this.colState.DataPropertyName = "State";
            this.colState.HeaderText = "状态";
            this.colState.Name = "colState";
            this.colState.Width = 60;
            // 
            // colZsl
            // 
            this.colZsl.DataPropertyName = "Zsl";
            this.colZsl.HeaderText = "收录";
            this.colZsl.Name = "colZsl";
            this.colZsl.Width = 60;
            // 
            // colJsl
            // 
            this.colJsl.DataPropertyName = "Jsl";
            this.colJsl.HeaderText = "当日收录";
            this.colJsl.Name = "colJsl";
            this.colJsl.Width = 60;
            // 
            // colFlinkzong
            // 
            this.colFlinkzong.DataPropertyName = "Flinkzong";
            this.colFlinkzong.HeaderText = "外链";
            this.colFlinkzong.Name = "colFlinkzong";
            this.colFlinkzong.Width = 60;
            // 
            // colFlinkdan
            // 
            this.colFlinkdan.DataPropertyName = "Flinkdan";
            this.colFlinkdan.HeaderText = "当日外链";
            this.colFlinkdan.Name = "colFlinkdan";
            this.colFlinkdan.Width = 60;
            // 
            // colGoolPR
            // 
            this.colGoolPR.DataPropertyName = "GoolPR";
            this.colGoolPR.HeaderText = "PR";
            this.colGoolPR.Name = "colGoolPR";
            this.colGoolPR.Width = 40;
            // 
            // colBwight
            // 
            this.colBwight.DataPropertyName = "Bwight";
            this.colBwight.HeaderText = "百度权重";
            this.colBwight.Name = "colBwight";
            this.colBwight.Width = 60;
            // 
            // colBKZ
            // 
            this.colBKZ.DataPropertyName = "BKZ";
            this.colBKZ.HeaderText = "百度快照";
            this.colBKZ.Name = "colBKZ";
            this.colBKZ.Width = 80;
            // 
            // colAlexa
            // 
            this.colAlexa.DataPropertyName = "Alexa";
            this.colAlexa.HeaderText = "Alexa排名";
            this.colAlexa.Name = "colAlexa";
            this.colAlexa.Width = 70;
            // 
            // colChinaAlexa
            // 
            this.colChinaAlexa.DataPropertyName = "ChinaAlexa";
            this.colChinaAlexa.HeaderText = "中国Alexa";
            this.colChinaAlexa.Name = "colChinaAlexa";
            this.colChinaAlexa.Width = 70;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "Date";
            this.colDate.HeaderText = "查询时间";
            this.colDate.Name = "colDate";
            this.colDate.Width = 120;
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.lblWebtyp);
            this.Controls.Add(this.cbWebtyp);
            this.Controls.Add(this.txtTname);
            this.Controls.Add(this.btnAddtype);
            this.Controls.Add(this.btnDeltype);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblMan);
            this.Controls.Add(this.txtMan);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.dgvWeb);
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网站收录查询";
            this.Load += new System.EventHandler(this.main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWebtyp;
        private System.Windows.Forms.ComboBox cbWebtyp;
        private System.Windows.Forms.TextBox txtTname;
        private System.Windows.Forms.Button btnAddtype;
        private System.Windows.Forms.Button btnDeltype;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblMan;
        private System.Windows.Forms.TextBox txtMan;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.DataGridView dgvWeb;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlinkzong;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlinkdan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoolPR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBwight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBKZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlexa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChinaAlexa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
    }
}
