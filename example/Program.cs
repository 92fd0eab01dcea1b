/*
 * Lists four apps as rows stacked 50 pixels apart in one form, filling each row's labels from a
 * pipe-separated string and setting its checkbox and action pictures by index.
 */
using System.Windows.Forms;
using WelveVan;

// Hosts a few rows in a form, as a program listing apps would.
static class Program {
    static void Main() {
        var form = new Form { Text = "Apps", ClientSize = new System.Drawing.Size(650, 200) };
        var apps = new[] { "Notes|2.1.0|3.4 MB", "Camera|5.0.2|12.8 MB", "Maps|1.9.7|41.0 MB", "Music|3.3.1|8.2 MB" };
        for (int i = 0; i < apps.Length; i++) {
            // Each entry is name, version and size split on '|'; "Camera|5.0.2|12.8 MB" fills the
            // labels with Camera, 5.0.2 and 12.8 MB.
            var parts = apps[i].Split('|');
            var row = new MitevexListViewItem { Tag = i, Top = i * 50 };
            row.lbName.Text = parts[0];
            row.lbVersion.Text = parts[1];
            row.lbSize.Text = parts[2];
            row.cbSelect.Visible = true;
            row.cbSelect.BringToFront();
            row.cbSelect.Checked = i == 1;
            row.pbInstall.Visible = i % 2 == 0;
            // Even indexes show only install, odd show export and delete; index 1 is also the one
            // row checked.
            row.pbExport.Visible = row.pbDel.Visible = i % 2 == 1;
            form.Controls.Add(row);
        }
        Application.Run(form);
    }
}
