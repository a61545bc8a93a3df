using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.Framework;
using Obdalin.Designer;
using Obdalin.ClientLibrary;

namespace Obdalin.Forms
{
    partial class QC10A
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QC10A));
            this.funButtons1 = new Obdalin.Controls.FunButtons();
            this.dataQC10H = new Obdalin.Controls.DataContainer();
            this.tabTControl1 = new Obdalin.Controls.TabTControl();
            this.QC10ATAB0 = new System.Windows.Forms.TabPage();
            this.dataQC10D1 = new Obdalin.Controls.DataContainer();
            this.grdqc10d1 = new Obdalin.Controls.DataGridViews(this.components);
            this.txbQc_itno = new Obdalin.Controls.InputTextBox();
            this.txbQc_itnm = new Obdalin.Controls.InputTextBox();
            this.txbQc_remark = new Obdalin.Controls.InputTextBox();
            this.dataQC10H.SuspendLayout();
            this.tabTControl1.SuspendLayout();
            this.QC10ATAB0.SuspendLayout();
            this.dataQC10D1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdqc10d1)).BeginInit();
            this.SuspendLayout();
            // 
            // funButtons1
            // 
            this.funButtons1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.funButtons1.Caption = "";
            this.funButtons1.Dock = System.Windows.Forms.DockStyle.Top;
            this.funButtons1.EditFunButton = new Obdalin.Controls.FunbarRange("", "111111010000111111111", "", "", "Q1,检验项目属性查询,True;");
            this.funButtons1.IsEdit = false;
            this.funButtons1.Location = new System.Drawing.Point(0, 0);
            this.funButtons1.Name = "funButtons1";
            this.funButtons1.Size = new System.Drawing.Size(792, 33);
            this.funButtons1.TabIndex = 0;
            // 
            // dataQC10H
            // 
            this.dataQC10H.Controls.Add(this.txbQc_remark);
            this.dataQC10H.Controls.Add(this.txbQc_itnm);
            this.dataQC10H.Controls.Add(this.txbQc_itno);
            this.dataQC10H.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataQC10H.Location = new System.Drawing.Point(0, 33);
            this.dataQC10H.Name = "dataQC10H";
            this.dataQC10H.Size = new System.Drawing.Size(792, 70);
            this.dataQC10H.TabIndex = 1;
            // 
            // tabTControl1
            // 
            this.tabTControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabTControl1.Controls.Add(this.QC10ATAB0);
            this.tabTControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTControl1.HotTrack = true;
            this.tabTControl1.Location = new System.Drawing.Point(0, 103);
            this.tabTControl1.Name = "tabTControl1";
            this.tabTControl1.SelectedIndex = 0;
            this.tabTControl1.Size = new System.Drawing.Size(792, 470);
            this.tabTControl1.TabIndex = 2;
            // 
            // QC10ATAB0
            // 
            this.QC10ATAB0.Controls.Add(this.dataQC10D1);
            this.QC10ATAB0.Location = new System.Drawing.Point(4, 4);
            this.QC10ATAB0.Name = "QC10ATAB0";
            this.QC10ATAB0.Size = new System.Drawing.Size(784, 445);
            this.QC10ATAB0.TabIndex = 0;
            this.QC10ATAB0.Text = "表身资料";
            // 
            // dataQC10D1
            // 
            this.dataQC10D1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataQC10D1.ContainerType = Obdalin.Framework.TagContainerType.CommCount;
            this.dataQC10D1.Controls.Add(this.grdqc10d1);
            this.dataQC10D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataQC10D1.Location = new System.Drawing.Point(0, 0);
            this.dataQC10D1.Name = "dataQC10D1";
            this.dataQC10D1.Size = new System.Drawing.Size(784, 445);
            this.dataQC10D1.TabIndex = 3;
            // 
            // grdqc10d1
            // 
            this.grdqc10d1.AllowUserToAddRows = false;
            this.grdqc10d1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdqc10d1.Location = new System.Drawing.Point(0, 0);
            this.grdqc10d1.Name = "grdqc10d1";
            this.grdqc10d1.ReadOnly = true;
            this.grdqc10d1.RowHeadersVisible = false;
            this.grdqc10d1.RowTemplate.Height = 23;
            this.grdqc10d1.Size = new System.Drawing.Size(780, 441);
            this.grdqc10d1.TabIndex = 0;
            // 
            // txbQc_itno
            // 
            this.txbQc_itno.DataAllowBlank = true;
            this.txbQc_itno.DataCaption = "属性代号  ";
            this.txbQc_itno.DataColumnName = "qc_itno";
            this.txbQc_itno.DataText = "0(qc_itno)";
            this.txbQc_itno.Expression = "";
            this.txbQc_itno.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_itno.FormatInt")));
            this.txbQc_itno.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_itno.FormatNumber")));
            this.txbQc_itno.FormatValue = null;
            this.txbQc_itno.Location = new System.Drawing.Point(8, 8);
            this.txbQc_itno.LowerUpper = Obdalin.Framework.TagLowerUpper.UpperCase;
            this.txbQc_itno.Name = "txbQc_itno";
            this.txbQc_itno.Size = new System.Drawing.Size(264, 24);
            this.txbQc_itno.TabIndex = 0;
            // 
            // txbQc_itnm
            // 
            this.txbQc_itnm.DataAllowBlank = true;
            this.txbQc_itnm.DataCaption = "属性名称  ";
            this.txbQc_itnm.DataColumnName = "qc_itnm";
            this.txbQc_itnm.DataText = "1(qc_itnm)";
            this.txbQc_itnm.Expression = "";
            this.txbQc_itnm.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_itnm.FormatInt")));
            this.txbQc_itnm.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_itnm.FormatNumber")));
            this.txbQc_itnm.FormatValue = null;
            this.txbQc_itnm.Location = new System.Drawing.Point(312, 8);
            this.txbQc_itnm.Name = "txbQc_itnm";
            this.txbQc_itnm.Size = new System.Drawing.Size(312, 24);
            this.txbQc_itnm.TabIndex = 1;
            // 
            // txbQc_remark
            // 
            this.txbQc_remark.DataCaption = "备    注  ";
            this.txbQc_remark.DataColumnName = "qc_remark";
            this.txbQc_remark.DataText = "2(qc_remark)";
            this.txbQc_remark.Expression = "";
            this.txbQc_remark.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_remark.FormatInt")));
            this.txbQc_remark.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_remark.FormatNumber")));
            this.txbQc_remark.FormatValue = null;
            this.txbQc_remark.Location = new System.Drawing.Point(8, 37);
            this.txbQc_remark.Name = "txbQc_remark";
            this.txbQc_remark.Size = new System.Drawing.Size(616, 24);
            this.txbQc_remark.TabIndex = 2;
            // 
            // QC10A
            // 
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabTControl1);
            this.Controls.Add(this.dataQC10H);
            this.Controls.Add(this.funButtons1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QC10A";
            this.Text = "检验项目维护";
            this.dataQC10H.ResumeLayout(false);
            this.tabTControl1.ResumeLayout(false);
            this.QC10ATAB0.ResumeLayout(false);
            this.dataQC10D1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdqc10d1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obdalin.Controls.FunButtons funButtons1;
        private Obdalin.Controls.DataContainer dataQC10H;
        private Obdalin.Controls.InputTextBox txbQc_itno;
        private Obdalin.Controls.InputTextBox txbQc_itnm;
        private Obdalin.Controls.InputTextBox txbQc_remark;
        private Obdalin.Controls.TabTControl tabTControl1;
        private System.Windows.Forms.TabPage QC10ATAB0;
        private Obdalin.Controls.DataContainer dataQC10D1;
        private Obdalin.Controls.DataGridViews grdqc10d1;
    }
}
