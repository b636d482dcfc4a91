namespace Microsoft.UI.MyContorls
{
    partial class myProessBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

       

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // myProessBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.Color.Red;
            this.Name = "myProessBar";//组件名称
            this.Size = new System.Drawing.Size(50, 50);//组件宽高
            this.ResumeLayout(false);

        }

        #endregion
    }
}
