/*
 * Draws one row of an application list: an icon, name, version and size labels, three hidden
 * action icons, a hidden status label and a hidden selection checkbox. Clicking the row, its icon,
 * name or version checks the checkbox, and each checkbox change flips the row's background between
 * a highlight colour and its stripe colour. Hovering an action icon swaps its image and sets its
 * tooltip. The constructor must run InitializeComponent before any public control field is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelveVan {
    public class MitevexListViewItem : UserControl {
        public PictureBox pbItemIcon;
        public Label lbName;
        public Label lbVersion;
        public Label lbSize;
        /// <summary>
        /// Static, so one flag is shared by every item; MouseMove sets tooltip text only while it
        /// is false and each MouseLeave clears it, so text is set once per hover rather than on
        /// every move.
        /// </summary>
        private static bool toolTipIsShow = false;
        public PictureBox pbInstall;
        public PictureBox pbExport;
        public PictureBox pbDel;

        private IContainer components = null;
        private ToolTip toolTip1;
        public Label lbHandlePlan;

        public CheckBox cbSelect;
        public MitevexListViewItem() {
            this.InitializeComponent();
        }
        /// <summary>
        /// Decides by current colour, not by Checked: the highlight (175,201,205) reverts to a
        /// stripe picked by Tag parity, anything else becomes the highlight. Tag 4 gives
        /// (218,230,232), Tag 3 gives Transparent; a null Tag converts to 0 and counts as even.
        /// </summary>
        private void cbSelect_CheckedChanged(object sender, EventArgs e) {
            if (this.BackColor == Color.FromArgb(175, 201, 205)) {
                if (Convert.ToInt32(this.Tag) % 2 == 0) {
                    this.BackColor = Color.FromArgb(218, 230, 232);
                } else {
                    this.BackColor = Color.Transparent;
                }
            } else {
                this.BackColor = Color.FromArgb(175, 201, 205);
            }
        }

        /// <summary>
        /// Only ever checks the box, so clicking a selected row leaves it selected; deselecting
        /// needs Checked set false elsewhere.
        /// </summary>
        private void MitevexListViewItem_Click(object sender, EventArgs e) {
            if (!this.cbSelect.Checked) {
                this.cbSelect.Checked = true;
            }
        }

        private void pbInstall_MouseMove(object sender, MouseEventArgs e) {
            var pb = sender as PictureBox;
            pb.BackgroundImage = global::WelveVan.Properties.Resources.AppInstallMouseMove;
            if (!toolTipIsShow) {
                toolTip1.SetToolTip(pb, "安装应用");
                toolTipIsShow = true;
            }
        }

        private void pbInstall_MouseLeave(object sender, EventArgs e) {
            var pb = sender as PictureBox;
            pb.BackgroundImage = global::WelveVan.Properties.Resources.AppInstall;
            toolTipIsShow = false;
        }

        private void pbExport_MouseLeave(object sender, EventArgs e) {
            var pb = sender as PictureBox;
            pb.BackgroundImage = global::WelveVan.Properties.Resources.AppExport;
            toolTipIsShow = false;
        }

        private void pbExport_MouseMove(object sender, MouseEventArgs e) {
            var pb = sender as PictureBox;
            pb.BackgroundImage = global::WelveVan.Properties.Resources.AppExportMouseMove;
            if (!toolTipIsShow) {
                toolTip1.SetToolTip(pb, "导出应用");
                toolTipIsShow = true;
            }
        }

        private void pbDel_MouseMove(object sender, MouseEventArgs e) {
            var pb = sender as PictureBox;
            pb.BackgroundImage = global::WelveVan.Properties.Resources.AppDelMouseMove;
            if (!toolTipIsShow) {
                toolTip1.SetToolTip(pb, "卸载应用");
                toolTipIsShow = true;
            }
        }

        private void pbDel_MouseLeave(object sender, EventArgs e) {
            var pb = sender as PictureBox;
            pb.BackgroundImage = global::WelveVan.Properties.Resources.AppDel;
            toolTipIsShow = false;
        }
        /// <summary>
        /// components owns toolTip1, so the tooltip is released here before the base disposes child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lbSize is not wired to the row Click handler, unlike the icon, name and version;
        /// pbInstall and pbDel share x=504.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MitevexListViewItem));
            this.pbItemIcon = new System.Windows.Forms.PictureBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbSize = new System.Windows.Forms.Label();
            this.pbInstall = new System.Windows.Forms.PictureBox();
            this.pbExport = new System.Windows.Forms.PictureBox();
            this.pbDel = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbHandlePlan = new System.Windows.Forms.Label();
            this.cbSelect = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbItemIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDel)).BeginInit();
            this.SuspendLayout();
            // 
            // pbItemIcon
            // 
            this.pbItemIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbItemIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbItemIcon.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbItemIcon.InitialImage")));
            this.pbItemIcon.Location = new System.Drawing.Point(11, 5);
            this.pbItemIcon.Name = "pbItemIcon";
            this.pbItemIcon.Size = new System.Drawing.Size(40, 40);
            this.pbItemIcon.TabIndex = 1;
            this.pbItemIcon.TabStop = false;
            this.pbItemIcon.Click += new System.EventHandler(this.MitevexListViewItem_Click);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Location = new System.Drawing.Point(65, 19);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(0, 12);
            this.lbName.TabIndex = 2;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Click += new System.EventHandler(this.MitevexListViewItem_Click);
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbVersion.ForeColor = System.Drawing.Color.Gray;
            this.lbVersion.Location = new System.Drawing.Point(250, 19);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(0, 12);
            this.lbVersion.TabIndex = 3;
            this.lbVersion.Click += new System.EventHandler(this.MitevexListViewItem_Click);
            // 
            // lbSize
            // 
            this.lbSize.AutoSize = true;
            this.lbSize.BackColor = System.Drawing.Color.Transparent;
            this.lbSize.ForeColor = System.Drawing.Color.Gray;
            this.lbSize.Location = new System.Drawing.Point(350, 19);
            this.lbSize.Name = "lbSize";
            this.lbSize.Size = new System.Drawing.Size(0, 12);
            this.lbSize.TabIndex = 4;
            this.lbSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbInstall
            // 
            this.pbInstall.BackgroundImage = global::WelveVan.Properties.Resources.AppInstall;
            this.pbInstall.Location = new System.Drawing.Point(504, 17);
            this.pbInstall.Name = "pbInstall";
            this.pbInstall.Size = new System.Drawing.Size(16, 16);
            this.pbInstall.TabIndex = 5;
            this.pbInstall.TabStop = false;
            this.pbInstall.Visible = false;
            this.pbInstall.MouseLeave += new System.EventHandler(this.pbInstall_MouseLeave);
            this.pbInstall.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbInstall_MouseMove);
            // 
            // pbExport
            // 
            this.pbExport.BackgroundImage = global::WelveVan.Properties.Resources.AppExport;
            this.pbExport.Location = new System.Drawing.Point(535, 16);
            this.pbExport.Name = "pbExport";
            this.pbExport.Size = new System.Drawing.Size(19, 19);
            this.pbExport.TabIndex = 6;
            this.pbExport.TabStop = false;
            this.pbExport.Visible = false;
            this.pbExport.MouseLeave += new System.EventHandler(this.pbExport_MouseLeave);
            this.pbExport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbExport_MouseMove);
            // 
            // pbDel
            // 
            this.pbDel.BackgroundImage = global::WelveVan.Properties.Resources.AppDel;
            this.pbDel.Location = new System.Drawing.Point(504, 16);
            this.pbDel.Name = "pbDel";
            this.pbDel.Size = new System.Drawing.Size(16, 19);
            this.pbDel.TabIndex = 7;
            this.pbDel.TabStop = false;
            this.pbDel.Visible = false;
            this.pbDel.MouseLeave += new System.EventHandler(this.pbDel_MouseLeave);
            this.pbDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDel_MouseMove);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 2000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lbHandlePlan
            // 
            this.lbHandlePlan.AutoSize = true;
            this.lbHandlePlan.BackColor = System.Drawing.Color.Transparent;
            this.lbHandlePlan.Location = new System.Drawing.Point(561, 19);
            this.lbHandlePlan.Name = "lbHandlePlan";
            this.lbHandlePlan.Size = new System.Drawing.Size(0, 12);
            this.lbHandlePlan.TabIndex = 8;
            this.lbHandlePlan.Visible = false;
            // 
            // cbSelect
            // 
            this.cbSelect.AutoSize = true;
            this.cbSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbSelect.Location = new System.Drawing.Point(15, 19);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(13, 12);
            this.cbSelect.TabIndex = 0;
            this.cbSelect.UseVisualStyleBackColor = true;
            this.cbSelect.Visible = false;
            this.cbSelect.CheckedChanged += new System.EventHandler(this.cbSelect_CheckedChanged);
            // 
            // MitevexListViewItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.lbHandlePlan);
            this.Controls.Add(this.pbDel);
            this.Controls.Add(this.pbExport);
            this.Controls.Add(this.pbInstall);
            this.Controls.Add(this.lbSize);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.pbItemIcon);
            this.Controls.Add(this.cbSelect);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MitevexListViewItem";
            this.Size = new System.Drawing.Size(650, 50);
            this.Click += new System.EventHandler(this.MitevexListViewItem_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pbItemIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInstall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
