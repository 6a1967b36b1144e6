namespace PrintControl
{
    partial class DownFileForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_fileName = new System.Windows.Forms.Label();
            this.prog = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lb_fileName
            // 
            this.lb_fileName.AutoSize = true;
            this.lb_fileName.Location = new System.Drawing.Point(19, 14);
            this.lb_fileName.Name = "lb_fileName";
            this.lb_fileName.Size = new System.Drawing.Size(41, 12);
            this.lb_fileName.TabIndex = 3;
            this.lb_fileName.Text = "label1";
            // 
            // prog
            // 
            this.prog.Location = new System.Drawing.Point(12, 38);
            this.prog.Name = "prog";
            this.prog.Size = new System.Drawing.Size(290, 18);
            this.prog.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prog.TabIndex = 2;
            // 
            // DownFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 77);
            this.Controls.Add(this.lb_fileName);
            this.Controls.Add(this.prog);
            this.MaximizeBox = false;
            this.Name = "DownFileForm";
            this.Text = "正在下载报表数据...";
            this.Load += new System.EventHandler(this.DownFileForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_fileName;
        private System.Windows.Forms.ProgressBar prog;



    }
}
