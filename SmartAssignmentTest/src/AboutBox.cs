/*
 * Shows a fixed-size dialog whose label gives the assembly's product name and version; its single
 * button closes it with OK on click, Enter or Escape.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace SmartAssignmentTest
{
	/// <summary>
	/// Shows the program's name and version, as its assembly gives them.
	/// </summary>
	public class AboutBox : Form
	{
		private Label lblProduct;
		private Button btnOK;

		public AboutBox()
		{
			this.InitializeComponent();
			Assembly assembly = typeof(AboutBox).Assembly;
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			// The product name goes on the first line and the four-part assembly version on the
			// line below it.
			lblProduct.Text = String.Format("{0}\nVersion {1}", product.Product, assembly.GetName().Version);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBox));
			this.lblProduct = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			resources.ApplyResources(this.lblProduct, "lblProduct");
			this.lblProduct.Name = "lblProduct";
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnOK;
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
